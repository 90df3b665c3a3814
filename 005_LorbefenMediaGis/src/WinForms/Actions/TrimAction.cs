/*
 * Trims a single-part shape against one cutting shape chosen beforehand. Initialization ends the
 * action unless exactly one shape is selected. A left click picks the shape to trim and splits it
 * at each crossing with the selected shape. The piece under the click is dropped, the other pieces
 * are stored as new shapes with the original's column values, and the original is deleted, all in
 * one undo group. While the button is up, a square pick frame the size of the aperture follows the
 * cursor.
 */
namespace Lorbefen.MediaGis.WinForms.Actions {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lorbefen.MediaGis.Core;
	using Lorbefen.MediaGis.StringManager;
	
	[ToolboxItem(false)]
	public class TrimAction : Lorbefen.MediaGis.WinForms.Action {
		private RectangleShape pickFrame;
		/// <summary>
		/// Aperture width in pixels, read once in Init; IsPointOnShape later reads the preference
		/// directly.
		/// </summary>
		private int aperture;
		/// <summary>
		/// False between mouse down and mouse up; while it is false, moves and paints skip the pick
		/// frame.
		/// </summary>
		private bool isButtonUp;
		private IContainer components;

		public TrimAction() {
			InitializeComponent();
			Init();
		}

		public TrimAction(IContainer container) {
			container.Add(this);

			InitializeComponent();
			Init();
		}

		private void Init() {
			CanBeSuspended = false;

			CanDoOsnap = true;
			MouseDrawElements = MouseDrawElements.UseFocusedControl;

			aperture = Globals.Preferences.ApertureWidth;
			isButtonUp = true;

			pickFrame = new RectangleShape();

			this.MouseDown += new MouseEventHandler2D(this.MyMouseDown);
			this.MouseMove += new MouseEventHandler2D(this.MyMouseMove);
			this.MouseUp += new MouseEventHandler2D(this.MyMouseUp);
			this.Paint += new PaintEventHandler(this.MyPaint);
			this.KeyPress += new KeyPressEventHandler(this.MyKeyPress);

			Initialize += new System.EventHandler(MyInitialize);

			Cursor = GlobalResources.crDrawCross;
			Caption = Strings.TrimAction_SelectShape;
		}

		/// <summary>
		/// Sets the frame to a square of aperture pixels, converted to map units and centred on Pt.
		/// For example, with aperture 8 and 8 px equal to 4 units, the corners lie 2 units below
		/// and above Pt on each axis.
		/// </summary>
		private void SetCurrentPoint(Grapher Grapher, Core.PointReal Pt) {
			double dx, dy;

			dx = Grapher.DistToRealX(aperture);
			dy = Grapher.DistToRealY(aperture);

			pickFrame.Points[0] = new PointReal(Pt.X - dx / 2, Pt.Y - dy / 2);
			pickFrame.Points[1] = new PointReal(Pt.X + dx / 2, Pt.Y + dy / 2);
		}

		private void MyMouseDown(object sender, Core.MouseEventArgs2D e) {
			if ((e.Button & MouseButtons.Left) == 0)
				return;

			isButtonUp = false;

			BaseMapControl bmc;
			PointReal pt, prev, p;
			Layer layer;
			int i, j, k, l, nOid, nOid2, listIndex, pathID;
			BaseShape sel, clip, remain, remain2;
			Vector vecIts, vecSeg;
			ShapeList plst;
			DistRec dr;
			System.Collections.Generic.List<DistRec> drLst;
			bool result;

			bmc = Commander.FocusedMapControl;
			pt = Commander.CurrentPoint;

			result = bmc.GraphicMaster.FindShape(pt.X, pt.Y, aperture, "", out layer, out nOid, out listIndex, null, false);
			if (result) {
				clip = layer.LoadShape(nOid);
				// The undo group opens after a hit and closes in finally, so early returns and
				// exceptions still close it.
				bmc.Undo.BeginUndo(UndoAction.Untransform);
				try {
					// Shapes with more than one part are rejected, since the split below walks
					// DrawPoints as one continuous line.
					if (clip.Points.Parts.Count > 1) {
						Commander.StatusMessage = Strings.TrimAction_CannotTrim;
						return;
					}

					for (k = 0; k < bmc.Selection.Count; k++) {
						SelectionLayer sl;

						sl = bmc.Selection[k];
						for (j = 0; j < sl.SelectedOids.Count; j++) {
							// The clicked shape cannot be its own cutting edge; layers are matched
							// by name, ignoring case.
							if ((string.Compare(layer.Name, sl.Layer.Name, true) == 0) && (nOid == sl.SelectedOids[j]))
								Commander.StatusMessage = Strings.TrimAction_CannotTrimCutting;
							else {
								bool found;

								sel = sl.Layer.LoadShape(sl.SelectedOids[j]);
								vecIts = new Core.Vector(2);
								vecSeg = new Core.Vector(2);
								plst = new ShapeList();
								// This first test only decides whether the shapes cross at all;
								// the segment loop below finds the cut points.
								if (Core.Globals.VectIntersect(sel.DrawPoints, clip.DrawPoints, vecIts, true, true)) {
									remain = new PolylineShape(2);
									plst.Add(remain);
									// Walks the clip one segment at a time, adding points to the
									// current piece; each crossing closes that piece and opens a
									// new one starting at the same point, so n crossings give n+1
									// pieces in plst.
									for (i = 0; i < clip.DrawPoints.Count - 1; i++) {
										prev = clip.DrawPoints[i];
										p = clip.DrawPoints[i + 1];
										if (i == 0)
											remain.Points.Add(prev);

										vecSeg.Clear();
										vecSeg.Add(prev);
										vecSeg.Add(p);
										if (Core.Globals.VectIntersect(vecSeg, sel.DrawPoints, vecIts, true, true)) {
											drLst = new System.Collections.Generic.List<DistRec>();
											for (l = 0; l < vecIts.Count; l++) {
												dr = new DistRec();
												// D holds the crossing's distance from the segment
												// start and Index its slot in vecIts; Sort orders
												// the list by DistRec's own comparison before the
												// cuts are made.
												dr.D = Core.Globals.Dist2D(prev, vecIts[l]);
												dr.Index = l;
												drLst.Add(dr);
											}

											if (drLst.Count > 1)
												drLst.Sort();

											for (l = 0; l < drLst.Count; l++) {
												dr = drLst[l];
												remain.Points.Add(vecIts[dr.Index]);
												remain = new PolylineShape(2);
												plst.Add(remain);
												remain.Points.Add(vecIts[dr.Index]);
											}
										}

										remain.Points.Add(p);
									}

									// pathID is the first piece within the aperture of the click;
									// if none is found or the clip was not split, nothing is
									// changed.
									pathID = -1;
									for (i = 0; i < plst.Count; i++) {
										found = IsPointOnShape(Globals.Preferences.ApertureWidth, pt, plst[i]);
										if (found) {
											pathID = i;
											break;
										}
									}

									if ((pathID >= 0) && (plst.Count > 1)) {
										remain2 = new PolylineShape(2);
										// Pieces before the clicked one merge into one shape and
										// pieces after it into another, because neighbouring
										// pieces share their cut point. For example, two crossings
										// give pieces 0, 1 and 2: clicking piece 1 keeps 0 and 2
										// as two new shapes, while clicking piece 0 merges 1 and 2
										// into one.
										for (i = 0; i < plst.Count; i++) {
											if (pathID != i) {
												for (l = 0; l < plst[i].Points.Count; l++)
													remain2.Points.Add(plst[i].Points[l]);
											}
											else {
												if (remain2.Points.Count > 0) {
													remain2.Points.RemoveDuplicates();
													nOid2 = layer.AddShape(remain2);
													if (nOid2 > 0) {
														try {
															layer.CopyDBColumnsValues(nOid, nOid2);
														}
														catch (Exception exc) {
															Globals.Preferences.OnGeneralError(exc, false);
														}

														remain2.UpdateBounds(bmc.Grapher);
														layer.UpdateShape(nOid2, remain2);
														// Each new shape gets a Delete undo entry and the
														// original an Undelete entry, all in the same group.
														bmc.Undo.AddUndo(layer, nOid2, UndoAction.Delete);
													}
												}

												remain2.Points.Clear();
											}
										}

										if (remain2.Points.Count > 0) {
											remain2.Points.RemoveDuplicates();
											nOid2 = layer.AddShape(remain2);
											if (nOid2 > 0) {
												layer.CopyDBColumnsValues(nOid, nOid2);
												remain2.UpdateBounds(bmc.Grapher);
												layer.UpdateShape(nOid2, remain2);
												bmc.Undo.AddUndo(layer, nOid2, UndoAction.Delete);
											}
										}

										layer.DeleteShape(nOid);
										bmc.Undo.AddUndo(layer, nOid, UndoAction.Undelete);

										bmc.GraphicMaster.Add2RubberList(pickFrame);
										bmc.Repaint();
										bmc.GraphicMaster.Add2RubberList(pickFrame);
									}
								}
							}
						}
					}
				}
				finally {
					bmc.Undo.EndUndo();
				}
			}
		}

		/// <summary>
		/// Setting the flag and invalidating lets paint and mouse moves show the pick frame again.
		/// </summary>
		private void MyMouseUp(object sender, Core.MouseEventArgs2D e) {
			isButtonUp = true;
			Commander.FocusedMapControl.Invalidate();
		}

		private void MyMouseMove(object sender, Core.MouseEventArgs2D e) {
			if (!isButtonUp)
				return;

			BaseMapControl bmc;
			PointReal pt;

			bmc = Commander.FocusedMapControl;
			pt = Commander.CurrentPoint;

			SetCurrentPoint(bmc.Grapher, pt);
			bmc.GraphicMaster.Add2RubberList(pickFrame);
		}

		private void MyKeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == Convert.ToChar(Keys.Return) || e.KeyChar == Convert.ToChar(Keys.Escape)) {
				Finished = true;
				e.Handled = true;
			}
		}

		private void MyPaint(object sender, PaintEventArgs e) {
			if (!isButtonUp)
				return;

			Commander.FocusedMapControl.GraphicMaster.Add2RubberList(pickFrame);
		}

		private void MyInitialize(object sender, EventArgs e) {
			BaseMapControl bmc;

			bmc = Commander.FocusedMapControl;

			// The cutting edge comes from the current selection, so the action ends with an error
			// when nothing or more than one shape is selected.
			if (bmc.Selection.Count == 0) {
				Finished = true;
				Globals.GisError(Strings.TrimAction_CantCutEdge);
				return;
			}

			if (bmc.Selection.SelectedCount > 1) {
				Finished = true;
				Globals.GisError(Strings.TrimAction_OnlyOne);
			}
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
