/*
 * Models a circular arc defined by three points: start, a point on the arc, and end. It works out
 * the circle's center and radius from those points and samples _NumPointsInCurve points along the
 * arc; those samples are used for drawing, bounds and hit testing. UpdateBounds rebuilds the
 * samples through MakeCurvePoints, which calls CalcCenterRadius, so a change to Points only shows
 * once UpdateBounds has run. Pie and chord styles reuse the base closed-shape drawing and picking.
 * They do this by swapping _CurvePoints for an extended copy and restoring it afterwards. Move and
 * rotate handles follow the three defining points as control points 3 and 4.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{

	public class ArcShape : ClosedShape
	{
		#region private class data

		/// <summary>
		/// How many points are sampled along the arc. Initialize and LoadFromStream raise it to at
		/// least 3.
		/// </summary>
		private int _NumPointsInCurve;
		/// <summary>
		/// The sampled arc points. GetDrawPoints returns them, so the base class draws and
		/// hit-tests this list rather than the three defining points.
		/// </summary>
		private Vector _CurvePoints;
		/// <summary>
		/// CenterX, CenterY and Radius are overwritten by every CalcCenterRadius call. All three
		/// are zero when there are not exactly three points or the points are collinear.
		/// </summary>
		private double _CenterX;
		private double _CenterY;
		private double _Radius;

		private ArcStyle _ArcStyle;

		#endregion

		#region public properties

		public double CenterX
		{
			get { return _CenterX;}
			set { _CenterX = value;}
		}

		public double CenterY
		{
			get { return _CenterY;}
			set { _CenterY = value;}
		}

		public double Radius
		{
			get { return _Radius;}
			set { _Radius = value;}
		}

		public ArcStyle ArcStyle
		{
			get { return _ArcStyle;}
			set { _ArcStyle = value;}
		}

		#endregion

		#region constructors

		public ArcShape(int numPoints) : base(numPoints, false) 
		{
		}

		public ArcShape(int numPoints, bool canGrow) : base(numPoints, canGrow) 
		{
		}

		public ArcShape() : 
			this(PointReal.Empty, PointReal.Empty, PointReal.Empty)
		{
		}

		public ArcShape(PointReal p1, PointReal p2, PointReal p3) : base(new PointReal[]{p1, p2, p3}, false)
		{
			this.ArcStyle = Globals.Preferences.ArcStyle;
		}

		#endregion

		#region internal properties

		public int NumPointsInCurve
		{
			get 
			{
				return _NumPointsInCurve;
			}
			set 
			{
				// Only a real change regenerates the curve, through UpdateBounds. No minimum of 3
				// is enforced here.
				if (value != _NumPointsInCurve) 
				{
					_NumPointsInCurve = value;
					UpdateBounds(null);
				}
			}
		}

		#endregion

		#region private function helpers

		/// <summary>
		/// The move handle is the global rotate point when it is valid, and the arc center
		/// otherwise. The rotate handle sits 0.75 radius to its right. Example: center (10,5) and
		/// radius 4 give a rotate handle at (13,5).
		/// </summary>
		private void MoveAndRotateControlPts(out PointReal MovePt, out PointReal RotatePt)
		{
			if (!Globals.Preferences.GRotatePoint.IsInvalid())
			{
				MovePt = Globals.Preferences.GRotatePoint;
			}
			else
			{
				CalcCenterRadius();
				MovePt = Globals.Point2D(CenterX, CenterY);
			}
			RotatePt = Globals.Point2D(MovePt.X + Radius * 0.75, MovePt.Y);
		}

		#endregion

		#region public functions
        
		/// <summary>
		/// Adds one full turn to a negative angle, so -π/2 becomes 3π/2. Values below -2π or above
		/// 2π are not fully wrapped.
		/// </summary>
		public static double NormalizeAngle(double angle)
		{
			double ret = angle;
			if (ret < 0.0) 
			{
				ret += Globals.TwoPi;
			}
			return ret;
		}
    
		protected override Vector GetDrawPoints()
		{
			return _CurvePoints;
		}

		public override void Initialize()
		{
			base.Initialize ();
			_NumPointsInCurve = Globals.Preferences.ArcSegs;
			// Fewer than 3 samples cannot form a curve, so the preference value is raised to 3.
			if (_NumPointsInCurve < 3)
				_NumPointsInCurve = 3;
			_CurvePoints = new Vector(_NumPointsInCurve);
		}

		public override void LoadFromStream(System.IO.BinaryReader r)
		{
			// The read order must match SaveToStream: base data, an Int32 sample count, then one
			// byte for the style. A stored count below 3 falls back to the preference, and then to
			// 3.
			base.LoadFromStream(r);
			_NumPointsInCurve = r.ReadInt32();
			if (_NumPointsInCurve < 3)
			{
				_NumPointsInCurve = Globals.Preferences.ArcSegs;
				if (_NumPointsInCurve < 3)
					_NumPointsInCurve = 3;
			}
			ArcStyle = (ArcStyle) r.ReadByte();
			if (_CurvePoints == null)
				_CurvePoints = new Vector(_NumPointsInCurve);
			// Fixes the shape at its three defining points.
			Points.CanGrow = false;
			UpdateBounds(null);
		}

		public override void SaveToStream(System.IO.BinaryWriter w)
		{
			base.SaveToStream(w);
			w.Write(_NumPointsInCurve);
			byte temp = (byte)ArcStyle;
			w.Write(temp);
		}

		//***** calculation of points ********

		public void MakeCurvePoints()
		{
			// When the points are collinear, the samples are just the raw defining points, so the
			// shape draws as a polyline.
			CalcCenterRadius();
			if (IsColinear()) 
			{
				_CurvePoints.Clear();
				for (int i = 0; i < Points.Count; i++) 
				{
					_CurvePoints.Add(Points[i]);
				}
				return;
			}
			double sweepInc, angle, deltaAngle, startAngle, endAngle;
			PointReal pt = Globals.Point2D(CenterX, CenterY);
			startAngle = NormalizeAngle(Globals.Angle2D(pt, Points[0]));
			endAngle = NormalizeAngle(Globals.Angle2D(pt, Points[2]));
			// For clockwise points the step is negative. If the end angle is greater than the
			// start angle, the arc goes the long way around. Example: start π/2, end 3π/2 and 5
			// samples give a sweep of 2π-π = π, so the step is -π/4.
			if (Points.RotatesClockWise()) 
			{
				sweepInc = endAngle > startAngle
					?(Globals.TwoPi - (endAngle - startAngle)) / (_NumPointsInCurve - 1)
					:(startAngle - endAngle) / (_NumPointsInCurve - 1);
				sweepInc = - sweepInc;
			}
			else
			{
				// Counter-clockwise example: start 3π/2, end π/2 and 5 samples. End is below
				// start, so the sweep is 2π-π = π and the step is π/4. The first and last samples
				// land on Points[0] and Points[2].
				sweepInc =
					endAngle > startAngle
					?(endAngle - startAngle)  / (_NumPointsInCurve - 1)
					:(Globals.TwoPi - (startAngle - endAngle)) / (_NumPointsInCurve - 1);
			}
			_CurvePoints.Clear();
			angle = startAngle;
			for (int i = 0; i < _NumPointsInCurve; i++) 
			{
				// Folds the running angle back by one turn. Cosine and sine give the same point
				// either way.
				deltaAngle = angle;
				if (deltaAngle > Globals.TwoPi)
					deltaAngle -= Globals.TwoPi;
				else if (deltaAngle < 0) 
				{
					deltaAngle += Globals.TwoPi;
				}
				_CurvePoints.Add(Globals.Point2D(CenterX + Radius * Math.Cos(deltaAngle), CenterY + Radius * Math.Sin(deltaAngle)));
				angle += sweepInc;
			}
		}
	
		/// <summary>
		/// Does nothing unless there are exactly three points. The box covers the sampled points
		/// plus the center, so a pie's center vertex is always inside it. TransformMatrix is
		/// applied last.
		/// </summary>
		public override void UpdateBounds(Grapher grapher)
		{
			if (Points.Count != 3)
				return;

			// ensures all lists exist
			if (_CurvePoints == null) 
			{
				if (_NumPointsInCurve <= 0) 
				{
					_NumPointsInCurve = Globals.Preferences.ArcSegs;
				}
				_CurvePoints = new Vector(_NumPointsInCurve);
			}

			MakeCurvePoints();
			Bounds = _CurvePoints.Bounds;

			RectReal b = this.Bounds;

			if (CenterX > b.Xmax)
				b.Xmax = CenterX;
            
			if (CenterX < b.Xmin)
				b.Xmin = CenterX;

			if (CenterY > b.Ymax)
				b.Ymax = CenterY;
            
			if (CenterY < b.Ymin)
				b.Ymin = CenterY;
            
			Bounds = b;
			if (TransformMatrix != null)
				Bounds = Globals.TransformBoundingBox2D(Bounds, TransformMatrix);
		}

		private void ArcAddPoint(double CX, double CY, double R, double ang)
		{
			Points.Add(Globals.Point2D(CX + R * Math.Cos(ang), CY + R * Math.Sin(ang)));
		}

		/// <summary>
		/// Replaces the points with the start, the middle of the sweep and the end. Example: center
		/// (0,0), radius 1, start 0 and π counter-clockwise give (1,0), (0,1) and (-1,0).
		/// UpdateBounds afterwards regenerates the curve.
		/// </summary>
		public void SetArc(double centerX, double centerY, double radius, double startAngle,
			double numberOfRadians, bool isCounterClockWise)
		{
			Points.BeginUpdate();
			try 
			{
				Points.Clear();
				if (isCounterClockWise) 
				{
					ArcAddPoint(centerX, centerY, radius, startAngle);
					ArcAddPoint(centerX, centerY, radius, startAngle + numberOfRadians / 2.0);
					ArcAddPoint(centerX, centerY, radius, startAngle + numberOfRadians);
				}
				else
				{
					ArcAddPoint(centerX, centerY, radius, startAngle);
					ArcAddPoint(centerX, centerY, radius, startAngle - numberOfRadians / 2.0);
					ArcAddPoint(centerX, centerY, radius, startAngle - numberOfRadians);
				}
			}
			finally
			{
				Points.EndUpdate();
			}
			UpdateBounds(null);
		}

		public override void Draw(Grapher grapher, ref System.Drawing.Bitmap bitmap, System.Drawing.Graphics graphics, RectReal clipArea, System.Drawing.Region region, ShapeDrawMode drawMode)
		{
			double diam, diam2;
			diam = 0.0; diam2 = 0.0;
			if (Points.Count == 3) 
			{
				// These are the directions, in degrees, from Points[0] to Points[1] and to
				// Points[2]. If they differ by less than 0.1°, the points are treated as in line,
				// and the raw points are drawn open.
				diam = Globals.RadToDeg * Globals.Angle2D(Points[0], Points[1]);
				diam2 = Globals.RadToDeg * Globals.Angle2D(Points[0], Points[2]);
			}
			if (drawMode == ShapeDrawMode.RubberPen && Points.Count == 3 && Math.Abs(diam - diam2) >= 0.1)
			{
				// While rubber-banding, two radius lines are drawn from the center to the start
				// and to the end. They form one polyline with parts starting at indices 0 and 2.
				PointReal pt1 = Globals.Point2D(0.0, 0.0);
				BaseShape bsh = new PolylineShape(new PointReal[]{pt1, pt1,pt1, pt1});
				bsh.BeginUpdate();
				bsh.Points[0] = Globals.Point2D(CenterX, CenterY);
				bsh.Points[1] = Points[0];
				bsh.Points[2] = Globals.Point2D(CenterX, CenterY);
				bsh.Points[3] = Points[2];
				bsh.Points.Parts.Add(0);
				bsh.Points.Parts.Add(2);
				bsh.EndUpdate();

				bsh.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
			}

			if (Points.Count == 3 && Math.Abs(diam - diam2) >= 0.1)
			{
				int saveSegments = 0;
				// For printing, the sample count is scaled by PrinterFactor and the curve is
				// regenerated. The original count is restored after drawing.
				if (grapher.IsPrinter)
				{
					saveSegments = _NumPointsInCurve;
					_NumPointsInCurve = (int)(_NumPointsInCurve * grapher.PrinterFactor());
					MakeCurvePoints();
				}
				switch (ArcStyle)
				{
					case MediaGis.Core.ArcStyle.Opened:
						DrawPoints.DrawOpened(grapher, graphics, clipArea, Bounds, PenStyle, TransformMatrix, drawMode);
						break;
					case MediaGis.Core.ArcStyle.Pie:
					{
						// Appends the center and the first sample, closing the outline into a
						// wedge. The swap works because GetDrawPoints returns _CurvePoints, and
						// finally restores the list even if drawing throws.
						Vector tempPoints = new Vector(_CurvePoints.Count + 2);
						Vector saveCurvePoints = _CurvePoints;
						try
						{
							tempPoints.CopyFrom(_CurvePoints);
							tempPoints.Add(CenterX, CenterY);
							tempPoints.Add(_CurvePoints[0]);
							_CurvePoints = tempPoints;
							base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
						}
						finally
						{
							_CurvePoints = saveCurvePoints;
						}
						break;
					}
					case MediaGis.Core.ArcStyle.Chord: 
					{
						// Appends only the first sample, which closes the arc with a straight
						// chord.
						Vector tempPoints = new Vector(_CurvePoints.Count + 2);
						Vector saveCurvePoints = _CurvePoints;
						try
						{
							tempPoints.CopyFrom(_CurvePoints);
							tempPoints.Add(_CurvePoints[0]);
							_CurvePoints = tempPoints;
							base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
						}
						finally
						{
							_CurvePoints = saveCurvePoints;
						}
						break;
					}
					default:
						DrawPoints.DrawOpened(grapher, graphics, clipArea, Bounds, PenStyle, TransformMatrix, drawMode);
						break;
				}
				if (grapher.IsPrinter)
				{
					_NumPointsInCurve = saveSegments;
					MakeCurvePoints();
				}
			}
			else
				Points.DrawOpened(grapher, graphics, clipArea, Bounds, PenStyle, TransformMatrix, drawMode);
		}
		#endregion public functions

		public override void Centroid(out double cx, out double cy)
		{
			// Reports the circle's center rather than the centroid of the arc or its area. The
			// result is (0,0) when no center can be computed.
			CalcCenterRadius();
			cx = CenterX;
			cy = CenterY;
		}

		/* The function calculates coordinates of a center and a radius of an arc
		 * with three points on it.
		 * On input the function has 3 vertices of an arc.
		 * The function initializes the CenterX, CenterY and Radius data
		 * members which determine coordinates of a center and its radius.*/
 
		public void CalcCenterRadius()
		{
			// Solves the two perpendicular-bisector equations A·x+B·y=E/2 and C·x+D·y=f1/2 by
			// Cramer's rule. f2 is twice the determinant AD-BC. Example: (1,0), (0,1) and (-1,0)
			// give f2 = 4, a center of (0,0) and a radius of 1.
			CenterX = CenterY = Radius = 0.0;
			if (Points.Count != 3) 
				return;
			double A, B, C, D, E, f1, f2, x1, x2, x3, y1, y2, y3;
			x1 = Points[0].X;
			y1 = Points[0].Y;
			x2 = Points[1].X;
			y2 = Points[1].Y;
			x3 = Points[2].X;
			y3 = Points[2].Y;

			A = x2 - x1;
			B = y2 - y1;
			C = x3 - x1;
			D = y3 - y1;
			E = A * (x1 + x2) + B * (y1 + y2);
			f1 = C * (x1 + x3) + D * (y1 + y3);
			f2 = 2.0 * (A * (y3 - y2) - B * (x3 - x2));
			// A zero determinant means the points are collinear, and the values stay zero.
			if (f2 == 0.0)
				return;
			CenterX = (D * E - B * f1) / f2;
			CenterY = (A * f1 - C * E) / f2;
			Radius = Math.Sqrt((x1 - CenterX) * (x1 - CenterX) + (y1 - CenterY)*(y1 - CenterY));
		}

		public bool IsColinear()
		{
			// Any point count other than three counts as collinear.
			if (Points.Count != 3)
				return true;
			double A, B, C, x1, x2, x3, y1, y2, y3;
			x1 = Points[0].X;
			y1 = Points[0].Y;
			x2 = Points[1].X;
			y2 = Points[1].Y;
			x3 = Points[2].X;
			y3 = Points[2].Y;
			A = x2 - x1;
			B = y2 - y1;
			// This is the same determinant as in CalcCenterRadius, compared exactly with zero, so
			// nearly collinear points count as valid.
			C = 2.0 * (A * (y3 - y2) - B * (x3 - x2));
			return C == 0.0;
		}
	
		public double StartAngle()
		{
			CalcCenterRadius();
			// With clockwise points, start and end swap, so the arc always reads counter-clockwise
			// from StartAngle to EndAngle.
			if (Points.RotatesClockWise()) 
			{
				return NormalizeAngle(Globals.Angle2D(Globals.Point2D(CenterX, CenterY), Points[2]));
			}
			else
			{
				return NormalizeAngle(Globals.Angle2D(Globals.Point2D(CenterX, CenterY), Points[0]));
			}
		}

		public double EndAngle()
		{
			CalcCenterRadius();
			if (Points.RotatesClockWise())
			{
				return NormalizeAngle(Globals.Angle2D(Globals.Point2D(CenterX, CenterY), Points[0]));
			}
			else
			{
				return NormalizeAngle(Globals.Angle2D(Globals.Point2D(CenterX, CenterY), Points[2]));
			}
		}

		public double SweepAngle()
		{
			// The result is not normalized. It is negative when the arc crosses angle 0; for
			// example, a start of 3π/2 and an end of π/2 give -π.
			return EndAngle() - StartAngle();
		}

		public override Vector GetControlPoints(Grapher grapher)
		{
			// Indices 0–2 are the defining points, 3 is the move handle and 4 is the rotate
			// handle. UpdateControlPoint uses the same numbering.
			Vector temp = new Vector(Points.Count + 2);
			temp.CopyFrom(this.Points);
			PointReal vertex1, vertex2;
			MoveAndRotateControlPts(out vertex1, out vertex2);
			temp.Add(vertex1);
			temp.Add(vertex2);
			return temp;
		}

		public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
		{
			if (index <= 2)
			{
				base.UpdateControlPoint(grapher, index, value);
				return;
			}
			PointReal vertex;
			PointReal vertex2;
			MoveAndRotateControlPts(out vertex, out vertex2);//center
			if (index == 3)
			{
				// Moves every point by the offset from the current move handle to the new
				// position.
				MatrixReal m = Globals.Translate2D(value.X - vertex.X, value.Y - vertex.Y);
				for (int i = 0; i < Points.Count; i++)
				{
					Points[i] = Globals.TransformPoint2D(Points[i], m);
				}
			}
			else if (index == 4)
			{
				// Rotates all points about the move handle by the change in angle between the
				// current rotate handle and the dragged position. Indices above 4 are ignored.
				double base_angle = Globals.Angle2D(vertex2, vertex );
				double ang = Globals.Angle2D(value, vertex);
				MatrixReal m = Globals.Rotate2D(ang - base_angle, vertex);
				for (int i = 0; i < Points.Count; i++)
				{
					Points[i] = Globals.TransformPoint2D(Points[i], m);
				}
			}
		}

		public override bool ContainsValidInfo()
		{
			return Points.Count == 3 && !IsColinear();
		}

		public override bool IsClosed()
		{
			// Pie, chord and any style other than Opened count as closed.
			return _ArcStyle != MediaGis.Core.ArcStyle.Opened;
		}

		public override int PointCode(PointReal point, double aperture, ref double distance, bool selectPickingInside, bool useDrawPoints)
		{
			switch (_ArcStyle)
			{
				case MediaGis.Core.ArcStyle.Opened:
					return base.PointCode(point, aperture, ref distance, selectPickingInside, useDrawPoints);
				case MediaGis.Core.ArcStyle.Pie:
				{
					// Uses the same temporary wedge outline as Draw, so a pick inside the pie is
					// found by the base test.
					Vector tempPoints = new Vector(_CurvePoints.Count + 2);
					Vector saveCurvePoints = _CurvePoints;
					try
					{
						tempPoints.CopyFrom(_CurvePoints);
						tempPoints.Add(CenterX, CenterY);
						tempPoints.Add(_CurvePoints[0]);
						_CurvePoints = tempPoints;
						return base.PointCode(point, aperture, ref distance, selectPickingInside, useDrawPoints);
					}
					finally
					{
						_CurvePoints = saveCurvePoints;
					}
				}
				case MediaGis.Core.ArcStyle.Chord:
				{
					// Uses the same temporary chord-closed outline as Draw.
					Vector tempPoints = new Vector(_CurvePoints.Count + 2);
					Vector saveCurvePoints = _CurvePoints;
					try
					{
						tempPoints.CopyFrom(_CurvePoints);
						tempPoints.Add(_CurvePoints[0]);
						_CurvePoints = tempPoints;
						return base.PointCode(point, aperture, ref distance, selectPickingInside, useDrawPoints);
					}
					finally
					{
						_CurvePoints = saveCurvePoints;
					}
				}
				default:
					return base.PointCode(point, aperture, ref distance, selectPickingInside, useDrawPoints);
			}
		}
    
	}
}
