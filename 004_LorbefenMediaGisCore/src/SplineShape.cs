using System;

using System.Windows.Forms;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{

	/// <summary>
	/// Open B-spline curve steered by its points: the curve starts on the first point, ends on
	/// the last and is pulled towards the ones between. For drawing it is expanded into a
	/// separate point vector.
	/// </summary>
	public class SplineShape : OpenedShape
	{
		#region private class data

		private int _Order;
		private int _NumPointsInCurve;
		private Vector _CurvePoints;

		#endregion

		#region constructors

		public SplineShape(int numPoints) : base(numPoints, true)
		{
		}

		public SplineShape(PointReal[] points) : base(points, true)
		{
		}

		public SplineShape(Vector vector) : base(vector, true)
		{
		}

		#endregion

		#region public properties

		/// <summary>
		/// Order of the spline (degree + 1); 3 gives a quadratic curve. Lines with fewer points
		/// use their point count as order.
		/// </summary>
		public int Order
		{
			get { return _Order; }
			set
			{
				if (value != _Order)
				{
					_Order = value;
					UpdateBounds(null);
				}
			}
		}

		/// <summary>
		/// Number of points the curve is expanded to; 0 follows Preferences.SplineSegs, so a
		/// change of the preference reaches every spline that did not set its own count.
		/// </summary>
		public int NumPointsInCurve
		{
			get { return _NumPointsInCurve > 0 ? _NumPointsInCurve : Math.Max(3, Globals.Preferences.SplineSegs); }
			set
			{
				if (value != _NumPointsInCurve)
				{
					_NumPointsInCurve = value;
					UpdateBounds(null);
				}
			}
		}

		#endregion

		#region public functions

		protected override Vector GetDrawPoints()
		{
			// Until the curve is built, or when it cannot be, the points themselves are drawn.
			if (_CurvePoints == null || _CurvePoints.Count == 0)
				return Points;
			return _CurvePoints;
		}

		public override void Initialize()
		{
			base.Initialize();
			_Order = 3;
			_NumPointsInCurve = 0;
		}

		public override bool ContainsValidInfo()
		{
			return Points.Count > 1;
		}

		public override void LoadFromStream(System.IO.BinaryReader r)
		{
			base.LoadFromStream(r);
			_Order = r.ReadInt32();
			_NumPointsInCurve = r.ReadInt32();
			UpdateBounds(null);
		}

		public override void SaveToStream(System.IO.BinaryWriter w)
		{
			base.SaveToStream(w);
			// The field order must match LoadFromStream.
			w.Write(_Order);
			w.Write(_NumPointsInCurve);
		}

		public override void UpdateBounds(Grapher grapher)
		{
			if (Points == null || Points.InUpdate())
				return;
			MakeCurvePoints();
			// Bounds come from the curve; a clamped B-spline stays inside the hull of its points.
			Bounds = (TransformMatrix == null ? DrawPoints.Bounds : Globals.TransformBoundingBox2D(DrawPoints.Bounds, TransformMatrix));
		}

		/// <summary>
		/// Fills the curve vector with a clamped uniform B-spline (Cox-de Boor). Multi-part lines
		/// and lines of fewer than three points are drawn straight.
		/// </summary>
		public void MakeCurvePoints()
		{
			int n = Points.Count;
			if (_CurvePoints == null)
				_CurvePoints = new Vector(NumPointsInCurve);
			else
				_CurvePoints.Clear();
			if (n < 3 || Points.Parts.Count > 1)
				return;

			int k = Math.Max(2, Math.Min(_Order, n));
			// Knots: k zeros, the inner values 1..n-k, then k times n-k+1.
			double[] knots = new double[n + k];
			for (int i = 0; i < n + k; i++)
				knots[i] = (i < k) ? 0 : (i < n ? i - k + 1 : n - k + 1);

			int segs = NumPointsInCurve;
			double uMax = n - k + 1;
			double[] basis = new double[n + k];
			for (int s = 0; s < segs; s++)
			{
				if (s == segs - 1)
				{
					_CurvePoints.Add(Points[n - 1]);
					break;
				}
				double u = uMax * s / (segs - 1);
				// Degree-0 basis: 1 on the knot span holding u.
				for (int i = 0; i < n + k - 1; i++)
					basis[i] = (u >= knots[i] && u < knots[i + 1]) ? 1.0 : 0.0;
				for (int d = 2; d <= k; d++)
				{
					for (int i = 0; i < n + k - d; i++)
					{
						double a = 0, b = 0;
						if (basis[i] != 0 && knots[i + d - 1] != knots[i])
							a = (u - knots[i]) * basis[i] / (knots[i + d - 1] - knots[i]);
						if (basis[i + 1] != 0 && knots[i + d] != knots[i + 1])
							b = (knots[i + d] - u) * basis[i + 1] / (knots[i + d] - knots[i + 1]);
						basis[i] = a + b;
					}
				}
				double x = 0, y = 0;
				for (int i = 0; i < n; i++)
				{
					x += basis[i] * Points[i].X;
					y += basis[i] * Points[i].Y;
				}
				_CurvePoints.Add(x, y);
			}
		}

		/// <summary>
		/// Nodes move one by one; the move handle translates and the rotate handle turns the whole
		/// line about the move handle, as GetControlPoints lays them out.
		/// </summary>
		public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
		{
			PointReal midPoint, rotPoint;
			MatrixReal mtx;
			switch (GetControlPointType(index))
			{
				case ControlPointType.Node:
					base.UpdateControlPoint(grapher, index, value);
					return;
				case ControlPointType.Move:
					MoveAndRotateControlPts(out midPoint, out rotPoint);
					mtx = Globals.Translate2D(value.X - midPoint.X, value.Y - midPoint.Y);
					break;
				case ControlPointType.Rotate:
					MoveAndRotateControlPts(out midPoint, out rotPoint);
					mtx = Globals.Rotate2D(Globals.Angle2D(value, midPoint) - Globals.Angle2D(rotPoint, midPoint), midPoint);
					break;
				default:
					return;
			}
			Points.BeginUpdate();
			try
			{
				for (int i = 0; i < Points.Count; i++)
					Points[i] = Globals.TransformPoint2D(Points[i], mtx);
			}
			finally
			{
				Points.EndUpdate();
			}
		}

		#endregion
	}

}
