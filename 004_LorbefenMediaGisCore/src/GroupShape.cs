/*
 * A composite shape that owns a list of child shapes and presents them as one. Its own point list
 * holds just two corners, the union of the children's bounds, and UpdateBounds rebuilds them.
 * These two corners, plus a move point and a rotate point, are its four control points.
 * Transforms, drawing and picking are passed to the children, and the group's matrix is pushed
 * into each child first. The stream format writes the base shape data, then a child count, then
 * each child's type code and data.
 */
using System;
using System.IO;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
	public class GroupShape : BaseShape
	{

		public GroupShape()
			: base(2, false)
		{
		}

		/// <summary>
		/// The move handle is the preference rotation point when that point is valid, otherwise the
		/// centroid. The rotate handle has the same Y and sits two thirds of the way toward the
		/// right edge: with the move point at X 10 and Bounds.Emax.X at 40, it is at X 30.
		/// </summary>
		protected void MoveAndRotateControlPts(out PointReal movePt, out PointReal rotatePt)
		{
			if (!Globals.Preferences.GRotatePoint.IsInvalid())
				movePt = Globals.Preferences.GRotatePoint;
			else
				Centroid(out movePt.X, out movePt.Y);
			rotatePt = new PointReal(movePt.X + ((Bounds.Emax.X - movePt.X) * (2.0 / 3.0)), movePt.Y);
		}

		public ShapeList Shapes
		{
			get
			{
				return _shapes;
			}
		}
		private ShapeList _shapes = new ShapeList();

		/// <summary>
		/// Resets the group's matrix to identity and empties the children, unlike
		/// InternalClearList, which only empties them.
		/// </summary>
		public void Clear()
		{
			TransformMatrix = Globals.IDENTITY_MATRIX2D;
			Shapes.Clear();
		}

		public void Add(BaseShape shape)
		{
			Shapes.Add(shape);
		}

		public int Count
		{
			get
			{
				return Shapes.Count;
			}
		}

		public void RemoveAt(int Index)
		{
			// An out-of-range index is ignored instead of raising an error.
			if (Shapes == null || Index < 0 || Index > Shapes.Count - 1)
				return;
			Shapes.RemoveAt(Index);
		}

		public override void LoadFromStream(BinaryReader r)
		{
			// Clearing first stops a reload from adding to children that are already present.
			Clear();
			base.LoadFromStream(r);
			int Count = r.ReadInt32();
			// Runs Count times, once per child. Each child is preceded by the type code that
			// SaveToStream writes from ShapeIndex, so both methods must keep the same layout.
			for (int i = 1; i <= Count; i++)
			{
				int type = r.ReadInt32();
				BaseShape shape = Globals.CreateShape(type, 1);
				shape.LoadFromStream(r);
				Shapes.Add(shape);
			}
			Points.CanGrow = false;
			// After loading, the group's own points are replaced by the two corners of the
			// children's combined bounds.
			UpdateBounds(null);
		}

		public override void SaveToStream(BinaryWriter w)
		{
			base.SaveToStream(w);
			int Count = this.Count;
			w.Write(Count);
			for (int i = 0; i < Count; i++)
			{
				BaseShape shape = Shapes[i];
				w.Write(shape.ShapeIndex);
				shape.SaveToStream(w);
			}
		}

		public override void UpdateBounds(Grapher grapher)
		{
			// Starts from RectReal.Invalid and widens it with each child's refreshed bounds,
			// giving the union of all children.
			RectReal bounds = RectReal.Invalid;
			for (int i = 0; i < _shapes.Count; i++)
			{
				Shapes[i].UpdateBounds(grapher);
				RectReal sb = Shapes[i].Bounds;
				bounds.Emin.X = Math.Min(bounds.Emin.X, sb.Emin.X);
				bounds.Emin.Y = Math.Min(bounds.Emin.Y, sb.Emin.Y);
				bounds.Emax.X = Math.Max(bounds.Emax.X, sb.Emax.X);
				bounds.Emax.Y = Math.Max(bounds.Emax.Y, sb.Emax.Y);
			}
			// The group's points become exactly two points, the minimum corner then the maximum
			// corner, which serve as control points 0 and 1.
			Points.BeginUpdate();
			Points.Clear();
			Points.Add(bounds.Emin);
			Points.Add(bounds.Emax);
			Points.EndUpdate();
			base.UpdateBounds(grapher);
		}

		public override bool IsClosed()
		{
			return true;
		}


		public override void ApplyTransform(Grapher grapher)
		{
			// Each child receives the group's matrix before applying it, so the whole group moves
			// as one. The base class then transforms the group's own corner points.
			for (int i = 0; i < Count; i++)
			{
				Shapes[i].TransformMatrix = TransformMatrix;
				Shapes[i].ApplyTransform(grapher);
			}
			base.ApplyTransform(grapher);
		}

		public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
		{
			// The group draws nothing of its own; each child is drawn with the group's matrix.
			for (int i = 0; i < _shapes.Count; i++)
			{
				_shapes[i].TransformMatrix = TransformMatrix;
				_shapes[i].Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
			}
		}

		public override int PointCode(PointReal point, double aperture, ref double distance, bool selectPickingInside, bool useDrawPoints)
		{
			int Result = Globals.PICKED_NONE;
			// Children are tested in list order, and the first whose code is at least
			// PICKED_INTERIOR ends the search. Otherwise the last child's code is returned.
			for (int i = 0; i < Count; i++)
			{
				Result = Shapes[i].PointCode(point, aperture, ref distance, selectPickingInside, useDrawPoints);
				if (Result >= Globals.PICKED_INTERIOR)
					break;
			}
			if (Result > Globals.PICKED_INTERIOR)    // i.e. point  is within polygon region.
			{
				Result = Globals.PICKED_SEGMENT;    // dragRecType = moveREC
				Globals.Preferences.GNumPoint = 0;  // if drag, only use rect 1 as base
			}
			return Result;
		}

		internal void InternalClearList()
		{
			Shapes.Clear();
		}

		public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
		{
			int i;
			double sx,
				   sy,
				   dx,
				   dy,
				   k,
				   sr;
			RectReal SrcRect, DstRect;
			float angle;
			MatrixReal temp;
			// Corner drag: the group is scaled about its old minimum corner by the ratio of new
			// size to old size, then shifted by how far that corner moved. Dragging corner 1 of
			// (0,0)-(10,20) to (20,20) gives sx 2, sy 1 and no shift.
			if (index == 0 || index == 1)
			{
				SrcRect = Points.Bounds;
				Points.BeginUpdate();
				Points[index] = value;
				Points.EndUpdate();
				DstRect = Points.Bounds;
				sx = Math.Abs(DstRect.Emin.X - DstRect.Emax.X) / Math.Abs(SrcRect.Emin.X - SrcRect.Emax.X);
				sy = Math.Abs(DstRect.Emin.Y - DstRect.Emax.Y) / Math.Abs(SrcRect.Emin.Y - SrcRect.Emax.Y);
				dx = DstRect.Emin.X - SrcRect.Emin.X;
				dy = DstRect.Emin.Y - SrcRect.Emin.Y;
				temp = Globals.MultiplyMatrix2D(
						  Globals.Translate2D(dx, dy),
						  Globals.Scale2D(sx, sy, SrcRect.Emin));
				for (i = 0; i < Count; i++)
				{
					Shapes[i].BeginUpdate();
					Shapes[i].TransformMatrix = temp;
					Shapes[i].ApplyTransform(grapher);
					Shapes[i].EndUpdate();
					Shapes[i].UpdateBounds(grapher);
				}
				UpdateBounds(grapher);
			}
			else
			{
				PointReal movePt, rotatePt;
				// Move drag: every child is translated by the distance from the current move
				// handle to the dragged point.
				if (index == 2)
				{
					MoveAndRotateControlPts(out movePt, out rotatePt);
					dx = value.X - movePt.X;
					dy = value.Y - movePt.Y;
					temp = Globals.Translate2D(dx, dy);
					for (i = 0; i < Count; i++)
					{
						Shapes[i].TransformMatrix = temp;
						Shapes[i].ApplyTransform(grapher);
						Shapes[i].UpdateBounds(grapher);
					}
					UpdateBounds(grapher);
				}
				else
				{
					PointReal p1;
					// Rotate drag: the angle runs from the group's centroid to the dragged point.
					// Indexes above 3 change nothing.
					if (index == 3)
					{
						Centroid(out p1.X, out p1.Y);
						angle = (float)Globals.Angle2D(p1, value);
						temp = Globals.Rotate2D(angle, p1);
						for (i = 0; i < Count; i++)
						{
							// Rectangles keep axis-aligned corners and add the angle to
							// RotationAngle instead. Their centroid is rotated about the group
							// centroid, and the corners are rebuilt around it with the same half
							// width and half height.
							if (Shapes[i] is RectangleShape)
							{
								RectangleShape rectShape = (RectangleShape)Shapes[i];
								rectShape.RotationAngle += angle;
								rectShape.UpdateBounds(grapher);
								rectShape.Centroid(out p1.X, out p1.Y);
								p1 = Globals.TransformPoint2D(p1, temp);
								sr = (rectShape.Points[1].X - rectShape.Points[0].X) / 2.0;
								k = (rectShape.Points[1].Y - rectShape.Points[0].Y) / 2.0;
								rectShape.Points[0] = Globals.Point2D(p1.X - sr, p1.Y - k);
								rectShape.Points[1] = Globals.Point2D(p1.X + sr, p1.Y + k);
							}
							else
							{
								Shapes[i].TransformMatrix = temp;
								Shapes[i].ApplyTransform(grapher);
							}
						}
					}
				}
			}
		}

		public override Vector GetControlPoints(Grapher grapher)
		{
			PointReal movePt, rotatePt;
			Vector result = null;
			// Returns four points: the two corners, then the move handle (index 2) and the rotate
			// handle (index 3), which matches GetControlPointType.
			result = new Vector(Points.Count + 2);
			result.CopyFrom(Points);
			MoveAndRotateControlPts(out movePt, out rotatePt);
			result.Add(movePt);
			result.Add(rotatePt);
			return result;
		}

		public override ControlPointType GetControlPointType(int index)
		{
			// Indexes 0 and 1, and any index other than 2 or 3, are plain nodes.
			ControlPointType type = ControlPointType.Node;
			if (index == 2)
				type = ControlPointType.Move;
			else if (index == 3)
				type = ControlPointType.Rotate;
			return type;
		}
	}
}
