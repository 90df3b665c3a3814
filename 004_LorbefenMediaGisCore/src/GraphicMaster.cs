/*
 * Hosts a map view that can live off-screen or be tied to a control: a Grapher converts between
 * world coordinates and device pixels, and an off-screen bitmap holds the painted shapes of the
 * current DataSource. Many view methods (zoom, pan, SetViewTo, scale and layer zooms) update the
 * Grapher and then call Repaint. Repaint runs DoRepaintRect, which clears the bitmap and hands it
 * to UpdateView, which paints through MapPainter either synchronously or on its thread; Paint and
 * PaintImageTo later copy the bitmap onto a screen Graphics. Events are kept in the Component
 * Events list under static keys and raised by the On... methods. Selection tools load shapes from
 * layers, build new shapes and add, update or delete them. The _InRepaint and _InUpdate flags gate
 * repainting, and Resync reallocates the bitmap when Size changes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using Lorbefen.MediaGis.Core.Expressions;

using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Is kept out of the designer toolbox. Components built through the container constructor are
	/// added to that container before anything else, so the container disposes them with it;
	/// Dispose(bool) at the end releases the selection, the bitmap and the components container.
	/// </summary>
	[ToolboxItem(false)]
    public class GraphicMaster : Component, IDisposable
	{
		#region Private Fields

        /// <summary>
        /// Painter that does the actual shape drawing; PaintShapes, RepaintAsync,
        /// RepaintAsyncCancel and IsThreadRunning all forward to it. It is built once in Initialize
        /// with this instance and the notifier control passed at that time.
        /// </summary>
        MapPainter _MapPainter = null;
        /// <summary>
        /// Control this view is tied to, or null for a purely off-screen view. When set, Size
        /// follows its ClientSize and the Size setter is ignored, RepaintAsync is allowed to run,
        /// and a synchronous paint through the own Grapher invalidates it.
        /// </summary>
        ThreadNotifierControl _ThreadNotifierControl;
		/// <summary>
		/// Only stored and returned by DefaultScaleUnits; the scale conversions below take their
		/// units as arguments or from the scale bar instead of reading this value.
		/// </summary>
		ScaleUnits _defaultScaleUnits = ScaleUnits.Inches;

		// Rendering Back color
		Color _BackColor;
		Color _BackColor2;

		/// <summary>
		/// The second back colour and this gradient direction are only stored and returned by their
		/// properties in this class; the choice between a plain clear and a canvas clear in the
		/// painting code depends on BackgroundFillStyle alone.
		/// </summary>
		QuickGradientLinearDirection _BackgroundLinearGradientDirection;

		// Graphics info
		private ShapeList _ShapeList;
		/// <summary>
		/// World-to-device mapping. Initialize subscribes ViewChanged to its Change event, so a
		/// change of view raised by this Grapher turns into a ZoomChange event carrying the new
		/// CurrentScale.
		/// </summary>
		Grapher _Grapher;

		// These are mostly enforced in the UI control portion of GraphicMaster, but the core GM supports these settings too
		private bool _PartialSelect;

		// full image of shapes
		Image _DoubleBuffer;
		/// <summary>
		/// Format used whenever Initialize or Resync allocates the bitmap. Changing it through
		/// DoubleBufferPixelFormat disposes the bitmap, and the next access through DoubleBuffer,
		/// Paint or Repaint rebuilds it in the new format.
		/// </summary>
		System.Drawing.Imaging.PixelFormat _DoubleBufferPixelFormat;

		// selection variables
		Selection _Selection;

		// flags for showing control and transform points
		bool _ShowControlPoints = false;
		bool _ShowTransfPoints = false;

		// background fill and rubber-banding stuff
		FillStyle _BackgroundFillStyle = FillStyle.Solid;
		/// <summary>
		/// The AntiAlias default is overwritten with None in Initialize, so a new instance starts
		/// without antialiasing; UpdateView copies this value onto the Graphics before any grid or
		/// shape is drawn.
		/// </summary>
		SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;

        /// <summary>
        /// Overlay items gathered by the Add2RubberList overloads: shapes, rubber items, display
        /// selections, display images, layer and oid pairs, and whole shape lists. Only the plain
        /// BaseShape overload skips duplicates, and ClearRubberWithTag removes BaseShape entries
        /// alone.
        /// </summary>
        RubberList _RubberList = new RubberList();
		/// <summary>
		/// Shapes added by Add2AlwaysDisplayList and kept until ClearAlwaysList removes them all or
		/// those with a given tag; duplicates are not checked.
		/// </summary>
		ShapeList _ShapeAlwaysDisplayList = new ShapeList();

		// flags for defining scope in a MapWindow
		bool _ZoomExtensionWithMargins;

		/// <summary>
		/// Created in Initialize and never replaced, since ScaleBar has no setter; DrawScaleBar and
		/// CurrentScale test for null before using it.
		/// </summary>
		ScaleBar _ScaleBar;

		/// <summary>
		/// Public delegate field set to DoDrawGrid in Initialize; callers may replace it with their
		/// own grid painter or set it to null, in which case OnDrawGrid draws nothing.
		/// </summary>
		[Browsable(false)]
		public DrawGrid DrawGrid;

		/// <summary>
		/// Source of layers to paint and select. Setting it through the DataSource property
		/// registers this instance in the source's GraphicMasters list and listens for its Disposed
		/// event; InternalSetDataSource does neither. Many operations below return early while it
		/// is null.
		/// </summary>
		DataSource _DataSource;
		/// <summary>
		/// Viewport size used only when no control is attached; Initialize replaces an empty value
		/// with 100 by 100 pixels.
		/// </summary>
		Size _Size;

		// variables for repaint control
		bool _InRepaint;
		/// <summary>
		/// _InRepaint is set by BeginRepaint and makes DoRepaintRect refuse new work until
		/// EndRepaint, ForceEndUpdate or RegenDrawing clears it. _InUpdate is set by BeginUpdate
		/// and, among the painting methods, is checked only by Repaint(bool).
		/// </summary>
		bool _InUpdate;

		/// <summary>
		/// Number of passes DropSelectionAt makes; values below 1 make it return without adding
		/// anything.
		/// </summary>
		int _DropRepeat = 1;

        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates an off-screen view at 96 by 96 dpi with a 100 by 100 pixel viewport showing
        /// RectReal.Default.
        /// </summary>
        public GraphicMaster()
        {
            InitializeComponent();
            Initialize(96F, 96F, new Size(100, 100), RectReal.Default, null);
        }
        /// <summary>
        /// Same defaults as the parameterless constructor; the component is added to the container
        /// first so the container owns its disposal.
        /// </summary>
        public GraphicMaster(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            Initialize(96F, 96F, new Size(100, 100), RectReal.Default, null);
        }
        /// <summary>
        /// Ties the view to a control; Size.Empty is passed on because Initialize then takes the
        /// size from the control.
        /// </summary>
        public GraphicMaster(float dpiX, float dpiY, RectReal mapView, ThreadNotifierControl attachedControl)
        {
            InitializeComponent();
            Initialize(dpiX, dpiY, Size.Empty, mapView, attachedControl);
        }
        /// <summary>
        /// Builds an off-screen view of the given pixel size; a Size.Empty argument falls back to
        /// 100 by 100 in Initialize.
        /// </summary>
        public GraphicMaster(float dpiX, float dpiY, Size size, RectReal mapView)
        {
            InitializeComponent();
            Initialize(dpiX, dpiY, size, mapView, null);
        }

        /// <summary>
        /// Shared by all constructors. The order matters: the Grapher is created and its Change
        /// event wired before the viewport and window are set, the viewport is sized before
        /// SetWindow so the world window maps onto those pixels, and the bitmap is allocated only
        /// after the size is known. If SetWindow raises Change here, ViewChanged runs while
        /// _ScaleBar is still null and CurrentScale yields 0.
        /// </summary>
        void Initialize(float dpiX, float dpiY, Size size, RectReal mapView, ThreadNotifierControl threadNotifierControl)
        {
            _ThreadNotifierControl = threadNotifierControl;
            _MapPainter = new MapPainter(this, threadNotifierControl);
            _BackColor = Color.FromKnownColor(KnownColor.Window);
            _ShapeList = new ShapeList();
            _Grapher = new Grapher(dpiX, dpiY);
            _Grapher.Change += new EventHandler(ViewChanged);
            // When a control is attached its Size (not its ClientSize, which the Size property
            // reads later) wins over the size argument.
            _Size = _ThreadNotifierControl == null ? size : _ThreadNotifierControl.Size;
            if (_Size == Size.Empty)
                _Size = new Size(100, 100);
            _Grapher.SetViewPort(_Size);
            Grapher.SetWindow(mapView.Emin.X, mapView.Emax.X, mapView.Emin.Y, mapView.Emax.Y);
            _SmoothingMode = SmoothingMode.None;
            _DoubleBufferPixelFormat = PixelFormat.Format32bppArgb;
            // Allocated directly at the resolved size; for an off-screen view Resync then finds
            // matching dimensions and keeps this bitmap.
            _DoubleBuffer = new Bitmap(_Size.Width, _Size.Height, _DoubleBufferPixelFormat);
            _ZoomExtensionWithMargins = true;
            _ScaleBar = new ScaleBar();
            _Selection = new Selection(this);
            // Default grid painter; DoDrawGrid lists the conditions under which it draws anything.
            this.DrawGrid = new DrawGrid(DoDrawGrid);
        }

        /// <summary>
        /// Handlers live in the Component Events list under ZoomChangeEventKey rather than in a
        /// delegate field, like the other events of this class.
        /// </summary>
        [Description("This event is fired when the zoom level has changed.")]
		public event ZoomChangeEventHandler ZoomChange
		{
			add	{ Events.AddHandler(ZoomChangeEventKey, value); }
			remove	{ Events.RemoveHandler(ZoomChangeEventKey, value); }
		}
        static readonly object ZoomChangeEventKey = new object();
        /// <summary>
        /// The cast-and-test is true exactly when at least one handler is registered under the key;
        /// with none, nothing is raised.
        /// </summary>
        public void OnZoomChange(double scale)
        {
            if (Events[ZoomChangeEventKey] as ZoomChangeEventHandler is ZoomChangeEventHandler)
                ((ZoomChangeEventHandler)Events[ZoomChangeEventKey])(this, new ZoomChangeEventArgs(scale));
        }
        /// <summary>
        /// Handler for Grapher.Change, subscribed in Initialize. Example: with the scale bar in
        /// inches at 96 screen dpi, the argument is the world distance covered by 96 pixels.
        /// </summary>
        public void ViewChanged(object sender, EventArgs e)
        {
            OnZoomChange(CurrentScale());
        }

        /// <summary>
        /// Fired after pause in mouse movement. Internally used for appearance gui info for selected shapes
        /// </summary>
        [Description("This event is fired when the select timer delay time has elapsed")]
        public event TimerEventHandler SelectTimer
        {
            // Raised from DoSelectLayer at most once per 500 ms of TickCount while that loop runs,
            // and only when OnIsSelectTimer reports a handler.
            add { Events.AddHandler(SelectTimerEventKey, value); }
            remove { Events.RemoveHandler(SelectTimerEventKey, value); }
        }
        static readonly object SelectTimerEventKey = new object();
        /// <summary>
        /// Reports through cancel whether a handler asked to stop: it is false when no handler is
        /// registered, otherwise it is whatever the handlers left in TimerEventArgs.Cancel, which
        /// starts as false.
        /// </summary>
        public void OnSelectTimer(out bool cancel)
        {
            if (Events[SelectTimerEventKey] as TimerEventHandler is TimerEventHandler)
            {
                cancel = false;
                TimerEventArgs e = new TimerEventArgs(cancel);
                ((TimerEventHandler)Events[SelectTimerEventKey])(this, e);
                cancel = e.Cancel;
            }
            else
                cancel = false;
        }
        /// <summary>
        /// Lets DoSelectLayer skip the tick comparison entirely when nobody listens.
        /// </summary>
        public bool OnIsSelectTimer()
        {
            return (Events[SelectTimerEventKey] as TimerEventHandler == null ? false : true);
        }

		#endregion

		/// <summary>
		/// Explicit interface implementation forwarding to Component.Dispose(), which ends in the
		/// Dispose(bool) override below.
		/// </summary>
		void IDisposable.Dispose()
		{
			Dispose();
		}

        /// <summary>
        /// Setting this only swaps the field: it does not resize the viewport or reallocate the
        /// bitmap, so AttachedControlSizeChanged or Resync has to be called afterwards for the new
        /// control's size to take effect.
        /// </summary>
        public ThreadNotifierControl AttachedControl
        {
            get { return _ThreadNotifierControl; }
            set { _ThreadNotifierControl = value; }
        }

        #region Public Fields

        [DefaultValue(ScaleUnits.Inches), Description("The default units used for the scale bar.")]
        public virtual ScaleUnits DefaultScaleUnits
        {
            get { return _defaultScaleUnits; }
            set { _defaultScaleUnits = value; }
        }

        /// <summary>
		/// Gets/sets the background color
		/// </summary>
		public Color BackColor
		{
			get { return _BackColor; }
			// Setting a new colour repaints the bitmap background at once, which wipes the shapes
			// drawn in it until the next repaint; with a non-solid fill style the clearing is left
			// to Misc.ClearCanvas over ClientRectangle.
			set
			{
                if (_BackColor == value)
                    return;
				_BackColor = value;
				// Resync may leave the bitmap null when Size is below 2 pixels, hence the second
				// null test.
				if (_DoubleBuffer == null)
					this.Resync();
                if (_DoubleBuffer == null)
                    return;
                using (Graphics g = Graphics.FromImage(this._DoubleBuffer))
                {
                    g.Clear(_BackColor);
                    if (BackgroundFillStyle == FillStyle.Solid)
                        g.Clear(_BackColor);
                    else
                        Misc.ClearCanvas(g, ClientRectangle, this);
                }
			}
		}
		/// <summary>
		/// Gets/sets the back color 2
		/// </summary>
		public Color BackColor2
		{
			get { return _BackColor2; }
			set { _BackColor2 = value; }
		}
		/// <summary>
		/// Gets/sets the Canvases background fill style
		/// </summary>
		public FillStyle BackgroundFillStyle
		{
			// Chooses between Graphics.Clear with BackColor and Misc.ClearCanvas in DoRepaintRect
			// and in the BackColor setter.
			get { return _BackgroundFillStyle;}
			set { _BackgroundFillStyle = value;}
		}

        public QuickGradientLinearDirection BackgroundLinearGradientDirection
        {
            get { return _BackgroundLinearGradientDirection; }
            set { _BackgroundLinearGradientDirection = value; }
        }


        /// <summary>
        /// Read-only reference; AddMarker appends its placemarks here rather than to a layer of the
        /// DataSource.
        /// </summary>
        public ShapeList ShapeList
        {
            get
            {
                return this._ShapeList;
            }
        }
        public Grapher Grapher
        {
            get
            {
                // Recreated lazily at 96 dpi if something set it to null.
                return this._Grapher??(_Grapher= new Grapher(96.0F, 96.0F));
            }
            set
            {
                this._Grapher = value;
            }
        }

        /// <summary>
        /// This is the only direct public call into the repainting facilities of GM. All other repainting calls are internal.
        /// 
        /// This is the controlling client-application repainting method that is called from any other library or UserControl which wants to "repaint."
        /// 
        /// GM will not look for OnPaint messages.
        /// </summary>
        /// <param name="graphics"></param>
        public void Paint(Graphics graphics)
        {
            // Only copies the existing bitmap and paints nothing new into it; refreshing its
            // contents is the job of Repaint and the view methods. A missing bitmap is rebuilt
            // first.
            if (_DoubleBuffer == null)
                this.Resync();
            // Without a DataSource the target is cleared with the canvas background instead, so
            // the bitmap is not shown at all.
            if (_DataSource == null)
            {
                Misc.ClearCanvas(graphics, ClientRectangle, this);
                return;
            }
            graphics.DrawImageUnscaled(DoubleBuffer, 0, 0);
        }

		public SmoothingMode SmoothingMode
		{
			get { return _SmoothingMode; }
			set { _SmoothingMode = value;}
		}
        /// <summary>
        /// When true, SelectInFrame in window mode accepts shapes whose bounds pass IsInsideBounds
        /// against the frame; when false the bounds must pass IsFullInsideBounds.
        /// </summary>
        public bool PartialSelect
        {
            get { return _PartialSelect; }
            set { _PartialSelect = value; }
        }

		/// <summary>
		/// Gets/sets the double buffer:  a full image of the shapes
		/// </summary>
		public Image DoubleBuffer
		{
			get
			{
				// Rebuilds a missing bitmap through Resync; the result can still be null if Size
				// is smaller than 2 pixels in either direction.
				if (_DoubleBuffer == null)
					this.Resync();
				return _DoubleBuffer;
			}
			set
			{
				// Disposes the previous image and takes ownership of the new one, which
				// Dispose(bool) later disposes; callers must not keep using the image they
				// replaced.
				if (_DoubleBuffer !=null)
					_DoubleBuffer.Dispose();
				_DoubleBuffer = value;
			}
		}
		public PixelFormat DoubleBufferPixelFormat
		{
			get { return _DoubleBufferPixelFormat; }
			set
			{
				// if no change, return
				if (_DoubleBufferPixelFormat == value) 
                    return;
				// set the new value
				_DoubleBufferPixelFormat = value;
				// discard buffer, since its now invalid, can be recreated
				if (_DoubleBuffer!=null)
				{ 
                    _DoubleBuffer.Dispose();
                    _DoubleBuffer = null;
                }
			}
		}
		/// <summary>
		/// Gets a reference to the class used to encapsulate a selection
		/// </summary>
		public Selection Selection
		{
			get 
			{ 
                // Created lazily if set to null.
                return this._Selection ?? (_Selection = new Selection(this));
			}
            set { _Selection = value; }
		}

        /// <summary>
        /// OnSelectionChanged raises this event; no method of this class calls OnSelectionChanged.
        /// </summary>
        static readonly object SelectionChangedEventKey = new object();
        public event EventHandler SelectionChanged
        {
            add { Events.AddHandler(SelectionChangedEventKey, value); }
            remove { Events.RemoveHandler(SelectionChangedEventKey, value); }
        }
        public void OnSelectionChanged()
        {
            if (Events[SelectionChangedEventKey] as EventHandler is EventHandler)
                ((EventHandler)Events[SelectionChangedEventKey])(this, EventArgs.Empty);
        }
        /// <summary>
        /// True when at least one SelectionChanged handler is registered.
        /// </summary>
        public bool OnIsSelectionChanged()
        {
            return (Events[SelectionChangedEventKey] as EventHandler == null ? false : true);
        }

        /// <summary>
        /// ORed into the flags of every RubberItem the Add2RubberList overloads build, so while
        /// this is true a caller cannot turn control points off for a single item; ShowTransfPoints
        /// works the same way for transform points.
        /// </summary>
        public bool ShowControlPoints
        {
            get {  return _ShowControlPoints; }
            set {  _ShowControlPoints = value;   }
        }
        public bool ShowTransfPoints
        {
            get { return _ShowTransfPoints; }
            set { _ShowTransfPoints = value; }
        }

		/// <summary>
		/// Read-only list reference; its contents change through Add2RubberList, ClearRubberWithTag
		/// and ClearRubberList or directly on the list.
		/// </summary>
		public RubberList RubberList
		{
			get { return _RubberList; }
		}

		public ShapeList ShapeAlwaysDisplayList
		{
			get { return _ShapeAlwaysDisplayList; }
		}
	
		/// <summary>
		/// Read by ZoomToExtension: when true it adds one fortieth of the data width and height on
		/// each side.
		/// </summary>
		public bool ZoomExtensionWithMargins
		{
			get { return _ZoomExtensionWithMargins; } 
			set { _ZoomExtensionWithMargins = value; } 
		} 

		public ScaleBar ScaleBar
		{
			get { return _ScaleBar; }
		}

        /// <summary>
        /// Paints the scale bar into the given Graphics. Returns early when the bar is missing or
        /// hidden, or when the client rectangle is empty.
        /// </summary>
        public void DrawScaleBar(DataSource dataSource, Grapher grapher, Graphics graphics)
        {
            if (_ScaleBar == null || !_ScaleBar.Visible || ClientRectangle.IsEmpty)
                return;

            RectangleF old_rect;

            // Docked bars are repositioned against the current client rectangle on every paint, so
            // they follow resizes.
            if (_ScaleBar.ResizePosition != ResizePosition.Float)
            {
                _ScaleBar.Reposition(ClientRectangle); // dynamic repositioning is the better option
                old_rect = new RectangleF(_ScaleBar.Location, _ScaleBar.Size);
            }
            else	// floating: we don't touch its current location
            {
                old_rect = new RectangleF(_ScaleBar.Location, _ScaleBar.Size);
                // A floating bar keeps its location unless it has fallen completely outside the
                // client rectangle, e.g. a bar at 500,400 after the view shrinks to 300 by 200;
                // then it is placed as if docked lower right and its floating mode is restored, so
                // it keeps floating from the new spot.
                if (!old_rect.IntersectsWith(ClientRectangle))
                {	// but if it no longer intersects the client area,
                    // we save the old disposition and do the repositioning
                   ResizePosition resize_pos = _ScaleBar.ResizePosition;
                   this.ScaleBar.ResizePosition = ResizePosition.LowerRight;
                   this.ScaleBar.Reposition(ClientRectangle);   // repositioning without losing floating info
                   this.ScaleBar.ResizePosition = resize_pos;	// back to floating
                }
            }
            // Painted with the caller's Grapher and DataSource, which may differ from this
            // instance's own when rendering elsewhere.
            _ScaleBar.PaintTo(grapher, graphics, dataSource);
        }



        #endregion

        #region Public Event handlers

        /// <summary>
        /// Lets handlers veto the selection of a single layer and oid through
        /// BeforeSelectEventArgs.CanSelect.
        /// </summary>
        public event BeforeSelectEventHandler BeforeSelect
        {
            add { Events.AddHandler(BeforeSelectEventKey, value); }
            remove { Events.RemoveHandler(BeforeSelectEventKey, value); }
        }
        static readonly object BeforeSelectEventKey = new object();
        /// <summary>
        /// With no handler canSelect is left as the caller passed it; with handlers it becomes
        /// e.CanSelect, whose starting value comes from BeforeSelectEventArgs.
        /// </summary>
        public void OnBeforeSelect(Layer layer, int oid, ref bool canSelect)
        {
            if (Events[BeforeSelectEventKey] as BeforeSelectEventHandler is BeforeSelectEventHandler)
            {
                BeforeSelectEventArgs e = new BeforeSelectEventArgs(layer, oid);
                ((BeforeSelectEventHandler)Events[BeforeSelectEventKey])(this, e);
                canSelect = e.CanSelect;
            }
        }
        /// <summary>
        /// Returns true exactly when a BeforeSelect handler is registered.
        /// </summary>
        public bool OnIsBeforeSelect()
        {
            BeforeSelectEventHandler h = Events[BeforeSelectEventKey] as BeforeSelectEventHandler;
            return (h == null ? false : h != null);
        }

        public event ShapeSelectEventHandler AfterSelect
        {
            add { Events.AddHandler(AfterSelectEventKey, value); }
            remove { Events.RemoveHandler(AfterSelectEventKey, value); }
        }
        static readonly object AfterSelectEventKey = new object();
        /// <summary>
        /// AfterSelect and AfterUnSelect carry the layer and oid involved; each is raised only when
        /// a handler is registered.
        /// </summary>
        public void OnAfterSelect(Layer layer, int oid)
        {
            if (Events[AfterSelectEventKey] as ShapeSelectEventHandler is ShapeSelectEventHandler)
                ((ShapeSelectEventHandler)Events[AfterSelectEventKey])(this, new ShapeSelectEventArgs(layer, oid));
        }
        public bool OnIsAfterSelect()
        {
            return (Events[AfterSelectEventKey] as ShapeSelectEventHandler == null ? false : true);
        }

        public event ShapeSelectEventHandler AfterUnSelect
        {
            add { Events.AddHandler(AfterUnSelectEventKey, value); }
            remove { Events.RemoveHandler(AfterUnSelectEventKey, value); }
        }
        static readonly object AfterUnSelectEventKey = new object();
        public void OnAfterUnSelect(Layer layer, int oid)
        {
            if (Events[AfterUnSelectEventKey] as ShapeSelectEventHandler is ShapeSelectEventHandler)
                ((ShapeSelectEventHandler)Events[AfterUnSelectEventKey])(this, new ShapeSelectEventArgs(layer, oid));
        }
        public bool OnIsAfterUnSelect()
        {
            return (Events[AfterUnSelectEventKey] as ShapeSelectEventHandler == null ? false : true);
        }

        /// <summary>
        /// BeforeRepaint and AfterRepaint bracket DoRepaintRect through BeginRepaint and
        /// EndRepaint.
        /// </summary>
        public event EventHandler BeforeRepaint
        {
            add { Events.AddHandler(BeforeRepaintEventKey, value); }
            remove { Events.RemoveHandler(BeforeRepaintEventKey, value); }
        }
        static readonly object BeforeRepaintEventKey = new object();
        public void OnBeforeRepaint()
        {
            if (Events[BeforeRepaintEventKey] as EventHandler is EventHandler)
                ((EventHandler)Events[BeforeRepaintEventKey])(this, EventArgs.Empty);
        }

        public event EventHandler AfterRepaint
        {
            add { Events.AddHandler(AfterRepaintEventKey, value); }
            remove { Events.RemoveHandler(AfterRepaintEventKey, value); }
        }
        static readonly object AfterRepaintEventKey = new object();
        public void OnAfterRepaint()
        {
            if (Events[AfterRepaintEventKey] as EventHandler is EventHandler)
                ((EventHandler)Events[AfterRepaintEventKey])(this, EventArgs.Empty);
        }

        #endregion

        #region Public Vars

        /// <summary>
        /// The flag is set before the event, so a BeforeRepaint handler that calls Repaint hits the
        /// _InRepaint guard in DoRepaintRect and returns instead of recursing.
        /// </summary>
        public virtual void BeginRepaint()
        {
            this._InRepaint = true;
            OnBeforeRepaint();
        }
        /// <summary>
        /// The flag is cleared before the event, so an AfterRepaint handler may start a new
        /// repaint.
        /// </summary>
        public virtual void EndRepaint()
        {
            this._InRepaint = false;
            OnAfterRepaint();
        }
        /// <summary>
        /// Sets a flag that signals many layer to layer changes are about to occur, making the display momentarily seem choppy and out-of-order
        /// </summary>
        public void BeginUpdate()
        {
            // Only Repaint(bool) checks this flag; Repaint(), RepaintRect and the methods built on
            // them still paint while it is set.
            _InUpdate = true;
        }

        /// <summary>
        /// Clears the flag that signals many changes are about to occur, making the display momentarily seem choppy and out-of-order
        /// </summary>
        public void CancelUpdate()
        {
            // Clears the flag without repainting, leaving the bitmap as it was.
            _InUpdate = false;
        }
        /// <summary>
        /// Clears the flag that signals many layer to layer changes are about to occur, making the display momentarily seem choppy and out-of-order
        /// </summary>
        public void EndUpdate()
        {
            // Repaints synchronously through Repaint(), which does not look at _InUpdate anyway.
            _InUpdate = false;
            Repaint();
        }
        /// <summary>
        /// Clears the flag that signals many layer to layer changes are about to occur, making the display momentarily seem choppy and out-of-order
        /// </summary>
        public void EndUpdate(bool useThread)
        {
            // Clears the flag first, since Repaint(bool) would otherwise return without painting.
            _InUpdate = false;
            Repaint(useThread);
        }
        /// <summary>
        /// Clears the flag that signals many layer to layer changes are about to occur, making the display momentarily seem choppy and out-of-order
        /// </summary>
        public void ForceEndUpdate()
        {
            // the forced clearance of _InUpdate only affects the top layer of the method
            _InUpdate = false;
            // Also clears _InRepaint, so a repaint that was left marked as running, such as one
            // handed to the painting thread, no longer blocks DoRepaintRect. DoZoomWindow relies
            // on this before it repaints.
            _InRepaint = false;
        }

        #endregion

        #region Events
        /// <summary>
        /// Raised by the DataSource setter after the new source is stored; InternalSetDataSource
        /// and a disposal of the source do not raise it.
        /// </summary>
        static readonly object DataSourceChangedEventKey = new object();
        public event EventHandler DataSourceChanged	
       	{
	   		add	{ Events.AddHandler(DataSourceChangedEventKey, value); }
	   		remove { Events.RemoveHandler(DataSourceChangedEventKey, value); }
	   	}

		public void OnDataSourceChanged()
		{
			if (Events[DataSourceChangedEventKey] as EventHandler is EventHandler )
				((EventHandler)Events[DataSourceChangedEventKey])(this, EventArgs.Empty);
		}
		#endregion

		#region Internal and Public Size, Rect, and Point methods

        /// <summary>
        /// Call the DrawGrid event
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="mapArea">Map Area</param>
        public void OnDrawGrid(Graphics graphics, RectReal mapArea)
        {
            // Invokes whatever delegate DrawGrid currently holds, passing the target Graphics and
            // the world area to cover.
            if (this.DrawGrid != null)
                this.DrawGrid(graphics, mapArea);
        }

        /// <summary>
        /// Default grid painter. Draws a cross or a single pixel at every grid node inside mapArea,
        /// using the grid separation and offset of the DataSource and the colour and style from the
        /// global preferences. Nothing is drawn without a DataSource, when the grid is switched
        /// off, or when either separation is zero or negative.
        /// </summary>
        private void DoDrawGrid(Graphics graphics, RectReal mapArea)
        {
            if (DataSource == null || !Globals.Preferences.GridInfo.ShowGrid ||
                DataSource.GridSeparation.X <= 0 || DataSource.GridSeparation.Y <= 0)
                return;
            double stepX, stepY, clonM, clonL, x, y, V, M;
            int codeM, codeL;
            Color color;
            Point p;

            bool isAsCross = Globals.Preferences.GridInfo.DrawAsCross;
            color = Globals.Preferences.GridInfo.GridColor;
            Pen pen = null;
            Brush brush = null;

            if (isAsCross)
                pen = new Pen(color);
            else
                brush = new SolidBrush(color);
            try
            {
                stepX = DataSource.GridSeparation.X;
                stepY = DataSource.GridSeparation.Y;
                clonL = DataSource.GridOffset.X;
                clonM = DataSource.GridOffset.Y;
                // Converts one grid step into pixels. Example: a step of 10 world units at 0.5
                // pixels per unit gives 5 pixels, below the 8 pixel threshold, so nothing is
                // drawn; the same step at 2 pixels per unit gives 20 and the grid is drawn.
                codeM = (int)Math.Abs(Grapher.RealToDistX(stepX));
                codeL = (int)Math.Abs(Grapher.RealToDistY(stepY));
                if (codeM < 8 || codeL < 8)
                {
                    return;
                }
                // An offset larger than its step is treated as 0.
                if (clonL > stepX)
                    clonL = 0;
                if (clonM > stepY)
                    clonM = 0;
                // The first node is the step multiple nearest to the area's minimum edge, shifted
                // by the offset. Example: Emin.X 23, step 10, offset 2 gives Math.Round(2.3) = 2,
                // so V = 22; nodes follow at 32, 42 and so on while below Emax.X.
                V = Math.Round(mapArea.Emin.X / stepX) * stepX + clonL;
                M = Math.Round(mapArea.Emin.Y / stepY) * stepY + clonM;

                x = mapArea.Emax.X;
                y = mapArea.Emax.Y;

                for (double w = V; w < x; w += stepX)
                {
                    for (double h = M; h < y; h += stepY)
                    {
                        // Each node goes through the Grapher, so the pattern stays fixed to world
                        // coordinates while the view moves.
                        p = Grapher.RealToPoint(Globals.Point2D(w, h));
                        if (isAsCross)
                            DrawCross(graphics, pen, p, 0, Globals.Preferences.GridInfo.GridColor);
                        else
                            graphics.FillRectangle(brush, p.X, p.Y, 1, 1);

                    }
                }
            }
            finally
            {
                // Only the one of pen or brush that was created for the chosen style is non-null
                // here.
                if (pen != null) pen.Dispose();
                if (brush != null) brush.Dispose();
            }
        }
        /// <summary>
		/// Draws the full map grid
		/// </summary>
		/// <param name="graphics">Graphics</param>
		/// <param name="mapArea">Map Area</param>
		public void PaintFullMapGrid(Graphics graphics, RectReal mapArea)
		{
            // Full-length grid lines from the MapGrid preferences. Uses the same 8 pixel threshold
            // as DoDrawGrid but no offset, and for every node draws a horizontal line across the
            // whole width and a vertical line down the whole height of Size.
            if (Globals.Preferences.MapGrid.Step.X <= 0 || Globals.Preferences.MapGrid.Step.Y <= 0)
                return;
            using (Pen pen = new Pen(Globals.Preferences.MapGrid.Color, 1))
            {
                // The pixel step is truncated to an integer before the comparison, so 7.9 pixels
                // counts as 7 and suppresses the grid.
                double codeM = (int)Math.Abs(Grapher.RealToDistX(Globals.Preferences.MapGrid.Step.X));
                double codeL = (int)Math.Abs(Grapher.RealToDistY(Globals.Preferences.MapGrid.Step.Y));
                if (codeM < 8 || codeL < 8)
                {
                    return;
                }
                double V = Math.Round(mapArea.Emin.X / Globals.Preferences.MapGrid.Step.X) * Globals.Preferences.MapGrid.Step.X;
                double M = Math.Round(mapArea.Emin.Y / Globals.Preferences.MapGrid.Step.Y) * Globals.Preferences.MapGrid.Step.Y;
                double x = mapArea.Emax.X, y = mapArea.Emax.Y;
                for (double w = V; w < x; w += Globals.Preferences.MapGrid.Step.X)
                {
                    for (double h = M; h < y; h += Globals.Preferences.MapGrid.Step.Y)
                    {
                        Point p = Grapher.RealToPoint(Globals.Point2D(w, h));
                        graphics.DrawLine(pen, 0, p.Y, Size.Width, p.Y);
                        graphics.DrawLine(pen, p.X, 0, p.X, Size.Height);
                    }
                }
            }
		}

		/// <summary>
		/// Recalculates the image of the repainted shapes
		/// </summary>
		public void RepaintAsync(Grapher grapher, RectReal visualArea, Graphics graphics, Region region)
		{
            // Nothing is painted for an off-screen view. Otherwise MapPainter paints the area with
            // the given Graphics asynchronously; DoRepaintRect leaves that Graphics undisposed and
            // _InRepaint set on this path.
            if (AttachedControl == null)
                return;
			_MapPainter.RepaintAsync(grapher, visualArea, graphics, region);
		}
		/// <summary>
		/// Cancel the thread that repaints the map area
		/// </summary>
		public void RepaintAsyncCancel()
        {
            // Stops MapPainter's thread; UpdateView and DoPanning call this before changing what
            // is painted.
            _MapPainter.Stop();
        }

        /// <summary>
        /// Read by DoRepaintRect, which sleeps 1 ms once when it is true before starting.
        /// </summary>
        public bool IsThreadRunning
        {
            get { return _MapPainter.IsRunning; }
        }

		/// <summary>
		/// Draws the shapes into the DoubleBuffer
		/// </summary>
		/// <param name="mapArea">Map Area</param>
		/// <param name="dataSource">Data Source</param>
		/// <param name="graphics">Graphics</param>
		/// <param name="grapher">Grapher</param>
		/// <param name="selection">Selection</param>
		/// <param name="printMode">The paint mode. Draw all the data or the labels only?</param>
		/// <param name="region">The gdi region to be drawn</param>
		public void PaintShapes(RectReal mapArea, DataSource dataSource, Graphics graphics, Grapher grapher, 
            Selection selection, PrintMode printMode, Region region)
        {
            // Forwards unchanged to MapPainter; UpdateView's synchronous path calls it with
            // PrintMode.All and a null region.
            _MapPainter.PaintShapes(mapArea, dataSource, graphics, grapher, selection, printMode, region);
        }

        #endregion

        #region RubberList and AlwaysDisplayList methods

        /// <summary>
		/// Adds the shape to the rubber list
		/// </summary>
		/// <param name="Shape">Shape to be added</param>
		/// <param name="ShowDisabledControlPoints">True if the control points must be shown, when drawing the shape</param>
		/// <param name="forceShowControlPoints">True if the control points must be visible, overriding the Canvas.ShowControlPoints</param>
		/// <param name="showTransformPoints">True if the transform point must be visible, overriding the Canvas.ShowTransfPoints</param>
		public void Add2RubberList(BaseShape shape, bool showDisabledControlPoints, bool forceShowControlPoints, bool showTransformPoints)
		{
            // The ORs with ShowControlPoints and ShowTransfPoints mean a false argument is
            // overridden when the canvas-wide flag is true. Example: forceShowControlPoints false
            // with ShowControlPoints true still gives an item with control points.
            _RubberList.Add(new RubberItem(shape, showDisabledControlPoints, forceShowControlPoints || ShowControlPoints, showTransformPoints || ShowTransfPoints));
		}

		/// <summary>
		/// Adds an array of shapes to the rubber list
		/// </summary>
		/// <param name="list">List of Shapes to be added</param>
		/// <param name="showDisabledControlPoints">True if the control points must be shown, when drawing the shape</param>
		/// <param name="forceShowControlPoints">True if the control points must be visible, overriding the Canvas.ShowControlPoints</param>
		/// <param name="showTransformPoints">True if the transform point must be visible, overriding the Canvas.ShowTransfPoints</param>
		public void Add2RubberList(ShapeList list, bool showDisabledControlPoints, bool forceShowControlPoints, bool showTransformPoints)
		{
			// One RubberItem per shape in list order, all with the same flags.
			for (int i = 0; i < list.Count; i++)
				_RubberList.Add(new RubberItem(list[i], showDisabledControlPoints, forceShowControlPoints || ShowControlPoints, showTransformPoints || ShowTransfPoints));
		}

		/// <summary>
		/// Adds an array of shapes to the rubber list
		/// </summary>
		/// <param name="list">List of Shapes to be added</param>
		/// <param name="color">The color to draw the shapes</param>
		/// <param name="showDisabledControlPoints">True if the control points must be shown, when drawing the shape</param>
		/// <param name="forceShowControlPoints">True if the control points must be visible, overriding the Canvas.ShowControlPoints</param>
		/// <param name="ShowTransfPoints">True if the transform point must be visible, overriding the Canvas.ShowTransfPoints</param>
		public void Add2RubberList(ShapeList list, Color color, bool showDisabledControlPoints, bool forceShowControlPoints, bool showTransformPoints)
		{
			// As above, but every item is drawn in the one colour given.
			for (int i = 0; i < list.Count; i++)
                _RubberList.Add(new RubberItem(list[i], color, showDisabledControlPoints, forceShowControlPoints || ShowControlPoints, showTransformPoints || ShowTransfPoints));
		}

		/// <summary>
		/// Adds the shapes to the rubber list
		/// </summary>
		/// <param name="list">List of Shapes to be added</param>
		/// <param name="ShowDisabledControlPoints">True if the control points must be shown, when drawing the shape</param>
		/// <param name="forceShowControlPoints">True if the control points must be visible, overriding the Canvas.ShowControlPoints</param>
		/// <param name="showTransformPoints">True if the transform point must be visible, overriding the Canvas.ShowTransfPoints</param>
        /// <param name="eachColor">If true draws the shape with its default color, else draws the shape with the returning shapes color. This can be useful to show the selected shapes, with the returning shapes color</param>
		public void Add2RubberList(ShapeList list, bool eachColor, bool showDisabledControlPoints, bool forceShowControlPoints, bool showTransformPoints)
		{
			// With eachColor false the items get no explicit colour; with true each item uses its
			// own shape's pen colour, and shapes whose PenStyle is null are left out of the rubber
			// list.
			if (!eachColor)
			{
                this.Add2RubberList(list, showDisabledControlPoints, forceShowControlPoints, showTransformPoints);
			}
			else
			{
				for (int i = 0; i < list.Count; i++)
				{
					BaseShape shape = list[i];
					if (shape.PenStyle != null)
						_RubberList.Add(new RubberItem(shape, shape.PenStyle.Color, showDisabledControlPoints, forceShowControlPoints || ShowControlPoints, showTransformPoints || ShowTransfPoints));
				}
			}
		}

		/// <summary>
		/// Adds the shapes to the rubber list
		/// </summary>
		/// <param name="Shape">Shape to be added</param>
		public void Add2RubberList(BaseShape shape)
		{
			// This overload alone ignores a shape that is already in the list, so repeated calls
			// keep a single entry.
			if (_RubberList.IndexOf(shape) >= 0)
				return;
            _RubberList.Add(shape);
		}		

        /// <summary>
        /// Adds the rubber items to the rubber list
        /// </summary>
        /// <param name="Shape">Shape to be added</param>
        public void Add2RubberList(RubberItem item)
        {
            // This and the following overloads append the object itself, without wrapping or
            // duplicate checks.
            _RubberList.Add(item);
        }

        /// <summary>
        /// Adds the rubber items to the rubber list
        /// </summary>
        /// <param name="Shape">Shape to be added</param>
        public void Add2RubberList(DisplaySelection item)
        {
            _RubberList.Add(item);
        }

        /// <summary>
        /// Adds the rubber images to the rubber list
        /// </summary>
        /// <param name="item">Image to be added</param>
        public void Add2RubberList(DisplayImage item)
        {
            _RubberList.Add(item);
        }

		/// <summary>
		/// Adds the rubber layer and oid pair to the rubber list.
		/// The shape is found automatically using this pairs
		/// </summary>
		/// <param name="LayerOidPair item">Layer oid to be added</param>
		public void Add2RubberList(LayerOidPair item)
		{
			_RubberList.Add(item);
		}

		/// <summary>
		/// Adds an array of shapes to the rubber list
		/// </summary>
		/// <param name="LayerOidPair item">List of Shapes to be added</param>
		public void Add2RubberList(ShapeList item)
		{
			// The whole ShapeList is added as one entry, not its shapes one by one.
			_RubberList.Add(item);
		}

		/// <summary>
		/// Removes the shapes with the given tag from the rubber list
		/// </summary>
		public void ClearRubberWithTag(int tag)
		{
			// Walks backwards so that RemoveAt does not shift entries still to be visited; only
			// BaseShape entries have their Tag compared, so rubber items, pairs and images stay.
			for (int i = _RubberList.Count - 1; i >= 0; i--)
            {
				if (_RubberList[i] is BaseShape && ((BaseShape)_RubberList[i]).Tag == tag)
					_RubberList.RemoveAt(i);
            }
		}

		/// <summary>
		/// Clears the rubber list
		/// </summary>
		public void ClearRubberList()
		{
			_RubberList.Clear();
		}

		/// <summary>
		/// Adds a shape to the always display (persistent) list
		/// </summary>
		/// <param name="shape">Shape to be added</param>
		public void Add2AlwaysDisplayList(BaseShape shape)
		{
			// Appended without a duplicate check; ClearAlwaysList removes entries.
			_ShapeAlwaysDisplayList.Add(shape);
		}

		/// <summary>
		/// Clears the always display (persistant) list
		/// </summary>
		public void ClearAlwaysList()
		{
			_ShapeAlwaysDisplayList.Clear();
		}

		/// <summary>
		/// Clears the always display (persistant) list
		/// </summary>
		public void ClearAlwaysList(int tag)
		{
			// Backwards for the same reason as ClearRubberWithTag.
			for (int i = _ShapeAlwaysDisplayList.Count - 1; i >= 0; i--)
				if (_ShapeAlwaysDisplayList[i].Tag == tag)
					_ShapeAlwaysDisplayList.RemoveAt(i);
		}

		#endregion

		/// <summary>
		/// Draws an horizontal or a vertical guideline, using the orientation and coordinate given
		/// </summary>
		/// <param name="Graphics">'nativeGraphics' or 'DoubleBufferGraphics'</param>
		/// <param name="Orientation">0 if it is an horizontal guideline, 1 if it is vertical</param>
		/// <param name="Coord">The coordinates of the guideline</param>
		/// <param name="P">The pen using when drawing</param>
		public void DrawGuideLine(Graphics graphics, int orientation, double coord, Pen p)
		{
			// Draws across the current visual window only: a horizontal line at world Y from the
			// window's Emin.X to its Emax.X, or a vertical line at world X from Emin.Y to Emax.Y.
			// A coordinate outside the window, or an orientation other than 0 or 1, draws nothing.
			RectReal area = Grapher.CurrentParams.VisualWindow;
			Point sP, eP;
			double y, x;
			switch (orientation)
			{
				case 0:	// Horiz Guideline
					y = coord;
					if (y >= area.Emin.Y && y <= area.Emax.Y)
					{
						sP = Grapher.RealToPoint(Globals.Point2D(area.Emin.X, y));
						eP = Grapher.RealToPoint(Globals.Point2D(area.Emax.X, y));
						graphics.DrawLine(p, sP, eP); 
					} 
					break;
				case 1: // Vert Gudeline
					x = coord;
					if (x >= area.Emin.X && x <= area.Emax.X)
					{ 
						sP = Grapher.RealToPoint(Globals.Point2D(x, area.Emin.Y));
						eP = Grapher.RealToPoint(Globals.Point2D(x, area.Emax.Y));
						graphics.DrawLine(p, sP, eP); 
					} 
					break;
			}
		}
		
		/// <summary>
		/// Draws the GM double buffer to the specified graphics context
		/// </summary>
		/// <param name="graphics">Graphics context</param>
		public void PaintImageTo(Graphics graphics)
		{
			// Same behaviour as Paint: rebuild a missing bitmap, clear the target when there is no
			// DataSource, otherwise copy the bitmap at the origin.
			if (_DoubleBuffer == null)
				Resync();
			if (_DataSource == null)
			{
				Misc.ClearCanvas(graphics, ClientRectangle, this);
				return;
			}
			graphics.DrawImageUnscaled(DoubleBuffer, 0, 0);
		}

		#region DataSource gets and sets

		public DataSource DataSource
		{
			get { return _DataSource;  }
			set 
			{
                // Comparing as object checks reference identity, bypassing any == operator defined
                // for DataSource; assigning the same source again changes nothing and raises no
                // event.
                if ((object)_DataSource == (object)value)
                    return;
				if (_DataSource != null)
				{
					// A new delegate for the same instance method equals the one added earlier, so
					// this removes the subscription made when the source was set.
					_DataSource.Disposed -= new EventHandler(DataSourceDisposed);
					// Removes this view from the old source's list of views if it is there.
					int index = _DataSource.GraphicMasters.IndexOf(this);
					if (index >= 0)
						_DataSource.GraphicMasters.RemoveAt(index);
				}
				if (value != null)
				{
					// The new source learns about this view and will call DataSourceDisposed on
					// disposal.
					value.Disposed += new EventHandler(DataSourceDisposed);
					value.GraphicMasters.Add(this);
				}
				_DataSource = value;
				OnDataSourceChanged(); 
			}
		}

		/// <summary>
		/// Sets the datasource without updating the ds stating that it is connected to this
		/// gm. Should be used when a user control and gm is created from code and not from
		/// the designer. In this case we have the ds that is to be shown and not the gm.
		/// </summary>
		/// <param name="ds">Data Source</param>
		public void InternalSetDataSource( DataSource ds )
		{
			// Stores the source without subscribing to Disposed, without registering in
			// GraphicMasters and without raising DataSourceChanged; disposal of such a source
			// therefore leaves the field pointing at it.
			_DataSource = ds;
		}

		/// <summary>
		/// Only forgets the source; the bitmap keeps its last image, and the next Paint clears the
		/// target because the source is null.
		/// </summary>
		private void DataSourceDisposed(object sender, EventArgs e)
		{
			_DataSource = null;
		}

		#endregion
		#region Size Gets, Sets, and Notifications

		/// <summary>
		/// Gets/sets the size of the Graphics Model's display area, which does NOT return 
		/// a "Private Property or method" error when called from a client like GMShared
		/// </summary>
		public Size Size
		{
			get
			{
                // Reads the control's ClientSize when attached, else the stored size; only exactly
                // 0 by 0 is replaced by 100 by 100, while a size like 0 by 5 passes through.
                Size result = _ThreadNotifierControl != null ? _ThreadNotifierControl.ClientSize : _Size;
                if (result == Size.Empty) result = new Size(100, 100);
                return result;
			}
			set
			{
                // Ignored for attached views, whose size comes from the control.
                if (_ThreadNotifierControl != null)
                    return;
				if (_Size != value)
				{
					_Size = value;
					// The world window is saved before the viewport changes and restored after, so
					// the same map area is stretched over the new pixel size; Resync then
					// reallocates the bitmap, cleared but not repainted.
					RectReal oldExtents = _Grapher.CurrentParams.VisualWindow;
					_Grapher.SetViewPort(Size);
					Grapher.SetWindow(oldExtents);
					Resync();
				}
			}
		}
        /// <summary>
        /// Same viewport-and-window update as the Size setter, for the attached case. Nothing in
        /// this class subscribes to the control's resize, so the resize must be reported through
        /// this call for the viewport and bitmap to follow.
        /// </summary>
        public void AttachedControlSizeChanged()
        {
            if (_ThreadNotifierControl == null)
                return;
            RectReal oldExtents = _Grapher.CurrentParams.VisualWindow;
            _Grapher.SetViewPort(_ThreadNotifierControl.ClientSize);
            Grapher.SetWindow(oldExtents);
            Resync();
        }

        #endregion

		#region flag gets and sets

		/// <summary>
		/// FLag that indicates the GraphicMaster is repainting 
		/// </summary>
		public bool InRepaint
		{
			// Raw access; unlike BeginRepaint and EndRepaint the setter raises no event.
			get { return _InRepaint; }
			set { _InRepaint = value;  }
		}

		/// <summary>
		/// Flag that indicates the GraphicMaster is performing multiple updates, and cannot repaint (used by BeginUpdate/EndUpdate)
		/// </summary>
		public bool InUpdate
		{
			// Raw access; setting false here does not repaint, unlike EndUpdate.
			get { return _InUpdate;  }
			set { _InUpdate = value; }
		}

		#endregion

		#region Helper methods for Sizing and bounding rectangles
		/// <summary>
		/// Returns a rectangle of the current DoubleBuffer space, at the default 0,0 origin coordinates 
		/// </summary>
		public Rectangle ClientRectangle
		{
			// Pixel rectangle at the origin with Size's dimensions, the area the bitmap covers.
			get { return new Rectangle(0, 0, Size.Width, Size.Height); }
		}

		#endregion


		#region Repainting - Horz. Scaling and Point/Rect Conversion
		/// <summary>
		/// Both overloads forward to DoRepaintRect; the one without useThread paints synchronously.
		/// </summary>
		public void RepaintRect(RectReal mapArea, bool useThread)
		{
			DoRepaintRect(mapArea, useThread);
		}
		public void RepaintRect(RectReal mapArea)
		{
			DoRepaintRect(mapArea, false);
		}
		/// <summary>
		/// Core of the repaint path: validates the area, marks the repaint as running, clears the
		/// part of the bitmap covered by mapArea and lets UpdateView paint into it. Repaint,
		/// RegenDrawing, the repainting zoom and pan methods and the grouping methods end here. The
		/// area is rejected when any coordinate exceeds 1e100 in magnitude or when its width or
		/// height is exactly zero; reading DoubleBuffer in that test also rebuilds a missing
		/// bitmap.
		/// </summary>
		internal void DoRepaintRect(RectReal mapArea, bool useThread)
		{
			// Do not use RepaintRect directly! In doubt use Repaint
            // Cannot repaint if the gm is in repaint state
            if (DoubleBuffer == null | Math.Abs(mapArea.Emin.X) > 1e+100 | Math.Abs(mapArea.Emin.Y) > 1e+100 |
                Math.Abs(mapArea.Emax.X) > 1e+100 | Math.Abs(mapArea.Emax.Y) > 1e+100 ||
                mapArea.Emin.X==mapArea.Emax.X || mapArea.Emin.Y==mapArea.Emax.Y)
                return;
			// A repaint already marked as running makes this call return without painting; it is
			// not queued, so the area is only refreshed by a later repaint.
			if (_InRepaint)
				return;

            // Waits once for 1 ms if MapPainter's thread is still busy; it does not wait for the
            // thread to finish, and UpdateView cancels it before painting.
            if (IsThreadRunning) 
                System.Threading.Thread.Sleep(1);
            
            // Raises BeforeRepaint before the Graphics on the bitmap is created.
            BeginRepaint();
			// Clear the map back color
			Graphics graphics = Graphics.FromImage(DoubleBuffer);
			try
			{
				// A solid fill over the full visual window uses a plain Clear; a partial area or a
				// non-solid fill clears only the pixel rectangle of mapArea through
				// Misc.ClearCanvas, leaving the rest of the bitmap as it was.
				if (BackgroundFillStyle == FillStyle.Solid && mapArea == this.Grapher.CurrentParams.VisualWindow)
					graphics.Clear(_BackColor);
				else
					Misc.ClearCanvas(graphics, Grapher.RealToRect(mapArea), this);
				// Uses the own Grapher, so the painted area matches the view that Paint later
				// shows.
				UpdateView(Grapher, graphics, mapArea, useThread);
			}
			finally
			{
				// With useThread the Graphics has been handed to the async painter, if one was
				// started. For that reason EndRepaint and disposal are not done here in that
				// case, and _InRepaint stays set on that path.
				if (!useThread || _DataSource == null || AttachedControl == null)
				{
					// When useThread is set but there is no DataSource or no attached control,
					// nothing was handed to a thread (UpdateView or RepaintAsync returned at
					// once), so cleanup still happens here.
					EndRepaint();
					graphics.Dispose();
				}
			}
		}

        /// <summary>
        /// Paints mapArea into a caller-supplied Graphics with the given Grapher, so it also serves
        /// rendering with another Grapher. It returns without painting when there is no DataSource,
        /// when the area has no positive width or height, or when Size is under 4 pixels in either
        /// direction.
        /// </summary>
        public void UpdateView(Grapher grapher, Graphics graphics, RectReal mapArea, bool useThread)
        {
            if (_DataSource == null || (mapArea.Width <= 0) || (mapArea.Height <= 0)
                || Size.Width < 4 || Size.Height < 4)
                return;

            // Restrict the area to the current view
            RectReal CurrentView = grapher.CurrentParams.VisualWindow;
            // An area reaching beyond the visual window is cut down to it. Example: window 0..100
            // by 0..100 and area -20..50 by 10..120 becomes 0..50 by 10..100; an area wholly
            // outside gives an empty intersection and nothing is painted.
            if (mapArea.Emin.X < CurrentView.Emin.X || mapArea.Emin.Y < CurrentView.Emin.Y ||
                mapArea.Emax.X > CurrentView.Emax.X || mapArea.Emax.Y > CurrentView.Emax.Y)
            {
                mapArea = mapArea.IntersectRect(CurrentView);
                if (mapArea.IsEmpty())
                    return;
            }

            graphics.SmoothingMode = _SmoothingMode;

            // The full map grid is drawn before the shapes and over the whole visual window, even
            // when only part of it is being repainted.
            if (Globals.Preferences.MapGrid.Show)
            {
                PaintFullMapGrid(graphics, grapher.CurrentParams.VisualWindow);
            }
            // Stays null, so the threaded painter receives no clipping region from here.
            Region drawArea = null;

            // Any running threaded paint is stopped before a new one starts or a synchronous paint
            // begins.
            RepaintAsyncCancel();
            if (useThread)
            {
                RepaintAsync(grapher, mapArea, graphics, drawArea);
            }
            else
            {
                // Synchronous path: paints with this instance's DataSource and Selection.
                PaintShapes(mapArea, _DataSource, graphics, grapher, _Selection, PrintMode.All, null);
                // The attached control is invalidated only when painting through this instance's
                // own Grapher, so rendering with another Grapher does not trigger a screen
                // refresh.
                if (_ThreadNotifierControl != null && grapher == Grapher)
                {
                    _ThreadNotifierControl.Invalidate();
                }
            }
        }
        #endregion

        #region Convenience canvas-access methods


        /// <summary>
        /// Adds a placemark symbol at world x, y to ShapeList, not to any layer. With setInView the
        /// view is recentred on the marker's bounds, keeping the current window size, and repainted
        /// synchronously.
        /// </summary>
        public void AddMarker(double x, double y, bool setInView)
        {
            // No registered symbols means there is nothing to draw the marker with.
            if (Globals.Symbols.Count == 0) return;
            short marik = Globals.Preferences.SymbolMarker;
            // A preferred symbol index beyond the last symbol falls back to 0. Example: 3 symbols
            // and a preference of 5 give marker 0.
            if (marik > Globals.Symbols.Count - 1)
                marik = 0;
            PlaceShape place = new PlaceShape(Globals.Point2D(x, y), marik);
            place.SymbolStyle.Height = Globals.Preferences.DefSymbolStyle.Height;
            place.UpdateBounds(Grapher);
            this.ShapeList.Add(place);
            if (!setInView)
                return;
            // The centre of the marker bounds plus half the current window width and height gives
            // a window of unchanged size around the marker; the margins are zero here.
            RectReal r = place.Bounds;
            double midX = (r.Emin.X + r.Emax.X) / 2;
            double midY = (r.Emin.Y + r.Emax.Y) / 2;
            RectReal visibleArea = Grapher.CurrentParams.VisualWindow;
            double dx = (visibleArea.Emax.X - visibleArea.Emin.X) / 2;
            double dy = (visibleArea.Emax.Y - visibleArea.Emin.Y) / 2;
            double marginX = 0, marginY = 0;
            r.Emin.X = midX - dx - marginX;
            r.Emax.X = midX + dx + marginX;
            r.Emin.Y = midY - dy - marginY;
            r.Emax.Y = midY + dy + marginY;
            Grapher.SetViewTo(r);
            this.Repaint();
        }
        /// <summary>
        /// Builds a buffer polygon around the shape with the given number of curve points and
        /// distance through Globals.CreateBufferFromShape, then selects with it exactly as
        /// PolygonSelect does.
        /// </summary>
        public void BufferSelect(BaseShape polyline, string layerName, string queryExpression, SpatialRelation relation, int curvePoints, double distance)
        {
            PolygonSelect(Globals.CreateBufferFromShape(polyline, curvePoints, distance), layerName, queryExpression, relation);
        }

        /// <summary>
        /// Abort callback required by GetThumbnailImage; returning false lets the thumbnail finish.
        /// </summary>
        bool ThumbnailCallback()
        {
            return false;
        }
        /// <summary>
        /// Scales the current bitmap contents without repainting first, so the thumbnail shows what
        /// was last painted.
        /// </summary>
        public Image GetThumbNailImage(int width, int height)
        {
            Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
            return DoubleBuffer.GetThumbnailImage(width, height, myCallback, IntPtr.Zero);
        }

        /// <summary>
        /// Splits the current visual window into its four bounds.
        /// </summary>
        public void CurrentExtents(out double xmin, out double ymin, out double xmax, out double ymax)
        {
            RectReal r = Grapher.CurrentParams.VisualWindow;
            xmin = r.Emin.X;
            ymin = r.Emin.Y;
            xmax = r.Emax.X;
            ymax = r.Emax.Y;
        }

        /// <summary>
        /// Leaves the deletion and any repaint to Selection.DeleteSelection.
        /// </summary>
        public void DeleteSelection()
        {
            if (this.Selection.Count == 0)
                return;
            this.Selection.DeleteSelection();
        }
        /// <summary>
        /// Adds all the shapes in the supplied layer to the geometry selection. Queries/filters not honored
        /// </summary>
        /// <param name="Layer">The layer to search for shapes to select</param>
        public void SelectLayer(Layer Layer)
        {
            // Silently ignores a missing DataSource and closed or unselectable layers.
            if (_DataSource == null)
                return;
            if (Layer == null || !Layer.IsOpened || !Layer.Selectable)
                return;
            int start;
            // If the selection is already in an update, for example inside SelectAll, this call
            // neither begins nor ends one, so the outer caller ends it once for all layers.
            bool inUpdate = this.Selection.InUpdate;
            if (!inUpdate)
                this.Selection.BeginUpdate();
            IShapeEnumerator se = Layer.GetEnumerator();
            se.Reset();
            try
            {
                start = 0;
                while (se.MoveNext())
                {
                    start++;
                    // Reports the running record count to the DataSource progress but starts no
                    // progress range itself; DoSelectLayer is the variant that does.
                    _DataSource.UpdateProgress(start);
                    if (!se.IsDeleted)
                         this.Selection.Add(Layer, se.Oid);
                }
            }
            finally
            {
                if (!inUpdate)
                    this.Selection.EndUpdate();
            }
        }
        /// <summary>
        /// Same conversion as DeviceToWorld: device pixel to world coordinates through the Grapher.
        /// </summary>
        public void DeviceToReal(int x, int y, ref double wx, ref double wy)
        {
            PointReal p = Grapher.PointToReal(new Point(x, y));
            wx = p.X;
            wy = p.Y;
        }

        /// <summary>
		/// Draws a cross using CrossSize as the size, or a cross with the size of the
        /// page dpim/32 if CrossSize is 0 and pen and with the color of the given color
        /// using the graphics given
		/// </summary>
		/// <param name="graphics">Graphics</param>
		/// <param name="pen">Pen</param>
		/// <param name="pt">Point where to draw the center of the cross</param>
		/// <param name="CrossSize">Cross size</param>
		/// <param name="clr">Color of the pen</param>
        public void DrawCross(Graphics graphics, Pen pen, Point pt, int CrossSize, Color clr)
        {
            Point pStart = new Point(0, 0);
            Point pEnd = new Point(0, 0);

            // Arm length is CrossSize when positive, otherwise DpiY / 32 truncated, so 3 pixels at
            // 96 dpi. Each arm then spans from pt minus the length to pt plus the length plus 1,
            // e.g. x from pt.X-3 to pt.X+4.
            int Size = (CrossSize <= 0) ? (int)(graphics.DpiY / 32) : CrossSize;
            pStart.X = pt.X - Size;
            pStart.Y = pt.Y;
            pEnd.X = pt.X + Size + 1;
            pEnd.Y = pt.Y;
            graphics.DrawLine(pen, pStart.X, pStart.Y, pEnd.X, pEnd.Y);
            pStart.X = pt.X;
            pStart.Y = pt.Y - Size;
            pEnd.X = pt.X;
            pEnd.Y = pt.Y + Size + 1;
            graphics.DrawLine(pen, pStart.X, pStart.Y, pEnd.X, pEnd.Y);
        }
        
		/// <summary>
		/// Draws the given shape using the graphics and shape draw mode given
		/// </summary>
		/// <param name="graphics">Graphics object</param>
		/// <param name="shape">Shape</param>
		/// <param name="drawMode">Shape Draw mode</param>
        public void DrawShape(Graphics graphics, BaseShape shape, ShapeDrawMode drawMode)
        {
            // Draws one shape with the own Grapher and visual window, skipping shapes not visible
            // in that window.
            RectReal area = this.Grapher.CurrentParams.VisualWindow;
            if (!shape.IsVisibleInRect(area))
                return;
            // A null graphics means draw into the bitmap; that Graphics is created here and
            // disposed in the finally block, while a caller's Graphics is never disposed.
            bool disposeGraphics = (graphics == null);
            Graphics g = (disposeGraphics) ? Graphics.FromImage(DoubleBuffer) : graphics;
            try
            {
                Bitmap image = null;
                // A null Bitmap is passed by reference; whatever the shape puts there is not used
                // here.
                shape.Draw(this.Grapher, ref image, g, area, null, drawMode);
            }
            finally
            {
                if (disposeGraphics)
                    g.Dispose(); // as any opened handle must be disposed at the end
            }
        }
       
        /// <summary>
        /// Adds every live record matching the filter expression to the selection. The filter is
        /// set on the enumerator and removed through layer.CancelFilter in a finally block, so a
        /// failure while adding still leaves the layer unfiltered.
        /// </summary>
        void DoExpressionSelect(Layer layer, string expression)
		{
            IShapeEnumerator se = layer.GetEnumerator();
            se.SetFilter(expression);
            try
            {
                se.Reset();
                while (se.MoveNext())
                    if (!se.IsDeleted)
                        this.Selection.Add(layer, se.Oid);
            }
            finally
            {
                layer.CancelFilter();
            }
		}
		/// <summary>
		/// A null expression does nothing. A non-empty layer name restricts the search to that
		/// layer and does nothing if the name is unknown; otherwise the DataSource's current layer
		/// is used, if there is one.
		/// </summary>
		public void ExpressionSelect(string layerName, string expression)
		{
			if (_DataSource == null || expression == null)
				return;
			
			if (layerName != null && layerName.Length > 0)
			{ // just this layer
				Layer layer = _DataSource.Layers.LayerByName(layerName);
				if (layer == null) 
					return;
				DoExpressionSelect(layer, expression);
			} 
			else
			{ // current layer
				if (_DataSource.CurrentLayer() != null) 
					DoExpressionSelect(_DataSource.CurrentLayer(), expression);
			}
		}
		/// <summary>
		/// Nearest-shape search in world coordinates through each layer's RTree; oid is reset to 0
		/// first and a result above 0 counts as found. A non-empty layerName searches only that
		/// open layer; an empty one tries open layers from the highest index down, stops at the
		/// first hit and writes that layer's name back.
		/// </summary>
		public bool FindClosestShape(double wx, double wy, ref string layerName, ref int oid)
		{
			bool found = false;
			if (_DataSource == null) return found;
			string name = layerName;
			layerName = string.Empty;
            oid = 0;
			if (name != null && name.Length > 0)
			{
				Layer layer = _DataSource.Layers.LayerByName(name);
				if (layer == null || !layer.IsOpened) 
					return found;
				oid = layer.RTree.k_NN_Search(new PointReal(wx, wy));
                found = oid > 0;
			}
			else
			{
                for (int i = _DataSource.Layers.Count - 1; i >= 0; i--)
                    if (_DataSource.Layers[i].IsOpened)
                    {
                        Layer layer = _DataSource.Layers[i];
                        oid = layer.RTree.k_NN_Search(new PointReal(wx, wy));
                        found = oid > 0;
                        if (found)
                        {
                            layerName = layer.Name;
                            break;
                        }
                    }
			}
            return found;
		}

        /// <summary>
        /// Wraps the string overload and resolves the returned name into a Layer; layer is null
        /// when no single shape is selected.
        /// </summary>
        public BaseShape GetCurrentSelectedShape(out Layer layer, out int oid)
        {
            string layerName;
            BaseShape shape = this.GetCurrentSelectedShape(out layerName, out oid);
            if (shape != null)
                layer = DataSource.Layers.LayerByName(layerName);
            else
                layer = null;
            return shape;
        }

        public BaseShape GetCurrentSelectedShape(out string layerName, out int oid)
		{
            layerName = string.Empty;
            oid = 0;
            // Requires exactly one selected shape in total; that shape is the first oid of the
            // first selection layer and is loaded from that layer.
            if (this.Selection.SelectedCount != 1)
                return null;

            SelectionLayer layerinfo = this.Selection[0];
            layerName = layerinfo.Layer.Name;
			oid = layerinfo.SelectedOids[0];
			// we have one layer and one shape
			return layerinfo.Layer.LoadShape(oid);
		}

        /// <summary>
        /// The screen width in inches is Size.Width / DpiX, converted to millimetres (times 25.4)
        /// or centimetres (times 2.54) when asked, and the scale is the world distance divided by
        /// that. Example: 960 pixels at 96 dpi is 10 inches or 254 mm; a distance of 25400 in Mms
        /// gives a scale of 100.
        /// </summary>
        public void HorzDistanceToScale(double HorzDistance, ref double Scale, ScaleUnits ScaleUnits)
		{
			double horzScreenDistance = this.Size.Width / this.Grapher.DpiX;
			if (ScaleUnits == ScaleUnits.Mms)
				horzScreenDistance *= 25.4;
			else if (ScaleUnits == ScaleUnits.Cms)
				horzScreenDistance *= 2.54;
			Scale = HorzDistance / horzScreenDistance;
		}
		/// <summary>
		/// Moves the window so its minimum corner lands on the new start point while its width and
		/// height stay the same. Example: window 10..60 by 0..40 moved to 100, 200 becomes 100..150
		/// by 200..240.
		/// </summary>
		void DoMoveWindow(double newStartX, double newStartY, bool useThread)
		{
            RectReal visibleArea, r = new RectReal();
            visibleArea = this.Grapher.CurrentParams.VisualWindow;
            var w = visibleArea.Emax.X - visibleArea.Emin.X;

			r.Emin.X = newStartX;
            r.Emax.X = newStartX + w;

            w = visibleArea.Emax.Y - visibleArea.Emin.Y;

			r.Emin.Y = newStartY;
			r.Emax.Y = newStartY + w;

			// Generate a new view port and define a repaint
            Grapher.SetViewTo(r);
            this.Repaint(useThread);
		}
        /// <summary>
        /// Both overloads forward to DoMoveWindow; the first paints synchronously.
        /// </summary>
        public void MoveWindow(double newStartX, double newStartY)
        {
            DoMoveWindow(newStartX, newStartY, false);
        }
        public void MoveWindow(double newStartX, double newStartY, bool useThread)
		{
			DoMoveWindow(newStartX, newStartY, useThread);
		}
		/// <summary>
		/// Shifts both corners of the visual window by the deltas in world units, e.g. deltaX 5
		/// moves 0..100 to 5..105, then repaints.
		/// </summary>
		void DoPanning(double deltaX, double deltaY, bool useThread)
		{
			// cancel thread so that visual area get the new map view
			RepaintAsyncCancel();
			// Build the new view port within which the thread can now draw
			RectReal r = this.Grapher.CurrentParams.VisualWindow;
			RectReal rr = new RectReal(r.Emin.X + deltaX, r.Emin.Y + deltaY, r.Emax.X + deltaX, r.Emax.Y + deltaY);
            Grapher.SetViewTo(rr);
            this.Repaint(useThread);
        }
        public void Panning(double deltaX, double deltaY)
        {
            DoPanning(deltaX, deltaY, false);
        }
        public void Panning(double deltaX, double deltaY, bool useThread)
        {
            DoPanning(deltaX, deltaY, useThread);
        }

        /// <summary>
        /// The FindShape overloads fill in defaults before calling DoFindShape: the aperture from
        /// preferences when none is given, an empty layer name, no list, non-selectable layers
        /// excluded, no layer restriction and no discarded shapes, unless the overload takes that
        /// argument.
        /// </summary>
        public bool FindShape(double x, double y, out Layer resultLayer, out int resultOid, out int resultNumPoint)
        {
            return this.DoFindShape(x, y, Globals.Preferences.ApertureWidth, string.Empty,
                out resultLayer, out resultOid, out resultNumPoint, null, false, null, null);
        }
        public bool FindShape(double x, double y, int aperture, string layerName,
            out Layer nLayer, out int oid, out int nPoint, List<LayerOidPair> list)
        {
            return this.DoFindShape(x, y, aperture, layerName,
                out nLayer, out oid, out nPoint, list, false, null, null);
        }
        public bool FindShape(double x, double y, List<LayerOidPair> list, int[] discardShapes)
        {
            Layer layer;
            int oid, nPoint;
            return this.DoFindShape(x, y, Globals.Preferences.ApertureWidth, string.Empty,
                out layer, out oid, out nPoint, list, false, null, discardShapes);
        }
        public bool FindShape(double x, double y, List<LayerOidPair> list)
        {
            Layer layer;
            int oid, nPoint;
            return this.DoFindShape(x, y, Globals.Preferences.ApertureWidth, string.Empty,
                out layer, out oid, out nPoint, list, false, null, null);
        }
        public bool FindShape(double x, double y, out Layer resultLayer, out int resultOid, out int resultNumPoint,
            StringList selectedLayers)
        {
            return this.DoFindShape(x, y, Globals.Preferences.ApertureWidth, string.Empty,
                out resultLayer, out resultOid, out resultNumPoint, null, false, selectedLayers, null);
        }
        public bool FindShape(double x, double y, int aperture, string layerName,
            out Layer resultLayer, out int resultOid, out int resultNumPoint,
            List<LayerOidPair> list, bool includeNonSelectables)
        {
            return DoFindShape(x, y, aperture, layerName,
                out resultLayer, out resultOid, out resultNumPoint, list, includeNonSelectables, null, null);
        }
        public bool FindShape(double x, double y, int aperture, string layerName, out Layer resultLayer, out int resultOid, out int resultNumPoint,
            List<LayerOidPair> list, bool includeNonSelectables, StringList selectedLayers)
        {
            return this.DoFindShape(x, y, aperture, layerName, out resultLayer, out resultOid, out resultNumPoint,
                list, includeNonSelectables, selectedLayers, null);
        }

        /// <summary>
        /// All FindShape overloads meet here; the search itself is Misc.FindShape over the own
        /// DataSource, Grapher and current visual window.
        /// </summary>
        bool DoFindShape(double x, double y, int aperture, string layerName,
            out Layer resultLayer, out int resultOid, out int resultNumPoint,
            List<LayerOidPair> List, bool includeNonSelectables, StringList selectedLayers, int[] discardShapes)
        {
            return Misc.FindShape(_DataSource, this.Grapher, this.Grapher.CurrentParams.VisualWindow, x, y,
                aperture, layerName, out resultLayer, out resultOid, out resultNumPoint, List,
                includeNonSelectables, selectedLayers, discardShapes);
		}
		/// <summary>
		/// DefinePolygonScope sets the layer's filter to the shapes related to the polygon; a false
		/// return skips the layer. Each live record in scope is added to the selection, and the
		/// filter is removed afterwards with CancelFilter.
		/// </summary>
		void DoPolygonSelect(Layer layer, BaseShape polygon, string queryExpression, 
			SpatialRelation relation)
		{
            if (!layer.DefinePolygonScope(polygon, queryExpression, relation))
                return;
            IShapeEnumerator se = layer.GetEnumerator();
            se.Reset();
            while (se.MoveNext())
                if (!se.IsDeleted)
                    this.Selection.Add(layer, se.Oid);
            layer.CancelFilter();
        }
        public void PolygonSelect(BaseShape polygon, string layerName, string queryExpression,
            Lorbefen.MediaGis.Core.SpatialRelation relation)
		{
			if (_DataSource == null)
				return;
			// An empty or null layer name applies the polygon to every layer of the DataSource in
			// index order; a name that matches no layer does nothing.
			if (layerName == null || layerName.Length == 0)
			{
				for (int i = 0; i <= _DataSource.Layers.Count - 1; i++)
					DoPolygonSelect(_DataSource.Layers[i], polygon, queryExpression, relation);
			}
			else
			{
				Layer layer = _DataSource.Layers.LayerByName(layerName);
				if (layer == null) return;
				DoPolygonSelect(layer, polygon, queryExpression, relation);
			}
		}

        /// <summary>
        /// Selection along a line is the polygon selection with SpatialRelation.Intersects.
        /// </summary>
        public void PolylineSelect(BaseShape polyline, string layerName, string queryExpression)
        {
            PolygonSelect(polyline, layerName, queryExpression, SpatialRelation.Intersects);
        }

        public void RectangleSelect(double xmin, double ymin, double xmax, double ymax,
            string layerName, string queryExpression, SpatialRelation relation)
        {
            // The corners form a closed ring in the order min-min, max-min, max-max, min-max, with
            // the first point repeated as the fifth.
            PointReal[] pts = new PointReal[] {
                Globals.Point2D(xmin, ymin),
                Globals.Point2D(xmax, ymin),
                Globals.Point2D(xmax, ymax),
                Globals.Point2D(xmin, ymax),
                Globals.Point2D(xmin, ymin) };
            PolygonSelect(new PolygonShape(pts),
                layerName, queryExpression, relation);
        }

		/// <summary>
        /// Encapsulates ALL of the repainting functionality that GM has to offer. 
        /// All exposed GM repainting APIs are built on top of this
        /// </summary>
        public void Repaint()
		{
			// Repaint the whole front buffer at once
			if (_DoubleBuffer == null)
				Resync();
            // Repaints the whole visual window synchronously and ignores _InUpdate, unlike
            // Repaint(bool).
            this.RepaintRect(Grapher.CurrentParams.VisualWindow);
		}
		/// <summary>
		/// Forces a recalc of the _DoubleBitmap offscreen buffer, and internally then causes a repaint within this control
		/// </summary>
		/// <param name="useThread"></param>
		public void Repaint(bool useThread)
		{
			// Repaint the whole front buffer at once
            if (this._InUpdate)
                return;
			// Reached only while _InUpdate is clear, so calls between BeginUpdate and EndUpdate
			// are dropped, not deferred.
			if (_DoubleBuffer == null)
				Resync();
			DoRepaintRect(this.Grapher.CurrentParams.VisualWindow, useThread);
		}
		/// <summary>
        /// Cancels any running repaint and repaints the entire image in the _DoubleBuffer
		/// </summary>
		public void RegenDrawing()
		{
			// Stops the threaded painter and clears _InRepaint so that DoRepaintRect does not
			// reject the new repaint because the stopped one left the flag set.
			RepaintAsyncCancel();
			this._InRepaint = false;
			Repaint();
		}
		/// <summary>
        /// Cancels any running repaint and repaints the entire image in the _DoubleBuffer
		/// </summary>
		/// <param name="useThread"></param>
		public void RegenDrawing(bool useThread)
		{
			RepaintAsyncCancel();
			// Same as RegenDrawing() but repaints through Repaint(bool), which also honours
			// _InUpdate.
			this._InRepaint = false;
			Repaint(useThread);
		}
        /// <summary>
        /// Makes the bitmap match Size. The old bitmap is kept when the size is unchanged or when
        /// Size is below 2 pixels in either direction; otherwise it is disposed and replaced by a
        /// cleared bitmap whose shapes have to be repainted.
        /// </summary>
        public void Resync()
        {
            int prevWidth = 0, prevHeight = 0;
            // Reading Width or Height of a disposed Image throws; the empty catch leaves the
            // previous size at 0, which forces a new bitmap.
            try
            {
                prevWidth = _DoubleBuffer != null ? _DoubleBuffer.Width : 0;
                prevHeight = _DoubleBuffer != null ? _DoubleBuffer.Height : 0;
            }
            catch { }
            if (Size.Width < 2 || Size.Height < 2 || (prevWidth == Size.Width && prevHeight == Size.Height))
                return;
            if (_DoubleBuffer != null)
                _DoubleBuffer.Dispose();
            _DoubleBuffer = new Bitmap(Size.Width, Size.Height, _DoubleBufferPixelFormat);
            Graphics graphics = Graphics.FromImage(_DoubleBuffer);
            try
            {
                Misc.ClearCanvas(graphics, ClientRectangle, this);
            }
            finally
            {
                if (graphics != null)
                    graphics.Dispose();
            }
        }
        /// <summary>
        /// Inverse of HorzDistanceToScale, dividing the width by Grapher.ScreenDpiX. Example: 960
        /// pixels at 96 dpi is 10 inches; scale 500 in inches gives a horizontal distance of 5000.
        /// </summary>
        public void ScaleToHorzDistance(double scale, ScaleUnits scaleUnits, ref double horzDistance)
        {
            double horzScreenDistance = Size.Width / Grapher.ScreenDpiX;
            if (scaleUnits == ScaleUnits.Mms)
                horzScreenDistance *= 25.4;
            else if (scaleUnits == ScaleUnits.Cms)
                horzScreenDistance *= 2.54;
            horzDistance = horzScreenDistance * scale;
        }


        /// <summary>
        /// Clears the selection without repainting; the overload with useThread repaints
        /// afterwards.
        /// </summary>
        public void UnSelectAll()
        {
            if (this.Selection.Count == 0)
                return;
            this.Selection.Clear();
        }
        public void UnSelectAll(bool useThread)
        {
            if (this.Selection.Count == 0)
                return;
            this.Selection.Clear();
            Repaint(useThread);
        }

        /// <summary>
        /// Clears and refills the selection inside a single update; SelectLayer sees the update
        /// already begun and leaves ending it to the EndUpdate here.
        /// </summary>
        public void SelectAll()
        {
            this.Selection.BeginUpdate();
            this.Selection.Clear();
            for(int i=0;i<_DataSource.Layers.Count;i++)
                this.SelectLayer(_DataSource.Layers[i]);
            this.Selection.EndUpdate();
        }
        /// <summary>
        /// Centres the view on the shape without repainting. Shapes with ShapeIndex 0 are ignored.
        /// </summary>
        public void SetShapeInView(BaseShape shape, bool useExtents)
        {
            if (shape == null || shape.ShapeIndex == 0)
                return;
            RectReal r = shape.Bounds;
            double midX = (r.Emin.X + r.Emax.X) / 2;
            double midY = (r.Emin.Y + r.Emax.Y) / 2;
            double dx, dy, marginX, marginY;
            // With useExtents the window matches the shape bounds plus a twentieth of the half
            // size on each side. Example: bounds 0..100 give dx 50 and margin 2.5, so the window
            // is -2.5..102.5. Otherwise the current window size is kept.
            if (useExtents)
            {
                // The new visible window is the size of the shape
                dx = (r.Emax.X - r.Emin.X) / 2;
                dy = (r.Emax.Y - r.Emin.Y) / 2;
                marginX = dx / 20;
                marginY = dy / 20;
            }
            else
            {
                // The new visible window is the size of the current window
                RectReal visibleArea = Grapher.CurrentParams.VisualWindow;
                dx = (visibleArea.Emax.X - visibleArea.Emin.X) / 2;
                dy = (visibleArea.Emax.Y - visibleArea.Emin.Y) / 2;
                marginX = 0;
                marginY = 0;
            }
            r.Emin.X = midX - dx - marginX;
            r.Emax.X = midX + dx + marginX;
            r.Emin.Y = midY - dy - marginY;
            r.Emax.Y = midY + dy + marginY;
            // Only the view changes; the caller repaints.
            Grapher.SetViewTo(r);
        }
        /// <summary>
        /// Recentres the current window size on cx, cy without repainting.
        /// </summary>
        public void SetPointInView(double cx, double cy)
        {
            RectReal visibleArea = Grapher.CurrentParams.VisualWindow;
            double dx = (visibleArea.Emax.X - visibleArea.Emin.X) / 2;
            double dy = (visibleArea.Emax.Y - visibleArea.Emin.Y) / 2;
            double marginX = 0, marginY = 0;
            RectReal r = new RectReal(cx - dx - marginX,
                                        cy - dy - marginY,
                                        cx + dx + marginX,
                                        cy + dy + marginY);
            Grapher.SetViewTo(r);
        }
        /// <summary>
        /// Loads the shape by layer name and oid and calls SetShapeInView; unknown layers or oids
        /// do nothing.
        /// </summary>
        public void SetShapeInView(string layerName, int oid, bool useExtents)
        {
            if (_DataSource == null)
                return;
            Layer layer = DataSource.Layers.LayerByName(layerName);
            if (layer == null)
                return;
            BaseShape shape = layer.LoadShape(oid);
            if (shape == null)
                return;

            this.SetShapeInView(shape, useExtents);
        }
        /// <summary>
        /// This overload only changes the view; the RectReal overloads and the one with useThread
        /// also repaint.
        /// </summary>
        public void SetViewTo(double xmin, double ymin, double xmax, double ymax)
        {
            this.Grapher.SetViewTo(Globals.Rect2D(xmin, ymin, xmax, ymax));
        }
        public void SetViewTo(RectReal view)
        {
            this.Grapher.SetViewTo(view);
            this.Repaint();
        }
        public void SetViewTo(RectReal view, bool useThread)
        {
            this.Grapher.SetViewTo(view);
            this.Repaint(useThread);
        }

        public void SetViewTo(double xmin, double ymin, double xmax, double ymax, bool useThread)
        {
            this.Grapher.SetViewTo(Globals.Rect2D(xmin, ymin, xmax, ymax));
            this.Repaint(useThread);
        }

        /// <summary>
        /// World to device pixel, the same conversion as WorldToDevice.
        /// </summary>
        public void RealToDevice(double wx, double wy, ref int x, ref int y)
        {
            Point pt = Grapher.RealToPoint(Globals.Point2D(wx, wy));
            x = pt.X;
            y = pt.Y;
        }
        /// <summary>
        /// Zooms by percent / 100, e.g. 85 gives 0.85, passed to Grapher.Zoom. When x is a number
        /// the zoom is anchored at world point x, y: its pixel position is recorded first, and
        /// after the zoom the centre is shifted so the same world point is back under that pixel. A
        /// NaN x means no anchor; y is not tested.
        /// </summary>
        public void DoZoomIn(byte percent, double x, double y)
        {
            PointReal p1 = PointReal.Empty, p2 = PointReal.Empty;
            Point sp = Point.Empty;
            if (!double.IsNaN(x))
            {
                p1 = new PointReal(x, y);
                sp = Grapher.RealToPoint(p1);
                // Grapher.InUpdate is held true across the zoom on the anchored path and cleared
                // before ReCentre.
                Grapher.InUpdate = true;
            }
            Grapher.Zoom(percent / 100.0);
            if (!double.IsNaN(x))
            {
                Grapher.InUpdate = false;
                // ReCentre the click point
                p2 = Grapher.PointToReal(sp);
                PointReal p0 = Grapher.CurrentParams.MidPoint;
                // Example: p1 is 100,50, the recorded pixel now shows world 104,52 and the
                // midpoint is 200,100, so the new centre is 196,98, which moves p1 back under that
                // pixel.
                Grapher.ReCentre(p0.X + (p1.X - p2.X), p0.Y + (p1.Y - p2.Y));
            }
        }
        /// <summary>
        /// The value is handed to Grapher.Zoom as it is, without the division by 100 that ZoomIn
        /// applies; the result is painted synchronously.
        /// </summary>
        public void Zoom(double percent)
        {
            Zoom(percent, false);
        }
        public void Zoom(double percent, bool useThread)
        {
            this.Grapher.Zoom(percent);
            Repaint(useThread);
        }
        /// <summary>
        /// The ZoomIn overloads all go through DoZoomIn and then Repaint(bool); those without a
        /// percent use 85, and those without useThread paint synchronously.
        /// </summary>
        public void ZoomIn(byte percent, double X, double Y)
        {
            DoZoomIn(percent, X, Y);
            this.Repaint(false);
        }
        public void ZoomIn(byte percent)
        {
            DoZoomIn(percent, double.NaN, double.NaN);
            this.Repaint(false);
        }
        public void ZoomIn(byte percent, bool useThread)
        {
            DoZoomIn(percent, double.NaN, double.NaN);
            this.Repaint(useThread);
        }
        public void ZoomIn(bool useThread)
        {
            DoZoomIn(85, double.NaN, double.NaN);
            this.Repaint(useThread);
        }
        public void ZoomIn()
        {
            DoZoomIn(85, double.NaN, double.NaN);
            this.Repaint(false);
        }
        public void ZoomIn(byte percent, double x, double y, bool useThread)
        {
            DoZoomIn(percent, x, y);
            this.Repaint(useThread);
        }
        /// <summary>
        /// Mirror of DoZoomIn with the factor 100 / percent, e.g. 85 gives about 1.176; the
        /// anchoring works the same way.
        /// </summary>
        public void DoZoomOut(byte percent, double X, double Y)
        {
            PointReal p1 = PointReal.Empty, p2 = PointReal.Empty;
            Point sp = Point.Empty;
            if (!double.IsNaN(X))
            {
                p1 = new PointReal(X, Y);
                sp = Grapher.RealToPoint(p1);
                Grapher.InUpdate = true;
            }
            Grapher.Zoom(100.0 / percent);
            if (!double.IsNaN(X))
            {
                Grapher.InUpdate = false;
                // ReCentre the click point
                p2 = Grapher.PointToReal(sp);
                PointReal p0 = Grapher.CurrentParams.MidPoint;
                Grapher.ReCentre(p0.X + (p1.X - p2.X), p0.Y + (p1.Y - p2.Y));
            }
        }
        /// <summary>
        /// The ZoomOut overloads use the same defaults as ZoomIn: 85 percent and synchronous
        /// painting unless useThread is given.
        /// </summary>
        public void ZoomOut(byte percent, double X, double Y)
        {
            DoZoomOut(percent, X, Y); this.Repaint(false);
        }
        public void ZoomOut(byte percent)
        {
            DoZoomOut(percent, double.NaN, double.NaN);
            this.Repaint(false);
        }
        public void ZoomOut()
        {
            DoZoomOut(85, double.NaN, double.NaN);
            this.Repaint(false);
        }
        public void ZoomOut(bool useThread)
        {
            DoZoomOut(85, double.NaN, double.NaN);
            this.Repaint(useThread);
        }
        public void ZoomOut(byte percent, bool useThread)
        {
            DoZoomOut(percent, double.NaN, double.NaN);
            this.Repaint(useThread);
        }
        public void ZoomOut(byte percent, double X, double Y, bool useThread)
        {
            DoZoomOut(percent, X, Y);
            this.Repaint(useThread);
        }
        /// <summary>
        /// Restores the previous view from the Grapher's stack when there is one; with nothing to
        /// pop no repaint happens.
        /// </summary>
        void DoZoomPrevious(bool useThread)
        {
            if (!this.Grapher.CanPop())
                return;
            this.Grapher.Pop();
            Repaint(useThread);
        }
        public void ZoomPrevious()
        {
            if (!this.Grapher.CanPop())
                return;
            this.Grapher.Pop();
            this.Repaint();
        }
        public void ZoomPrevious(bool useThread)
        {
            DoZoomPrevious(useThread);
        }
        /// <summary>
        /// Fits the view to the DataSource bounds without repainting, skipping the refit when the
        /// bounds equal the Grapher's original window. Zoom(1) at the end runs in both cases.
        /// </summary>
        public void ZoomToExtension()
        {
            if (_DataSource == null)
                return;
            double vertMargin, horzMargin, horzDistance, vertDistance;

            RectReal ext = _DataSource.Bounds;
            if (ext != this.Grapher.OriginalParams.VisualWindow)
            { // Add 2% margin around the data, otherwise it is too tight (the layers that are not visibles must be ignored)
                // Invalid or empty bounds are recomputed with QuickUpdateBounds; if still invalid,
                // RectReal.Default is used.
                if (ext.IsInvalid() || ext.IsEmpty())
                {
                    _DataSource.QuickUpdateBounds(this.Grapher);
                    ext = _DataSource.Bounds;
                    if (ext.IsInvalid())
                        ext = RectReal.Default;
                }
                horzDistance = ext.Emax.X - ext.Emin.X;
                vertDistance = ext.Emax.Y - ext.Emin.Y;
                // Bounds that are zero, negative, not above MINCOORD or at least MAXCOORD in
                // either extent are recomputed the same way.
                if (horzDistance <= 0 || vertDistance <= 0 || horzDistance <= Globals.MINCOORD || vertDistance <= Globals.MINCOORD
                    || horzDistance >= Globals.MAXCOORD || vertDistance >= Globals.MAXCOORD)
                {
                    _DataSource.QuickUpdateBounds(this.Grapher);
                    ext = _DataSource.Bounds;
                    if (ext.IsInvalid())
                        ext = RectReal.Default;
                }
                horzMargin = 0;
                vertMargin = 0;
                // The margin is a fortieth of each extent on each side. Example: data 0..400 wide
                // gets 10 on each side, a window of -10..410.
                if (ZoomExtensionWithMargins)
                {
                    horzMargin = (ext.Emax.X - ext.Emin.X) / 40;
                    vertMargin = (ext.Emax.Y - ext.Emin.Y) / 40;
                }
                this.Grapher.SetWindow(ext.Emin.X - horzMargin, ext.Emax.X + horzMargin,
                     ext.Emin.Y - vertMargin, ext.Emax.Y + vertMargin);
            }

            // Zoom to 100%
            this.Grapher.Zoom(1);
        }

        /// <summary>
        /// Zooms so the visible width equals distance world units. Example: a viewport 960 pixels
        /// wide at 96 screen dpi is 10 inches; distance 5000 gives scale 500, and DoZoomToScale
        /// then sets a half width of 10 * 500 / 2 = 2500 around the centre.
        /// </summary>
        void DoZoomToHorizDistance(double distance, bool useThread)
        {
            RectReal r = Grapher.ViewportArea;
            double extent = Math.Abs(r.Emax.X - r.Emin.X) / Grapher.ScreenDpiX;
            // the distance is assumed to be in inches
            double scale = 1 / extent * distance;
            DoZoomToScale(scale, ScaleUnits.Inches, useThread);
        }
        public void ZoomToHorzDistance(double distance)
        {
            DoZoomToHorizDistance(distance, false);
        }
        public void ZoomToHorzDistance(double distance, bool useThread)
        {
            DoZoomToHorizDistance(distance, useThread);
        }
        private void DoZoomToLayer(string layerName, bool useThread)
        {
            if (_DataSource == null) return;
            Layer layer = DataSource.Layers.LayerByName(layerName);
            if (layer == null)
                return;
            RectReal extVisible = layer.Bounds;
            // A layer with invalid or empty bounds leaves the view and the bitmap untouched.
            if (extVisible.IsInvalid() || extVisible.IsEmpty())
                return; // without repainting!

            // A twentieth of each extent is added on each side. Example: a layer 0..200 wide gets
            // a window of -10..210.
            double horzMargin = (extVisible.Emax.X - extVisible.Emin.X) / 20;
            double vertMargin = (extVisible.Emax.Y - extVisible.Emin.Y) / 20;
            extVisible.Emin.X -= horzMargin;
            extVisible.Emax.X += horzMargin;
            extVisible.Emin.Y -= vertMargin;
            extVisible.Emax.Y += vertMargin;

            // Generate a new view port and define a repaint
            this.Grapher.SetViewTo(extVisible);
            this.Repaint(useThread);
        }
        public void ZoomToLayer(string layerName)
        {
            DoZoomToLayer(layerName, false);
        }
        public void ZoomToLayer(string layerName, bool useThread)
        {
            DoZoomToLayer(layerName, useThread);
        }
        /// <summary>
        /// The overloads taking a Layer pass its Name, so the layer is looked up again in the
        /// DataSource.
        /// </summary>
        public void ZoomToLayer(Layer layer)
        {
            DoZoomToLayer(layer.Name, false);
        }
        public void ZoomToLayer(Layer layer, bool useThread)
        {
            DoZoomToLayer(layer.Name, useThread);
        }
        /// <summary>
        /// Sets the view to the selection bounds without repainting; an empty selection does
        /// nothing.
        /// </summary>
        public void ZoomToSelection()
        {
            if (this.Selection.Count == 0)
                return;
            this.Grapher.SetViewTo(this.Selection.GetBounds(4, false));
        }
        /// <summary>
        /// ForceEndUpdate clears both flags first, so neither an update in progress nor a repaint
        /// left marked as running stops the repaint below. Invalid windows and windows narrower or
        /// flatter than TOL_EPSILON are rejected after that, with the flags already cleared.
        /// </summary>
        void DoZoomWindow(RectReal newWindow, bool useThread)
        {
            ForceEndUpdate();
            if (newWindow.IsInvalid() || Math.Abs(newWindow.Emax.X - newWindow.Emin.X) < Globals.TOL_EPSILON ||
                Math.Abs(newWindow.Emax.Y - newWindow.Emin.Y) < Globals.TOL_EPSILON)
                return;
            this.Grapher.SetViewTo(newWindow);
            Repaint(useThread);
        }
        
        public void ZoomWindow(RectReal newWindow)
        {
            DoZoomWindow(newWindow, false);
        }
        public void ZoomWindow(RectReal newWindow, bool useThread)
        {
            DoZoomWindow(newWindow, useThread);
        }
        /// <summary>
        /// Retrieves the current scale that is calculated using the visual window and the global Dpi settings
        /// according to the local measuring units "in which the eye sees world"
        /// </summary>
        /// <returns></returns>
        public double CurrentScale()
        {
            if (_ScaleBar == null)
                return 0;
            float relativeUnit;
            // Picks how many pixels make one display unit of the scale bar, rounded to whole
            // pixels for millimetres and centimetres. Example at 96 dpi: inches 96, millimetres
            // Math.Round(3.78) = 4, centimetres Math.Round(37.8) = 38. The result is the world
            // distance those pixels cover.
            switch (this.ScaleBar.IntervalLengthUnits)
            {
                case ScaleUnits.Inches:
                    relativeUnit = this.Grapher.ScreenDpiX; break;
                case ScaleUnits.Mms:
                    relativeUnit = (float)Math.Round(this.Grapher.ScreenDpiX / 25.4); break;
                case ScaleUnits.Cms:
                    relativeUnit = (float)Math.Round(this.Grapher.ScreenDpiX / 2.54); break;
                default:
                    relativeUnit = this.Grapher.ScreenDpiX; break;
            }
            return this.Grapher.DistToRealX((int)relativeUnit);
        }
        /// <summary>
        /// Renders an image of the given size and bounds synchronously and returns it as JPEG. It
        /// changes this instance's Size (ignored when a control is attached), viewport and window
        /// and does not restore them. The lock on this instance only serialises callers that lock
        /// it too. The stream is left positioned after the written data, so a reader has to seek to
        /// the start first.
        /// </summary>
        public MemoryStream GetMapImageMemoryStream(int width, int height, RectReal bounds)
        {
            lock (this)
            {
                this.Size = new Size(width, height);
                Grapher.SetViewPort(0, 0, width, height);
                Grapher.SetWindow(bounds);
                this.Repaint();
                MemoryStream textureStream = new MemoryStream();
                Graphics imageGraphics = Graphics.FromImage(this.DoubleBuffer);
                this.DoubleBuffer.Save(textureStream, ImageFormat.Jpeg);
                return textureStream;
            }
        }
        /// <summary>
        /// Reverses the point order of every selected OpenedShape and writes it back under the same
        /// oid; other shape kinds are left alone. Only the selection area is repainted, and only
        /// when at least one shape changed.
        /// </summary>
        public void SelectionChangeDirection()
        {
            if (this.Selection.Count == 0)
                return;
            int h, i;
            BaseShape s;
            bool changed = false;
            for (i = 0; i < this.Selection.Count; i++)
            {
                SelectionLayer l = this.Selection[i];
                Layer layer = l.Layer;
                for (h = 0; h < l.SelectedOids.Count; h++)
                {
                    s = layer.LoadShape(l.SelectedOids[h]);
                    if (s != null && (s is OpenedShape))
                    {
                        s.Points.RevertDirection();
                        s.UpdateBounds(Grapher);
                        l.Layer.UpdateShape(l.SelectedOids[h], s);
                        changed = true;
                    }
                }
            }
            if (changed)
            {
                this.Selection.RepaintSelectionArea();
            }
        }
        /// <summary>
        /// Converts the selected polylines of two or more points, rectangles and images into new
        /// polygons in the same layer, then deletes the whole selection. That includes shapes that
        /// were not converted.
        /// </summary>
        public void SelectionToPolygon()
        {
            if (this.Selection.Count == 0)
                return;
            BaseShape shape, s;
            SelectionLayer l;
            Layer layer;
            // All selected layer and oid pairs are copied into a separate list before any shape is
            // added to a layer.
            List<LayerOidPair> list = new List<LayerOidPair>();
            for (int i = 0; i < this.Selection.Count; i++)
            {
                l = this.Selection[i];
                layer = l.Layer;
                for (int h = 0; h < l.SelectedOids.Count; h++)
                    list.Add(new LayerOidPair(layer, l.SelectedOids[h]));
            }
            for (int i = 0; i < list.Count; i++)
            {
                shape = list[i].Layer.LoadShape(list[i].Oid);
                // Converted kinds are polylines with at least two points, rectangles and images.
                // The new polygon takes DrawPoints and copies of the pen and brush styles where
                // present.
                if (shape != null && ((shape is PolylineShape) && (shape.Points.Count > 1) ||
                    (shape is RectangleShape) || (shape is ImageShape)))
                {
                    s = new PolygonShape(shape.DrawPoints.Count);
                    if (shape.PenStyle != null)
                        ((PolygonShape)s).PenStyle.CopyFrom(shape.PenStyle);
                    if (shape.BrushStyle != null)
                        ((PolygonShape)s).BrushStyle.CopyFrom(shape.BrushStyle);
                    ((PolygonShape)s).Points.CopyFrom(shape.DrawPoints);
                    // A single-part source of more than two points whose first and last points
                    // differ gets its first point appended to close the ring. Example: A, B, C
                    // becomes A, B, C, A. The second test closes any new point list of more than
                    // two points that is still open, multi-part ones included.
                    if (s.Points.Parts.Count < 2 &&
                        shape.Points.Count > 2 && !Globals.EqualPoint2D(shape.Points[0], shape.Points[shape.Points.Count - 1]))
                        s.Points.Add(s.Points[0]);
                    if (s.Points.Count > 2 && !Globals.EqualPoint2D(s.Points[0], s.Points[s.Points.Count - 1]))
                        s.Points.Add(s.Points[0]);
                    s.UpdateBounds(this.Grapher);
                    list[i].Layer.AddShape(s);
                }
            }
            // The repaint that follows is synchronous and covers the whole visual window.
            this.Selection.DeleteSelection();
            this.Repaint();
        }
        /// <summary>
        /// Replaces each selected polygon of more than two points with a polyline under the same
        /// oid, copying the pen style and the points; the brush style is not carried over. Other
        /// shapes are untouched and only the selection area is repainted.
        /// </summary>
        public void SelectionToPolyline()
        {
            if (this.Selection.Count == 0)
                return;
            for (int i = 0; i < this.Selection.Count; i++)
            {
                int h; BaseShape shape, s; SelectionLayer l;
                l = this.Selection[i];
                Layer layer = l.Layer;
                for (h = 0; h < l.SelectedOids.Count; h++)
                {
                    shape = layer.LoadShape(l.SelectedOids[h]);
                    if (shape != null && (shape is PolygonShape) && shape.Points.Count > 2)
                    {
                        s = new PolylineShape(shape.Points.Count);
                        (s as PolylineShape).PenStyle.CopyFrom(shape.PenStyle);
                        s.BeginUpdate();
                        s.Points.CopyFrom(shape.Points);
                        s.EndUpdate();
                        s.UpdateBounds(this.Grapher);
                        l.Layer.UpdateShape(l.SelectedOids[h], s);
                    }
                }
            }
            this.Selection.RepaintSelectionArea();
        }
        /// <summary>
        /// Converts the selection into a GroupShape object, deleting any other geometries in the selection
        /// and automatically adding the newly constructed GroupShape object to the same layer its source geometries came from
        /// </summary>
        /// <param name="autoName">Whether to auto-generate a name based on the internal name of GroupShape</param>
        /// <param name="baseName">If not autoName, then use this as the base name of the GroupShape; will not make resizable</param>
        /// <param name="group">may be NULL, if so uses default GroupShape for selection</param>
        public void GroupSelection()
        {
            GroupSelection(false, string.Empty);
        }
        public void GroupSelection(bool autoName, string baseName)
        {
            GroupSelection(autoName, baseName, null);
        }
        /// <summary>
        /// Builds one GroupShape from all selected shapes, deletes them and adds the group to the
        /// first layer in the selection.
        /// </summary>
        public void GroupSelection(bool autoName, string baseName, BaseShape group)
        {
            if (_DataSource == null)
                return;
            // A selection spanning other than exactly one layer is reported through
            // Globals.GisError; fewer than two selected shapes then return without grouping.
            if (this.Selection.Count != 1)
                Globals.GisError(Strings.Database_CannotGroup);
            if (this.Selection.SelectedCount < 2)
                return;
            // Need to keep original selection around so it can be refreshed after being copied into the GroupShape and deleted
            RectReal orig_sel_extents = this.Selection.GetBounds(4, false);

            GroupShape groupShape;
            // A caller-supplied group must be a GroupShape, or the cast throws
            // InvalidCastException; with null a new empty group is used.
            if (group != null)
                groupShape = (GroupShape)group;
            else
                groupShape = new GroupShape();
            BaseShape s;
            Layer layer = null;
            for (int i = 0; i < this.Selection.Count; i++)
            {
                SelectionLayer l = this.Selection[i];
                if (layer == null)
                    layer = l.Layer; // will add the GroupShape to whichever layer is first in the selection
                for (int j = 0; j < l.SelectedOids.Count; j++)
                {
                    s = l.Layer.LoadShape(l.SelectedOids[j]);
                    if (s != null)
                        groupShape.Add(s);
                }
            }

            // The shapes were loaded into the group before this deletion, so they live on inside
            // the group.
            this.DeleteSelection();
            groupShape.UpdateBounds(Grapher);
            // Auto naming searches the target layer case-insensitively for a GroupShape named
            // Group, then Group1, Group2 and so on, and takes the first free name. Example: with
            // Group and Group1 present, the new group is called Group2.
            if (autoName)
            {
                string baseString = "Group";
                int count = 0;
                string tempString = baseString; // accounts for auto-naming the 0th object
                bool exists;
                // Each round clears any layer filter and scans every live record of the layer
                // again.
                do
                {
                    exists = false;
                    layer.CancelFilter();
                    IShapeEnumerator se = layer.GetEnumerator();
                    se.Reset();
                    while (se.MoveNext())
                    {
                        if (!se.IsDeleted)
                        {
                            BaseShape shape = se.LoadShape();
                            if (shape is GroupShape && string.Compare(shape.Name, tempString, true) == 0)
                            {
                                exists = true;
                                break;
                            }
                        }
                    }
                    layer.CancelFilter();
                    if (exists)
                        tempString = string.Format("{0}{1}", baseString, ++count);

                } while (exists);
                groupShape.Name = tempString;
            }

            // Only the area of the former selection is repainted, synchronously.
            layer.AddShape(groupShape);
            this.RepaintRect(orig_sel_extents, false);
        }
        /// <summary>
        /// Walks DataSource layers in index order and ungroups in the first layer that has selected
        /// shapes: each selected GroupShape has its members added to the layer as separate shapes
        /// and is then deleted, while non-group shapes are kept. The selection is then cleared, the
        /// former selection area repainted synchronously, and the method returns, so selected
        /// shapes in later layers are not processed.
        /// </summary>
        public void UnGroupSelection()
        {
            if (_DataSource == null || this.Selection.Count == 0)
                return;

            // Need to keep original selection around so it can be refreshed after being copied into the GroupShape and deleted
            RectReal orig_sel_extents = this.Selection.GetBounds(4, false);
            BaseShape s, h;

            for (int i = 0; i < _DataSource.Layers.Count; i++)
            {
                Layer layer = _DataSource.Layers[i];
                int index = this.Selection.IndexOf(layer);
                if (index >= 0)
                {
                    SelectionLayer l = this.Selection[index];
                    for (int j = 0; j < l.SelectedOids.Count; j++)
                    {
                        s = layer.LoadShape(l.SelectedOids[j]);
                        if (s == null || (!(s is GroupShape)))
                            s = null;
                        else
                        {
                            for (int k = 0; k < ((GroupShape)s).Count; k++)
                            {
                                h = ((GroupShape)s).Shapes[k];
                                layer.AddShape(h);
                            }
                            layer.DeleteShape(l.SelectedOids[j]);
                            s = null;
                        }
                    }

                    // Must be complete, and since re-drawing the selection after the copy and delete is relatively expensive
                    // , use the boundaries of the selection extents to create a limiter for what portions of what shapes in the
                    // layers below may need to be refreshed
                    this.Selection.Clear();
                    this.RepaintRect(orig_sel_extents, false);
                    return;
                }
            }
        }
        /// <summary>
        /// Same conversion as RealToDevice, returning through out parameters.
        /// </summary>
        public void WorldToDevice(double wx, double wy, out int x, out int y)
        {
            Point p = Grapher.RealToPoint(Globals.Point2D(wx, wy));
            x = p.X;
            y = p.Y;
        }
        /// <summary>
        /// Like GetCurrentSelectedShape but returns the layer object; the ref arguments are
        /// unchanged when the selection does not hold exactly one shape.
        /// </summary>
        public BaseShape LoadSingleSelShape(ref Layer layer, ref int oid)
        {
            if (this.Selection.SelectedCount != 1)
                return null;
            SelectionLayer l = this.Selection[0];
            layer = l.Layer;
            oid = l.SelectedOids[0];
            return layer.LoadShape(oid);
        }

        public void ZoomToScale(double scale, ScaleUnits scaleUnits)
        {
            DoZoomToScale(scale, scaleUnits, false);
        }
        public void ZoomToScale(double scale, ScaleUnits scaleUnits, bool useThread)
        {
            DoZoomToScale(scale, scaleUnits, useThread);
        }
        /// <summary>
        /// Each half extent of the new window is pixels / dpi * scale / 2, converted to millimetres
        /// or centimetres when asked, around the current midpoint. Example: 960 by 480 pixels at 96
        /// dpi and scale 1000 in inches give half sizes 5000 and 2500, a window of 10000 by 5000
        /// world units.
        /// </summary>
        void DoZoomToScale(double scale, ScaleUnits scaleUnits, bool useThread)
        {
            double horzDistance, vertDistance;
            RectReal r = Grapher.ViewportArea;
            horzDistance = Math.Abs(r.Emax.X - r.Emin.X) / Grapher.ScreenDpiX * scale / 2;
            vertDistance = Math.Abs(r.Emax.Y - r.Emin.Y) / Grapher.ScreenDpiY * scale / 2;
            if (scaleUnits == ScaleUnits.Mms)
            {
                horzDistance *= 25.4;
                vertDistance *= 25.4;
            }
            else if (scaleUnits == ScaleUnits.Cms)
            {
                horzDistance *= 2.54;
                vertDistance *= 2.54;
            }
            PointReal pr = Grapher.CurrentParams.MidPoint;
            Grapher.SetViewTo(Globals.Rect2D(pr.X - horzDistance, pr.Y - vertDistance,
                pr.X + horzDistance, pr.Y + vertDistance));
            Repaint(useThread);
        }

        #endregion

        #region Selects

        /// <summary>
        /// Same as the main overload without a filter expression.
        /// </summary>
        public bool SelectInFrame(RectReal frame, Lorbefen.MediaGis.Core.GroupMode mode, ref RectReal selRect,
            StringList selectedLayers, bool select)
        {
            return SelectInFrame(frame, mode, ref selRect, selectedLayers, select, string.Empty);
        }
        /// <summary>
        /// Selects, or with select false deselects, shapes hit by the frame, scanning layers from
        /// the highest index down. Returns whether anything matched and, in selRect, the union of
        /// the matched records' bounds.
        /// </summary>
        public bool SelectInFrame(RectReal frame, Lorbefen.MediaGis.Core.GroupMode mode, ref RectReal selRect,
            StringList selectedLayers, bool select, string filterExpression)
        {
            if (_DataSource == null || _DataSource.Layers.Count == 0)
                return false;
            BaseShape shape;
            int index, count;
            Layer layer;
            int oldLimit;
            bool cancel;
            bool found = false;
            RectReal lastSelection, recShape;
            RectReal visibleArea = this.Grapher.CurrentParams.VisualWindow;
            // Reordering lets a frame dragged in any direction be used.
            frame = Globals.ReorderRect2D(frame);
            cancel = false;
            // Starts as RectReal.Invalid and grows through MaxBound and MinBound; when nothing
            // matches it is returned unchanged.
            lastSelection = RectReal.Invalid;
            // One reusable shape per registered shape kind: records of a kind are loaded into the
            // same object each time, so a loaded shape must not be kept beyond its iteration.
            BaseShape[] sups = new BaseShape[Globals.RegisteredShapes.Count];
            oldLimit = Globals.Preferences.MinDrawLimit;
            Globals.Preferences.MinDrawLimit = 0; // if we are selecting, we cannot have this optimization working.
            this.Selection.BeginUpdate();
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                for (index = DataSource.Layers.Count - 1; index >= 0; index--)
                {
                    layer = DataSource.Layers[index];
                    // If the shape is not visible or the layer is not visible disregard the clase
                    if (!layer.Visible || !layer.IsOpened || !layer.Selectable || !layer.IsInZoomRange(Grapher) ||
                        !layer.Thematics.IsInZoomRange(Grapher))
                        continue;
                    // Only the layers in the given list take part in the selection
                    if (selectedLayers != null && selectedLayers.Count > 0 && selectedLayers.IndexOf(layer.Name) < 0)
                        continue;

                    IShapeEnumerator se = layer.GetEnumerator();
                    ExpressionSolver solver = null;
                    // The filter expression is used only when exactly one layer is listed and the
                    // expression is non-empty; a parse error quietly drops it and the layer is
                    // scanned unfiltered.
                    if (selectedLayers != null && selectedLayers.Count == 1 && !string.IsNullOrEmpty(filterExpression))
                    {
                        solver = new ExpressionSolver(layer, se);
                        try
                        {
                            solver.ParseExpression(filterExpression);
                        }
                        catch { solver = null; }
                    }
                    // The enumerator is limited to records in the frame; its filter is removed in
                    // the finally block even if loading or selecting throws.
                    se.SetGraphicFilter(frame, true);
                    se.Reset();
                    try
                    {
                        while (se.MoveNext())
                        {
                            if (se.IsDeleted)
                                continue;
                            recShape = se.Bounds;
                            // Records whose bounds are outside the current visual window are
                            // skipped, so off-screen shapes cannot be selected by the frame.
                            if (!Globals.IsRectVisible(recShape, visibleArea))
                                continue;
                            if (solver != null && !solver.Expression.AsBoolean)
                                continue;

                            count = se.ShapeIndex;
                            int oid = se.Oid;
                            if (sups[count] == null)
                                sups[count] = Globals.CreateShape(count, 4);
                            shape = sups[count];
                            // Loads the record's coordinates into the cached shape, giving the
                            // geometry used by the tests below.
                            se.LoadShape(shape); // gets the actual point coordinates
                            // Window mode tests the shape bounds against the frame, with
                            // IsInsideBounds under PartialSelect and IsFullInsideBounds without
                            // it; any other mode tests whether the drawn points, with the shape's
                            // transform, cross the frame.
                            if (mode == GroupMode.Window)
                            {
                                if (PartialSelect)
                                {
                                    RectReal r = shape.Bounds;
                                    if (r.IsInsideBounds(frame))
                                    {
                                        if (select)
                                            this.Selection.Add(layer, oid);
                                        else
                                            this.Selection.Delete(layer, oid);
                                        // The union uses the enumerator's bounds for the record,
                                        // not the loaded shape's bounds.
                                        Globals.MaxBound(ref lastSelection.Emax, recShape.Emax);
                                        Globals.MinBound(ref lastSelection.Emin, recShape.Emin);
                                        found = true;
                                    }
                                }
                                else
                                {
                                    if (shape.Bounds.IsFullInsideBounds(frame))
                                    {
                                        if (select)
                                            this.Selection.Add(layer, oid);
                                        else
                                            this.Selection.Delete(layer, oid);
                                        Globals.MaxBound(ref lastSelection.Emax, recShape.Emax);
                                        Globals.MinBound(ref lastSelection.Emin, recShape.Emin);
                                        found = true;
                                    }
                                }
                            }
                            else
                            {
                                if (shape.DrawPoints.CrossFrame(frame, shape.TransformMatrix))
                                {
                                    if (select)
                                        this.Selection.Add(layer, oid);
                                    else
                                        this.Selection.Delete(layer, oid);
                                    Globals.MaxBound(ref lastSelection.Emax, recShape.Emax);
                                    Globals.MinBound(ref lastSelection.Emin, recShape.Emin);
                                    found = true;
                                }
                            }
                        }
                    }
                    finally
                    {
                        se.CancelFilter();
                    }
                    if (cancel)
                        break;
                }
            }
            finally
            {
                this.Selection.EndUpdate();
                Globals.Preferences.MinDrawLimit = oldLimit;
                Cursor.Current = oldCursor;
            }
            selRect = lastSelection;
            return found;
        }
        #endregion

        /// <summary>
        /// Raised through OnGridError; no method of this class calls that.
        /// </summary>
        static readonly object GridErrorEventKey = new object();
        [Description("Fired when the grid cannot be shown.")]
        public event EventHandler GridError
        {
            add { Events.AddHandler(GridErrorEventKey, value); }
            remove { Events.RemoveHandler(GridErrorEventKey, value); }
        }
        public void OnGridError()
        {
            if (Events[GridErrorEventKey] as EventHandler is EventHandler)
                ((EventHandler)Events[GridErrorEventKey])(this, EventArgs.Empty);
        }

        public Layer GetLayerByName(string layerName)
        {
            if (this.DataSource == null)
                return null;
            return this.DataSource.Layers.LayerByName(layerName);
        }

        /// <summary>
        /// Adds an already created shape in this layer. The property ShapeIndex will point at this
        /// index
        /// </summary>
        /// <param name="shape">Shape object</param>
        /// <returns>The oid of the added shape</returns>
        public int AddShape(string layerName, BaseShape shape)
        {
            if (DataSource == null)
                return -1;
            // An empty or null name means the DataSource's current layer; a missing layer or
            // DataSource returns -1 without adding. Bounds are recomputed with this Grapher before
            // the layer receives the shape.
            Layer layer = string.IsNullOrEmpty(layerName) ? DataSource.CurrentLayer() : GetLayerByName(layerName);
            if (layer == null)
                return -1;
            shape.UpdateBounds(this.Grapher);
            return layer.AddShape(shape);
        }

        /// <summary>
        /// Copies the selection into a grid of rows by columns, offset by xoffset and yoffset per
        /// step, with the originals occupying the first cell. Example: rows 2, columns 3, offsets
        /// 10 and 5 give copies at 10,0 and 20,0 in the first row and at 0,5, 10,5 and 20,5 in the
        /// second, five copies in all.
        /// </summary>
        public void ArrayFromSelection(int rows, int columns, double xoffset, double yoffset)
        {
            if (this.Selection.Count == 0 || rows < 1 || columns < 1)
                return;
            int i, j, h;
            double ky = 0, kx = xoffset;
            MatrixReal matrix;

            BaseShape p;
            SelectionLayer l;
            int newIndex;

            for (i = 1; i <= rows; i++)
            {
                // The first row has one copy fewer because its first cell is the original.
                for (j = 1; j <= (i == 1 ? columns - 1 : columns); j++)
                {
                    // One translation matrix per cell, applied to every selected shape of every
                    // selection layer.
                    matrix = Globals.Translate2D(kx, ky);
                    for (h = 0; h < this.Selection.Count; h++)
                    {
                        l = this.Selection[h];
                        for (int r = 0; r < l.SelectedOids.Count; r++)
                        {
                            // Shapes are loaded from the layer for each cell and translated by the
                            // cell's matrix, with attribute columns copied when the new oid is
                            // positive.
                            p = l.Layer.LoadShape(l.SelectedOids[r]);
                            p.TransformMatrix = matrix;
                            p.ApplyTransform(this.Grapher);
                            newIndex = l.Layer.AddShape(p);
                            if (newIndex > 0)
                                l.Layer.CopyDBColumnsValues(l.SelectedOids[r], newIndex);
                        }
                    }
                    kx += xoffset;
                }
                ky += yoffset;
                // After a row the x offset restarts at 0, since later rows have no original in
                // their first cell.
                kx = 0;
            }
        }

        /// <summary>
        /// Works on exactly one selected shape in an editable layer. The layer operation returns
        /// the shape's oid after the reorder, and the selection is reset to that oid.
        /// </summary>
        void MoveDisplayOrder(int code)
        {
            if (this.Selection.SelectedCount != 1)
                return;
            SelectionLayer l = this.Selection[0];
            Layer layer = l.Layer;
            if (!layer.Editable)
                return;
            int newOid = 0;
            // Codes: 1 send to back, 2 bring to front, 3 move forward, 4 move backwards, matching
            // the public wrappers below.
            switch (code)
            {
                case 1: newOid = layer.SendShapeToBack(l.SelectedOids[0]); break;
                case 2: newOid = layer.BringShapeToFront(l.SelectedOids[0]); break;
                case 3: newOid = layer.MoveShapeForward(l.SelectedOids[0]); break;
                case 4: newOid = layer.MoveShapeBackwards(l.SelectedOids[0]); break;
            }
            this.Selection.Clear();
            this.Selection.Add(layer, newOid);
        }
        public void BringShapeToFront()
        {
            MoveDisplayOrder(2);
        }
        public void SendShapeToBack()
        {
            MoveDisplayOrder(1);
        }
        public void MoveForward()
        {
            MoveDisplayOrder(3);
        }
        public void SendBackwards()
        {
            MoveDisplayOrder(4);
        }

        /// <summary>
        /// Parameter step of the Cyrus-Beck clip, keeping the entering parameter tE and the leaving
        /// parameter tL of a segment. A positive denominator is an entering crossing that may raise
        /// tE, a negative one a leaving crossing that may lower tL; false rejects the segment.
        /// Example: tE 0, tL 1, denominator 2, numerator 1 give t 0.5 and tE becomes 0.5. A zero
        /// denominator is parallel to the edge, rejected when the numerator is positive.
        /// </summary>
        bool ClipParam(double denom, double num, ref double tE, ref double tL)
        {
            double t;
            if (denom > 0)
            {
                t = num / denom;
                if (t > tL) return false;
                if (t > tE) tE = t;
            }
            else if (denom < 0)
            {
                t = num / denom;
                if (t < tE) return false;
                if (t < tL) tL = t;
            }
            else if (num > 0) return false;
            return true;
        }
        /// <summary>
        /// Clips every segment of the polyline separately against the polygon's edges and appends
        /// each visible piece to Result as two points starting a new part, so parts start at 0, 2,
        /// 4 and so on. Edges run from each vertex to the next, so the polygon's point list must
        /// repeat its first vertex for the closing edge to be tested.
        /// </summary>
        void CyrusBeckLineClip(Vector Polyline, Vector Polygon, Vector Result)
        {
            double Denom, Num, tL, tE, x0, y0, x1, y1, dx, dy;
            edge e = new edge();
            // The polygon is turned clockwise first, since the direction of the normals built
            // below depends on the vertex order.
            if (!Polygon.RotatesClockWise())
                Polygon.RevertDirection();
            Globals.Point2D(1e100, 1e100);
            int k = 0, n;
            for (n = 0; n < Polyline.Count - 1; n++)
            {
                x0 = Polyline[n].X;
                y0 = Polyline[n].Y;
                x1 = Polyline[n + 1].X;
                y1 = Polyline[n + 1].Y;
                dx = x1 - x0;
                dy = y1 - y0;
                // Each segment starts fully visible, with tE 0 and tL 1.
                tL = 1; tE = 0;
                bool visib = true;
                for (int i = 0; i < Polygon.Count - 1; i++)
                {
                    e.xA = Polygon[i].X;
                    e.yA = Polygon[i].Y;
                    e.xB = Polygon[i + 1].X;
                    e.yB = Polygon[i + 1].Y;
                    // the edge normal: the next vertex rotated by 90 degrees around the current one, taken relative to the current one
                    PointReal np = Globals.TransformPoint2D(Polygon[i + 1], Globals.Rotate2D(Math.PI / 2, Polygon[i]));
                    e.nx = np.X - Polygon[i].X;
                    e.ny = np.Y - Polygon[i].Y;
                    // Denominator and numerator for this edge: the normal dotted with the negated
                    // segment direction, and with the vector from the edge start to the segment
                    // start.
                    Denom = -e.nx * dx - e.ny * dy;
                    Num = e.nx * (x0 - e.xA) + e.ny * (y0 - e.yA);
                    if (!this.ClipParam(Denom, Num, ref tE, ref tL))
                    {
                        visib = false;
                        break;
                    }
                }
                if (visib)
                {
                    // The visible piece is cut at tL first, from the original start point, then at
                    // tE. Example: start 0,0, direction 10,0, tE 0.2 and tL 0.7 give 2,0 to 7,0.
                    if (tL < 1)
                    { x1 = x0 + tL * dx; y1 = y0 + tL * dy; }
                    if (tE > 0)
                    { x0 = x0 + tE * dx; y0 = y0 + tE * dy; }
                    Result.Add(x0, y0);
                    Result.Add(x1, y1);
                    Result.Parts.Add(k);
                    k += 2;
                }
            }
            // With fewer than two parts the part list is cleared, leaving a single piece, or
            // nothing, as an unparted point list.
            if (Result.Parts.Count < 2)
                Result.Parts.Clear();
        }

        /// <summary>
        /// Edge data for CyrusBeckLineClip: the start and end points and the normal components; the
        /// clipping reads the start point and the normal.
        /// </summary>
        private struct edge
        {
            public double xA;
            public double yA;
            public double xB;
            public double yB;
            public double nx;
            public double ny;
        }

        /// <summary>
        /// Clips using the drawn points of both shapes and returns a new PolylineShape from the
        /// visible pieces; a polyline wholly outside gives a shape with no points.
        /// </summary>
        public BaseShape ClipPolylineAgainstPolygon(BaseShape polyline, BaseShape polygon)
        {
            Vector points = new Vector(4);
            this.CyrusBeckLineClip(polyline.DrawPoints, polygon.DrawPoints, points);
            return new PolylineShape(points);
        }

        /// <summary>
        /// Coordinate text followed by the id of the DataSource's coordinate units, or an empty
        /// string without a DataSource.
        /// </summary>
        public string CoordsToDisplaySuffix(double AX, double AY)
        {
            if (this._DataSource != null)
                return string.Format("{0} {1}", this.CoordsToDisplayText(AX, AY),
                    Globals.ProjectionUnits[(int)this._DataSource.CoordUnits].id);
            else
                return string.Empty;
        }
        public string CoordsToDisplayText(double ax, double ay, string separator)
        {
            if (_DataSource == null) return string.Empty;
            int numDec = Globals.Preferences.NumDecimals;
            // Geographic sources show latitude first, from ay, then longitude from ax, each as the
            // DMS text of its absolute value followed by N or S and E or W; negative values give S
            // and W.
            if (_DataSource.CoordSystem == CoordSystem.LatLon)
            {
                char MX;
                char M0;
                MX = ((ax < 0.0) ? 'W' : 'E');
                M0 = ((ay < 0.0) ? 'S' : 'N');
                return string.Format("{0} {1} {2} {3}", Misc.DegToDMS(Math.Abs(ay), numDec), M0,
                    Misc.DegToDMS(Math.Abs(ax), numDec), MX);
            }
            else
            {
                // Projected sources use the N format with NumDecimals places and the current
                // culture's separators. Example: 2 decimals and 1234.5, 6 give "1,234.50; 6.00" in
                // an English culture.
                return string.Format("{0:" + "N" + numDec.ToString() + "}" + separator + "{1:" + "N" + numDec.ToString() + "}", ax, ay);
            }
        }
        /// <summary>
        /// The default separator is a semicolon and a space.
        /// </summary>
        public string CoordsToDisplayText(double ax, double ay)
        {
            return CoordsToDisplayText(ax, ay, "; ");
        }
       
        /// <summary>
        /// blockName is used as a file path, and the file is created or overwritten. Every selected
        /// shape is added to a Symbol constructed with a null Symbols argument, and the symbol is
        /// written with a BinaryWriter. An empty name does nothing.
        /// </summary>
        public void CreateBlockFromSelection(String blockName)
        {
            if (blockName.Length == 0) 
                return;
            Symbol symbol = new Symbol((Symbols)null);
            int i, j;
            SelectionLayer l;
            for (i = 0; i < this.Selection.Count; i++)
            {
                l = this.Selection[i];
                for (j = 0; j < l.SelectedOids.Count; j++)
                {
                    BaseShape shape = l.Layer.LoadShape(l.SelectedOids[j]);
                    symbol.Add(shape);
                }
            }

            Stream outStream = new FileStream(blockName, FileMode.Create, FileAccess.Write);
		    BinaryWriter binWriter = new BinaryWriter(outStream);
            try
            {
                symbol.SaveToStream(binWriter);
            }
            finally
            {
                outStream.Close();
                binWriter.Close();
            }
        }
        /// <summary>
        /// Deletes shapes that duplicate a shape of the named layer: same shape kind and equal
        /// point lists. The search covers only that layer or, with searchAllLayers, every layer.
        /// shapeIndex 0 checks every kind; any other value checks only source shapes of that kind.
        /// </summary>
        public void DeleteRepeated(string layerName, int shapeIndex, bool searchAllLayers)
        {
            if (this._DataSource == null || _DataSource.Layers.Count == 0 || layerName.Length == 0)
                return;
            int fromLayer, toLayer;
            IntegerList list;
            Layer sLayer = _DataSource.Layers.LayerByName(layerName);
            if (sLayer == null)
                return;

            if (searchAllLayers)
            {
                fromLayer = 0;
                toLayer = _DataSource.Layers.Count - 1;
            }
            else
            {
                fromLayer = sLayer.Index;
                toLayer = fromLayer;
            }

            // Marked oids are kept per layer in parallel lists and deleted only after every record
            // has been compared, so no enumeration runs over a layer whose records are being
            // deleted.
            List<Layer> tmp_layers = new List<Layer>();
            List<IntegerList> lists = new List<IntegerList>();
            Layer layer;

            int total = sLayer.GetRowCount();
            if (total > 0)
                _DataSource.StartProgress(Strings.Progress_SelectingLayer + sLayer.Name, 1, total);

            try
            {
                sLayer.CancelFilter();
                int i = 0;
                IShapeEnumerator se = sLayer.GetEnumerator();
                se.Reset();
                while(se.MoveNext())
                {
                    i++;
                    _DataSource.UpdateProgress(i);
                    if (!se.IsDeleted)
                    {
                        BaseShape shape = se.LoadShape();
                        int oid = se.Oid;
                        // A source shape already marked as a duplicate is skipped, so of two
                        // identical shapes A and B the first visited, A, marks B and stays.
                        int sIndex = tmp_layers.IndexOf(sLayer);
                        bool marked = false;
                        if (sIndex >= 0)
                            for (int m = 0; m < lists[sIndex].Count; m++)
                                if (lists[sIndex][m] == oid) { marked = true; break; }
                        if (marked)
                            continue;
                        for (int j = fromLayer; j <= toLayer; j++)
                        {
                            layer = _DataSource.Layers[j];
                            int index = tmp_layers.IndexOf(layer);
                            if (index < 0)
                            {
                                tmp_layers.Add(layer);
                                list = new IntegerList();
                                lists.Add(list);
                            }
                            else
                                list = lists[index];

                            IShapeEnumerator tse = layer.GetEnumerator();
                            // Candidates are limited to records within the source shape's bounds;
                            // records with the source's oid are excluded.
                            tse.SetGraphicFilter(shape.Bounds, false);
                            try
                            {
                                tse.Reset();
                                while (tse.MoveNext())
                                {
                                    if (!tse.IsDeleted && tse.Oid != oid)
                                    {
                                        BaseShape tshape = tse.LoadShape();
                                        if (shapeIndex == 0 || shape.ShapeIndex == shapeIndex)
                                            if (shape.ShapeIndex == tshape.ShapeIndex && shape.Points.Equals(tshape.Points))
                                                list.Add(tse.Oid);
                                    }
                                }
                            }
                            finally
                            {
                                layer.CancelFilter();
                            }
                        }
                    }
                }

                for (int k = 0; k < tmp_layers.Count; k++)
                {
                    layer = tmp_layers[k];
                    list = lists[k];
                    for (int j = 0; j < list.Count; j++)
                        layer.DeleteShape(list[j]);
                }
            }
            finally
            {
                // The progress range is ended here only if it was started.
                if (total > 0) 
                    _DataSource.EndProgress();
            }
        }
        /// <summary>
        /// Copies the bitmap as it is onto g; nothing happens if there is still no bitmap after
        /// DoubleBuffer's Resync.
        /// </summary>
        public void DoCopyCanvas(Graphics g)
        {
            if (this.DoubleBuffer == null)
                return;
            g.DrawImageUnscaled(DoubleBuffer, 0, 0);
        }
        /// <summary>
        /// Paints everything with this instance's DataSource and Selection but a caller's Graphics,
        /// Grapher and clipping region.
        /// </summary>
        public void DoFullPainting(RectReal mapArea, Graphics graphics, Grapher grapher, Region region)
        {
            this.PaintShapes(mapArea, this._DataSource, graphics, grapher, Selection, PrintMode.All, region);
        }

        /// <summary>
        /// Variant of SelectLayer with a progress range and cancellation. canceled reports whether
        /// a SelectTimer handler stopped the loop; the selection update is ended in the finally
        /// block unless a caller had already begun one.
        /// </summary>
        public void DoSelectLayer(Layer layer, ref bool canceled)
        {
            canceled = false;
            if (_DataSource == null)
                return;
            if (layer == null || !layer.IsOpened || !layer.Selectable)
                return;
            int startTick, current, total;
            bool blockUpdate = this.Selection.InUpdate;
            if (!blockUpdate) this.Selection.BeginUpdate();
            total = layer.GetRowCount();
            IShapeEnumerator se = layer.GetEnumerator();
            try
            {
                if (total > 0)
                    _DataSource.StartProgress(Strings.Progress_SelectingLayer + layer.Name, 1, total);
                startTick = Environment.TickCount;
                current = 0;
                se.Reset();
                while (se.MoveNext())
                {
                    // Handlers are consulted only when at least 500 ms of TickCount have passed
                    // since the start or since the previous consultation.
                    if (OnIsSelectTimer() && Environment.TickCount >= startTick + 500)
                    {
                        bool cancel;
                        OnSelectTimer(out cancel);
                        if (cancel)
                        {
                            canceled = true;
                            break;
                        }
                        startTick = Environment.TickCount;
                    }

                    current++;
                    _DataSource.UpdateProgress(current);
                    if (!se.IsDeleted)
                        this.Selection.Add(layer, se.Oid);
                }
                // Reached after a cancel too, since the loop is left with break.
                if (total > 0)
                    _DataSource.EndProgress();
            }
            finally
            {
                if (!blockUpdate)
                    this.Selection.EndUpdate();
            }
        }

        /// <summary>
        /// Same conversion as DeviceToReal, under other parameter names.
        /// </summary>
        public void DeviceToWorld(int X, int Y, ref double WX, ref double WY)
		{
			PointReal p = Grapher.PointToReal(new Point(X, Y));
			WX = p.X;
			WY = p.Y;
		}
		public int DropRepeat
		{
			get { return _DropRepeat; }
			set { _DropRepeat = value; }
		}
        /// <summary>
        /// Adds copies of the selection translated so that the mean centroid of the selected shapes
        /// lands on Wx, Wy. Shapes in closed or non-editable layers are left out of both the mean
        /// and the copies.
        /// </summary>
        public void DropSelectionAt(double Wx, double Wy)
        {
            if (this.Selection.Count == 0 || this.DropRepeat < 1)
                return;
            int row, column, item, newOid;
            BaseShape shape;
            double diffX, diffY; 
            MatrixReal matrix;

            double x, y;
            double midX = 0, midY = 0;
            int count = 0;
            SelectionLayer l;
            for (row = 0; row < this.Selection.Count; row++)
            {
                l = this.Selection[row];
                if (!l.Layer.IsOpened || !l.Layer.Editable)
                    continue;
                for (column = 0; column < l.SelectedOids.Count; column++)
                {
                    shape = l.Layer.LoadShape(l.SelectedOids[column]);
                    shape.Centroid(out x, out y);
                    midX += x;
                    midY += y;
                    count++;
                }
            }
            // Example: centroids 0,0 and 10,0 give a mean of 5,0; dropping at 105,20 translates by
            // 100,20.
            diffX = Wx - midX / count;
            diffY = Wy - midY / count;

            // Each of the DropRepeat passes adds a translated copy of every selected shape and
            // copies its attribute columns when the new oid is positive.
            for (item = 1; item <= this.DropRepeat; item++)
            {
                matrix = Globals.Translate2D(diffX, diffY);
                for (row = 0; row < this.Selection.Count; row++)
                {
                    l = this.Selection[row];
                    if (!l.Layer.IsOpened || !l.Layer.Editable)
                        continue;
                    for (column = 0; column < l.SelectedOids.Count; column++)
                    {
                        shape = l.Layer.LoadShape(l.SelectedOids[column]);
                        shape.TransformMatrix = matrix;
                        shape.ApplyTransform(this.Grapher);
                        newOid = l.Layer.AddShape(shape);
                        if (newOid > 0)
                            l.Layer.CopyDBColumnsValues(l.SelectedOids[column], newOid);
                    }
                }
            }
        }
        /// <summary>
        /// Splits each selected multi-part shape into one new shape per part in the same layer,
        /// copying attributes from the original. Single-part shapes are removed from the selection,
        /// so when preserveOriginals is false DeleteSelection deletes only the multi-part originals
        /// that were split. Example: a shape with three parts yields three new shapes and, without
        /// preserveOriginals, the original is deleted.
        /// </summary>
        public void ExplodeSelection(bool preserveOriginals)
        {
            int b, n, newOid;
            BaseShape shape, newShape;
            List<Vector> nPolys;
            // One template per shape kind: for every part the same object is copied from the
            // source, given the part's points and added to the layer.
            BaseShape[] suporte = new BaseShape[Globals.RegisteredShapes.Count];
            List<int> lst = new List<int>();
            for (int i = 0; i < this.Selection.Count; i++)
            {
                SelectionLayer sel = this.Selection[i];
                lst.Clear();
                for (n = 0; n < sel.SelectedOids.Count; n++)
                {
                    shape = sel.Layer.LoadShape(sel.SelectedOids[n]);
                    if (shape.Points.Parts.Count <= 1)
                    {
                        lst.Add(sel.SelectedOids[n]);
                        continue;
                    }
                    nPolys = Globals.GetListOfVectors(shape);
                    for (b = 0; b < nPolys.Count; b++)
                    {
                        if (suporte[shape.ShapeIndex] == null)
                            suporte[shape.ShapeIndex] = Globals.CreateShape(shape.ShapeIndex, 4);
                        newShape = suporte[shape.ShapeIndex];
                        newShape.CopyFrom(shape);
                        newShape.Points.Clear();
                        newShape.Points.CopyFrom(nPolys[b]);
                        newOid = sel.Layer.AddShape(newShape);
                        if (newOid > 0)
                            sel.Layer.CopyDBColumnsValues(sel.SelectedOids[n], newOid);
                    }
                    shape = null;
                }
                for (n = 0; n < lst.Count; n++)
                    sel.Delete(lst[n]);
            }
            if (!preserveOriginals)
                DeleteSelection();
        }


        /// <summary>
        /// Same result as GetCurrentSelectedShape with a layer name.
        /// </summary>
        public BaseShape GetCurrentOneSelectedShape(out string layerName, out int oid)
        {
            layerName = string.Empty;
            oid = 0;
            if (this.Selection.SelectedCount != 1)
                return null;
            SelectionLayer sel = this.Selection[0];
            layerName = sel.Layer.Name;
            oid = sel.SelectedOids[0];
            return sel.Layer.LoadShape(oid);
        }

        /// <summary>
        /// Merges the selected shapes into at most one multi-part polyline and one multi-part
        /// polygon. Closed shapes contribute their parts to the polygon, open ones to the polyline;
        /// a kind is built only when more than one part was collected. Shapes that fail to load are
        /// removed from the selection.
        /// </summary>
        public void JoinSelection(bool DeleteOriginals)
        {
            if (this.Selection.Count == 0)
                return;
            BaseShape shape;
            int h, pointCount, nodes, k, newOid, w, v;
            List<Layer> nLayer, nLayers;
            List<Vector> ptsP;
            List<Vector> localPoly = new List<Vector>();
            List<Vector> localPoint = new List<Vector>();
            nLayer = new List<Layer>();
            nLayers = new List<Layer>();
            Layer layerP, layerP_;
            layerP = null; layerP_ = null;
            w = 0; v = 0;
            bool singleLayer;
            Vector segmentos;
            IntegerList lst = new IntegerList();
            for (int i = 0; i < this.Selection.Count; i++)
            {
                SelectionLayer sel = this.Selection[i];
                lst.Clear();
                for (h = 0; h < sel.SelectedOids.Count; h++)
                {
                    shape = sel.Layer.LoadShape(sel.SelectedOids[h]);
                    if (shape != null)
                    {
                        if (shape.IsClosed())
                        {
                            ptsP = Globals.GetListOfVectors(shape);
                            for (k = 0; k < ptsP.Count; k++)
                                localPoly.Add(ptsP[k]);

                            // The first closed shape's layer and oid are remembered as the source
                            // of attribute values for the joined polygon; the open shapes get the
                            // same treatment below.
                            nLayer.Add(sel.Layer);
                            // to each polygon we have the address of the first polygon
                            if (layerP == null)
                            {
                                layerP = sel.Layer;
                                w = sel.SelectedOids[h];
                            }
                        }
                        else
                        { // this happens if shape is polyline
                            ptsP = Globals.GetListOfVectors(shape);
                            for (k = 0; k < ptsP.Count; k++)
                                localPoint.Add(ptsP[k]);

                            nLayers.Add(sel.Layer);
                            if (layerP_ == null)
                            {
                                layerP_ = sel.Layer;
                                v = sel.SelectedOids[h];
                            }
                        }
                    }
                    else
                        lst.Add(sel.SelectedOids[h]);
                }
                for (h = 0; h < lst.Count; h++)
                    sel.Delete(lst[h]);
            }
            if (localPoint.Count > 1)
            {
                shape = new PolylineShape(1);
                nodes = 0; shape.Points.Clear();
                for (int j = 0; j < localPoint.Count; j++)
                {
                    segmentos = localPoint[j];
                    pointCount = segmentos.Count;
                    // Parts hold the index where each part starts. Example: parts of 3 and 4
                    // points give Parts 0 and 3 over 7 points.
                    shape.Points.Parts.Add(nodes);
                    for (h = 0; h < pointCount; h++)
                        shape.Points.Add(segmentos[h]);
                    nodes += pointCount;
                }
                if (shape.Points.Parts.Count == 1)
                    shape.Points.Parts.Clear();
                // When every contributing shape came from one layer the result goes there with the
                // first contributor's attribute values; otherwise it is added to the current layer
                // through AddShape with no attributes copied.
                singleLayer = true;
                for (h = 1; h < nLayers.Count; h++)
                    if (nLayers[h] != nLayers[0])
                    { singleLayer = false; break; }
                if (singleLayer)
                {
                    newOid = nLayers[0].AddShape(shape);
                    if (newOid > 0)
                        layerP_.CopyDBColumnsValues(v, newOid);
                }
                else
                    AddShape(this.DataSource.CurrentLayerName, shape);
            }
            // Same construction for the polygon parts. Afterwards, with DeleteOriginals, the whole
            // selection is deleted once either kind was joined, including a lone shape of the
            // other kind that was not joined.
            if (localPoly.Count > 1)
            {
                shape = new PolygonShape(1);
                nodes = 0; shape.Points.Clear();
                for (h = 0; h < localPoly.Count; h++)
                {
                    segmentos = localPoly[h];
                    pointCount = segmentos.Count;
                    shape.Points.Parts.Add(nodes);
                    for (k = 0; k < pointCount; k++)
                        shape.Points.Add(segmentos[k]);
                    nodes += pointCount;
                }
                if (shape.Points.Parts.Count == 1)
                    shape.Points.Parts.Clear();
                singleLayer = true;
                for (h = 1; h < nLayer.Count; h++)
                {
                    if (nLayer[h] != nLayer[0])
                    {
                        singleLayer = false; break;
                    }
                }
                if (singleLayer)
                {
                    newOid = nLayer[0].AddShape(shape);
                    if (newOid > 0)
                        layerP.CopyDBColumnsValues(w, newOid);
                }
                else
                    AddShape(this.DataSource.CurrentLayerName, shape);
            }
            // delete originals
            if (localPoint.Count > 1 || localPoly.Count > 1)
                if (DeleteOriginals)
                    DeleteSelection();
        }

        /// <summary>
        /// Reports an error through Globals.GisError for a null or open shape. Otherwise true when
        /// PointCode classes the point as PICKED_INTERIOR and the value it returns in d1 is not
        /// positive.
        /// </summary>
        public bool PointInPolygon(BaseShape shape, double x, double y)
        {
            if (shape == null || !shape.IsClosed())  
                Globals.GisError(Strings.Database_IsNotClosed);
            double d0, d1;
            d0 = 0;
            d1 = 0;
            int code = shape.PointCode(Globals.Point2D(x, y),  d0, ref  d1, 
                Globals.Preferences.SelectPickingInside, true);
            return (code == Globals.PICKED_INTERIOR && d1 <= 0);
        }
        /// <summary>
        /// Returns the classification code from PointCode for the world point, honouring the
        /// SelectPickingInside preference.
        /// </summary>
        public int PointRelate(BaseShape shape, int aperture, double x, double y)
        {
            aperture /= 2;
            Globals.Point2D(Grapher.DistToRealX(aperture), Grapher.DistToRealY(aperture));
            double lastDist, currentDist;
            lastDist = 0;
            currentDist = 0;
            return shape.PointCode(Globals.Point2D(x, y), lastDist, ref currentDist, 
                Globals.Preferences.SelectPickingInside, true);
        }
        /// <summary>
        /// Maps one world unit to one pixel: the window becomes 0..width by 0..height of the
        /// current Size, and SetViewTo(RectReal) then repaints synchronously.
        /// </summary>
        public void ZoomToActualPixels()
        {
            this.Grapher.SetViewPort(this.Size);
            RectReal extVisible = new RectReal(0, 0, this.Size.Width, this.Size.Height);
            Grapher.SetWindow(extVisible.Emin.X, extVisible.Emax.X, extVisible.Emin.Y, extVisible.Emax.Y);
            SetViewTo(extVisible);
        }

        /// <summary>
        /// When disposing, releases the selection, the bitmap (set to null) and the designer
        /// container, then lets Component finish its own disposal.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				_Selection.Dispose();
				if (_DoubleBuffer!=null)
				{
					_DoubleBuffer.Dispose();
					_DoubleBuffer = null;
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
