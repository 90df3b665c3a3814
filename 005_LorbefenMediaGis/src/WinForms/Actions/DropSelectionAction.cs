/*
 * Moves the current selection interactively. On start it averages the centroids of all selected
 * shapes. While the mouse moves, it draws each selected shape shifted by the offset from that
 * average to the cursor. A left click passes the clicked world point to
 * GraphicMaster.DropSelectionAt, and a typed point is handled through AddParsedPoints. The action
 * stays active until Escape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
	#region Class DropSelectionAction
	/// <summary>
	/// Action to 'drop' a set of selected features at a desired position. New position is defined by input for an
	/// absolute location, or mouse input for an interactive, mouse-controlled steering.
	/// </summary>
	[ToolboxItem(false)]
	public class DropSelectionAction : Lorbefen.MediaGis.WinForms.Action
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

		/// <summary>
		/// Average of the centroids of all selected shapes; the rubber band offset is measured from
		/// this point.
		/// </summary>
		private PointReal _selCentroid = new PointReal();

		/// <summary>
		/// Last cursor position in world units; it stays at the default point until the first mouse
		/// move.
		/// </summary>
		private PointReal _lastPos = new PointReal();

		/// <summary>
		/// Captured at initialization. Rubber banding reads the selection from this control, while
		/// a click drops onto whichever control has focus at that moment.
		/// </summary>
		private BaseMapControl _mapViewerWithSel;

		#region Constructors

		public DropSelectionAction()
		{
			InitializeComponent();
			Init();
		}

		public DropSelectionAction(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			Init();
		}

		private void Init()
		{
			this.MouseDown += new MouseEventHandler2D(myMouseDown);
			this.MouseMove += new MouseEventHandler2D(myMouseMove);
			this.KeyPress += new KeyPressEventHandler(myKeyPress);
			this.Paint += new PaintEventHandler(myPaint);
			this.Initialize += new EventHandler(myInitialize);
			this.ActionDoCommand += new ActionDoCommandEventHandler(myActionDoCommand);
		}
		#endregion

		#region Methods

		/// <summary>
		/// The offset is cursor minus centroid. Centroids (0,0) and (10,4) average to (5,2), so a
		/// cursor at (8,2) shifts every shape by (3,0). Each shape is reloaded and only given a
		/// translation matrix, so stored geometry is not changed here.
		/// </summary>
		private void DrawSelectionRubberBanding(object sender)
		{
			if (_mapViewerWithSel.Selection.Count == 0)
				return;

			double deltaX = _lastPos.X - _selCentroid.X;
			double deltaY = _lastPos.Y - _selCentroid.Y;

			for (int i = 0; i < _mapViewerWithSel.Selection.Count; i++)
			{
				SelectionLayer selL = _mapViewerWithSel.Selection[i];
				for (int j = 0; j < selL.SelectedOids.Count; j++)
				{
					int oid = selL.SelectedOids[j];
					BaseShape shape = selL.Layer.LoadShape(oid);
					shape.TransformMatrix = Globals.Translate2D(deltaX, deltaY);
					Commander.Add2RubberListAll(shape);
					shape = null;
				}
			}

		}
		#endregion

		#region Events
		private void myKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(Keys.Escape))
			{
				this.Finished = true;
			}
		}


		private void myPaint(object sender, PaintEventArgs e)
		{
			DrawSelectionRubberBanding(sender);
		}

		private void myMouseMove(object sender, MouseEventArgs2D e)
		{
			// Called with the old position and again with the new one, so the rubber list receives
			// the shapes at both offsets on each move.
			DrawSelectionRubberBanding(null);

			_lastPos = new PointReal(e.WX, e.WY);

			DrawSelectionRubberBanding(null);
		}
		private void myMouseDown(object sender, MouseEventArgs2D e)
		{
			if ((e.Button & MouseButtons.Left) == 0)
				return;

			// The action does not finish here, so the selection can be dropped again until Escape.
			this.Commander.FocusedMapControl.GraphicMaster.DropSelectionAt(e.WX, e.WY);
			this.Commander.RepaintAll();
		}

		private void myInitialize(object sender, EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Caption = Strings.DropSelAction_ClickPoint;

			_mapViewerWithSel = this.Commander.FocusedMapControl;
			// An empty selection only reports an error. The action carries on, and the centroid
			// stays at the origin.
			if (_mapViewerWithSel.Selection.Count == 0)
				Globals.GisError(Strings.ClipShapeAction_NoShape);


			_selCentroid.X = 0;
			_selCentroid.Y = 0;

			int centroidCount = 0;
			
			foreach (Lorbefen.MediaGis.Core.SelectionLayer selL in _mapViewerWithSel.Selection)
			{
				foreach (int oid in selL.SelectedOids)
				{
					BaseShape shape = selL.Layer.LoadShape(oid);
					double destX = 0, destY = 0;
					shape.Centroid(out destX, out destY);

					_selCentroid.X = _selCentroid.X + destX;
					_selCentroid.Y = _selCentroid.Y + destY;

					centroidCount++;

				}

			}

			// Skips the division when nothing is selected.
			if (centroidCount != 0)
			{
				_selCentroid.X = _selCentroid.X / centroidCount;
				_selCentroid.Y = _selCentroid.Y / centroidCount;
			}


		}

		private void myActionDoCommand(object sender, ActionDoCommandEventArgs e)
		{
			ParsedData pd = Commander.ParseUserCommand(e.Command);
			if (pd == null)
				return;

			if (pd.Command == InputType.Point)
			{
				// Makes the selection centroid the last clicked point before the parsed point is
				// applied.
				this.LastClicked = _selCentroid;
				// Add parsed input will issue the command to add selected shape
				e.Handled = this.AddParsedPoints(pd, true);
			}

		}
		#endregion

	}
	#endregion
}
