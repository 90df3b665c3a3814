/*
 * Breaks one polyline or polygon shape of a layer at two picked points and removes the part
 * between them. The first left click finds a shape near the cursor, turns the click into a point
 * on the picked segment, and stores the layer, oid, point and segment index. The second click must
 * hit the same shape. ClipPolyline then builds the remaining pieces as new shapes, deletes the
 * original and records all of it as one undo step. Return or Escape ends the action at any time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
	[ToolboxItem(false)]
	public class BreakAction : Lorbefen.MediaGis.WinForms.Action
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

		#region Private Fields
		/// <summary>
		/// Search tolerance for FindShape, read from the preferences once when the action is
		/// created.
		/// </summary>
		private int _aperture;
		/// <summary>
		/// Number of break points picked so far: 0 before the first click and 1 after it; it
		/// indexes _breakPoints and _segment.
		/// </summary>
		private int _current;
		/// <summary>
		/// Break points in pick order; element i pairs with _segment[i], the index of the vertex
		/// that starts the segment holding that point.
		/// </summary>
		private PointReal[] _breakPoints;
		private int[] _segment;
		/// <summary>
		/// Layer and oid of the shape picked on the first click; the second click is checked
		/// against them and ClipPolyline reloads the shape from them.
		/// </summary>
		private Layer _layer;
		private int _oid;
		private string _layerName;
		#endregion

		#region Constructors
		public BreakAction()
		{
			InitializeComponent();
			Init();
		}

		public BreakAction(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			Init();
		}
		#endregion

		#region Private functions
		private void Init()
		{
			this.CanBeSuspended = false;
			this._breakPoints = new PointReal[2];
			this._segment = new int[2];
			_aperture = Globals.Preferences.ApertureWidth;
			this.CanDoOsnap = true;
			this.CanDoAccuDraw = true;
			this.MouseDrawElements = MouseDrawElements.All;
			this.MouseDown += new MouseEventHandler2D(myMouseDown);
			this.KeyPress += new KeyPressEventHandler(myKeyPress);
			this.Initialize += new EventHandler(myInitialize);
		}

		private void myInitialize(object sender, EventArgs e)
		{
			this.Cursor = GlobalResources.crDrawCross;
			this.ExpectedDataType = InputType.Point;
			this.Caption = Strings.BreakAction_SelectFirst;
		}

		public string LayerName
		{
			get
			{
				return _layerName;
			}
			set
			{
				_layerName = value;
			}
		}

		/// <summary>
		/// shapeToClip carries the two break points as its first and second point. The method walks
		/// the original's segments and appends vertices to a running piece. At each break point it
		/// closes the piece and saves it, unless the piece runs from one break point to the other,
		/// and then starts a new piece there. Example: vertices A,B,C,D with P on segment 0 and Q
		/// on segment 2 give pieces A-P and Q-D, while P-B-C-Q is dropped.
		/// </summary>
		private void ClipPolyline(BaseShape shapeToClip)
		{
			BaseShape shape = null;
			int index, i, j;
			Vector v;
			PointReal sp, ep, cp1, cp2, pt;
			Vector L;
			List<DistRec> distRecArray;
			DistRec distRec;
			int ret;

			BaseMapControl _CurMapViewer = this.Commander.FocusedMapControl;

			j = 0;

			BaseShape shapeToBreak = _layer.LoadShape(_oid);

			// Everything up to EndUndo in the finally block forms one undo step, so one undo
			// restores the original and removes every piece together.
			_CurMapViewer.Undo.BeginUndo(UndoAction.Untransform);
			try
			{

				v = new Vector(2);
				L = new Vector(2);
				// The constructor is given a placeholder point, and clearing it leaves an empty
				// piece to fill.
				shape = new PolylineShape(new PointReal[] { PointReal.Empty });
				shape.Points.Clear();

				for (index = 0; index < shapeToBreak.DrawPoints.Count - 1; index++)
				{
					sp = shapeToBreak.DrawPoints[index];
					ep = shapeToBreak.DrawPoints[index + 1];

					if (index == 0)
					{
						shape.Points.Add(sp);
					}
					L.Clear();
					L.Add(sp);
					L.Add(ep);
					v.Clear();


					// Both checks match the same segment when both picks fall on it.
					if (_segment[0] == index)
					{
						v.Add(shapeToClip.Points[0]);
					}
					if (_segment[1] == index)
					{
						v.Add(shapeToClip.Points[1]);
					}

					if (v.Count > 0)
					{
						distRecArray = new List<DistRec>();
						for (i = 0; i < v.Count; i++)
						{
							distRec = new DistRec();
							distRec.D = Globals.Dist2D(sp, v[i]);
							distRec.Index = i;
							distRecArray.Add(distRec);
						}
						// Each DistRec pairs a break point's distance from the segment start with
						// its index in v. Sorting is needed only when both break points lie on
						// this segment.
						if (distRecArray.Count > 1)
							distRecArray.Sort();

						for (i = 0; i < distRecArray.Count; i++)
						{
							distRec = distRecArray[i];
							shape.Points.Add(v[distRec.Index]);

							cp1 = shape.Points[0];
							cp2 = shape.Points[shape.Points.Count - 1];
							pt = shapeToClip.Points[0];
							PointReal pt2 = shapeToClip.Points[1];

							// A piece whose first and last points are the two break points, in
							// either order, is the part being removed, so it is not saved.
							if (!Globals.EqualPoint2D(cp1, pt) || !Globals.EqualPoint2D(cp2, pt2))
							{
								if (!Globals.EqualPoint2D(cp1, pt2) || !Globals.EqualPoint2D(cp2, pt))
								{
									// A positive id means the piece was stored. It then gets the
									// original's column values and an undo entry that deletes it
									// again.
									ret = _layer.AddShape(shape);
									if (ret > 0)
									{
										_layer.CopyDBColumnsValues(_oid, ret);
										_CurMapViewer.Undo.AddUndo(_layer, ret, UndoAction.Delete);
									}
								}
							}
							// The break point just reached becomes the first point of the next
							// piece.
							shape.Points.Clear();
							shape.Points.Add(v[distRec.Index]);
						}
					}
					shape.Points.Add(ep);
				}

				// Saves the last piece, which runs from the last break point to the end of the
				// shape.
				if (shape.Points.Count > 0)
				{
					ret = _layer.AddShape(shape);
					if (ret > 0)
					{
						_layer.CopyDBColumnsValues(_oid, ret);
						_CurMapViewer.Undo.AddUndo(_layer, ret, UndoAction.Delete);
					}
				}

				j++;
				if (j > 0)
				{
					// The undelete entry is recorded before the original is deleted, so undo can
					// bring it back.
					_CurMapViewer.Undo.AddUndo(_layer, _oid, UndoAction.Undelete);
					_layer.DeleteShape(_oid);

					_CurMapViewer.Selection.Clear();
				}

			}
			finally
			{
				_CurMapViewer.Undo.EndUndo();
			}
			_CurMapViewer.Repaint();
		}
		#endregion

		#region Public events
		/// <summary>
		/// Only left clicks count. The first hit picks the shape and the first break point; a
		/// second hit on the same shape picks the second point and performs the break.
		/// </summary>
		private void myMouseDown(object sender, MouseEventArgs2D e)
		{
			if ((e.Button & MouseButtons.Left) == 0)
				return;

			PointReal startPointOfSeg, endPointOfSeg, pt;
			Layer pLayer;
			int oid, index, i;
			bool ret;
			BaseShape shape;

			BaseMapControl _CurMapViewer = this.Commander.FocusedMapControl;
			pt = this.Commander.CurrentPoint;
			
			ret = _CurMapViewer.GraphicMaster.FindShape(pt.X, pt.Y, _aperture, _layerName, out pLayer, out oid, out index, null, false);

			if (ret)
			{
				if (_current >= 1)
				{
					// A different shape on the second click ends the action with nothing changed.
					if (pLayer != _layer || oid != _oid)
					{
						Globals.GisError(Strings.BreakAction_PickSame);
						this.Finished = true;
						_CurMapViewer.Invalidate();
						return;
					}
					shape = pLayer.LoadShape(oid);
					// A non-negative index from FindShape is the picked segment. For -1, the
					// GNumPoint preference is used if it is set and the shape has more than one
					// point; otherwise the click is ignored.
					if (index >= 0)
						i = index;
					else if (index == -1 && Globals.Preferences.GNumPoint >= 0 && shape.Points.Count > 1)
						i = Globals.Preferences.GNumPoint;
					else
					{
						this.Commander.StatusMessage = Strings.BreakAction_NoShape;
						_CurMapViewer.Invalidate();
						return;
					}
					
					startPointOfSeg = shape.Points[i];
					// The last vertex pairs with the first, which covers the closing edge of a
					// polygon.
					if (i == shape.Points.Count - 1)
						endPointOfSeg = shape.Points[0];
					else
						endPointOfSeg = shape.Points[i + 1];
					// The stored break point is Globals.Perpend of the click against the segment,
					// not the raw cursor position.
					_breakPoints[_current] = Globals.Perpend(pt, startPointOfSeg, endPointOfSeg);
					_segment[_current] = i;
					PointReal[] points = new PointReal[2];
					points[0] = _breakPoints[0];
					points[1] = _breakPoints[1];
					this.ClipPolyline(new PolylineShape(points));
					_CurMapViewer.Selection.RepaintSelectionArea();
					this.Finished = true;
					return;
				}

				shape = pLayer.LoadShape(oid);

				// Closed shapes other than PolygonShape, and shapes with more than one part, are
				// refused.
				if ((shape.IsClosed() && !shape.GetType().Equals(typeof(PolygonShape))) || shape.Points.Parts.Count > 1)
				{
					this.Commander.StatusMessage = Strings.BreakAction_CannotBreak;
					_CurMapViewer.Invalidate();
					return;
				}

				if (index >= 0)
					i = index;
				else if (index == -1 && Globals.Preferences.GNumPoint >= 0 && shape.Points.Count > 1)
					i = Globals.Preferences.GNumPoint;
				else
				{
					this.Commander.StatusMessage = Strings.BreakAction_NoShape;
					_CurMapViewer.Invalidate();
					return;
				}

				startPointOfSeg = shape.Points[i];
				if (i == shape.Points.Count - 1)
					endPointOfSeg = shape.Points[0];
				else
					endPointOfSeg = shape.Points[i + 1];
				_breakPoints[_current] = Globals.Perpend(pt, startPointOfSeg, endPointOfSeg);
				_segment[_current] = i;

				_CurMapViewer.Selection.UnSelectAndRepaint();
				_CurMapViewer.Selection.Add(pLayer, oid);
				_CurMapViewer.Selection.RepaintSelectionArea();
				this.Caption = Strings.BreakAction_SelectSecond;
				_layer = pLayer;
				_oid = oid;
				_current++;
			}
		}

		private void myKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(Keys.Return) ||
				e.KeyChar == Convert.ToChar(Keys.Escape))
			{
				this.Finished = true;
				e.Handled = true;
			}
		}
		#endregion

	}

}
