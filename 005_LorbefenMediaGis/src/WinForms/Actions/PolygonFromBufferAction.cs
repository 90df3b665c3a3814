/*
 * Builds a polygon as a buffer around a path the user draws. The first two clicks form a reference
 * line in line; twice its length becomes the buffer width, and its first point starts the path.
 * Later clicks add vertices to polyline, and each cursor move rebuilds polygon around the path
 * plus the moving point, drawing both as rubber shapes. Return passes the result to a
 * tracked-shape handler or adds it as a new shape, then starts over unless the action is finished;
 * Escape ends it.
 */
namespace Lorbefen.MediaGis.WinForms.Actions {
	using System;
	using System.Windows.Forms;
	using Lorbefen.MediaGis.Core;
	using Globals = Lorbefen.MediaGis.Core.Globals;
	using Lorbefen.MediaGis.StringManager;

	[System.ComponentModel.ToolboxItem(false)]
	public class PolygonFromBufferAction : Lorbefen.MediaGis.WinForms.Action {
		private PolylineShape line, polyline;
		private PolygonShape polygon;
		/// <summary>
		/// Index of the point that follows the cursor in line or polyline; the points before it are
		/// fixed.
		/// </summary>
		private int currentIndex;
		private double distance;
		/// <summary>
		/// False while the reference line is drawn, true while the path is drawn.
		/// </summary>
		private bool referenceDefined;
		private System.ComponentModel.IContainer components;

		public PolygonFromBufferAction() {
			InitializeComponent();
			Init();
		}

		public PolygonFromBufferAction(System.ComponentModel.IContainer container) {
			container.Add(this);

			InitializeComponent();
			Init();
		}

		private void Init() {
			CanBeSuspended = false;

			CanDoOsnap = true;
			CanDoAccuDraw = true;
			MouseDrawElements = MouseDrawElements.UseFocusedControl | MouseDrawElements.Shapes;

			PointReal p = new PointReal(0.0, 0.0);

			line = new PolylineShape(new PointReal[] { p, p });
			polygon = new PolygonShape(new PointReal[] { p });
			polyline = new PolylineShape(new PointReal[] { p });

			MouseDown += new MouseEventHandler2D(this.MyMouseDown);
			MouseMove += new MouseEventHandler2D(this.MyMouseMove);
			KeyPress += new KeyPressEventHandler(this.MyKeyPress);
			Paint += new PaintEventHandler(this.MyPaint);

			Cursor = GlobalResources.crDrawCross;
			Caption = Strings.BufferAction_RefFirstPoint;
		}

		/// <summary>
		/// A null sender draws on every map control through Commander; otherwise only the given
		/// control is drawn on.
		/// </summary>
		private void DrawRubberShapeDotted(BaseShape shape, object sender) {
			BaseMapControl bmc;

			bmc = sender == null ? Commander.FocusedMapControl : sender as BaseMapControl;

			if (sender == null)
				Commander.Add2RubberListAll(shape, false, false, false);
			else
				bmc.GraphicMaster.Add2RubberList(shape, false, false, false);
		}

		/// <summary>
		/// Writes Pt to the point at currentIndex in the list for the current phase, growing the
		/// list if needed, and to every later point, so any leftover tail collapses onto the
		/// cursor. In the path phase it also rebuilds polygon.
		/// </summary>
		private void SetCurrentPoint(PointReal Pt) {
			if (!referenceDefined) {
				if (currentIndex > line.Points.Count - 1)
					line.Points.SetCount(currentIndex + 1);

				line.Points[currentIndex] = Pt;
				for (int i = currentIndex + 1; i < line.Points.Count; i++)
					line.Points[i] = Pt;
			}
			else {
				if (currentIndex > polyline.Points.Count - 1)
					polyline.Points.SetCount(currentIndex + 1);

				polyline.Points[currentIndex] = Pt;
				for (int i = currentIndex + 1; i < polyline.Points.Count; i++)
					polyline.Points[i] = Pt;

				CalcPolygon();
			}
		}

		private void CalcPolygon() {
			// Without a width, or before the path has a second point, polygon just copies the path
			// points. Otherwise the field is replaced by a new buffer object, so callers must read
			// it after this call.
			if (distance == 0 || currentIndex < 1) {
				polygon.Points.Clear();
				for (int i = 0; i < polyline.Points.Count; i++) {
					polygon.Points.Add(polyline.Points[i]);
				}
				return;
			}

			polygon = (PolygonShape)Globals.CreateBufferFromShape(polyline, 40, distance);
		}

		private void MyMouseDown(object sender, Core.MouseEventArgs2D e) {
			// Any button other than left acts like Return.
			if ((e.Button & MouseButtons.Left) == 0) {
				MyKeyPress(null, new KeyPressEventArgs(Convert.ToChar(Keys.Return)));
				return;
			}

			PointReal pt = Commander.GetSnappedPoint();
			SetCurrentPoint(pt);
			currentIndex++;

			if (!referenceDefined) {
				if (currentIndex == 0)
					Commander.AccuDraw.UpdatePosition(pt, pt, false);
				else if (currentIndex > 1)
					Commander.AccuDraw.UpdatePosition(line.Points[currentIndex - 1], pt, false);

				// currentIndex passes 1 only after the second click. For example, clicks at (0,0)
				// and (3,4) give a 5-unit line and a distance of 10. The path then starts at the
				// first click, and currentIndex is reset to 1 so the cursor drives the second path
				// point.
				if (currentIndex > 1) {
					referenceDefined = true;
					distance = Globals.Dist2D(line.Points[0], line.Points[1]) * 2.0;
					polyline.Points[0] = line.Points[0];
					currentIndex = 1;
					SetCurrentPoint(pt);
					DrawRubberShapeDotted(polyline, null);
					Commander.Add2RubberListAll(polygon, false, false, false);
					Caption = Strings.PanAction_FromPoint;
				}
				else
					Caption = Strings.PolygonBufferAction_SecondPoint;
			}
			else {
				// After the increment, currentIndex - 1 is the point just clicked and currentIndex
				// - 2 is the one before it, so AccuDraw gets the last fixed segment.
				Commander.AccuDraw.UpdatePosition(polyline.Points[currentIndex - 2], pt, false);
				Caption = Strings.PanAction_ToPoint;
			}
		}

		private void MyMouseMove(object sender, Core.MouseEventArgs2D e) {
			PointReal pt = Commander.GetSnappedPoint();
			SetCurrentPoint(pt);

			if (!referenceDefined)
				DrawRubberShapeDotted(line, null);
			else {
				DrawRubberShapeDotted(polyline, null);
				Commander.Add2RubberListAll(polygon, false, false, false);
			}
		}

		private void MyKeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == Convert.ToChar(Keys.Escape)) {
				Finished = true;
				return;
			}

			if (e.KeyChar == Convert.ToChar(Keys.Return)) {
				if (!referenceDefined)
					Finished = true;
				else {
					// The point at currentIndex is the moving one, so currentIndex counts the
					// fixed path points; with fewer than two the error is shown and the action
					// stays active.
					if (currentIndex < 2) {
						Globals.GisError(Strings.AddShapeAction_NeedMorePoints);
						return;
					}

					// Drops the cursor-following point so the buffer is built only from clicked
					// vertices.
					polyline.Points.RemoveAt(currentIndex);
					CalcPolygon();

					BaseShape bfs = polygon;

					if (OnIsTrackedShape()) {
						bool retVal = false;

						OnTrackedShape(ActionID, polygon, ref retVal);

						if (retVal)
							Finished = true;
					}
					else
						ActionAddNewShape(bfs);

					if (Finished)
						bfs = null;
					else {
						// Returns to the reference-line phase; points left in the lists are
						// overwritten with the cursor position by SetCurrentPoint as the next
						// drawing proceeds.
						referenceDefined = false;
						currentIndex = 0;
					}

					Commander.RefreshAll();

					e.Handled = true;
				}
			}
		}

		private void MyPaint(object sender, PaintEventArgs e) {
			// Redraws the rubber shapes of the current phase on the control being painted.
			if (!referenceDefined) {
				if (line != null)
					DrawRubberShapeDotted(line, sender);
			}
			else
				if (polygon != null && polyline != null) {
					DrawRubberShapeDotted(polyline, sender);
					(sender as BaseMapControl).GraphicMaster.Add2RubberList(polygon, false, false, false);
				}
		}

		public override void UndoOperation() {
			// Runs only in the path phase once a vertex beyond the start is fixed. Stepping
			// currentIndex back makes the last fixed vertex follow the cursor again, and
			// SetCurrentPoint rebuilds the buffer; the rubber shapes are drawn before and after
			// that update.
			if (!referenceDefined || currentIndex <= 1)
				return;

			currentIndex--;

			DrawRubberShapeDotted(polyline, null);
			Commander.Add2RubberListAll(polygon, false, false, false);
			PointReal pt = Commander.GetSnappedPoint();
			SetCurrentPoint(pt);
			DrawRubberShapeDotted(polyline, null);
			Commander.Add2RubberListAll(polygon, false, false, false);

			Caption = currentIndex == 0 ? Strings.PanAction_FromPoint : Strings.PanAction_ToPoint;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
	}
}
