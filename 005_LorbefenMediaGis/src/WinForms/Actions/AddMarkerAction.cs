/*
 * Places a marker symbol on the focused map with a mouse click. A PlaceShape preview follows the
 * snapped cursor on each mouse move and is re-added to the rubber list whenever a map control
 * paints. A left-button press adds the marker through the focused control's GraphicMaster at that
 * same snapped point. Escape ends the action, and typed point commands are passed to
 * AddParsedPoints.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
	/// <summary>Class <B>AddMarkerAction</B>.
	/// (V) 1.0.0
	/// </summary>
	[ToolboxItem(false)]
	public class AddMarkerAction : Action
	{
		private BaseShape _marker;
		private short _numSymbol;

		private System.ComponentModel.IContainer components;

		#region table construct and descruct
		/// <summary>Creator of the Class's object.</summary>
		public AddMarkerAction() 
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();
			Init();
		}

		/// <summary>Creator of the Class's object.</summary>
		/// <param name="container">IContainer</param>
		public AddMarkerAction(IContainer container) 
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
			Init();
		}
		#endregion 

		#region private methods
		private void Init()
		{
			// The preferred symbol index is kept only if it falls inside the symbol table. With 5
			// symbols, index 4 is kept and index 7 becomes 0.
			_numSymbol = Globals.Preferences.SymbolMarker;
			if( _numSymbol > Globals.Symbols.Count - 1)
			{
				_numSymbol = 0;
			}

			// The preview starts at PointReal.Empty, and its single point is set on the first
			// mouse move.
			_marker = new PlaceShape( PointReal.Empty, _numSymbol);

			CanDoOsnap = true;		// Due to use osnap

			// events 
			MouseMove += new MouseEventHandler2D(MyMouseMove);
			MouseUp += new MouseEventHandler2D(MyMouseUp);
			MouseDown += new MouseEventHandler2D(MyMouseDown);
			KeyPress  += new System.Windows.Forms.KeyPressEventHandler(MyKeyPress);
			Paint	  +=new System.Windows.Forms.PaintEventHandler(MyPaint);
			Initialize+= new EventHandler( MyInitialize);
			ActionDoCommand += new ActionDoCommandEventHandler(myActionDoCommand);

			Cursor = GlobalResources.crDrawCross;
			Caption = Strings.AddInPlaceTextAction_ClickPoint;
		}

		private void MyInitialize(object sender, EventArgs e)
		{
			// The cast holds because Init always creates a PlaceShape. The preview takes the
			// default symbol height, and its bounds are recomputed after that change.
			SymbolStyle psymbol = ((PlaceShape) _marker).SymbolStyle;
			psymbol.Height = Globals.Preferences.DefSymbolStyle.Height;
			_marker.UpdateBounds(Commander.FocusedMapControl.Grapher);
			ExpectedDataType = InputType.Point;
		}

		private void myActionDoCommand(object sender, ActionDoCommandEventArgs e)
		{
			ParsedData data = Commander.ParseUserCommand(e.Command);
			if (null == data) return;

			if (data.Command == InputType.Point)
			{
				e.Handled = AddParsedPoints(data, false);
			}
		}

		private void SetCurrentPoint( PointReal Pt)
		{
			// The point list grows to one entry only on the first call, so later calls just
			// overwrite point 0.
			if (0 == _marker.Points.Count)
			{
				_marker.Points.SetCount(1);
			}
			_marker.Points[0] = Pt;
		}

		private void MyMouseMove(object sender, MouseEventArgs2D e)
		{
			// The preview goes to the rubber list of every map and all maps are refreshed, so it
			// follows the cursor wherever it moves.
			SetCurrentPoint(Commander.GetSnappedPoint());
			Commander.Add2RubberListAll(_marker);  
			Commander.RefreshAll();
		}

		private void MyKeyPress( object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(Keys.Escape))
			{
				Finished = true;
			}
		}

		private void MyMouseDown(object sender, MouseEventArgs2D e)
		{
			// Only presses that include the left button add a marker.
			if ((e.Button & MouseButtons.Left) == 0) return;

			BaseMapControl mapViewer = Commander.FocusedMapControl;
			DataSource dataSource = mapViewer.DataSource;
			// The marker goes at the snapped point shown in the preview.
			PointReal pt = Commander.GetSnappedPoint();
			mapViewer.GraphicMaster.AddMarker(pt.X, pt.Y, false);
		}

		private void MyMouseUp(object sender, MouseEventArgs2D e)
		{
		}

		private void MyPaint(object sender, PaintEventArgs e)
		{
			// Add new drawing
			((BaseMapControl) sender).GraphicMaster.Add2RubberList(_marker);
		}

		#endregion


		#region IDisposable member

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
