/*
 * Models an ellipse as two opposite corners of its unrotated bounding box in Points, plus a
 * rotation angle about the box centre. It turns that into a closed polygon in curvePoints, which
 * the base class draws. Every change to the corners, the angle or the segment count ends in
 * MakeCurvePoints, called directly or through UpdateBounds, so curvePoints and Bounds follow
 * Points. Editing works on ten handles from GetControlPoints: UpdateControlPoint turns a dragged
 * handle into an edited rotated rectangle, then folds it back into new corners and a new angle.
 * ApplyTransform bakes TransformMatrix into the corners and angle the same way.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Summary description for EllipseShape.
	/// </summary>
	public class EllipseShape : ClosedShape
	{
		#region RotationAngle & NumPointsInCurve

        /// <summary>
        /// Requested number of segments around the ellipse, from which MakeCurvePoints derives its
        /// point count; Initialize raises it to at least 80, and UpdateBounds raises it to at least
        /// 50 when it has to allocate curvePoints.
        /// </summary>
        private int _numPointsInCurve;
        /// <summary>
        /// Rotation about the centre of the box spanned by Points[0] and Points[1]; the stored
        /// corners stay unrotated and each consumer applies the angle through Globals.Rotate2D.
        /// </summary>
        private double _RotationAngle;


        public double RotationAngle
		{
			get 
			{ 
				return _RotationAngle; 
			}
			set 
			{
                _RotationAngle = value;
                // Regenerates the curve and Bounds even when the value is unchanged; nothing is
                // rebuilt while Points does not hold exactly two points.
                UpdateBounds(null);
			}
		}

		public int NumPointsInCurve
		{
			get 
			{ 
				return _numPointsInCurve; 
			}
			set 
			{
				if ( _numPointsInCurve != value )
				{
					_numPointsInCurve = value;
					// curvePoints is null until Initialize, LoadFromStream or UpdateBounds
					// allocates it, so it is only resized when it already exists.
					if ( curvePoints != null )
						if ( curvePoints.Count != _numPointsInCurve)
							curvePoints.SetCount(_numPointsInCurve);
					UpdateBounds(null);
				}
			}
		}
		#endregion

        #region Constructors

        public EllipseShape()
            : this(PointReal.Empty, PointReal.Empty)
		{
		}

        /// <summary>
        /// The corners may be given in any order, because later code reorders them or takes
        /// absolute differences when reading them.
        /// </summary>
        public EllipseShape(PointReal p1, PointReal p2)
            : base(new PointReal[] { p1, p2 }, false)
		{
		}
		#endregion		

		#region MoveAndRotateControlPts

		/// <summary>
		/// We'll add to the controlpts of a circle the move
		/// pt and rotation pt. These points are actually not used,
		/// rather they act as "laundry marks" when the user clicks
		/// on the MovePt or the RotatePt.
		/// </summary>
        private void MoveAndRotateControlPts(out PointReal MovePt, out PointReal RotatePt)
		{
			// A valid GRotatePoint preference replaces the box centre, so every ellipse then uses
			// that same global point as its move point.
			if ( !Globals.Preferences.GRotatePoint.IsInvalid() )
				MovePt = Globals.Preferences.GRotatePoint;
			else
            {
                MovePt.X = (Points[0].X + Points[1].X) / 2.0;
                MovePt.Y = (Points[0].Y + Points[1].Y) / 2.0;
            }
			RotatePt.Y = MovePt.Y;
			// The rotate handle sits on the move point's horizontal line, two thirds of the way to
			// the right edge: corners (0,0) and (6,4) give move (3,2) and rotate (3 + 3 * 2/3, 2)
			// = (5,2). Both points are unrotated here, and callers rotate them.
			RotatePt.X = MovePt.X + ( Math.Max(Points[0].X,Points[1].X) - MovePt.X ) * (2.0 / 3);
		}
		#endregion

        #region Fields and Properties
        /// <summary>
        /// Polygon filled by MakeCurvePoints; GetDrawPoints hands it to the base class in place of
        /// the two corners, and UpdateBounds takes Bounds from it.
        /// </summary>
        protected Vector curvePoints; // Points used to produce the curve.
        #endregion

        #region Methods
        #region Overridden Methods
        /// <summary>
        /// GetDrawPoints.
        /// </summary>
        protected override Vector GetDrawPoints()
        {
            return this.curvePoints;
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            // The segment count comes from the EllipseSegs preference with a floor of 80, and the
            // vector is sized before any curve is made.
            _numPointsInCurve = Globals.Preferences.EllipseSegs;
            if (_numPointsInCurve < 80)
                _numPointsInCurve = 80;
            curvePoints = new Vector(_numPointsInCurve);
            curvePoints.SetCount(_numPointsInCurve);
        }

        /// <summary>
        /// LoadFromStream.
        /// </summary>
        public override void LoadFromStream(System.IO.BinaryReader r)
        {
            base.LoadFromStream(r);
            // Read order must match SaveToStream: base data, then an Int32 segment count, then a
            // Double angle. The field is set directly, so the setter's resize is skipped, and
            // MakeCurvePoints sets the count itself.
            _numPointsInCurve = r.ReadInt32();
            _RotationAngle = r.ReadDouble();
            if (curvePoints == null)
                curvePoints = new Vector(_numPointsInCurve);
            Points.CanGrow = false;
            UpdateBounds(null);
        }

        /// <summary>
        /// SaveToStream.
        /// </summary>
        public override void SaveToStream(System.IO.BinaryWriter w)
        {
            base.SaveToStream(w);
            w.Write(_numPointsInCurve);
            w.Write(_RotationAngle);
        }


        /// <summary>
        /// UpdateBounds.
        /// </summary>
        public override void UpdateBounds(Grapher grapher)
        {
            // Only a two-point shape defines an ellipse; otherwise Bounds keeps its previous
            // value.
            if (Points.Count != 2)
                return;
            if (curvePoints == null)
            {
                if (_numPointsInCurve < 50) _numPointsInCurve = 50;
                curvePoints = new Vector(_numPointsInCurve);
            }
            MakeCurvePoints();
            // MakeCurvePoints leaves Bounds as the unrotated box, so it is replaced here by the
            // bounds of the rotated polygon, mapped through TransformMatrix when one is set.
            this.Bounds = TransformMatrix == null ? curvePoints.Bounds : Globals.TransformBoundingBox2D(curvePoints.Bounds, TransformMatrix);
        }

        /// <summary>
        /// UpdateControlPoint.
        /// </summary>
        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            // The finally block makes sure EndUpdate runs even if an edit throws.
            this.Points.BeginUpdate();
            try
            {
                // v is the box as a closed rectangle: v[0] is the min corner, v[1] is (max X, min
                // Y), v[2] is the max corner, v[3] is (min X, max Y) and v[4] repeats v[0]. Handle
                // 2k of GetControlPoints is corner v[k], and handle 2k+1 is the midpoint of the
                // edge from v[k] to v[k+1].
                Vector v = new Vector(5);
                RectReal r;
                r.Emin = this.Points[0];
                r.Emax = Points[1];
                r = Globals.ReorderRect2D(r);
                v.Add(r.Emin); v.Add(Globals.Point2D(r.Emax.X, r.Emin.Y));
                v.Add(r.Emax); v.Add(Globals.Point2D(r.Emin.X, r.Emax.Y));
                v.Add(r.Emin);
                if (this._RotationAngle != 0)
                {
                    // Rotate the control points first.
                    double cx = (r.Emin.X + r.Emax.X) / 2.0;
                    double cy = (r.Emin.Y + r.Emax.Y) / 2.0;
                    MatrixReal rot = Globals.Rotate2D(this._RotationAngle, Globals.Point2D(cx, cy));
                    for (int i = 0; i < v.Count; i++)
                    {
                        v[i] = Globals.TransformPoint2D(v[i], rot);
                    }
                }
                // For a corner handle, the opposite corner stays put and the two neighbouring
                // corners are recomputed with Globals.Perpend along the edges that meet that fixed
                // corner. For an edge handle, the opposite edge stays put and the dragged edge's
                // two ends are recomputed. Any other index leaves v unchanged.
                switch (index)
                {
                    case 0:
                        v[0] = value;
                        v[4] = value;
                        v[3] = Globals.Perpend(value, v[2], v[3]);
                        v[1] = Globals.Perpend(value, v[1], v[2]);
                        break;
                    case 1:
                        v[0] = Globals.Perpend(value, v[0], v[3]);
                        v[4] = v[0];
                        v[1] = Globals.Perpend(value, v[1], v[2]);
                        break;
                    case 2:
                        v[1] = value;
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

                    // MOVE POSITION (MIDDLE) & ROTATION CONTROL POINTS.
                    case 8: // Middle.
                        {
                            PointReal middle;
                            PointReal rotatePt;
                            MoveAndRotateControlPts(out middle, out rotatePt);
                            // With no GRotatePoint set, corners (0,0) and (4,2) give move point
                            // (2,1); dragging to (5,5) shifts everything by (3,4), which yields
                            // the box (3,4) to (7,6).
                            MatrixReal trans = Globals.Translate2D(value.X - middle.X, value.Y - middle.Y);
                            for (int i = 0; i < v.Count; i++)
                            {
                                v[i] = Globals.TransformPoint2D(v[i], trans);
                            }
                        }
                        break;
                    case 9:
                        {
                            PointReal middle;
                            PointReal rotatePt;
                            MoveAndRotateControlPts(out middle, out rotatePt);
                            // The rotate point from MoveAndRotateControlPts is unrotated, so it is
                            // first turned by the current angle to where GetControlPoints showed
                            // it. The rectangle is then turned by the change in angle seen from
                            // the move point.
                            MatrixReal rot = Globals.Rotate2D(this._RotationAngle, middle);
                            rotatePt = Globals.TransformPoint2D(rotatePt, rot);
                            double oldAngle = Globals.Angle2D(rotatePt, middle);
                            double newAngle = Globals.Angle2D(value, middle);
                            rot = Globals.Rotate2D(newAngle - oldAngle, middle);
                            for (int i = 0; i < v.Count; i++)
                            {
                                v[i] = Globals.TransformPoint2D(v[i], rot);
                            }
                        }
                        break; // Rotation Pt.
                }
                // The new angle is the direction of the edge from v[0] to v[1], which lies at
                // angle 0 before any rotation.
                this._RotationAngle = Globals.Angle2D(v[0], v[1]);

                // New Points[0] and Points[1].
                r = v.Bounds;
                double xM = (r.Emin.X + r.Emax.X) / 2.0;
                double yM = (r.Emin.Y + r.Emax.Y) / 2.0;
                double w = Globals.Dist2D(v[0], v[1]);
                double h = Globals.Dist2D(v[0], v[3]);
                this.Points[0] = Globals.Point2D(xM - w / 2, yM - h / 2);
                this.Points[1] = Globals.Point2D(xM + w / 2, yM + h / 2);
                MakeCurvePoints();
            }
            finally
            {
                this.Points.EndUpdate();
            }
        }

        /// <summary>
        /// GetControlPoints.
        /// </summary>
        public override Vector GetControlPoints(Grapher grapher)
        {
            // Returns 10 handles. 0 to 7 go clockwise from the min corner, alternating corners and
            // edge midpoints, rotated about the box centre. 8 is the move point and 9 the rotate
            // point, rotated about the move point.
            RectReal r;
            r.Emin = this.Points[0];
            r.Emax = Points[1];
            r = Globals.ReorderRect2D(r);
            Vector v = new Vector(10);

            v.Add(r.Emin);
            v.Add((r.Emin.X + r.Emax.X) / 2.0, r.Emin.Y);
            v.Add(r.Emax.X, r.Emin.Y);
            v.Add(r.Emax.X, (r.Emin.Y + r.Emax.Y) / 2.0);
            v.Add(r.Emax);
            v.Add((r.Emin.X + r.Emax.X) / 2.0, r.Emax.Y);
            v.Add(r.Emin.X, r.Emax.Y);
            v.Add(r.Emin.X, (r.Emin.Y + r.Emax.Y) / 2.0);

            // MOVE POSITION & ROTATION POINT
            PointReal move;
            PointReal rotate;
            MoveAndRotateControlPts(out move, out rotate);
            v.Add(move);
            v.Add(rotate);
            if (this._RotationAngle != 0)
            {
                // Rotate the control points first.
                MatrixReal rot = Globals.Rotate2D(this._RotationAngle, move);
                MatrixReal rotC = Globals.Rotate2D(this._RotationAngle, Globals.Point2D((r.Emin.X + r.Emax.X) / 2.0, (r.Emin.Y + r.Emax.Y) / 2.0));
                for (int i = 0; i < v.Count; i++)
                {
                    // Handles 8 and 9 turn about the move point, and 0 to 7 turn about the box
                    // centre; the two centres coincide unless a GRotatePoint preference is set.
                    v[i] = Globals.TransformPoint2D(v[i], i < 8 ? rotC : rot);
                }
            }
            return v;
        }

        /// <summary>
        /// Any index other than 8 or 9, including one beyond 9, is reported as a node.
        /// </summary>
        public override ControlPointType GetControlPointType(int index)
        {
            ControlPointType type = ControlPointType.Node;
            if (index == 8)
                type = ControlPointType.Move;
            else if (index == 9)
                type = ControlPointType.Rotate;
            return type;
        }

        /// <summary>
        /// ApplyTransform.
        /// </summary>
        public override void ApplyTransform(Grapher grapher)
        {
            // The handles already carry the rotation, so passing them through TransformMatrix
            // combines the rotation with the pending transform.
            Vector transVect = this.GetControlPoints(grapher);
            int i;
            for (i = 0; i < transVect.Count; i++)
                transVect[i] = Globals.TransformPoint2D(transVect[i], this.TransformMatrix);
            // The midpoint of the opposite corners 0 and 4 is taken as the new centre.
            double xM = (transVect[0].X + transVect[4].X) / 2.0;
            double yM = (transVect[0].Y + transVect[4].Y) / 2.0;
            // Handle 1 is the midpoint of the edge from corner 0, so this distance is half the
            // width, and handle 7 likewise gives half the height. Example: box (0,0) to (4,2)
            // scaled by 2 gives handles 0 (0,0), 1 (4,0), 4 (8,4) and 7 (0,2), hence centre (4,2),
            // half sizes 4 and 2, and corners (0,0) and (8,4).
            double half_w = Globals.Dist2D(transVect[0], transVect[1]);
            double half_h = Globals.Dist2D(transVect[0], transVect[7]);
            this._RotationAngle = Globals.Angle2D(transVect[0], transVect[1]);
            this.BeginUpdate();
            this.Points[0] = Globals.Point2D(xM - half_w, yM - half_h);
            this.Points[1] = Globals.Point2D(xM + half_w, yM + half_h);
            // Going back to identity stops the transform from being applied a second time, now
            // that it is baked into the corners and angle.
            this.TransformMatrix = Globals.IDENTITY_MATRIX2D;
            this.EndUpdate(grapher);
        }

        /// <summary>
        /// Draws the polygon in Normal mode first, then a second time in any other requested mode.
        /// On a printer the segment count is scaled by PrinterFactor for the drawing, for example
        /// 80 times 3 gives 240, and then restored and regenerated.
        /// </summary>
        public override void Draw(Grapher grapher, ref System.Drawing.Bitmap bitmap, Graphics graphics, 
                        RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            // Draw a line along the fixed coordinates of the circle.
            if (drawMode == ShapeDrawMode.RubberPen && Points.Count > 1)
            {
                PointReal p = Globals.Point2D(0, 0);
                // In rubber-pen mode a four-point helper polyline shows the horizontal and
                // vertical axes through the centre, and Parts starting at 0 and 2 split it into
                // two separate segments.
                BaseShape s = new PolylineShape(new PointReal[] {p,p,p,p});
                double halfW = Math.Abs(Points[1].X - Points[0].X) / 2;
                double halfH = Math.Abs(Points[1].Y - Points[0].Y) / 2;
                double xM = (Points[1].X + Points[0].X) / 2;
                double yM = (Points[1].Y + Points[0].Y) / 2;
                s.BeginUpdate();
                s.Points[0] = Globals.Point2D(xM - halfW, yM);
                s.Points[1] = Globals.Point2D(xM + halfW, yM);
                s.Points[2] = Globals.Point2D(xM, yM - halfH);
                s.Points[3] = Globals.Point2D(xM, yM + halfH);
                s.Points.Parts.Add(0);
                s.Points.Parts.Add(2);
                if (this._RotationAngle != 0)
                {
                    MatrixReal rot = Globals.Rotate2D(this._RotationAngle, Globals.Point2D(xM, yM));
                    Globals.Matrix3x3PreMultiply(TransformMatrix, rot);
                    s.TransformMatrix = rot;
                }
                else
                    s.TransformMatrix = this.TransformMatrix;
                s.EndUpdate();
                s.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            }
            int old_numPointsInCurve = 0;
            if (grapher.IsPrinter)
            {
                old_numPointsInCurve = this._numPointsInCurve;
                this._numPointsInCurve =
                      (int)(this._numPointsInCurve * grapher.PrinterFactor());
                this.MakeCurvePoints();
            }
            base.Draw(grapher, ref bitmap, graphics, clipArea, region, ShapeDrawMode.Normal);
            if (drawMode != ShapeDrawMode.Normal)
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            if (grapher.IsPrinter)
            {
                this._numPointsInCurve = old_numPointsInCurve;
                this.MakeCurvePoints();
            }
        }

        /// <summary>
        /// MakeCurvePoints.
        /// </summary>
        public void MakeCurvePoints()
        {
            // Expects Points to hold two corners and curvePoints to be allocated, as UpdateBounds
            // ensures before it calls this method.
            double delta = 2 * Math.PI / this._numPointsInCurve; // Div (2*PI,N)

            double angle = 0;

            double half_w = Math.Abs(this.Points[1].X - this.Points[0].X) / 2;
            double half_h = Math.Abs(this.Points[1].Y - this.Points[0].Y) / 2;
            double xM = (this.Points[1].X + this.Points[0].X) / 2;
            double yM = (this.Points[1].Y + this.Points[0].Y) / 2;
            this.curvePoints.Clear();
            // n is the number of steps per quadrant, a quarter of the segment count rounded down:
            // 80 segments give n = 20 and 81 points, and the last point repeats the first so the
            // outline closes.
            int n = (int)(2 * Math.PI / (4 * delta));
            this.curvePoints.SetCount(4 * n + 1);
            // Each first-quadrant sample is mirrored into the other quadrants: index i gets
            // (+x,+y), 2n - i gets (-x,+y), 2n + i gets (-x,-y) and 4n - i gets (+x,-y). At i = 0
            // and i = n some of these slots coincide and are written twice.
            for (int i = 0; i <= n; i++)
            {
                double halfx = half_w * Math.Cos(angle);
                double halfy = half_h * Math.Sin(angle);
                this.curvePoints[i] = Globals.Point2D(xM + halfx, yM + halfy);
                this.curvePoints[2 * n - i] = Globals.Point2D(xM - halfx, yM + halfy);
                this.curvePoints[i + 2 * n] = Globals.Point2D(xM - halfx, yM - halfy);
                this.curvePoints[4 * n - i] = Globals.Point2D(xM + halfx, yM - halfy);
                angle += delta;
            }
            this.Bounds = Globals.Rect2D(xM - half_w, yM - half_h, xM + half_w, yM + half_h);
            if (_RotationAngle != 0)
            {
                // The rotation about the same centre comes last, so the mirroring above can work
                // on the axis-aligned ellipse.
                MatrixReal rot = Globals.Rotate2D(this._RotationAngle, Globals.Point2D(xM, yM));
                for (int i = 0; i < this.curvePoints.Count; i++)
                {
                    this.curvePoints[i] = Globals.TransformPoint2D(this.curvePoints[i], rot);
                }
            }
        }

        /// <summary>
        /// ContainsValidInfo
        /// </summary>
        public override bool ContainsValidInfo()
        {
            return Points.Count == 2;
        }
        #endregion
        #endregion
    }
}
