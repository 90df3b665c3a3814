/*
 * Represents a text label as a base point, a string, a font height, an angle and a width, and
 * keeps a five-point closed rectangle in Points as its outline, with the last point repeating the
 * first. DoPolyPoints rebuilds that rectangle from the base point whenever UpdateBounds runs; when
 * a Grapher is passed, DoCalcWidth first measures the text to set the width. Editing goes through
 * ten control points: eight on the corners and edge midpoints, plus move and rotate handles.
 * Streams store only the base point and the text attributes, so loading rebuilds the rectangle.
 */
namespace Lorbefen.MediaGis.Core
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	public class TextShape : ClosedShape
	{
		/// <summary>
		/// Real-unit width of the rectangle; zero makes TextWidth and GetPath fall back to other
		/// values.
		/// </summary>
		private double _Width;

		public double Width
		{
			get	{	return _Width;	}
			// Unlike FontHeightInPoints, this setter does not rebuild the rectangle.
			set
			{
				_Width = value;
			}	//	set
		}	//	Width

		private string _Text;

		public string Text
		{
			get { return _Text;	}
			set
			{
				_Text = value;
			}	//	set
		}	//	Text
		
		/// <summary>
		/// The constructor overwrites this default.
		/// </summary>
		private float _FontHeightInPoints = 12;
		
		public float FontHeightInPoints
		{
			get { return _FontHeightInPoints; }
			set
			{
				// Equal values return early, so the rectangle is rebuilt only on a real change;
				// with a null grapher the raw point size is used as height.
				if (_FontHeightInPoints == value)
				{
					return;
				}	//	if
				_FontHeightInPoints = value;
				UpdateBounds(null);
			}	//	set
		}	//	FontHeightInPoints

		/// <summary>
		/// Rotation applied around the base point to the other rectangle corners in DoPolyPoints
		/// and GetPath; the setter does not rebuild.
		/// </summary>
		private double _Angle;

		public double Angle
		{
			get { return _Angle; }
			set
			{
				_Angle = value;
			}	//	set
		}	//	Angle


		private FontStyle _FontStyle = new FontStyle();
		
		protected override FontStyle GetFontStyle()
		{
			return _FontStyle;
		}	//	get
		
		
		/// <summary>
		/// Empty base point, empty text, a 1-point font and no rotation.
		/// </summary>
		public TextShape() : this(PointReal.Empty, string.Empty, 1, 0)
		{
		}	//	constructor
		
		
		public TextShape(PointReal p, string text, float fontHeightInPoints, double angle)
			: base(5, true)
		{
			_FontStyle.Name = Globals.Preferences.DefFontStyle.Name;
			_FontHeightInPoints = fontHeightInPoints;
			// Width starts equal to the font height until DoCalcWidth measures the text.
			_Width = fontHeightInPoints;
			_Angle = angle;
			_Text = text;
			Points.BeginUpdate();
			Points.Add(p);
			// Pads the single base point to the five points the rectangle needs.
			PopulatePoints();
			Points.EndUpdate();
		}	//	constructor
		
		
		public override void Initialize()
		{
			// Override Initialize() so that we get a new (default) FontStyle
			// rather than a reference to the one in Globals.Preferences !!
			base.Initialize();
			FontStyle.CopyFrom(Globals.Preferences.DefFontStyle);
			// After the defaults are copied, the fill and outline styles of the text rectangle are
			// set to None.
			BrushStyle.Style = FillStyle.None;
			PenStyle.Style = LineStyle.None;
		}	//	Initialize()
		
		
		protected void PopulatePoints()
		{
			// Ensures exactly the five rectangle slots exist; with one point present, the loop
			// adds four empty points.
			if (Points.Count == 5)
			{
				return;
			}	//	if
			
			Points.BeginUpdate();
			Points.CanGrow = true;
			try
			{
				for (int i = Points.Count+1; i <= 5; ++i)
				{
					Points.Add(PointReal.Empty);
				}	//	for (i)
			}	//	try
			finally
			{
				Points.EndUpdate();
				// The rectangle has a fixed size, so growth is locked again even if adding failed.
				Points.CanGrow = false;
			}	//	finally
		}	//	PopulatePoints()
		
		
		public override void UpdateBounds(Grapher grapher)
		{
			// Skips work while the point list is in an update, so bounds are rebuilt once on
			// EndUpdate paths rather than per change.
			if (Points == null || Points.Count == 0 || Points.InUpdate())
				return ;

			if (grapher != null)
			{
				CalcWidth(grapher);
			}	//	if
			
			DoPolyPoints(grapher, Points[0], false);
			
			base.UpdateBounds(grapher);
		}	//	UpdateBounds()

		
		public override void ApplyTransform(Grapher grapher)
		{
			// Base, height and length points; only the base and the resulting direction are stored
			// afterwards.
			PointReal[] newPolyPoints = new PointReal[3];
			
			BeginUpdate();
			try
			{
				//	PolyPoints[0] is the Base Point.
				//PolyPoints[1] is the height
				//	PolyPoints[2] is the length.
				
				float pointsHeight = (float)(FontHeightInPoints * grapher.CurrentParams.YScale);
				float pixelsHeight = grapher.PointsToPixelsY(pointsHeight);
				// Font points are scaled by the view's Y scale, then converted through pixels to
				// real units.
				double realHeight = grapher.PointsToRealY(pixelsHeight);
				
				newPolyPoints[0] = Points[0];
				newPolyPoints[1] = Globals.Point2D(newPolyPoints[0].X, newPolyPoints[0].Y - realHeight);
				newPolyPoints[2] = Globals.Point2D(newPolyPoints[0].X + realHeight, newPolyPoints[0].Y);
				
				MatrixReal matrix;
				if (Angle != 0)
				{
					matrix = Globals.Rotate2D(Angle, newPolyPoints[0]);
					for (int i = 1; i <= 2; ++i)
					{
						newPolyPoints[i] = Globals.TransformPoint2D(newPolyPoints[i], matrix);
					}	//	for
				}	//	if
				
				if (HasTransform())
				{
					matrix = TransformMatrix;
					for (int i = 0; i <= 2; ++i)
					{
						newPolyPoints[i] = Globals.TransformPoint2D(newPolyPoints[i], matrix);
					}	//	for (i)
				}	//	if
				
				// The rotation and the shape transform are folded into Angle, measured from the
				// base to the transformed length point.
				Angle = Globals.Angle2D(newPolyPoints[0], newPolyPoints[2]);
				
				Points[0] = newPolyPoints[0];
				
				// The matrix is reset after being applied, so it is not applied twice.
				TransformMatrix = Globals.IDENTITY_MATRIX2D;
			}	//	try
			finally
			{
				EndUpdate(grapher);
			}	//	finally
		}	//	ApplyTransform()
		
		
		public double TextWidth()
		{
			if (_Width == 0)
			{
				// Zero width falls back to the length of the bottom edge from corner 0 to corner
				// 3.
				return Globals.Dist2D(Points[0], Points[3]);
			}	//	if
			return _Width;
		}	//	TextWidth()
		
		
		public double TextHeight(Grapher grapher)
		{
			double len = Globals.Dist2D(Points[0], Points[1]);
			// When the rectangle is degenerate, the height falls back to the font height converted
			// with the grapher. Through TextHeight(), grapher is null and the font height is used as is.
			if (len == 0)
			{
				return (grapher != null ? grapher.RealToPointsY(_FontHeightInPoints) : _FontHeightInPoints);
			}	//	if
			return len;
		}	//	TextHeight()


		public double TextHeight()
		{
			return TextHeight(null);
		}	//	TextHeight()
		
		
		public PointReal BasePoint
		{
			get
			{
				// Guarantees Points[0] exists even if the list was short.
				PopulatePoints();
				return Points[0];
			}	//	get
			set
			{
				PopulatePoints();
				Points[0] = value;
				// A null grapher makes DoPolyPoints use the raw point size as height.
				UpdateBounds(null);
			}	//	set
		}	//	BasePoint
		
		
		public override void LoadFromStream(BinaryReader reader)
		{
			base.LoadFromStream(reader);
			// The order of reads must match SaveToStream: flag byte, optional string, float
			// height, double angle, font style, double width.
			bool containsText = reader.ReadByte() != 0;
			_Text = (containsText ? reader.ReadString() : string.Empty);
			_FontHeightInPoints = reader.ReadSingle();
			_Angle = reader.ReadDouble();
			_FontStyle.LoadFromStream(reader);
			_Width = reader.ReadDouble();
			// The base class loaded only the base point; UpdateBounds then pads and rebuilds the
			// rectangle.
			Points.CanGrow = false;
			UpdateBounds(null);
		}	//	LoadFromStream()
		
		
		public override void SaveToStream(BinaryWriter writer)
		{
			PopulatePoints();
			Vector lPnts = Points;
			// Points is swapped for a one-point list so the base class writes only the base point;
			// the finally block restores the full rectangle even if writing fails.
			Points = new Vector(1);
			try
			{
				if (lPnts.Count > 0)
				{
					Points.Add(lPnts[0]);
				}	//	if
				base.SaveToStream(writer);
				// Null and empty text both write a zero flag and no string, and both load back as
				// empty.
				byte containsTxt = (byte)(_Text != null && _Text.Length > 0 ? 1 : 0);
				writer.Write(containsTxt);
				if (containsTxt != 0)
				{
					writer.Write(_Text);
				}	//	if
				writer.Write(_FontHeightInPoints);
				writer.Write(_Angle);
				_FontStyle.SaveToStream(writer);
				writer.Write(_Width);
			}	//	try
			finally
			{
				Points = lPnts;
			}	//	finally
		}	//	SaveToStream()
		
		
		public GraphicsPath GetPath(Grapher grapher, out Point origin)
		{
			float pointsHeight = (float)(FontHeightInPoints * grapher.CurrentParams.YScale);
			float pixelsHeight = grapher.PointsToPixelsY(pointsHeight);
			double realHeight = grapher.PointsToRealY(pixelsHeight);
			
			double w = _Width;
			// An unmeasured width falls back to the font height, giving a square box.
			if (w == 0)
				w = realHeight;
			
			PointReal[] newPolyPoints = new PointReal[3];
			newPolyPoints[0] = Points[0];
			newPolyPoints[1] = Globals.Point2D(newPolyPoints[0].X, newPolyPoints[0].Y - realHeight);
			newPolyPoints[2] = Globals.Point2D(newPolyPoints[0].X + w, newPolyPoints[0].Y);
			
			MatrixReal matrix;
			if (Angle != 0)
			{
				matrix = Globals.Rotate2D(Angle, newPolyPoints[0]);
				for (int i = 1; i <= 2; ++i)
				{
					newPolyPoints[i] = Globals.TransformPoint2D(newPolyPoints[i], matrix);
				}	//	for
			}	//	if
			
			// The font size in device units is the length of the height vector.
			float ww = grapher.RealToDistY(Globals.Dist2D(newPolyPoints[0], newPolyPoints[1]));
			Globals.Angle2D(newPolyPoints[0], newPolyPoints[2]);
			// With rotation the path is built at the device origin instead of the base point.
			origin = (Angle == 0 ? grapher.RealToPoint(newPolyPoints[0]) : new Point(0, 0));
			
			if (string.IsNullOrEmpty(FontStyle.Name))
			{
				// An empty font name is replaced with Arial in the shape's own FontStyle.
				FontStyle.Name = "Arial";
			}	//	if
	
			// The caller receives a new GraphicsPath and owns it.
			GraphicsPath gp = new GraphicsPath();
			gp.AddString(Text, new FontFamily(FontStyle.Name), (int)FontStyle.Style, ww, origin, System.Drawing.StringFormat.GenericTypographic);
			
			return gp;
		}	//	GetPath()

#region GetControlPoints
		
		public override void UpdateControlPoint(Grapher grapher, int index, PointReal Value)
		{
			Points.BeginUpdate();
			try
			{
				PointReal p = default(PointReal);
				
				Vector v = Points;
				
				// Indices follow GetControlPoints: even 0 to 6 are corners 0 to 3, odd 1 to 7 are
				// edge midpoints, 8 moves and 9 rotates.
				switch (index)
				{
					case 0 :
						v[0] = Value;
						// Every case that changes corner 0 copies it to point 4 so the ring stays
						// closed.
						v[4] = Value;
						
						v[1] = Globals.Perpend(Value, v[1], v[2]);
						v[3] = Globals.Perpend(Value, v[2], v[3]);
						break;
					case 1 :
						v[0] = Globals.Perpend(Value, v[0], v[3]);
						v[4] = v[0];
						
						v[1] = Globals.Perpend(Value, v[1], v[2]);
						break;
					case 2 :
						v[1] = Value;
						v[0] = Globals.Perpend(Value, v[0], v[3]);
						v[4] = v[0];
						
						v[2] = Globals.Perpend(Value, v[2], v[3]);
						break;
					case 3 :
						v[1] = Globals.Perpend(Value, v[0], v[1]);
						v[2] = Globals.Perpend(Value, v[2], v[3]);
						break;
					case 4 :
						v[2] = Value;
						v[1] = Globals.Perpend(Value, v[0], v[1]);
						v[3] = Globals.Perpend(Value, v[0], v[3]);
						break;
					case 5 :
						v[2] = Globals.Perpend(Value, v[1], v[2]);
						v[3] = Globals.Perpend(Value, v[0], v[3]);
						break;
					case 6 :
						v[3] = Value;
						v[0] = Globals.Perpend(Value, v[0], v[1]);
						v[4] = v[0];
						
						v[2] = Globals.Perpend(Value, v[1], v[2]);
						break;
					case 7 :
						v[3] = Globals.Perpend(Value, v[2], v[3]);
						v[0] = Globals.Perpend(Value, v[0], v[1]);
						v[4] = v[0];
						break;
					case 8 :
						Centroid(out p.X, out p.Y);
						
						// Translates all five points so the centroid lands on the dragged point.
						MatrixReal matrix = Globals.Translate2D(Value.X - p.X, Value.Y - p.Y);
						for (int i = 0; i < v.Count; ++i)
						{
							v[i] = Globals.TransformPoint2D(v[i], matrix);
						}	//	for (i)
						break;
					case 9 :
						Centroid(out p.X, out p.Y);
						// Rebuilds the rotate handle's spot, halfway between the centroid and the
						// midpoint of edge 2-3, to find the old angle.
						PointReal mid = Globals.Point2D((v[2].X + v[3].X)/2, (v[2].Y + v[3].Y)/2);
						PointReal nrm = Globals.Point2D((p.X + mid.X)/2, (p.Y + mid.Y)/2);
						double oldAngle = Globals.Angle2D(nrm, p);
						double newAngle = Globals.Angle2D(Value, p);
						
						matrix = Globals.Rotate2D(newAngle - oldAngle, p);
						for (int i = 0; i < v.Count; ++i)
						{
							v[i] = Globals.TransformPoint2D(v[i], matrix);
						}	//	for (i)
						// Angle is taken from the rotated bottom edge, corner 0 to corner 3.
						Angle = Globals.Angle2D(v[0], v[3]);
						break;
				}	//	switch
			}	//	try
			finally
			{
				Points.EndUpdate();
			}	//	finally
		}	//	UpdateControlPoint()
		
		
		public void MakePolyPoints(Grapher grapher)
		{
			// Rebuilds the rectangle with the current base point as its corner.
			DoPolyPoints(grapher, Points[0], false);
		}	//	MakePolyPoints()
		
		
		public void MakePolyPoints(Grapher grapher, PointReal XY)
		{
			// Places the rectangle so that XY is its centre.
			DoPolyPoints(grapher, XY, true);
		}	//	MakePolyPoints()

		
		public override Vector GetControlPoints(Grapher grapher)
		{
			Vector pnts = new Vector(10);
			
			// Rebuilds the rectangle first so the indexes below exist.
			if (Points == null || Points.Count != 5)
			{
				UpdateBounds(grapher);
			}	//	if
			
			Vector pp = Points;
			
			pnts.Add(pp[0]);
			pnts.Add((pp[0].X + pp[1].X)/2, (pp[0].Y + pp[1].Y)/2);
			pnts.Add(pp[1]);
			pnts.Add((pp[1].X + pp[2].X)/2, (pp[1].Y + pp[2].Y)/2);
			
			pnts.Add(pp[2]);
			pnts.Add((pp[2].X + pp[3].X)/2, (pp[2].Y + pp[3].Y)/2);
			pnts.Add(pp[3]);
			pnts.Add((pp[0].X + pp[3].X)/2, (pp[0].Y + pp[3].Y)/2);

			PointReal cntrd;
			Centroid(out cntrd.X, out cntrd.Y);
			pnts.Add(cntrd);
			// The rotate handle sits halfway between the centroid and the midpoint of edge 2-3,
			// which is pnts[5].
			pnts.Add((cntrd.X + pnts[5].X)/2, (cntrd.Y + pnts[5].Y)/2);
			return pnts;
		}	//	GetControlPoints()
		
		
		public override ControlPointType GetControlPointType(int index)
		{
			// Any index other than 8 and 9, including out-of-range ones, reports Node.
			ControlPointType cpt = ControlPointType.Node;	//	for: '0' <= index <= '7'
			
			if (index == 8)	// if move
			{
				cpt = ControlPointType.Move;
			}	//	if
			else if (index == 9)	// if rotate
			{
				cpt = ControlPointType.Rotate;
			}	//	if

			return cpt;
		}	//	GetControlPointType()
		
		
		
		public override bool ContainsValidInfo()
		{
			// A lone base point counts as valid.
			return Points.Count > 0;
		}	//	ContainsValidInfo()
		
		
		
		#endregion GetControlPoints
		
		/// <summary>
		/// Computes the width of the text given, into _Width variable, using given font in given drawing context.
		/// Width is set so as whole width of text can be drawn, with no characters clipped. In most cases, _Width
		/// will be wider than actual text width, since each character is returned with some unused space on both sides.
		/// </summary>
		protected void CalcWidth(Grapher grapher)
		{
			DoCalcWidth(grapher);
		}	//	CalcWidth()
		
		
		protected void DoCalcWidth(Grapher grapher)
		{
			// Empty text leaves _Width unchanged.
			if (string.IsNullOrEmpty(_Text))
				return ;
			
			// Font height is at least 2 points.
			float fontHeightInPoints = Math.Max(2, _FontHeightInPoints);
			
			using (Font fnt = new Font(_FontStyle.Name, fontHeightInPoints, _FontStyle.Style, GraphicsUnit.Point))
			{
				TextFormatFlags flags = TextFormatFlags.SingleLine;
				
				if (this is TextExShape)
				{
					flags = TextFormatFlags.WordBreak;
				}	//	if
				
				// Measures in a 1000 by 1000 pixel box; TextExShape measures with word breaks.
				Size sz = TextRenderer.MeasureText(_Text, fnt, new Size(1000, 1000), flags);
				// Adds 2 pixels before conversion, so a 120-pixel measurement gives the real width
				// of 122 pixels.
				_Width = grapher.DistToRealX(sz.Width + 2);
				if (this is TextExShape)
				{
					(this as TextExShape).Height = grapher.DistToRealY(sz.Height) + fontHeightInPoints;
				}	//	if
			}	//	using ()
		}	//	DoCalcWidth()
		
		
		public virtual void DoPolyPoints(Grapher grapher, PointReal xy, bool byCenter)
		{
			PopulatePoints();
			
			PointReal p = xy;
			double w = _Width;

			double h = 0;
			if (grapher != null)
            {
				h = grapher.PointsToRealY(_FontHeightInPoints);
            }
            else
            {
                h = _FontHeightInPoints;
            }
			
			// Each carriage return adds a line, so "A\rB\rC" splits into 3 and triples the height.
			if (Text != null &&
				(Text.IndexOf(Convert.ToChar(Keys.Return)) > -1))
			{
				string[] arr = Text.Split(Convert.ToChar(Keys.Return));
				h = arr.Length * h;
			}	//	if
			
			// Keeps the caller's update state and growth flag and restores both in finally.
			bool wasUpdating = Points.InUpdate();
			if (!wasUpdating)
			{
				Points.BeginUpdate();
			}	//	if
			bool wasGrowable = Points.CanGrow;
			Points.CanGrow = true;
			try
			{
				// When placing by centre, the base point is shifted by half the width and
				// half the height so the rectangle is centred on the point, before rotation.
				if (byCenter)
				{
					// Example: xy (10,10), w 4, h 2 gives p (8,11), corners (8,9), (12,9),
					// (12,11), centred on (10,10).
					p.X = p.X - w / 2;
					p.Y = p.Y + h / 2;
				}	//	if
				
				Points[0] = p;
				// The rectangle spans Y from p.Y - h to p.Y and X from p.X to p.X + w before
				// rotation.
				Points[1] = Globals.Point2D(p.X, p.Y - h);
				Points[2] = Globals.Point2D(p.X + w, Points[1].Y);
				Points[3] = Globals.Point2D(Points[2].X, p.Y);
				
				if (Angle != 0)
				{
					MatrixReal matrix = Globals.Rotate2D(Angle, p);
					Points[1] = Globals.TransformPoint2D(Points[1], matrix);
					Points[2] = Globals.TransformPoint2D(Points[2], matrix);
					Points[3] = Globals.TransformPoint2D(Points[3], matrix);
				}	//	if
				
				// Closes the ring by repeating the base point.
				Points[4] = Points[0];
			}	//	try
			finally
			{
				if (!wasUpdating)
				{
					Points.EndUpdate();
				}	//	if
				Points.CanGrow = wasGrowable;
			}	//	finally
		}	//	DoPolyPoints()

	}	//	class TextShape
}	//	namespace Lorbefen
