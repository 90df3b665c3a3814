using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// The point list of a shape. Parts holds the start index of each part when there are two
	/// or more; with fewer entries the whole list is one part. Every change outside a
	/// BeginUpdate/EndUpdate pair calls Change.
	/// Point codes (PointInPolygon2D, PointOnPolyLine2D): 0 or more is the index of the vertex
	/// hit, -1 a point on a segment, -2 a point inside the polygon, -3 nothing.
	/// </summary>
	public class Vector : List<PointReal>
	{
		private const int PICKED_SEGMENT = -1;
		private const int PICKED_INTERIOR = -2;
		private const int PICKED_NONE = -3;

		private IntegerList _Parts = new IntegerList();
		private bool _CanGrow = true;
		private int _UpdateCount;
		private bool _InChange;
		private ValueChanged _Change;

		public Vector(int capacity)
			: base(Math.Max(0, capacity))
		{
		}

		public IntegerList Parts
		{
			get { return _Parts; }
		}

		/// <summary>
		/// When false, the list may not hold more points than its Capacity.
		/// </summary>
		public bool CanGrow
		{
			get { return _CanGrow; }
			set { _CanGrow = value; }
		}

		public ValueChanged Change
		{
			get { return _Change; }
			set { _Change = value; }
		}

		/// <summary>
		/// The box around all points; RectReal.Invalid when the list is empty.
		/// </summary>
		public RectReal Bounds
		{
			get
			{
				RectReal r = RectReal.Invalid;
				for (int i = 0; i < this.Count; i++)
				{
					PointReal p = base[i];
					if (p.X < r.Emin.X) r.Emin.X = p.X;
					if (p.Y < r.Emin.Y) r.Emin.Y = p.Y;
					if (p.X > r.Emax.X) r.Emax.X = p.X;
					if (p.Y > r.Emax.Y) r.Emax.Y = p.Y;
				}
				return r;
			}
		}

		new public PointReal this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				if (index >= this.Count)
					SetCount(index + 1);
				base[index] = value;
				OnChange();
			}
		}

		#region Update

		public void BeginUpdate()
		{
			_UpdateCount++;
		}

		public void EndUpdate()
		{
			if (_UpdateCount > 0)
				_UpdateCount--;
			if (_UpdateCount == 0)
				OnChange();
		}

		public bool InUpdate()
		{
			return _UpdateCount > 0;
		}

		/// <summary>
		/// Raises Change once the update ends; changes the handler itself makes (a shape that
		/// rebuilds its points while updating its bounds) don't raise it again.
		/// </summary>
		private void OnChange()
		{
			if (_UpdateCount != 0 || _Change == null || _InChange)
				return;
			_InChange = true;
			try
			{
				_Change();
			}
			finally
			{
				_InChange = false;
			}
		}

		/// <summary>
		/// Refuses to go past the capacity of a vector that cannot grow.
		/// </summary>
		private void CheckGrow(int newCount)
		{
			if (!_CanGrow && newCount > this.Capacity)
				throw new InvalidOperationException(Strings.Vector_OutOfBounds);
		}

		#endregion

		#region Adding and removing

		new public void Add(PointReal p)
		{
			CheckGrow(this.Count + 1);
			base.Add(p);
			OnChange();
		}

		public void Add(double x, double y)
		{
			Add(new PointReal(x, y));
		}

		public void AddPoints(PointReal[] points)
		{
			CheckGrow(this.Count + points.Length);
			base.AddRange(points);
			OnChange();
		}

		/// <summary>
		/// Appends the points of v; its part starts are not copied.
		/// </summary>
		public void AddVector(Vector v)
		{
			CheckGrow(this.Count + v.Count);
			base.AddRange(v);
			OnChange();
		}

		/// <summary>
		/// Part starts after index move up by one; a part starting at index keeps its start one
		/// further on, so a point inserted at a part start closes the part before it.
		/// </summary>
		new public void Insert(int index, PointReal p)
		{
			CheckGrow(this.Count + 1);
			base.Insert(index, p);
			for (int i = 0; i < _Parts.Count; i++)
				if (_Parts[i] >= index && _Parts[i] > 0)
					_Parts[i]++;
			OnChange();
		}

		new public void RemoveAt(int index)
		{
			base.RemoveAt(index);
			for (int i = 0; i < _Parts.Count; i++)
				if (_Parts[i] > index)
					_Parts[i]--;
			OnChange();
		}

		/// <summary>
		/// Removes all points and the part starts.
		/// </summary>
		new public void Clear()
		{
			base.Clear();
			_Parts.Clear();
			OnChange();
		}

		/// <summary>
		/// Growing pads with PointReal.Empty, shrinking drops the tail.
		/// </summary>
		public void SetCount(int value)
		{
			if (value < 0 || value == this.Count)
				return;
			if (value < this.Count)
				base.RemoveRange(value, this.Count - value);
			else
			{
				CheckGrow(value);
				while (this.Count < value)
					base.Add(PointReal.Empty);
			}
			OnChange();
		}

		/// <summary>
		/// Replaces points and parts with those of source, whatever CanGrow says.
		/// </summary>
		public void CopyFrom(Vector source)
		{
			if (source == this)
				return;
			base.Clear();
			if (this.Capacity < source.Count)
				this.Capacity = source.Count;
			base.AddRange(source);
			_Parts.Clear();
			_Parts.AddRange(source.Parts);
			OnChange();
		}

		/// <summary>
		/// Takes the given points as one part.
		/// </summary>
		public void CopyFrom(List<PointReal> points)
		{
			base.Clear();
			base.AddRange(points);
			_Parts.Clear();
			OnChange();
		}

		public Vector Clone()
		{
			Vector v = new Vector(this.Count);
			v.CopyFrom(this);
			return v;
		}

		/// <summary>
		/// Removes each point equal to the one before it in the same part.
		/// </summary>
		public void RemoveDuplicates()
		{
			for (int i = this.Count - 1; i > 0; i--)
			{
				if (base[i] == base[i - 1] && !_Parts.Contains(i))
				{
					base.RemoveAt(i);
					for (int k = 0; k < _Parts.Count; k++)
						if (_Parts[k] > i)
							_Parts[k]--;
				}
			}
			OnChange();
		}

		/// <summary>
		/// Reverses the point order inside each part; the parts keep their order.
		/// </summary>
		public void RevertDirection()
		{
			for (int n = 0; n < PartCount(); n++)
			{
				int s, e;
				PartRange(n, out s, out e);
				base.Reverse(s, e - s + 1);
			}
			OnChange();
		}

		#endregion

		#region Parts

		private int PartCount()
		{
			return _Parts.Count < 2 ? 1 : _Parts.Count;
		}

		private void PartRange(int n, out int start, out int end)
		{
			if (_Parts.Count < 2)
			{
				start = 0;
				end = this.Count - 1;
				return;
			}
			start = _Parts[n];
			end = n < _Parts.Count - 1 ? _Parts[n + 1] - 1 : this.Count - 1;
		}

		/// <summary>
		/// The points of the vector under matrix t (null or identity leaves them as they are).
		/// </summary>
		private PointReal[] Transformed(MatrixReal t)
		{
			PointReal[] pts = this.ToArray();
			if (t != null && !t.IsIdentity())
				for (int i = 0; i < pts.Length; i++)
					pts[i] = Globals.TransformPoint2D(pts[i], t);
			return pts;
		}

		#endregion

		#region Measures

		public double Perimeter()
		{
			return Perimeter(false);
		}

		/// <summary>
		/// Sum of the part lengths; with closeParts each part also counts the way back from its
		/// last point to its first.
		/// </summary>
		public double Perimeter(bool closeParts)
		{
			double result = 0;
			for (int n = 0; n < PartCount(); n++)
			{
				int s, e;
				PartRange(n, out s, out e);
				for (int i = s + 1; i <= e; i++)
					result += Globals.Dist2D(base[i - 1], base[i]);
				if (closeParts && e > s)
					result += Globals.Dist2D(base[e], base[s]);
			}
			return result;
		}

		/// <summary>
		/// True when the first part turns clockwise (negative signed area, Y growing upward).
		/// </summary>
		public bool RotatesClockWise()
		{
			int s, e;
			PartRange(0, out s, out e);
			double a = 0;
			for (int i = s; i <= e; i++)
			{
				int j = i < e ? i + 1 : s;
				a += base[i].X * base[j].Y - base[j].X * base[i].Y;
			}
			return a < 0;
		}

		/// <summary>
		/// Walks distance along the points from the first one. p is the point reached, index1 and
		/// index2 the ends of the segment holding it. False when the distance lies outside the
		/// line.
		/// </summary>
		public bool TravelDistance(double distance, out PointReal p, out int index1, out int index2)
		{
			p = PointReal.Invalid;
			index1 = -1;
			index2 = -1;
			if (distance < 0 || this.Count < 2)
				return false;
			double walked = 0;
			for (int i = 1; i < this.Count; i++)
			{
				double d = Globals.Dist2D(base[i - 1], base[i]);
				if (walked + d >= distance)
				{
					double f = d > 0 ? (distance - walked) / d : 0;
					p = new PointReal(base[i - 1].X + (base[i].X - base[i - 1].X) * f,
						base[i - 1].Y + (base[i].Y - base[i - 1].Y) * f);
					index1 = i - 1;
					index2 = i;
					return true;
				}
				walked += d;
			}
			return false;
		}

		#endregion

		#region Point location

		/// <summary>
		/// Locates p against the polyline (under matrix t): a vertex within aperture gives its
		/// index, a segment within aperture -1, otherwise -3. distance gets the distance to what
		/// was hit.
		/// </summary>
		public int PointOnPolyLine2D(PointReal p, ref double distance, double aperture, MatrixReal t)
		{
			return PointOnLines(Transformed(t), p, ref distance, aperture, false);
		}

		/// <summary>
		/// As PointOnPolyLine2D with each part closed, and -2 when p lies inside (even-odd rule
		/// over all parts, so inner parts are holes).
		/// </summary>
		public int PointInPolygon2D(PointReal p, out double distance, double aperture, MatrixReal t)
		{
			distance = 0;
			PointReal[] pts = Transformed(t);
			int code = PointOnLines(pts, p, ref distance, aperture, true);
			if (code != PICKED_NONE)
				return code;
			distance = 0;
			return Crossings(pts, p, false) ? PICKED_INTERIOR : PICKED_NONE;
		}

		/// <summary>
		/// PointInPolygon2D without a transform, counting the edges crossed by the vertical line
		/// above p.
		/// </summary>
		public int VertLineMethodPointInPolygon2D(PointReal p, out double distance, double aperture)
		{
			distance = 0;
			PointReal[] pts = this.ToArray();
			int code = PointOnLines(pts, p, ref distance, aperture, true);
			if (code != PICKED_NONE)
				return code;
			distance = 0;
			return Crossings(pts, p, true) ? PICKED_INTERIOR : PICKED_NONE;
		}

		private int PointOnLines(PointReal[] pts, PointReal p, ref double distance, double aperture, bool closed)
		{
			int hit = PICKED_NONE;
			double best = double.MaxValue, d = 0;
			for (int i = 0; i < pts.Length; i++)
			{
				if (Globals.IsNearPoint2D(p, pts[i], aperture, ref d) && d < best)
				{
					best = d;
					hit = i;
				}
			}
			if (hit >= 0)
			{
				distance = best;
				return hit;
			}
			for (int n = 0; n < PartCount(); n++)
			{
				int s, e;
				PartRange(n, out s, out e);
				int last = closed ? e + 1 : e;
				for (int i = s; i < last; i++)
				{
					PointReal b = i < e ? pts[i + 1] : pts[s];
					if (Globals.PointLineDistance2D(p, pts[i], b, ref d) && d <= aperture && d < best)
						best = d;
				}
			}
			if (best > aperture)
				return PICKED_NONE;
			distance = best;
			return PICKED_SEGMENT;
		}

		/// <summary>
		/// Even-odd test: the ray from p (to the right, or upward when vertical) crosses the
		/// closed parts an odd number of times.
		/// </summary>
		private bool Crossings(PointReal[] pts, PointReal p, bool vertical)
		{
			bool inside = false;
			for (int n = 0; n < PartCount(); n++)
			{
				int s, e;
				PartRange(n, out s, out e);
				for (int i = s, j = e; i <= e; j = i++)
				{
					double ai = vertical ? pts[i].X : pts[i].Y, aj = vertical ? pts[j].X : pts[j].Y;
					double bi = vertical ? pts[i].Y : pts[i].X, bj = vertical ? pts[j].Y : pts[j].X;
					double pa = vertical ? p.X : p.Y, pb = vertical ? p.Y : p.X;
					if ((ai > pa) != (aj > pa) && pb < (bj - bi) * (pa - ai) / (aj - ai) + bi)
						inside = !inside;
				}
			}
			return inside;
		}

		/// <summary>
		/// True when some segment (under matrix t) has a piece inside frame.
		/// </summary>
		public bool CrossFrame(RectReal frame, MatrixReal t)
		{
			PointReal[] pts = Transformed(t);
			frame.Normalize();
			if (pts.Length == 1)
				return frame.IsPointInside(pts[0]);
			for (int n = 0; n < PartCount(); n++)
			{
				int s, e;
				PartRange(n, out s, out e);
				for (int i = s; i < e; i++)
				{
					PointReal a = pts[i], b = pts[i + 1];
					if ((Globals.ClipLine2D(frame, ref a.X, ref a.Y, ref b.X, ref b.Y) & ClipCodes.NotVisible) == 0)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Clips the polyline to clip (Liang-Barsky) into result. Each visible run becomes a part;
		/// Parts is filled only when there are two or more runs.
		/// </summary>
		public void ClipLiangBarsky(RectReal clip, Vector result)
		{
			result.Clear();
			result.BeginUpdate();
			IntegerList starts = new IntegerList();
			bool open = false;
			for (int n = 0; n < PartCount(); n++)
			{
				int s, e;
				PartRange(n, out s, out e);
				open = false;
				for (int i = s; i < e; i++)
				{
					PointReal a = base[i], b = base[i + 1];
					ClipCodes codes = Globals.ClipLine2D(clip, ref a.X, ref a.Y, ref b.X, ref b.Y);
					if ((codes & ClipCodes.NotVisible) != 0)
					{
						open = false;
						continue;
					}
					if (!open || (codes & ClipCodes.First) != 0)
					{
						starts.Add(result.Count);
						result.Add(a);
					}
					result.Add(b);
					open = (codes & ClipCodes.Second) == 0;
				}
			}
			if (starts.Count > 1)
				result.Parts.AddRange(starts);
			result.EndUpdate();
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Draws the parts as lines. Normal mode uses penStyle (its CustomPen when set, nothing
		/// for LineStyle.None), Selection the selection pen, RubberPen the rubber pen.
		/// </summary>
		public void DrawOpened(Grapher grapher, Graphics graphics, RectReal clipArea, RectReal bounds,
			PenStyle penStyle, MatrixReal t, ShapeDrawMode drawMode)
		{
			if (this.Count < 2 || !Globals.IsRectVisible(bounds, clipArea))
				return;
			using (GraphicsPath path = CreatePath(grapher, t, false))
				DrawPath(grapher, graphics, path, penStyle, drawMode);
		}

		/// <summary>
		/// Fills the parts (even-odd, so inner parts are holes) and draws their outline. Normal
		/// mode fills with the brush style (its CustomBrush when set), Selection with the
		/// selection brush; RubberPen only draws the outline.
		/// </summary>
		public void DrawClosed(Grapher grapher, Graphics graphics, RectReal clipArea, RectReal bounds,
			PenStyle penStyle, BrushStyle brushStyle, MatrixReal t, ShapeDrawMode drawMode)
		{
			if (this.Count < 2 || !Globals.IsRectVisible(bounds, clipArea))
				return;
			using (GraphicsPath path = CreatePath(grapher, t, true))
			{
				if (drawMode == ShapeDrawMode.Selection)
				{
					using (Brush brush = Globals.Preferences.CreateSelectionBrush())
						graphics.FillPath(brush, path);
				}
				else if (drawMode == ShapeDrawMode.Normal && brushStyle != null)
				{
					if (brushStyle.CustomBrush != null)
						graphics.FillPath(brushStyle.CustomBrush, path);
					else
					{
						using (Brush brush = brushStyle.CreateBrush())
							if (brush != null)
								graphics.FillPath(brush, path);
					}
				}
				DrawPath(grapher, graphics, path, penStyle, drawMode);
			}
		}

		private GraphicsPath CreatePath(Grapher grapher, MatrixReal t, bool closed)
		{
			PointReal[] pts = Transformed(t);
			GraphicsPath path = new GraphicsPath(FillMode.Alternate);
			for (int n = 0; n < PartCount(); n++)
			{
				int s, e;
				PartRange(n, out s, out e);
				if (e - s < 1)
					continue;
				PointF[] part = new PointF[e - s + 1];
				for (int i = s; i <= e; i++)
					part[i - s] = grapher.RealToPointF(pts[i]);
				path.StartFigure();
				if (closed && part.Length > 2)
					path.AddPolygon(part);
				else
					path.AddLines(part);
			}
			return path;
		}

		private void DrawPath(Grapher grapher, Graphics graphics, GraphicsPath path, PenStyle penStyle, ShapeDrawMode drawMode)
		{
			if (drawMode == ShapeDrawMode.Selection)
			{
				using (Pen pen = Globals.Preferences.CreateSelectionPen())
					graphics.DrawPath(pen, path);
			}
			else if (drawMode == ShapeDrawMode.RubberPen)
			{
				using (Pen pen = Globals.Preferences.CreateRubberPen())
					graphics.DrawPath(pen, path);
			}
			else if (penStyle != null && penStyle.CustomPen != null)
				graphics.DrawPath(penStyle.CustomPen, path);
			else if (penStyle != null && penStyle.Style != LineStyle.None)
			{
				using (Pen pen = penStyle.CreatePen(Math.Max(0f, grapher.GetPixelsForPen(penStyle.Thickness))))
					graphics.DrawPath(pen, path);
			}
		}

		#endregion

		#region Stream and XML

		/// <summary>
		/// Reads the count, the points, the part count and the part starts (as SaveToStream
		/// writes them), whatever CanGrow says.
		/// </summary>
		public void LoadFromStream(BinaryReader reader)
		{
			base.Clear();
			_Parts.Clear();
			int count = reader.ReadInt32();
			if (this.Capacity < count)
				this.Capacity = count;
			PointReal p = PointReal.Empty;
			for (int i = 0; i < count; i++)
			{
				p.LoadFromStream(reader);
				base.Add(p);
			}
			count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
				_Parts.Add(reader.ReadInt32());
			OnChange();
		}

		public void SaveToStream(BinaryWriter writer)
		{
			writer.Write(this.Count);
			for (int i = 0; i < this.Count; i++)
				base[i].SaveToStream(writer);
			writer.Write(_Parts.Count);
			for (int i = 0; i < _Parts.Count; i++)
				writer.Write(_Parts[i]);
		}

		public void LoadFromXml(XmlReader reader, string localName)
		{
			base.Clear();
			_Parts.Clear();
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.EndElement)
				{
					if (string.Compare(localName, reader.LocalName, true) == 0)
						break;
				}
				else if (reader.NodeType == XmlNodeType.Element)
				{
					if (string.Compare(reader.LocalName, "Point", true) == 0)
					{
						PointReal p = PointReal.Empty;
						p.LoadFromXml(reader, "Point");
						base.Add(p);
					}
					else if (string.Compare(reader.LocalName, "Part", true) == 0)
						_Parts.Add(XmlConvert.ToInt32(reader.ReadString()));
				}
			}
			OnChange();
		}

		public void SaveToXml(XmlWriter writer, string localName)
		{
			writer.WriteStartElement(localName);
			for (int i = 0; i < this.Count; i++)
				base[i].SaveToXml(writer, "Point");
			for (int i = 0; i < _Parts.Count; i++)
				writer.WriteElementString("Part", XmlConvert.ToString(_Parts[i]));
			writer.WriteEndElement();
		}

		#endregion
	}
}
