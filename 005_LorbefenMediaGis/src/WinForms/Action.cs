/*
 * Defines a designer-visible component that represents one interactive map action driven by a
 * Commander. The Commander pushes it as the current action through Run, then forwards input from
 * the focused map control (mouse, keys, paint, focus, typed commands) to the On... methods, which
 * raise the matching events. Handlers live in the component's Events list under static keys. The
 * class also tracks run state (Finished, Finishing, suspend and continue captions) and exposes
 * helpers for adding shapes, hit-testing, polygon selection and replaying typed coordinates as
 * mouse clicks. Those helpers read the Commander's focused map control, so they need a linked
 * Commander.
 */
namespace Lorbefen.MediaGis.WinForms
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
		
	using Lorbefen.MediaGis.Core;
	using Lorbefen.MediaGis.Core.Expressions;

	/// <summary>
	/// Provides context access to the various commander elements (graphic rendering system, data source)
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(ResFinder), "Bitmaps256.Action.bmp")]
	public class Action : System.ComponentModel.Component
	{
		// Event Raised.
		static readonly object RepaintAsyncCompletedEventKey = new object();

		/// <summary>
		/// Each key is a distinct object whose identity alone selects one event's handler chain in
		/// the inherited Events list, so every event needs its own key; reusing a key would merge
		/// two events' subscribers.
		/// </summary>
		static readonly object MouseDownEvent2DKey = new object();
		static readonly object GotFocusKey = new object();
		static readonly object LostFocusKey = new object();
		static readonly object MouseMoveEvent2DKey = new object();
		static readonly object MouseUpEvent2DKey = new object();
		static readonly object PaintEventKey = new object();
		static readonly object DoubleClickEventKey = new object();
		static readonly object KeyDownEventKey = new object();
		static readonly object KeyPressEventKey = new object();
		static readonly object KeyUpEventKey = new object();

		static readonly object ActionDoCommandEventKey = new object();
		static readonly object SuspendOperationEventKey = new object();
		static readonly object ContinueOperationEventKey = new object();
		static readonly object UndoEventKey = new object();

		static readonly object InitializeEventKey = new object();
		static readonly object FinalizedEventKey = new object();
		
		static readonly object TrackedShapeEventKey = new object();
		static readonly object TrackedShapeDragDropEventKey = new object();

		#region CONTAINER
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call (disposing true) releases the designer container; a
			// finalizer pass skips it and goes straight to the base cleanup.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for the internal container.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// Initializes a new instance of the Action class.
		/// </summary>
		public Action()
		{
			// InitializeComponent runs before Init, so the container exists before any field
			// defaults are set; Init does not use it.
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// Initializes a new instance of the Action class with the specified container.
		/// </summary>
		/// <param name="container"></param>
		public Action(IContainer container)
		{
			// The component is registered with the supplied container first, so it is disposed
			// together with that container; a null container throws here before any
			// initialization.
			container.Add(this);
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// Initializes a new instance of the Action class with the specified Commander.
		/// </summary>
		/// <param name="commander"></param>
		public Action(Commander commander): this()
		{
			// The field is assigned directly rather than through the Commander property, so no
			// Disposed handler is attached to this commander by this constructor.
			this._Commander = commander;
		}


		#endregion

		#region INITIALIZATION

		private void Init()
		{
			// LastClicked starts invalid, so AddParsedPoints rejects relative input until
			// something sets a clicked point.
			_LastClicked = PointReal.Invalid;
			_CanBeSuspended = true;

			// The crosshair polyline holds four placeholder points split into two parts starting
			// at point 0 and point 2, giving two separate two-point strokes whose coordinates are
			// filled in elsewhere.
			_FullViewCursor = new PolylineShape(new PointReal[] { PointReal.Empty, PointReal.Empty, PointReal.Empty, PointReal.Empty });
			_FullViewCursor.Points.Parts.Add(0);
			_FullViewCursor.Points.Parts.Add(2);

			_FullViewCursor.PenStyle.Thickness = 0;
			_FullViewCursor.PenStyle.Style = LineStyle.Solid;

			_FullViewCursorPos = PointReal.Empty;

			// The cursor frame is an unfilled solid-outline rectangle with zero pen thickness,
			// like the crosshair.
			_CursorFrame = new RectangleShape();
			_CursorFrame.PenStyle.Thickness = 0;
			_CursorFrame.PenStyle.Style = LineStyle.Solid;
			_CursorFrame.BrushStyle.Style = FillStyle.None;
			_CursorFrame.Flag = -2;

			_MouseDrawElements = MouseDrawElements.Cursor; //By Default Draw Mouse Cursor  
			_Cursor = Cursors.Default;
		}

		#endregion

		#region PROPERTIES

		private Commander _Commander;
		private Cursor _Cursor;
		private bool _Finished;
		private bool _Finishing;

		/// <summary>
		/// Commander monitor
		/// </summary>
		[Browsable(true)]
		[Description("The commander this action is linked to.")]
		public Commander Commander
		{
			get
			{
				return (this._Commander);
			}
			set
			{
				//monitor commander's disposal
				if (_Commander != null)
				{
					// The handler is moved from the old commander to the new one, so only the
					// current commander's disposal can reach CommanderDisposed, and reassigning
					// the same commander leaves exactly one subscription.
					_Commander.Disposed -= new EventHandler(CommanderDisposed);
				}
				if (value != null)
				{
					value.Disposed += new EventHandler(CommanderDisposed);
				}
				_Commander = value;
			}
		}

		void CommanderDisposed(object sender, System.EventArgs e)
		{
			// Stop runs before the field is cleared because IsRunning needs the commander to
			// decide whether this is its current action; after clearing, IsRunning returns false.
			Stop();
			_Commander = null;
		}

		/// <summary>
		/// Pushes the action into the Commander
		/// <param name='clearBefore'> if true, clears the Commander before pushing(this is useful in the context of "batch" commands that route single actions)</param>
		/// <param name="command"> the command name for executing this action on the command line</param>
		/// </summary>
		public void Run(bool clearBefore, string command, string commandId)
		{
			// Without a linked commander the call does nothing; otherwise the commander receives
			// the clear flag and both names unchanged.
			if (_Commander == null) return;
			_Commander.Push(this, clearBefore, command, commandId);
		}

		/// <summary>
		/// Pushes the action into the Commander, and clears before.
		/// </summary>
		public void Run()
		{
			if (_Commander == null) return;
			// Uses the action's own CommandName and ActionID and always asks the commander to
			// clear before pushing.
			_Commander.Push(this, true, this.CommandName, this.ActionID);
		}

		/// <summary>
		/// Execute to stop Action
		/// </summary>
		public void Stop()
		{
			// Only the commander's current action is marked finished; calling Stop on an idle
			// action leaves Finished untouched.
			if (!IsRunning()) return;
			Finished = true;
		}

		/// <summary>
		/// Indicates whether the action is running
		/// </summary>
		public bool IsRunning()
		{
			if (_Commander == null) return false;
			// Running means being the linked commander's CurrentAction, compared by reference.
			return (_Commander.CurrentAction == this);
		}

		/// <summary>
		/// Cursor used when the action is running
		/// </summary>
		[Browsable(true)]
		[Description("The cursor used when this action is running.")]
		public Cursor Cursor
		{
			get
			{
				return (this._Cursor);
			}
			set
			{
				this._Cursor = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Finished
		{
			get
			{
				return (this._Finished);
			}
			set
			{
				this._Finished = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Finishing
		{
			get
			{
				return (this._Finishing);
			}
			set
			{
				this._Finishing = value;
			}
		}

		private string _Caption = string.Empty;
		[Localizable(true)]
		[Description("The text to display for this action.")]
		public string Caption
		{
			get
			{
				return (this._Caption);
			}
			set
			{
				_Caption = value;
				// Each caption change is forwarded to the commander when one is linked, so
				// UndoOperation and DoContinueOperation also notify it through this setter.
				if (_Commander != null)
				{
					_Commander.CaptionChange(value);
				}
			}
		}

		private string _ActionID = string.Empty;
		[Browsable(true)]
		[Localizable(false)]
		[Description("The action IDentifier.")]
		public string ActionID
		{
			get
			{
				return (this._ActionID);
			}
			set
			{
				this._ActionID = value;
			}
		}

		private string _CommandName;
		[Browsable(false)]
		[DefaultValue(null)]
		[Localizable(false)]
		[Description("The name of the command as it was executed from the command line")]
		public string CommandName
		{
			get
			{
				return (this._CommandName);
			}
			set
			{
				this._CommandName = value;
			}
		}

		private bool _AllowHighlight = false;
		[Browsable(true)]
		[DefaultValue(false)]
		[Description("Define to true in order to highlight when a shape is clicked.")]
		public bool AllowHighlight
		{
			get
			{
				return (this._AllowHighlight);
			}
			set
			{
				this._AllowHighlight = value;
			}
		}

		/// <summary>
		/// Init sets this to true for every new instance.
		/// </summary>
		private bool _CanBeSuspended;
		[Browsable(true)]
		[DefaultValue(false)]
		[Description("Defines if this action can be suspended momentarily")]
		public bool CanBeSuspended
		{
			get
			{
				return (this._CanBeSuspended);
			}
			set
			{
				this._CanBeSuspended = value;
			}
		}

		private InputType _ExpectedDataType = InputType.Number;
		[Browsable(true)]
		[DefaultValue(InputType.Number)]
		[Description("The data type that the action is expecting (point, float value, and so on).")]
		public InputType ExpectedDataType
		{
			get
			{
				return (this._ExpectedDataType);
			}
			set
			{
				this._ExpectedDataType = value;
			}
		}

		private string _InfoForPrevious;
		[Localizable(false)]
		public string InfoForPrevious
		{
			get { return _InfoForPrevious; }
			set { _InfoForPrevious = value; }
		}

		private bool _CanDoOsnap;
		[Browsable(true)]
		[DefaultValue(false)]
		[Description("Use the AccuSnap when the action is running.")]
		public bool CanDoOsnap
		{
			get
			{
				return (this._CanDoOsnap);
			}
			set
			{
				this._CanDoOsnap = value;
			}
		}

		private bool _SnapAlways;
		[Browsable(true)]
		[DefaultValue(false)]
		[Description("When false, will snap when mouse is down. When true, will snap always.")]
		public bool SnapAlways
		{
			get
			{
				return (this._SnapAlways);
			}
			set
			{
				this._SnapAlways = value;
			}
		}

		private bool _CanDoAccuDraw;
		[Browsable(true)]
		[DefaultValue(false)]
		[Description("The action will use the AccuDraw.")]
		public bool CanDoAccuDraw
		{
			get
			{
				return (this._CanDoAccuDraw);
			}
			set
			{
				this._CanDoAccuDraw = value;
			}
		}


		private MouseDrawElements _MouseDrawElements;
		[Browsable(true)]
		[DefaultValue(MouseDrawElements.Cursor)]
		[Description("The elements to draw when the mouse is moved.")]
		public MouseDrawElements MouseDrawElements
		{
			get
			{
				return (this._MouseDrawElements);
			}
			set
			{
				this._MouseDrawElements = value;
			}
		}
		/// <summary>
		/// The crosshair shape and its position: FullViewCursorPos is what DrawFullViewCursor hands
		/// to the map's draw cursor.
		/// </summary>
		PolylineShape _FullViewCursor;
		PointReal _FullViewCursorPos;

		RectangleShape _CursorFrame;
		Action _ChainedTo;

		/// <summary>
		/// Take control of another action.
		/// </summary>
		public Action ChainedTo
		{
			get
			{
				return this._ChainedTo;
			}
			set
			{
				//monitor object disposal
				if (_ChainedTo != null)
				{
					// Same disposal tracking as the Commander property: when the chained action is
					// disposed, ChainedToDisposed drops the reference.
					_ChainedTo.Disposed -= new EventHandler(ChainedToDisposed);
				}
				if (value != null)
				{
					value.Disposed += new EventHandler(ChainedToDisposed);
				}
				_ChainedTo = value;
			}
		}

		void ChainedToDisposed(object sender, EventArgs e)
		{
			_ChainedTo = null;
		}

		PointReal _LastClicked;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PointReal LastClicked
		{
			get
			{
				return (this._LastClicked);
			}
			set
			{
				_LastClicked = value;
			}
		}
		#endregion

		#region EVENT HANDLERS

		/// <summary>
		/// Fires when the active draw box has finished repainting asynchronously.
		/// </summary>
		[Description("Fired when the active draw box has finished repainting asynchronously.")]
		public event System.EventHandler RepaintAsyncCompleted
		{
			add
			{
				// Subscribing twice with the same delegate adds it twice, and it is then invoked
				// twice.
				Events.AddHandler(RepaintAsyncCompletedEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(RepaintAsyncCompletedEventKey, value);
			}
		}
		public void OnRepaintAsyncCompleted(object sender, System.EventArgs e)
		{
			// The event is raised with this action as sender, not the sender passed in.
			System.EventHandler completedHandler = (System.EventHandler) Events[RepaintAsyncCompletedEventKey];
			if (completedHandler != null) completedHandler(this, e);
		}

		/// <summary>
		/// Fires when the MouseDown event occurs on the active draw box.
		/// </summary>
		[Description("Fired when the MouseDown event occurs on the active draw box.")]
		public event MouseEventHandler2D MouseDown
		{
			add
			{
				Events.AddHandler(MouseDownEvent2DKey, value);
			}
			remove
			{
				Events.RemoveHandler(MouseDownEvent2DKey, value);
			}
		}
		public void OnMouseDown(object sender, MouseButtons button, int click, int delta, int x, int y, Double wx, Double wy)
		{
			// Unlike the repaint event, the mouse, focus, paint, double-click and key raisers pass
			// the caller's sender through, so handlers see the map control that produced the
			// input. A new MouseEventArgs2D carries both pixel (x, y) and world (wx, wy)
			// coordinates.
			MouseEventHandler2D mouseDownHandler = (MouseEventHandler2D) Events[MouseDownEvent2DKey];
			if (mouseDownHandler != null) mouseDownHandler(sender, new MouseEventArgs2D(button, click, delta, x, y, wx, wy));
		}

		/// <summary>
		/// Fires when the MouseMove event occurs on the active draw box.
		/// </summary>
		[Description("Fired when the MouseMove event occurs on the active draw box.")]
		public event MouseEventHandler2D MouseMove
		{
			add
			{
				Events.AddHandler(MouseMoveEvent2DKey, value);
			}
			remove
			{
				Events.RemoveHandler(MouseMoveEvent2DKey, value);
			}
		}

		/// <summary>
		/// Occurs when the usercontrol receives focus
		/// </summary>
		public event System.EventHandler GotFocus
		{
			add
			{
				Events.AddHandler(GotFocusKey, value);
			}
			remove
			{
				Events.RemoveHandler(GotFocusKey, value);
			}
		}
		public void OnGotFocus(object sender)
		{
			EventHandler gotFocusHandler = (EventHandler) Events[GotFocusKey];
			// Focus events carry no data, so EventArgs.Empty is sent.
			if (gotFocusHandler != null) gotFocusHandler(sender, System.EventArgs.Empty);
		}
		/// <summary>
		/// Occurs when the usercontrol loses focus
		/// </summary>
		public event System.EventHandler LostFocus
		{
			add
			{
				Events.AddHandler(LostFocusKey, value);
			}
			remove
			{
				Events.RemoveHandler(LostFocusKey, value);
			}
		}
		public void OnLostFocus(object sender)
		{
			EventHandler lostFocusHandler = (EventHandler) Events[LostFocusKey];
			if (lostFocusHandler != null) lostFocusHandler(sender, System.EventArgs.Empty);
		}

		public void OnMouseMove(object sender, MouseButtons button, int click, int delta, int x, int y, Double wx, Double wy)
		{
			MouseEventHandler2D mouseMoveHandler = (MouseEventHandler2D) Events[MouseMoveEvent2DKey];
			if (mouseMoveHandler != null) mouseMoveHandler(sender, new MouseEventArgs2D(button, click, delta, x, y, wx, wy));
		}

		/// <summary>
		/// Fires when the MouseUp event occurs on the active draw box.
		/// </summary>
		[Description("Fired when the MouseUp event occurs on the active draw box.")]
		public event MouseEventHandler2D MouseUp
		{
			add
			{
				Events.AddHandler(MouseUpEvent2DKey, value);
			}
			remove
			{
				Events.RemoveHandler(MouseUpEvent2DKey, value);
			}
		}
		public void OnMouseUp(object sender, MouseButtons button, int click, int delta, int x, int y, Double wx, Double wy)
		{
			MouseEventHandler2D mouseUpHandler = (MouseEventHandler2D) Events[MouseUpEvent2DKey];
			if (mouseUpHandler != null) mouseUpHandler(sender, new MouseEventArgs2D(button, click, delta, x, y, wx, wy));
		}

		/// <summary>
		/// Fires when the Paint event occurs on the active draw box.
		/// </summary>
		[Description("Fired when the Paint event occurs on the active draw box.")]
		public event PaintEventHandler Paint
		{
			add
			{
				Events.AddHandler(PaintEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(PaintEventKey, value);
			}
		}
		public void OnPaint(object sender, Graphics graphics, Rectangle clipRect)
		{
			PaintEventHandler paintHandler = (PaintEventHandler) Events[PaintEventKey];
			// The graphics and clip rectangle come from the caller and are wrapped in fresh
			// PaintEventArgs for subscribers.
			if (paintHandler != null) paintHandler(sender, new PaintEventArgs(graphics, clipRect));
		}

		/// <summary>
		/// Fires when the DoubleClick event occurs on the active draw box.
		/// </summary>
		[Description("Fired when the DoubleClick event occurs on the active draw box.")]
		public event System.EventHandler DoubleClick
		{
			add
			{
				Events.AddHandler(DoubleClickEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(DoubleClickEventKey, value);
			}
		}
		public void OnDoubleClick(object sender)
		{
			EventHandler doubleClickHandler = (EventHandler) Events[DoubleClickEventKey];
			if (doubleClickHandler != null) doubleClickHandler(sender, System.EventArgs.Empty);
		}

		/// <summary>
		/// Fires when the KeyDown event occurs on the active draw box.
		/// </summary>
		[Description("Fired when the KeyDown event occurs on the active draw box.")]
		public event KeyEventHandler KeyDown
		{
			add
			{
				Events.AddHandler(KeyDownEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(KeyDownEventKey, value);
			}
		}

		public void OnKeyDown(object sender, System.Windows.Forms.Keys keyData)
		{
			KeyEventHandler keyDownHandler = (KeyEventHandler) Events[KeyDownEventKey];
			if (keyDownHandler != null) keyDownHandler(sender, new KeyEventArgs(keyData));
		}

		/// <summary>
		/// Fires when the KeyPress event occurs on the active draw box.
		/// </summary>
		[Description("Fired when the KeyPress event occurs on the active draw box.")]
		public event KeyPressEventHandler KeyPress
		{
			add
			{
				Events.AddHandler(KeyPressEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(KeyPressEventKey, value);
			}
		}

		public void OnKeyPress(object sender, char keyChar)
		{
			KeyPressEventHandler keyPressHandler = (KeyPressEventHandler) Events[KeyPressEventKey];
			if (keyPressHandler != null) keyPressHandler(sender, new KeyPressEventArgs(keyChar));
		}

		/// <summary>
		/// Fires when the KeyUp event occurs on the active draw box.
		/// </summary>
		[Description("Fired when the KeyUp event occurs on the active draw box.")]
		public event KeyEventHandler KeyUp
		{
			add
			{
				Events.AddHandler(KeyUpEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(KeyUpEventKey, value);
			}
		}

		public void OnKeyUp(object sender, System.Windows.Forms.Keys keyData)
		{
			KeyEventHandler keyUpHandler = (KeyEventHandler) Events[KeyUpEventKey];
			if (keyUpHandler != null) keyUpHandler(sender, new KeyEventArgs(keyData));
		}

		/// <summary>
		/// Fires when a command is typed on the Commander.
		/// </summary>
		[Description("Fired when a command is typed on the Commander.")]
		public event ActionDoCommandEventHandler ActionDoCommand
		{
			add
			{
				Events.AddHandler(ActionDoCommandEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(ActionDoCommandEventKey, value);
			}
		}

		public void OnActionDoCommand(string command, ref bool processed)
		{
			ActionDoCommandEventHandler handler = (ActionDoCommandEventHandler)Events[ActionDoCommandEventKey];
			if (handler != null)
			{
				// The incoming processed value seeds the event args, and whatever Handled value
				// the handlers leave is copied back. With no subscriber, processed keeps the
				// caller's value.
				ActionDoCommandEventArgs arg = new ActionDoCommandEventArgs(command, processed);
				handler(this, arg);
				processed = arg.Handled;
			}
		}

		/// <summary>
		/// Fires when the action needs to suspend operation.
		/// </summary>
		[Description("Fired when the action needs to suspend operation.")]
		public event System.EventHandler SuspendOperation
		{
			add
			{
				Events.AddHandler(SuspendOperationEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(SuspendOperationEventKey, value);
			}
		}

		public void OnSuspendOperation()
		{
			EventHandler handler = (EventHandler) Events[SuspendOperationEventKey];
			// Suspend, continue, undo, initialize and finalize events all carry no data and use
			// this action as sender.
			if (handler != null) handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Fires when the action needs to continue operation.
		/// </summary>
		[Description("Fired when the action needs to continue operation.")]
		public event System.EventHandler ContinueOperation
		{
			add
			{
				Events.AddHandler(ContinueOperationEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(ContinueOperationEventKey, value);
			}
		}

		public void OnContinueOperation()
		{
			EventHandler handler = (EventHandler) Events[ContinueOperationEventKey];
			if (handler != null) handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Fires when an undo operation is issued by the user.
		/// </summary>
		[Description("Fired when an undo operation is issued by the user.")]
		public event System.EventHandler Undo
		{
			add
			{
				Events.AddHandler(UndoEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(UndoEventKey, value);
			}
		}

		public void OnUndo()
		{
			EventHandler handler = (EventHandler) Events[UndoEventKey];
			if (handler != null) handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Fires immediately before the action start running.
		/// </summary>
		[Description("Fired immediately before the action start running.")]
		public event System.EventHandler Initialize
		{
			add
			{
				Events.AddHandler(InitializeEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(InitializeEventKey, value);
			}
		}

		public void OnInitialize()
		{
			EventHandler handler = (EventHandler) Events[InitializeEventKey];
			if (handler != null) handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Fires immediately before the action is finished.
		/// </summary>
		[Description("Fired immediately before the action is finished.")]
		public event System.EventHandler Finalized
		{
			add
			{
				Events.AddHandler(FinalizedEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(FinalizedEventKey, value);
			}
		}

		public void OnFinalized()
		{
			EventHandler handler = (EventHandler) Events[FinalizedEventKey];
			if (handler != null) handler(this, EventArgs.Empty);
		}


		/// <summary>
		/// Fires immediately after a shape was drawn on the active draw box.
		/// </summary>
		[Description("Fired immediately after a shape was drawn on the active draw box.")]
		public event TrackedShapeEventHandler TrackedShape
		{
			add
			{
				Events.AddHandler(TrackedShapeEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(TrackedShapeEventKey, value);
			}
		}

		public void OnTrackedShape(string id, BaseShape tracked, ref bool finished)
		{
			TrackedShapeEventHandler handler = (TrackedShapeEventHandler)Events[TrackedShapeEventKey];
			if (handler != null)
			{
				// Works like the command event: the caller's finished flag seeds the args and the
				// handlers' final Finished value is written back, so a handler can end or extend
				// tracking.
				TrackedShapeEventArgs arg = new TrackedShapeEventArgs(id, tracked, finished);
				handler(this, arg);
				finished = arg.Finished;
			}
		}

		public bool OnIsTrackedShape()
		{
			// Reports whether any TrackedShape subscriber exists, so callers can test before
			// building event data.
			return ((TrackedShapeEventHandler)Events[TrackedShapeEventKey] != null);
		}

		public event TrackShapeDragDropEventHandler TrackedShapeDragDrop
		{
			add
			{
				Events.AddHandler(TrackedShapeDragDropEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(TrackedShapeDragDropEventKey, value);
			}
		}

		public void OnTrackedShapeDragDrop(string trackId, Layer layer, int oid, BaseShape trackedShape)
		{
			TrackShapeDragDropEventHandler handler = (TrackShapeDragDropEventHandler)Events[TrackedShapeDragDropEventKey];
			if (handler != null)
			{
				handler(this, new TrackShapeDragDropEventArgs(trackId, layer, oid, trackedShape));
			}
		}

		public bool OnIsTrackedShapeDragDrop()
		{
			// Same subscriber test for the drag-and-drop event.
			return ((TrackShapeDragDropEventHandler)Events[TrackedShapeDragDropEventKey] != null);
		}

		#endregion

		#region FIELDS

		string _DefaultKeyboardInput = string.Empty;
		[Localizable(false)]
		[Description("The starting text on the command line")]
		public string DefaultKeyboardInput
		{
			get
			{
				return _DefaultKeyboardInput;
			}
			set
			{
				_DefaultKeyboardInput = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PointReal FullViewCursorPos
		{
			get
			{
				return _FullViewCursorPos;
			}
			set
			{
				_FullViewCursorPos = value;
			}
		}

		internal void DrawFullViewCursor()
		{
			if (_Commander == null) return;
			BaseMapControl map = _Commander.FocusedMapControl;
			if (map == null) return;
			MouseDrawElements mde = MouseDrawElements.Cursor;
			// The full-view crosshair is drawn only when both the commander allows it and this
			// action asks for it. For example, MouseDrawElements = FullViewCursor | Highlighter
			// with UseFullViewCursor false yields Cursor | Highlighter.
			if ((this._Commander.UseFullViewCursor) && ((this.MouseDrawElements & MouseDrawElements.FullViewCursor) != 0))
			{
				mde |= MouseDrawElements.FullViewCursor;
			}
			// Highlighting depends on the action's own flag alone.
			if ((this.MouseDrawElements & MouseDrawElements.Highlighter) != 0)
			{
				mde |= MouseDrawElements.Highlighter;
			}

			map.DrawCursor.MouseDrawElements = mde;

			// When only the plain cursor is requested, the position is not updated and the map is
			// not invalidated; any extra element forces a repaint at FullViewCursorPos.
			if (mde != MouseDrawElements.Cursor)
			{
				map.DrawCursor.CursorPos = _FullViewCursorPos;
				map.Invalidate();
			}
		}


		#endregion

		#region OPERATIONS
	
		/// <summary>
		/// Perform operation to undo the current action
		/// </summary>
		public virtual void UndoOperation()
		{
			// Clearing the caption goes through the setter, so the commander is told before Undo
			// subscribers run.
			this.Caption = string.Empty;
			this.OnUndo();
		}

		string _OldCaption;

		/// <summary>
		/// Perform operation to suspend current action
		/// </summary>
		public void DoSuspendOperation()
		{
			// The caption is saved before subscribers run, so handlers may change it freely;
			// DoContinueOperation restores the saved value.
			_OldCaption = this.Caption;		//save current caption
			OnSuspendOperation();
		}

		/// <summary>
		/// Perform operation to continue action previously suspended
		/// </summary>
		public void DoContinueOperation()
		{
			// Restores the caption saved by DoSuspendOperation (null if no suspend happened) and
			// clears the status message before continue subscribers run. The crosshair is redrawn
			// last, with the state they leave.
			Caption = _OldCaption;
			_Commander.StatusMessage = string.Empty;
			OnContinueOperation();
			this.DrawFullViewCursor();
		}



		/// <summary>
		/// Directly add the new shape, without flagging it as pending     
		/// </summary>
		public int ActionAddNewShape(BaseShape shape)
		{
			// Shapes without valid information are rejected with 0, which callers get instead of
			// an object id.
			if (!shape.ContainsValidInfo()) return (0);
            BaseMapControl map = _Commander.FocusedMapControl;

            // Map shapes get their scales computed from their proposed print area before being
            // stored.
            if (shape is MapShape)
                ((MapShape)shape).CalculateScales(((MapShape)shape).ProposedPrintArea);


            // With no current layer there is nowhere to add the shape, so 0 is returned and
            // nothing is stored.
            if (map.DataSource.CurrentLayer() == null) return (0);

			// The new shape goes into the data source's current layer by name, and the returned id
			// is passed back to the caller.
			int oid = map.AddShape(map.DataSource.CurrentLayerName, shape);		//add shape to this layer

			_Commander.RefreshAll();
			RectReal rect = shape.Bounds;
			// The repaint area is the shape's bounds grown on every side by the world length of 5
			// pixels, measured vertically and used for both axes, so strokes at the edge are
			// repainted too.
			double margin = map.Grapher.DistToRealY(5);
			rect.Inflate(margin, margin);
			
			_Commander.RepaintRectAll(rect, false);
			
			return (oid);
		}

		/// <summary>
		/// Performs the test to see if the PointReal 'thePoint' lies close enough (within 'aperture' pixels) of 'shape'
		/// </summary>
		public bool IsPointOnShape(int aperture, PointReal thePoint, BaseShape shape)
		{
            BaseMapControl map = _Commander.FocusedMapControl;


			// Integer halving: an aperture of 7 pixels becomes 3.
			aperture /= 2;
			double relApertureX = map.Grapher.DistToRealX(aperture);
			double relApertureY = map.Grapher.DistToRealY(aperture);
			PointReal rel_aperture = new PointReal(relApertureX, relApertureY);



			// The larger of the two world-unit half apertures is taken and scaled by the square
			// root of 2, the diagonal of a square with that side. For example, 0.5 and 0.4 give
			// 0.5 × 1.414 ≈ 0.707.
			double hyper_aperture = (rel_aperture.X > rel_aperture.Y) ? rel_aperture.X:rel_aperture.Y;
			hyper_aperture *= Math.Sqrt(2);
			double test_aperture = hyper_aperture;
			double aHit = 0.0;


			// ... note: we look for proximity on lines AND seed points
			int pC = shape.PointCode(thePoint, test_aperture, ref aHit, true, true);
			// A hit needs PointCode to return -2 or higher and the distance it writes to aHit to
			// be within the same tolerance.
			if (pC >= -2)
			{
				if (aHit <= test_aperture)
					return (true);
			}

			return (false);
		}

        
		/// <summary>
		/// Select graphics once, using the specified polygon shape for the selection criteria
		/// </summary>
		/// <returns>whether something was selected</returns>
		public bool DoPolygonSelect(PolygonShape polygon, StringList selectedLayers, string filterExpression)
		{
			BaseShape f;
			bool anySelected = false;
            BaseMapControl map = _Commander.FocusedMapControl;

			TransformParams gState = map.Grapher.CurrentParams;
			RectReal vWindow = gState.VisualWindow;
			RectReal whatToRepaint = RectReal.Invalid;
			// Holding Alt while selecting switches from adding features to removing them from the
			// selection.
			bool deSelectMode = ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) != 0);
			Cursor oldCursor;
			ExpressionSolver exprSolver;


            // BeginUpdate is paired with EndUpdate in the outer finally, so the selection update
            // and the wait cursor end even if a layer throws.
            map.Selection.BeginUpdate();
			oldCursor = map.Cursor;
			map.Cursor = Cursors.WaitCursor;
			try
			{
				for (int i = 0; i < this.Commander.FocusedMapControl.DataSource.Layers.Count; ++i)
				{
					Layer layer = this.Commander.FocusedMapControl.DataSource.Layers[i];
					if (layer.IsOpened && layer.Selectable)
					{
						// A null or empty layer list means every opened, selectable layer is
						// searched; otherwise only layers whose names appear in the list are
						// searched.
						if (selectedLayers == null || selectedLayers.Count == 0 || selectedLayers.IndexOf(layer.Name) >= 0)
						
						{
							RectReal fBounds;
							exprSolver = null;
							// A filter expression is used only when exactly one layer is named,
							// and it is parsed against that layer.
							if (!string.IsNullOrEmpty(filterExpression) && selectedLayers != null && selectedLayers.Count == 1)
							{
								exprSolver = new ExpressionSolver(layer);
								try
								{
									exprSolver.ParseExpression(filterExpression);
								}
								catch
								{
									// An expression that fails to parse is dropped, and that layer
									// is then searched without filtering.
									exprSolver = null;
								}
							}

							TransformParams state = map.Grapher.CurrentParams;
							// Only rows within the polygon's bounds are visited; the filter is
							// cancelled in the finally below even when reading fails.
							layer.SetGraphicFilter(polygon.Bounds);
							layer.First();
							try
							{
								while (!layer.Eof())
								{
									// A row is skipped when it is deleted or its bounds are not
									// within both the visible window and the polygon's bounds, so
									// off-screen features are never selected.
									fBounds = layer.CurrentRow.Bounds;
									//selection check for not visible features
									if ((layer.CurrentRow.IsDeleted) ||
										(!fBounds.IsInsideBounds(vWindow)) ||
										(!fBounds.IsInsideBounds(polygon.Bounds)))
									{
										layer.Next();
									}
									else
									{
										// The expression is read while the layer is positioned on
										// the current row; rows where it is false are skipped.
										if (exprSolver != null && !exprSolver.Expression.AsBoolean)
										{
											layer.Next();
											continue;
										}
										int oid = layer.CurrentRow.Oid;
										f = (BaseShape)layer.CurrentRow.LoadShape();
										// With partial selection off, a feature must lie fully
										// inside the polygon; with it on, the looser Contains test
										// decides.
										bool polyCheck = (!map.GraphicMaster.PartialSelect) ?
														  polygon.FullyContains(f) : polygon.Contains(f);
										if (polyCheck)
										{
											if (!deSelectMode)
												 map.Selection.Add(layer, oid);
											else
												map.Selection.Delete(layer, oid);

											// The repaint rectangle starts invalid and grows to
											// cover every matched feature's bounds, whether it was
											// added or removed.
											Globals.MaxBound(ref whatToRepaint.Emax, fBounds.Emax);
											Globals.MinBound(ref whatToRepaint.Emin, fBounds.Emin);
											anySelected = true;
										}
										layer.Next();
									}
								}
							}
							finally
							{
								// Cancelling here keeps the graphic filter from staying active on
								// the layer after this search.
								layer.CancelFilter();					//always clear filter
							}
						}
					}
				}
				// The repaint happens only if at least one feature matched, once for the combined
				// rectangle.
				if (!whatToRepaint.IsInvalid())
				{
					this._Commander.RepaintRectAll(whatToRepaint, false);
				}
			}
			finally
			{
                // The original cursor is restored after the selection update ends.
                map.Selection.EndUpdate();
				map.Cursor = oldCursor;
			}

			return anySelected;
		}
        

        /// <summary>
        /// Add points from parsed value
        /// </summary>
        /// <param name="parsed">the parsed string</param>
        /// <param name="canAddRelative">false if the rel points are not allowed to be added</param>
        /// <returns>false if no shape was added</returns>
        public bool AddParsedPoints(ParsedData parsed, bool canAddRelative)
        {
            object source = this.Commander.FocusedMapControl;
            // Without a focused map control nothing is replayed, and false is returned.
            if (source != null)
            {
                if (parsed.Command == InputType.Number)
                {
                    PointReal rp;
                    if (parsed.IsRelative)
                    {
                        // Relative input is refused when the caller disallows it or no point has
                        // been clicked yet.
                        if (!canAddRelative) return false;
                        if (this.LastClicked.IsInvalid()) return false;
                        // In polar form, PointValue.X is the length and PointValue.Y an angle in
                        // degrees. For example, X = 10 and Y = 90 give a radian value of π/2, dx ≈
                        // 0 and dy = 10, placing the point 10 units along Y from LastClicked.
                        if (parsed.IsPolar)
                        {
                            double angle = parsed.PointValue.X;
                            double dev = parsed.PointValue.Y * Math.PI / 180;        //deviation
                            double dx = angle * Math.Cos(dev);
                            double dy = angle * Math.Sin(dev);
                            rp = new PointReal(this.LastClicked.X + dx, this.LastClicked.Y + dy);
                        }
                        else
                        {
                            // In Cartesian relative form, the parsed values are plain offsets
                            // added to the last clicked point.
                            rp = new PointReal(this.LastClicked.X + parsed.PointValue.X,
                                this.LastClicked.Y + parsed.PointValue.Y);
                        }

                    }
                    else rp = parsed.PointValue;
                    // The world point is converted to pixels so the synthetic mouse event carries
                    // both coordinate systems, as a real click would.
                    Point pi = this.Commander.FocusedMapControl.Grapher.RealToPoint(rp);
                    MouseEventArgs2D mea = new MouseEventArgs2D(MouseButtons.Left, 1, 0, pi.X, pi.Y, rp.X, rp.Y);
                    // Move, down and up are sent in that order to mimic a full left click, so the
                    // running action handles typed input through its normal mouse path.
                    this.Commander.MapControl_MouseMove(source, mea);
                    this.Commander.MapControl_MouseDown(source, mea);
                    this.Commander.MapControl_MouseUp(source, mea);
                }
                else if (parsed.Command == InputType.Point)
                {
                    // Each point in the parsed list is replayed as its own click, in list order.
                    for (int i = 0; i < parsed.Vector.Count; i++)
                    {
                        PointReal rp = (PointReal)parsed.Vector[i];
                        Point pi = ((BaseMapControl)source).Grapher.RealToPoint(rp);
                        MouseEventArgs2D mea = new MouseEventArgs2D(MouseButtons.Left, 1, 0, pi.X, pi.Y, rp.X, rp.Y);
                        this.Commander.MapControl_MouseMove(source, mea);
                        this.Commander.MapControl_MouseDown(source, mea);
                        this.Commander.MapControl_MouseUp(source, mea);
                    }
                }
            }
            // True whenever a map control was present, even if the parsed command was neither a
            // number nor a point list and nothing was replayed.
            return source != null;
        }

		#endregion
	}

}
