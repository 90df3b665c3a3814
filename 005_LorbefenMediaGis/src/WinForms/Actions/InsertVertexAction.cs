/*
 * Lets the user add a vertex to a polyline, polygon or spline on the focused map control. Each
 * mouse move finds the shape under the cursor and keeps its layer and id in two fields. It then
 * previews the shape with a new vertex at the foot of the perpendicular from the cursor to the
 * first segment within tolerance. A left click repeats the same hit test and stores the vertex
 * with an undo record. Paint redraws the remembered shape, and Escape or Return ends the action.
 */
namespace Lorbefen.MediaGis.WinForms.Actions {
	using System;
	using System.Windows.Forms;
	using Lorbefen.MediaGis.Core;
	using Globals = Lorbefen.MediaGis.Core.Globals;
	using Lorbefen.MediaGis.StringManager;

	[System.ComponentModel.ToolboxItem(false)]
	public class InsertVertexAction : Lorbefen.MediaGis.WinForms.Action {
		/// <summary>
		/// Layer and id of the shape last found under the cursor; a null layer means nothing is
		/// picked, and then clicks and painting do nothing.
		/// </summary>
		Layer _selLayer;
		int _selOid;

		public InsertVertexAction() {
			MouseDrawElements = MouseDrawElements.Shapes;

			this.MouseMove += new MouseEventHandler2D(myMouseMove);
			this.MouseDown += new MouseEventHandler2D(myMouseDown);
			this.KeyPress += new KeyPressEventHandler(myKeyPress);
			this.Paint += new PaintEventHandler(myPaint);
			
			Caption = Strings.InsertVertexAction_ClickShape;
			Cursor = Cursors.Hand;
		}

		private void myPaint(object sender, PaintEventArgs e) {
			if (_selLayer == null)
				return;

			BaseShape shp;

			shp = _selLayer.LoadShape(_selOid);
			if (shp == null)
				return;

			(sender as BaseMapControl).GraphicMaster.Add2RubberList(shp, false, true, false);
		}

		private void myMouseMove(object sender, Core.MouseEventArgs2D e) {
			BaseMapControl bmc;

			bmc = Commander.FocusedMapControl;
			if (bmc == null)
				return;

			PointReal p;
			Layer layerFound;
			int nOidFound, index;
			bool retVal;

			p = Commander.CurrentPoint;
			retVal = bmc.FindShape(p.X, p.Y, out layerFound, out nOidFound, out index);

			if (retVal) {
				if (_selLayer != layerFound || _selOid != nOidFound) {
					_selLayer = layerFound;
					_selOid = nOidFound;
				}

				BaseShape shp;
				// Hit tolerance: half the aperture is converted to map units on each axis, the
				// smaller value is taken and scaled by sqrt 2. For example, if 5 px give 2.0 in X
				// and 1.5 in Y, minHypot is about 2.12.
				int halfAperture = Globals.Preferences.ApertureWidth / 2;
				PointReal res;
				double minHypot;

				shp = _selLayer.LoadShape(_selOid);
				if (shp == null || !(shp is PolygonShape || shp is PolylineShape || shp is SplineShape))
					return;

				res = new PointReal(bmc.Grapher.DistToRealX(halfAperture), bmc.Grapher.DistToRealY(halfAperture));
				minHypot = res.X > res.Y ? res.Y : res.X;
				minHypot = Math.Sqrt(2) * minHypot;

				Vector vect = new Vector(2);
				double pt1Dist = 0;
				PointReal np;

				// Segments are consecutive pairs of stored points, so a shape with fewer than two
				// points has none. Only the first segment within tolerance gets the vertex.
				for (int partIndex = 0; partIndex < shp.Points.Count - 1; partIndex++) {
					vect[0] = shp.Points[partIndex];
					vect[1] = shp.Points[partIndex + 1];

					if (vect.PointOnPolyLine2D(p, ref pt1Dist, minHypot, null) >= -2) {
						np = Globals.Perpend(p, vect[0], vect[1]);
						// The preview inserts into the loaded shape and marks the new vertex as
						// selected, but never calls UpdateShape, so the layer is unchanged until a
						// click.
						shp.Points.Insert(partIndex + 1, np);
						IntegerList list = new IntegerList();
						list.Add(partIndex + 1);
						shp.SelectedVertices = list;
						bmc.GraphicMaster.Add2RubberList(shp, false, true, false);
						return;
					}
				}
			}
			else {
				// Moving off all shapes clears the pick once and refreshes the control to erase
				// the preview.
				if (_selLayer != null) {
					_selLayer = null;
					_selOid = 0;
					bmc.Refresh();
				}
			}
		}

		private void myMouseDown (object sender, Core.MouseEventArgs2D e) {
			// Works only with a shape picked by an earlier mouse move and only with the left
			// button.
			if (_selLayer == null || ((e.Button & MouseButtons.Left) == 0))
				return;

			BaseMapControl bmc;

			bmc = Commander.FocusedMapControl;
			if (bmc == null)
				return;

			BaseShape shp;

			shp = _selLayer.LoadShape(_selOid);
			if (shp == null || !(shp is PolygonShape || shp is PolylineShape || shp is SplineShape))
				return;

			PointReal p;

			p = Commander.CurrentPoint;

			int halfAperture = Globals.Preferences.ApertureWidth / 2;
			PointReal res;
			double minHypot;

			res = new PointReal(bmc.Grapher.DistToRealX(halfAperture), bmc.Grapher.DistToRealY(halfAperture));
			minHypot = res.X > res.Y ? res.Y : res.X;
			minHypot = Math.Sqrt(2) * minHypot;

			Vector vect = new Vector(2);
			double pt1Dist = 0;
			PointReal np;

			for (int partIndex = 0; partIndex < shp.Points.Count - 1; partIndex++) {
				vect[0] = shp.Points[partIndex];
				vect[1] = shp.Points[partIndex + 1];

				if (vect.PointOnPolyLine2D(p, ref pt1Dist, minHypot, null) >= -2) {
					// The undo record is added before the shape changes, so it holds the earlier
					// geometry; then the bounds are recomputed, the shape is written back and only
					// its bounds are repainted.
					bmc.Undo.AddUndo(_selLayer, _selOid, UndoAction.Untransform);
					np = Globals.Perpend(p, vect[0], vect[1]);
					shp.Points.Insert(partIndex + 1, np);
					shp.UpdateBounds(bmc.Grapher);
					_selLayer.UpdateShape(_selOid, shp);
					bmc.RepaintRect(shp.Bounds);
					return;
				}
			}
		}

		private void myKeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == Convert.ToChar(Keys.Escape) || e.KeyChar == Convert.ToChar(Keys.Return)) {
				Finished = true;
				e.Handled = true;
			}
		}	
	}
}
