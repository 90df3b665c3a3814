using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms.Actions
{
	#region ShapeClickAction class
	/// <summary>
	/// Action to track a shape click. The event reveals the most recent clicked shape,
	/// until the user presses ESC, double clicks or calls Cancel method.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(ShapeClickAction), "Lorbefen.MediaGis.Core.Actions.ShapeClickAction.bmp")]
	[ToolboxItem(true)]
	public class ShapeClickAction : Lorbefen.MediaGis.WinForms.Action
	{

		#region Designer code

		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion

		#region Fields
		private Layer _Layer = null;

		private int _Oid = 0;

		//Used by stacked select
		private List<LayerOidPair> _StackedSelList = new List<LayerOidPair>();

		private string _SearchLayerName = String.Empty;

		private bool _ShowClickedShape = true;
		#endregion

		#region Constructor

		public ShapeClickAction()
		{
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// Required constructor for Toolbox use. Handled automatically by VS designer.
		/// </summary>
		/// <param name="container"></param>
		public ShapeClickAction(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// Sets up the event handlers and default values
		/// </summary>
		private void Init()
		{
			this.AllowHighlight = true;
			this.MouseDown += new MouseEventHandler2D(ShapeClick_MouseDown);
			this.KeyPress += new KeyPressEventHandler(ShapeClick_KeyPress);
			this.Paint += new PaintEventHandler(ShapeClick_Paint);
			Cursor = System.Windows.Forms.Cursors.Hand;
			Caption = Lorbefen.MediaGis.StringManager.Strings.ShapeClickAction_ClickShape;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the currently tracked layer. If no layer was encountered when clicked, it returns null.
		/// </summary>
		[Browsable(false)]
		public Layer Layer
		{
			get
			{
				return _Layer;
			}
		}

		/// <summary>
		/// Gets the currently tracked OID. Corresponds to the OId value or <see cref="Layer"/>.
		/// </summary>
		[Browsable(false)]
		public int Oid
		{
			get
			{
				return _Oid;
			}
			set
			{
				_Oid = value;
			}
		}

		/// <summary>
		/// Gets and sets the Layer name to search a click in.
		/// </summary>
		public string SearchLayerName
		{
			get
			{
				return _SearchLayerName;
			}
			set
			{
				_SearchLayerName = value;
			}
		}

		/// <summary>
		/// User settable property that indicates if it should just track clicked shape (true)
		/// or should it also temporarily highlight the tracked shape, in a rubberband way (false).
		/// </summary>
		public bool ShowClickedShape
		{
			get
			{
				return _ShowClickedShape;
			}
			set
			{
				_ShowClickedShape = value;
			}
		}
		#endregion

		#region Public events

		/// <summary>
		/// Fires after a user clicks on a feature
		/// </summary>
		public event TrackedShapeClickEventHandler TrackedShapeClick
		{
			add
			{
				Events.AddHandler(TrackedShapeClickEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(TrackedShapeClickEventKey, value);
			}
		}

		private static readonly object TrackedShapeClickEventKey = new object();

		/// <summary>
		/// This method is called by Shape Click upon every mouse down.
		/// The shape click action will fire the <see cref="TrackedShapeClick"/> event.
		/// </summary>
		/// <param name="actionID">the activated action's ID</param>
		/// <param name="layer">The currently tracked layer</param>
		/// <param name="oid">The clicked OID of Layer</param>
		/// <param name="clickedShape">The clicked shape</param>
		/// <param name="x">Click point X</param>
		/// <param name="y">Click point Y</param>
		/// <param name="wx">Click point WX</param>
		/// <param name="wy">Click point WY</param>
		public void OnTrackedShapeClick(string actionID, Layer layer, int oid, BaseShape clickedShape, int x, int y, double wx, double wy)
		{
			TrackedShapeClickEventHandler trackedShapeClick = (TrackedShapeClickEventHandler)(Events[TrackedShapeClickEventKey]);
			if (trackedShapeClick != null) trackedShapeClick(this, new TrackedShapeClickEventArgs(actionID, layer, oid, x, y, wx, wy, clickedShape));
		}
		#endregion

		#region Private events

		private void ShapeClick_Paint(object sender, PaintEventArgs e)
		{
			// Highlight needs a tracked layer, ShowClickedShape on and AllowHighlight set.
			if (_Layer == null || !_ShowClickedShape)
				return;

			if (this.AllowHighlight)
			{
				BaseShape selectedShape;
				selectedShape = _Layer.LoadShape(_Oid);

				this.Commander.FocusedMapControl.GraphicMaster.Add2RubberList(selectedShape, false, false, false);
			}
		}

		private void ShapeClick_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(Keys.Escape))
			{
				this.Finished = true;
				e.Handled = true;
			}
		}

		private void ShapeClick_MouseDown(object sender, MouseEventArgs2D e)
		{
			BaseMapControl bmc = this.Commander.FocusedMapControl;
			if (bmc == null)
				return;
			
			PointReal clickPoint = this.Commander.CurrentPoint;

			int aperture = Globals.Preferences.ApertureWidth;
			// With stacked select the candidate list is reused and cleared; without it the list is
			// set to null so FindShape collects no stack.
			if (bmc.StackedSelect)
			{
				if (_StackedSelList == null)
					_StackedSelList = new List<LayerOidPair>();
				else
					_StackedSelList.Clear();
			}
			else
			{
				if(_StackedSelList != null)
				{
					_StackedSelList.Clear();
					_StackedSelList = null;
				}
			}
			
			Layer pLayer;
			int oid, index;
			bool ret = bmc.GraphicMaster.FindShape(clickPoint.X, clickPoint.Y, aperture, _SearchLayerName, out pLayer, out oid, out index, _StackedSelList, false);

			if (ret)
			{
				// Repeated clicks over overlapping features cycle through the stack from the last
				// entry downward, wrapping to the end after index 0.
				if (_StackedSelList != null && _StackedSelList.Count > 1)
				{
					_StackedSelList.Sort();
					if (_Layer == null)
					{
						_Layer = _StackedSelList[_StackedSelList.Count - 1].Layer;
						_Oid = _StackedSelList[_StackedSelList.Count - 1].Oid;
					}
					else
					{
						bool found = false;
						int pos = 0;
						for (int i = _StackedSelList.Count - 1; i >= 0; i--)
						{
							if (_Layer == _StackedSelList[i].Layer && this.Oid == _StackedSelList[i].Oid)
							{
								pos = i > 0 ? i - 1 : _StackedSelList.Count - 1;
								_Layer = _StackedSelList[pos].Layer;
								_Oid = _StackedSelList[pos].Oid;
								found = true;
								break;
							}
						}
						// When the tracked feature is not under the click, tracking restarts at
						// the last stacked entry.
						if (!found)
						{
							pos = _StackedSelList.Count - 1;
							_Layer = _StackedSelList[pos].Layer;
							_Oid = _StackedSelList[pos].Oid;
						}
					}
				}
				else
				{
					_Layer = pLayer;
					_Oid = oid;
				}				
				this.DoShowClickedShape(_Layer, _Oid, e.X, e.Y, e.WX, e.WY);
			}
			else
			{
				this.DoShowClickedShape(null, 0, e.X, e.Y, e.WX, e.WY);
			}
		}

		#endregion

		/// <summary>
		/// Stores the result so Paint can highlight it; a miss passes a null layer and oid 0, which
		/// clears tracking.
		/// </summary>
		private void DoShowClickedShape(Layer _layer, int oid, int x, int y, double wx, double wy)
		{
			_Layer = _layer;
			_Oid = oid;
			// The shape is loaded only for a layer and a non-negative oid; otherwise listeners
			// receive null.
			BaseShape shape = (_layer != null && oid >= 0) ? _layer.LoadShape(oid) : null;
			// A positive layer override replaces the place symbol height, converted from points to
			// map units on the focused control.
			if (shape is PlaceShape && _layer.OverrideSymbolHeight > 0)
				((PlaceShape)shape).SymbolStyle.Height = this.Commander.FocusedMapControl.Grapher.PointsToRealY(_layer.OverrideSymbolHeight);
			this.OnTrackedShapeClick(this.ActionID, _layer, oid, shape, x, y, wx, wy);
			// Refresh triggers Paint, which redraws the tracked shape highlight.
			if (_ShowClickedShape)
				this.Commander.FocusedMapControl.Refresh();
		}
	}
	#endregion
}
