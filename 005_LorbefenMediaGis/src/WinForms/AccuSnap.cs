using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms
{

	/// <summary>
	/// The AccuSnap is the object snap of the commander: while the mouse moves it finds the
	/// shape under the cursor, computes the point of the current osnap mode on it and shows a
	/// marker there. Within Sensitivity pixels the point is focused and the commander takes it.
	/// </summary>
	public class AccuSnap
	{
		private bool _Enabled;
		private bool _HiliteSnapped = true;
		private OsnapSetting _OsnapSetting;
		private bool _OverrideOsnap;
		private OsnapSetting _OverrideOsnapSetting;
		private bool _VertexSnapEnabled;
		private Color _VertexSnapColor = Color.Magenta;
		private bool _UseShiftKeyForVertexSnap = true;
		private string _SnapLayerName;
		private int _SnapDivisor = 2;
		private int _Sensitivity = 10; // pixels
		private bool _CtrlShiftSuspend = true;

		private Commander _Owner;
		private AccuSnapInfo _CurrentSnapInfo = new AccuSnapInfo();
		private VertexSnapList _VertexSnapList;
		private Bitmap _ModePicture;
		private Rectangle _MarkerRect = Rectangle.Empty;
		private Rectangle _AuxRect = Rectangle.Empty;

		/// <summary>
		/// Constructor of AccuSnap.
		/// </summary>
		/// <param name="owner">Owner of AccuSnap</param>
		public AccuSnap(Commander owner)
		{
			_Owner = owner;
			_VertexSnapList = new VertexSnapList(this);
		}

		[Browsable(false)]
		public Commander Commander
		{
			get { return _Owner; }
		}

		/// <summary>
		/// True to snap to the shapes when drawing.
		/// </summary>
		[DefaultValue(false)]
		[Description("True to snap to the shapes when drawing.")]
		public bool Enabled
		{
			get { return _Enabled; }
			set
			{
				if (_Enabled == value)
					return;
				_Enabled = value;
				if (!value)
					EraseFromScreen();
				_Owner.OnAccuSnapChange();
			}
		}

		/// <summary>
		/// True to highlight the snapped shape.
		/// </summary>
		[DefaultValue(true)]
		[Description("True to highlight the snapped shape.")]
		public bool HiliteSnapped
		{
			get { return _HiliteSnapped; }
			set { _HiliteSnapped = value; }
		}

		/// <summary>
		/// The snap mode.
		/// </summary>
		[Description("The snap mode.")]
		public OsnapSetting OsnapSetting
		{
			get { return _OsnapSetting; }
			set { _OsnapSetting = value; }
		}

		/// <summary>
		/// True while OverrideOsnapSetting replaces OsnapSetting. The commander resets it after
		/// each click.
		/// </summary>
		[Browsable(false)]
		public bool OverrideOsnap
		{
			get { return _OverrideOsnap; }
			set { _OverrideOsnap = value; }
		}

		[Browsable(false)]
		public OsnapSetting OverrideOsnapSetting
		{
			get { return _OverrideOsnapSetting; }
			set { _OverrideOsnapSetting = value; }
		}

		/// <summary>
		/// True to collect and snap to the vertices under the cursor.
		/// </summary>
		[DefaultValue(false)]
		[Description("True to collect and snap to the vertices under the cursor.")]
		public bool VertexSnapEnabled
		{
			get { return _VertexSnapEnabled; }
			set { _VertexSnapEnabled = value; }
		}

		[Description("Color of the vertex snap markers.")]
		public Color VertexSnapColor
		{
			get { return _VertexSnapColor; }
			set { _VertexSnapColor = value; }
		}

		/// <summary>
		/// True if the vertex snap works only while Shift is held.
		/// </summary>
		[DefaultValue(true)]
		[Description("True if the vertex snap works only while Shift is held.")]
		public bool UseShiftKeyForVertexSnap
		{
			get { return _UseShiftKeyForVertexSnap; }
			set { _UseShiftKeyForVertexSnap = value; }
		}

		/// <summary>
		/// The only layer snapped to; null or empty for all layers.
		/// </summary>
		[DefaultValue(null)]
		[Description("The only layer snapped to; empty for all layers.")]
		public string SnapLayerName
		{
			get { return _SnapLayerName; }
			set { _SnapLayerName = value; }
		}

		/// <summary>
		/// Number of equal parts a segment is divided into for the stationing points.
		/// </summary>
		[DefaultValue(2)]
		[Description("Number of equal parts a segment is divided into for the stationing points.")]
		public int SnapDivisor
		{
			get { return _SnapDivisor; }
			set { _SnapDivisor = value; }
		}

		/// <summary>
		/// Distance in pixels within which a snap point is taken. Shapes within twice this distance
		/// get an unfocused marker.
		/// </summary>
		[DefaultValue(10)]
		[Description("Distance in pixels within which a snap point is taken.")]
		public int Sensitivity
		{
			get { return _Sensitivity; }
			set { _Sensitivity = value; }
		}

		/// <summary>
		/// True to suspend the snap while Ctrl and Shift are held.
		/// </summary>
		[DefaultValue(true)]
		[Description("True to suspend the snap while Ctrl and Shift are held.")]
		public bool CtrlShiftSuspend
		{
			get { return _CtrlShiftSuspend; }
			set { _CtrlShiftSuspend = value; }
		}

		[Browsable(false)]
		public AccuSnapInfo CurrentSnapInfo
		{
			get { return _CurrentSnapInfo; }
		}

		[Browsable(false)]
		public VertexSnapList VertexSnapList
		{
			get { return _VertexSnapList; }
		}

		public OsnapSetting GetCurrentOsnapSetting()
		{
			return _OverrideOsnap ? _OverrideOsnapSetting : _OsnapSetting;
		}

		/// <summary>
		/// True if there is a snap point or a vertex snap point.
		/// </summary>
		public bool IsSnappedNow()
		{
			return _Enabled && (!_CurrentSnapInfo.SnapPoint.IsInvalid() || !_CurrentSnapInfo.VertexSnapPoint.IsInvalid());
		}

		/// <summary>
		/// True if the snap point is only shown as a hint (the cursor is not close enough).
		/// </summary>
		public bool IsUnFocusedSnappedNow()
		{
			return IsSnappedNow() && _CurrentSnapInfo.Picture == GlobalResources.AccuSnapPicUnFocused;
		}

		public void ClearVertexSnapList()
		{
			_VertexSnapList.Clear();
			_CurrentSnapInfo.VertexSnapPoint = PointReal.Invalid;
		}

		/// <summary>
		/// Computes the snap point for the commander's current point on the shape under the
		/// cursor, then draws its marker. Nothing is snapped when the snap is off, the current
		/// action does not snap, or Ctrl+Shift suspends it.
		/// </summary>
		public void UpdateAccuSnapShape()
		{
			EraseFromScreen();
			BaseMapControl map = _Owner.FocusedMapControl;
			if (!_Enabled || map == null || map.DataSource == null || !_Owner.CurrentAction.CanDoOsnap)
				return;
			if (_CtrlShiftSuspend && (Control.ModifierKeys & (Keys.Control | Keys.Shift)) == (Keys.Control | Keys.Shift))
				return;

			PointReal cursor = _Owner.CurrentPoint;
			Layer layer;
			int oid, index;
			if (!map.GraphicMaster.FindShape(cursor.X, cursor.Y, _Sensitivity * 2, _SnapLayerName,
				out layer, out oid, out index, null) || layer == null)
				return;
			BaseShape shape = layer.LoadShape(oid);
			if (shape == null || shape.Points.Count == 0)
				return;

			// the segment nearest to the cursor
			Vector pts = shape.Points;
			PointReal a = pts[0], b = pts[0];
			double best = double.MaxValue;
			bool closed = shape is ClosedShape;
			for (int i = 0; i < pts.Count; i++)
			{
				int next = i + 1;
				if (next >= pts.Count || pts.Parts.IndexOf(next) > 0)
				{
					if (!closed)
						continue;
					// closing segment back to the start of this part
					next = 0;
					for (int k = 0; k < pts.Parts.Count; k++)
						if (pts.Parts[k] <= i)
							next = pts.Parts[k];
				}
				double d = Globals.Dist2D(cursor, ClosestOnSegment(cursor, pts[i], pts[next]));
				if (d < best)
				{
					best = d;
					a = pts[i];
					b = pts[next];
				}
			}

			OsnapSetting mode = GetCurrentOsnapSetting();
			PointReal snap;
			switch (mode)
			{
				case OsnapSetting.EndPoint:
					snap = Globals.Dist2D(cursor, a) <= Globals.Dist2D(cursor, b) ? a : b;
					break;
				case OsnapSetting.MidPoint:
					snap = new PointReal((a.X + b.X) / 2, (a.Y + b.Y) / 2);
					break;
				case OsnapSetting.Center:
					RectReal bounds = shape.Bounds;
					snap = new PointReal((bounds.Emin.X + bounds.Emax.X) / 2, (bounds.Emin.Y + bounds.Emax.Y) / 2);
					break;
				case OsnapSetting.Perpend:
					snap = _Owner.CurrentAction.LastClicked.IsInvalid() ? ClosestOnSegment(cursor, a, b) :
						Globals.Perpend(_Owner.CurrentAction.LastClicked, a, b);
					break;
				case OsnapSetting.Nearest:
					snap = ClosestOnSegment(cursor, a, b);
					break;
				case OsnapSetting.StationingPoint:
					// The nearest of the points that divide the segment into SnapDivisor parts.
					int parts = Math.Max(1, _SnapDivisor);
					snap = a;
					for (int i = 1; i <= parts; i++)
					{
						PointReal s = new PointReal(a.X + (b.X - a.X) * i / parts, a.Y + (b.Y - a.Y) * i / parts);
						if (Globals.Dist2D(cursor, s) < Globals.Dist2D(cursor, snap))
							snap = s;
					}
					break;
				default:
					snap = NearestVertex(cursor, pts);
					break;
			}

			double tolerance = map.Grapher.DistToRealX(_Sensitivity);
			_CurrentSnapInfo.RefFrom = a;
			_CurrentSnapInfo.RefTo = b;
			_CurrentSnapInfo.SnapPoint = snap;
			_CurrentSnapInfo.Picture = Globals.Dist2D(cursor, snap) <= tolerance ?
				GlobalResources.AccuSnapPicFocused : GlobalResources.AccuSnapPicUnFocused;
			int pic = (int)mode;
			_ModePicture = GlobalResources.AccuSnapPictures != null && pic >= 0 &&
				pic < GlobalResources.AccuSnapPictures.Length ? GlobalResources.AccuSnapPictures[pic] : null;

			if (_VertexSnapEnabled && (!_UseShiftKeyForVertexSnap || (Control.ModifierKeys & Keys.Shift) != 0))
			{
				PointReal v = NearestVertex(cursor, pts);
				if (Globals.Dist2D(cursor, v) <= tolerance)
				{
					_CurrentSnapInfo.VertexSnapPoint = v;
					if (_VertexSnapList.IndexOf(v) < 0)
						_VertexSnapList.Add(v);
				}
			}

			if (_HiliteSnapped)
			{
				shape.UpdateBounds(map.Grapher);
				map.GraphicMaster.Add2RubberList(new RubberItem(shape, Globals.Preferences.RubberColor, false, false, false));
			}
			DrawAccuSnap(true);
		}

		static PointReal ClosestOnSegment(PointReal c, PointReal a, PointReal b)
		{
			double len2 = (b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y);
			if (len2 == 0.0)
				return a;
			double u = ((c.X - a.X) * (b.X - a.X) + (c.Y - a.Y) * (b.Y - a.Y)) / len2;
			u = Math.Max(0.0, Math.Min(1.0, u));
			return new PointReal(a.X + u * (b.X - a.X), a.Y + u * (b.Y - a.Y));
		}

		static PointReal NearestVertex(PointReal c, Vector pts)
		{
			PointReal result = pts[0];
			for (int i = 1; i < pts.Count; i++)
				if (Globals.Dist2D(c, pts[i]) < Globals.Dist2D(c, result))
					result = pts[i];
			return result;
		}

		/// <summary>
		/// Draws (draw true) or erases the snap marker on the focused map.
		/// </summary>
		public void DrawAccuSnap(bool draw)
		{
			if (!draw)
			{
				EraseMarker();
				return;
			}
			BaseMapControl map = _Owner.FocusedMapControl;
			if (map == null || !map.IsHandleCreated || !IsSnappedNow())
				return;
			PointReal pt = _CurrentSnapInfo.SnapPoint.IsInvalid() ? _CurrentSnapInfo.VertexSnapPoint : _CurrentSnapInfo.SnapPoint;
			Point p = map.Grapher.RealToPoint(pt);
			_MarkerRect = new Rectangle(p.X - 8, p.Y - 8, 16, 16);
			using (Graphics graphics = map.CreateGraphics())
			{
				if (_ModePicture != null)
					graphics.DrawImageUnscaled(_ModePicture, p.X - _ModePicture.Width / 2, p.Y - _ModePicture.Height / 2);
				if (_CurrentSnapInfo.Picture != null)
					graphics.DrawImageUnscaled(_CurrentSnapInfo.Picture, p.X - _CurrentSnapInfo.Picture.Width / 2,
						p.Y - _CurrentSnapInfo.Picture.Height / 2);
				bool focused = _CurrentSnapInfo.Picture == GlobalResources.AccuSnapPicFocused;
				using (Pen pen = new Pen(focused ? Globals.Preferences.RubberColor : SystemColors.GrayText))
					graphics.DrawRectangle(pen, p.X - 5, p.Y - 5, 10, 10);
			}
			_CurrentSnapInfo.Showing = true;
		}

		void EraseMarker()
		{
			BaseMapControl map = _Owner.FocusedMapControl;
			if (_CurrentSnapInfo.Showing && map != null && !_MarkerRect.IsEmpty)
				map.Invalidate(_MarkerRect);
			_CurrentSnapInfo.Showing = false;
		}

		/// <summary>
		/// Removes the marker and the auxiliary lines and forgets the snap point.
		/// </summary>
		public void EraseFromScreen()
		{
			EraseMarker();
			EraseAuxLines();
			_CurrentSnapInfo.Clear();
			_ModePicture = null;
		}

		/// <summary>
		/// Draws the segment the focused snap point was taken from, as a dotted line.
		/// </summary>
		public void DrawAuxLines()
		{
			BaseMapControl map = _Owner.FocusedMapControl;
			if (!_Enabled || map == null || !map.IsHandleCreated || _CurrentSnapInfo.RefFrom.IsInvalid() ||
				_CurrentSnapInfo.Picture != GlobalResources.AccuSnapPicFocused)
				return;
			Point p1 = map.Grapher.RealToPoint(_CurrentSnapInfo.RefFrom);
			Point p2 = map.Grapher.RealToPoint(_CurrentSnapInfo.RefTo);
			using (Graphics graphics = map.CreateGraphics())
			using (Pen pen = new Pen(Globals.Preferences.RubberColor))
			{
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				graphics.DrawLine(pen, p1, p2);
			}
			_AuxRect = Rectangle.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y),
				Math.Max(p1.X, p2.X) + 1, Math.Max(p1.Y, p2.Y) + 1);
			_AuxRect.Inflate(2, 2);
		}

		public void EraseAuxLines()
		{
			BaseMapControl map = _Owner.FocusedMapControl;
			if (map != null && !_AuxRect.IsEmpty)
				map.Invalidate(_AuxRect);
			_AuxRect = Rectangle.Empty;
		}

		/// <summary>
		/// Load the settings from a stream.
		/// </summary>
		/// <param name="reader">The stream to read</param>
		public void LoadFromStream(BinaryReader reader)
		{
			_Enabled = reader.ReadBoolean();
			_HiliteSnapped = reader.ReadBoolean();
			_OsnapSetting = (OsnapSetting)reader.ReadInt32();
			_VertexSnapEnabled = reader.ReadBoolean();
			_VertexSnapColor = Color.FromArgb(reader.ReadInt32());
			_UseShiftKeyForVertexSnap = reader.ReadBoolean();
			_SnapLayerName = reader.ReadString();
			_SnapDivisor = reader.ReadInt32();
			_Sensitivity = reader.ReadInt32();
			_CtrlShiftSuspend = reader.ReadBoolean();
		}

		public void LoadFromFile(string fileName)
		{
			BinaryReader reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
			try
			{
				LoadFromStream(reader);
			}
			finally
			{
				reader.Close();
			}
		}
	}
}
