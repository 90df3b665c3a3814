/*
 * Keeps a rectangle as two corner points in Points plus a rotation angle in radians that turns it
 * about the midpoint of those points. CalcPolyPoints turns this into a closed five-point ring,
 * cached in PolyPoints, which supplies both the draw points and the bounding box. Editing goes
 * through ten handles from GetControlPoints: UpdateControlPoint rebuilds the ring, moves the
 * chosen handle, and fits the result back into an unrotated box plus an angle. ApplyTransform
 * folds the transform matrix into the same two points and angle, then resets the matrix.
 * LoadFromStream must read the angle in the same place SaveToStream writes it, right after the
 * base data.
 */
using System;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Represents a rectangle shape that can be rotated.
    /// </summary>
    public class RectangleShape : ClosedShape
    {
        // member data
        double _RotationAngle;
        /// <summary>
        /// Cached ring of five points whose last point repeats the first; CalcPolyPoints clears and
        /// refills the vector it is given instead of allocating a new one.
        /// </summary>
        protected Vector PolyPoints;

        /// <summary>
        /// Rotation angle in radians
        /// </summary>
        public double RotationAngle { get { return _RotationAngle; } set { _RotationAngle = value; UpdateBounds(null); } }

        /// <summary>
        /// Both corners start as PointReal.Empty.
        /// </summary>
        public RectangleShape() : this(PointReal.Empty, PointReal.Empty)
        {
        }

        /// <summary>
        /// The base takes both corners as they are; the normalized corners are then written back,
        /// so Points[0] becomes the low corner and Points[1] the high one.
        /// </summary>
        public RectangleShape(PointReal p1, PointReal p2) : base(new PointReal[] { p1, p2 }, false)
        {
            // normalize the rectangle
            RectReal r;
            r.Emin = p1;
            r.Emax = p2;
            r.Normalize();
            BeginUpdate();
            try
            {
                Points[0] = r.Emin;
                Points[1] = r.Emax;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// The ring runs low corner, (Xmax, Ymin), high corner, (Xmin, Ymax), and back to the low
        /// corner, so it is closed; UpdateControlPoint relies on this order and treats v[4] as a
        /// copy of v[0].
        /// </summary>
        protected Vector CalcPolyPoints(Vector temp)
        {
            RectReal normalized;		// normalized Bounding box

            normalized.Emin = Points[0];
            normalized.Emax = Points[1];
            normalized.Normalize();

            if (temp == null)
                temp = new Vector(5);
            else
                temp.Clear();

            temp.Add(normalized.Emin);
            temp.Add(normalized.Xmax, normalized.Ymin);
            temp.Add(normalized.Emax);
            temp.Add(normalized.Xmin, normalized.Ymax);
            temp.Add(normalized.Emin);
            // With a zero angle the ring stays axis-aligned; otherwise every point, including the
            // closing one, is rotated about the rectangle's center.
            if (_RotationAngle != 0)
            {
                double cx = (Points[0].X + Points[1].X) / 2;
                double cy = (Points[0].Y + Points[1].Y) / 2;
                MatrixReal m = Globals.Rotate2D(_RotationAngle, Globals.Point2D(cx, cy));
                for (int i = 0; i < temp.Count; i++)
                    temp[i]= Globals.TransformPoint2D(temp[i], m);
            }
            return temp;
        }

        /// <summary>
        /// The ring is built here only while the cache is still null; after that it holds whatever
        /// the last UpdateBounds call produced.
        /// </summary>
        protected override Vector GetDrawPoints()
        {
            if (PolyPoints == null)
                PolyPoints = CalcPolyPoints(PolyPoints);
            return PolyPoints;
        }

        /// <summary>
        /// Calculates the position of the "move" and the "rotate" control points
        /// </summary>
        /// <param name="movePt"> computed "move" control point</param>
        /// <param name="rotatePt"> computed "rotate" control point</param>
        protected void MoveAndRotateControlPts(out PointReal movePt, out PointReal rotatePt)
        {
            // A valid GRotatePoint preference replaces the rectangle's center as the move handle.
            if (!Globals.Preferences.GRotatePoint.IsInvalid())
                movePt = Globals.Preferences.GRotatePoint;
            else
            {
                movePt.X = (Points[0].X + Points[1].X) / 2;
                movePt.Y = (Points[0].Y + Points[1].Y) / 2;
            }
            // The rotate handle sits level with the move handle, two thirds of the way to the
            // right edge: for corners (0,0) and (6,4), move is (3,2) and rotate is (3 + 3*2/3, 2)
            // = (5,2), before the rotation below.
            rotatePt.Y = movePt.Y;
            rotatePt.X= movePt.X + (Math.Max(Points[0].X, Points[1].X) - movePt.X) * 2 / 3;
            // Rotate the control points with the rotation angle
            if (_RotationAngle != 0)
            {
                MatrixReal m = Globals.Rotate2D(_RotationAngle, movePt);
                rotatePt = Globals.TransformPoint2D(rotatePt, m);
            }
        }

        /// <summary>
        /// Returns whether this shape can be rotated or not
        /// </summary>
        public virtual bool CanRotate()
        {
            return true;
        }

        /// <summary>
        /// Loads this object from the specified binary reader.
        /// </summary>
        /// <param name="r">Binary reader.</param>
        public override void LoadFromStream(BinaryReader r)
        {
            // Reads the fields in the order SaveToStream writes them, then UpdateBounds rebuilds
            // the cached ring and Bounds from the loaded corners and angle.
            base.LoadFromStream(r);
            _RotationAngle = r.ReadDouble();

            Points.CanGrow = false;
            UpdateBounds(null);
        }

        /// <summary>
        /// Saves this object to the specified binary writer.
        /// </summary>
        /// <param name="w">Binary writer.</param>
        public override void SaveToStream(BinaryWriter w)
        {
            base.SaveToStream(w);

            // store rotation angle in radians
            w.Write(_RotationAngle);
        }

        /// <summary>
        /// Updates the shape's bounding box.
        /// </summary>
        /// <param name="grapher">Grapher object</param>
        public override void UpdateBounds(Grapher grapher)
        {
            // With fewer than two points, both the ring and Bounds are left as they were.
            if (Points.Count < 2)
                return;
            PolyPoints = CalcPolyPoints(PolyPoints);
            // Bounds covers the rotated ring, and is also passed through the transform matrix when
            // one is set.
            Bounds = TransformMatrix==null ? PolyPoints.Bounds : Globals.TransformBoundingBox2D(PolyPoints.Bounds, TransformMatrix);
        }

        /// <summary>
        /// Updates the value of the specified control point.
        /// </summary>
        /// <param name="grapher">Grapher reference.</param>
        /// <param name="index">Control point index.</param>
        /// <param name="value">The new value.</param>
        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            // The handle index follows GetControlPoints: even indices 0 to 6 are corners v[0] to
            // v[3], odd indices 1 to 7 are edge midpoints, 8 is move and 9 is rotate.
            Points.BeginUpdate();
            try
            {
                Vector v = CalcPolyPoints(null); // calculate the control points
                switch (index)
                {
                    // Dragging a corner fixes the opposite corner and recomputes its two
                    // neighbours with Perpend against their edges; v[4] is kept equal to v[0]
                    // because the bounds below use all five points.
                    case 0:
                        v[0]=value;
                        v[4] = value;
                        v[3] = Globals.Perpend(value, v[2], v[3]);
                        v[1] = Globals.Perpend(value, v[1], v[2]);
                        break;
                    // Dragging an edge midpoint changes only the two ring points of that edge,
                    // such as v[0] and v[1] for index 1; the far edge stays fixed.
                    case 1:
                        v[0] = Globals.Perpend(value, v[0], v[3]);
                        v[4] = v[0];
                        v[1] = Globals.Perpend(value, v[1], v[2]);
                        break;
                    case 2:
                        v[1]=value;
                        v[2] = Globals.Perpend(value, v[2], v[3]);
                        v[0] = Globals.Perpend(value, v[0], v[3]);
                        v[4] = v[0];
                        break;
                    case 3:
                        v[1] = Globals.Perpend(value, v[0], v[1]);
                        v[2] = Globals.Perpend(value, v[2], v[3]);
                        break;
                    case 4:
                        v[2] = value;
                        v[1] = Globals.Perpend(value, v[0], v[1]);
                        v[3] = Globals.Perpend(value, v[0], v[3]);
                        break;
                    case 5:
                        v[2] = Globals.Perpend(value, v[1], v[2]);
                        v[3] = Globals.Perpend(value, v[0], v[3]);
                        break;
                    case 6:
                        v[3] = value;
                        v[0] = Globals.Perpend(value, v[0], v[1]);
                        v[4] = v[0];
                        v[2] = Globals.Perpend(value, v[1], v[2]);
                        break;
                    case 7:
                        v[3] = Globals.Perpend(value, v[2], v[3]);
                        v[0] = Globals.Perpend(value, v[0], v[1]);
                        v[4] = v[0];
                        break;
                    case 8:	// move point
                        PointReal movePt0, rotatePt0;
                        MoveAndRotateControlPts(out movePt0, out rotatePt0);
                        // The whole ring is shifted by the offset between the dragged point and
                        // the current move handle.
                        MatrixReal m = Globals.Translate2D(value.X - movePt0.X, value.Y - movePt0.Y);
                        for (int i=0; i < v.Count; i++)
                            v[i] = Globals.TransformPoint2D(v[i], m);
                        break;
                    case 9:	// rotate point
                        {
                            PointReal movePt, rotatePt;
                            MoveAndRotateControlPts(out movePt, out rotatePt);
                            // The ring turns about the move handle by the change in angle between
                            // the old rotate handle and the dragged point.
                            double oldAngle = Globals.Angle2D(rotatePt, movePt);
                            double newAngle = Globals.Angle2D(value, movePt);
                            MatrixReal m1 = Globals.Rotate2D(newAngle - oldAngle, movePt);
                            for (int i = 0; i < v.Count; i++)
                                v[i] = Globals.TransformPoint2D(v[i], m1);
                        }
                        break;
                }
                // The new angle is read from the first edge, v[0] to v[1]; if CanRotate returns
                // false, the stored angle is left unchanged.
                if (CanRotate())
                    _RotationAngle = Globals.Angle2D(v[0], v[1]);

                // Readjust the resulting polygon
                RectReal rect = v.Bounds;
                double cx = (rect.Emin.X + rect.Emax.X) / 2;
                double cy = (rect.Emin.Y + rect.Emax.Y) / 2;
                double width = Globals.Dist2D(v[0], v[1]);
                double height = Globals.Dist2D(v[0], v[3]);
                Points[0] = Globals.Point2D(cx - width / 2, cy - height / 2);
                Points[1] = Globals.Point2D(cx + width / 2, cy + height / 2);
            }
            finally
            {
                Points.EndUpdate();
            }
        }

        /// <summary>
        /// Gets control points used to move/resize/rotate the shape.
        /// </summary>
        /// <param name="grapher">Grapher object to calculate the rotation pivot point.</param>
        /// <returns>Vector of PointReal values</returns>
        public override Vector GetControlPoints(Grapher grapher)
        {
            // The vector holds c0, mid(c0,c1), c1, mid(c1,c2), c2, mid(c2,c3), c3, mid(c3,c0),
            // then move and rotate, so its indices match GetControlPointType and
            // UpdateControlPoint.
            PointReal movePt;
            PointReal rotatePt;

            PointReal[] c = new PointReal[4];
            RectReal normalized;
            normalized.Emin = Points[0];
            normalized.Emax = Points[1];
            normalized = Globals.ReorderRect2D(normalized);
            c[0] = normalized.Emin;
            c[1] = Globals.Point2D(normalized.Emax.X, normalized.Emin.Y);
            c[2] = normalized.Emax;
            c[3] = Globals.Point2D(normalized.Emin.X, normalized.Emax.Y);
            if (_RotationAngle != 0)
            {
                double cx = (Points[0].X + Points[1].X) / 2;
                double cy = (Points[0].Y + Points[1].Y) / 2;
                MatrixReal m = Globals.Rotate2D(_RotationAngle, Globals.Point2D(cx, cy));
                for (int i = 0; i <= 3; i++)
                    c[i] = Globals.TransformPoint2D(c[i], m);
            }
            Vector v = new Vector(10);
            v.Add(c[0]);
            v.Add((c[0].X + c[1].X)/2, (c[0].Y + c[1].Y)/2);
            v.Add(c[1]);
            v.Add((c[1].X + c[2].X)/2, (c[1].Y + c[2].Y)/2);
            v.Add(c[2]);
            v.Add((c[2].X + c[3].X)/2, (c[2].Y + c[3].Y)/2);
            v.Add(c[3]);
            v.Add((c[0].X + c[3].X)/2, (c[0].Y + c[3].Y)/2);

            MoveAndRotateControlPts(out movePt, out rotatePt);
            v.Add(movePt);
            // The rotation handle is only added when the shape can be rotated
            if (CanRotate())
                v.Add(rotatePt);
            return v;
        }

        /// <summary>
        /// Returns the type of control point (vertex, move-handle, rotate-handle) for the specified control point index.
        /// </summary>
        /// <param name="index">Zero-based control point index</param>
        /// <returns>The type of control point</returns>
        public override ControlPointType GetControlPointType(int index)
        {
            // Every index other than 8 and 9 is treated as a resize node.
            ControlPointType t = ControlPointType.Node;
            if (index == 8)	// move point
                t = ControlPointType.Move;
            else if (index == 9)	// rotate point
                t = ControlPointType.Rotate;
            return t;
        }

        /// <summary>
        /// Applies the transformation matrix to the object's data points and resets the object's transformation matrix.
        /// </summary>
        /// <param name="grapher">Grapher reference.</param>
        public override void ApplyTransform(Grapher grapher)
        {
            // The corners are first rotated by the stored angle about the center and then passed
            // through TransformMatrix, which puts them where the shape is drawn.
            int i;
            RectReal norm;
            PointReal[] p = new PointReal[4];
            norm.Emin = Points[0];
            norm.Emax = Points[1];
            norm= Globals.ReorderRect2D(norm);
            p[0] = norm.Emin;
            p[1] = Globals.Point2D(norm.Emax.X, norm.Emin.Y);
            p[2] = norm.Emax;
            p[3] = Globals.Point2D(norm.Emin.X, norm.Emax.Y);
            PointReal rotCenter = new PointReal((norm.Xmin + norm.Xmax) / 2, (norm.Ymin + norm.Ymax) / 2);
            if (CanRotate() && _RotationAngle != 0)
            {
                MatrixReal m = Globals.Rotate2D(_RotationAngle, rotCenter);
                for (i = 0; i <= 3; i++)
                    p[i] = Globals.TransformPoint2D(p[i], m);
            }
            for (i = 0; i <= 3; i++)
                p[i] = Globals.TransformPoint2D(p[i], TransformMatrix);
            rotCenter = Globals.TransformPoint2D(rotCenter, TransformMatrix);
            // The new angle comes from the transformed first edge; undoing it about the
            // transformed center leaves an axis-aligned box whose opposite corners p[0] and p[2]
            // become the stored points.
            _RotationAngle = Globals.Angle2D(p[0], p[1]);
            if (_RotationAngle != 0)
            {
                MatrixReal m = Globals.Rotate2D(-_RotationAngle, rotCenter);
                for (i = 0; i <= 3; i++)
                    p[i] = Globals.TransformPoint2D(p[i], m);
            }
            // For a shape that cannot rotate, the corners are kept in the unrotated frame and the
            // angle is zeroed.
            if (!CanRotate())
                _RotationAngle = 0;
            // After the reset the identity matrix stands in for the transform, because its effect
            // now lives in the points and the angle.
            TransformMatrix = Globals.IDENTITY_MATRIX2D;
            BeginUpdate();
            Points[0] = p[0];
            Points[1] = p[2];
            EndUpdate(grapher);
        }

        /// <summary>
        /// A rectangle is usable only with exactly its two corner points.
        /// </summary>
        public override bool ContainsValidInfo()
        {
            return Points.Count == 2; // We need 2 points to draw this rectangle
        }
    }
}
