/*
 * Draws a map scale bar on a printed page and stores its settings. Two corner points in paper
 * units define the box it occupies. PaintTo first gives a zero-sized box a default size via
 * Reposition. It then derives how many map units one interval covers from the ratio between the
 * visible map window and the map shape's page bounds, draws the intervals and their distance
 * labels, and resizes the stored box to the width the text needed. Settings round-trip through a
 * binary stream and an XML element, each loader expecting the fields in the order its saver writes
 * them.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Media;
using System.ComponentModel;
			
namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// ExpandableObjectConverter lets a property grid show this object's properties as a nested,
	/// expandable entry.
	/// </summary>
	[TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))] 
	public class MapShapeScaleBar
	{
		/// <summary>
		/// Owning map shape; its paper units and bounds drive default sizing and the map-to-paper
		/// scale.
		/// </summary>
		private MapShape _mapShape;
		/// <summary>
		/// Two corners of the bar's box in paper units, index 0 the origin and index 1 the opposite
		/// corner; the constructor adds both so indexes 0 and 1 exist.
		/// </summary>
		private Vector _Points = new Vector(2);
		private string _FontName = "Arial";
		private Color _FontColor = Color.RoyalBlue;
		private float _FontSize = 7;
		private System.Drawing.FontStyle _FontStyle = System.Drawing.FontStyle.Regular;
		private Color _BackColor = Color.FromKnownColor(KnownColor.Info);
		private BarAppearance _Appearance = BarAppearance.Blockalternate;
		private PenStyle _LinesPen = new PenStyle();
		private BrushStyle _MinorBrush = new BrushStyle();
		private BrushStyle _MajorBrush = new BrushStyle();
		private double _IntervalLength = 1;
		private int _intervalNumber = 2;
		private int _NumDecimals = 0;
		private CoordUnits _Units = CoordUnits.m;
		private bool _ShowTrailingZeros = false;
		private bool _Transparent = true;
		private bool _Visible = false;
		/// <summary>
		/// Paper-unit width the last PaintTo needed for bar and labels; zero until a paint runs.
		/// </summary>
		private double _neededWidth;
	
		public MapShapeScaleBar(MapShape mapShape)
		{
			_mapShape = mapShape;
			_Points.Add(new PointReal(0.0,0.0));
			_Points.Add(new PointReal(0.0,0.0));
			_LinesPen.Style = LineStyle.Solid;
			_LinesPen.Color = Color.RoyalBlue;
			_LinesPen.Thickness = 0;
			_MajorBrush.Style = FillStyle.Solid;
			_MajorBrush.Color = Color.RoyalBlue;
			_MinorBrush.Style = FillStyle.Solid;
			_MinorBrush.Color = Color.FromArgb(255, 255, 128);
		}
	
		[DefaultValue("Arial")]
		[Description("The font name.")]
		public string FontName
		{
			get	{ return _FontName; }
			set	{ _FontName = value; }
		}

        [Description("Font color")]
        public Color FontColor
		{
			get	{ return _FontColor; }
			set	{ _FontColor = value; }
		}

        /// <summary>
        /// ResetX and ShouldSerializeX follow the designer naming pattern, letting a property grid
        /// reset this color and serialize it only when it differs from the default.
        /// </summary>
        private void	ResetFontColor()
		{
			_FontColor = Color.RoyalBlue;
		}
		
		private bool ShouldSerializeFontColor()
		{
			return _FontColor != Color.RoyalBlue;
		}
		
		[DefaultValue(7.0f)]
		[Description("Font size in points")]
		public float FontSize
		{
			get	{ return _FontSize; }
			set	{ _FontSize = value; }
		}
			
		[DefaultValue(0)]
		[Description("Font style")]
		public System.Drawing.FontStyle FontStyle
		{
			get	{ return _FontStyle; }
			set	{ _FontStyle = value; }
		}

        [Description("Background color if not _transparent.")]
        public Color BackColor
		{
			get	{ return _BackColor; }
			set	{ _BackColor = value; }
		}

        private void	ResetBackColor()
		{
			_BackColor = Color.FromKnownColor(KnownColor.Info);
		}
		
		private bool ShouldSerializeBackColor()
		{
			return _BackColor != Color.FromKnownColor(KnownColor.Info);
		}
		
		[DefaultValue(BarAppearance.Blockalternate)]
		[Description("The blocks _appearance.")]
		public BarAppearance Appearance
		{
			get	{ return _Appearance; }
			set	{ _Appearance = value; }
		}
		
		[Description("The pen configuration for the lines. The pen width is considered in pixels.")]
		public PenStyle LinesPen
		{
			get { return _LinesPen;	}
		}
			
		[Description("The brush configuration of the minor scale.")]
		public BrushStyle MinorBrush
		{
			get { return _MinorBrush; }
		}
		
		[Description("The brush configuration of the major scale.")]
		public BrushStyle MajorBrush
		{
			get { return _MajorBrush; }
		}

		[DefaultValue(1.0)]
		[Description("Length for every interval.")]
		public double IntervalLength
		{
			get	{ return _IntervalLength; }
			set	{ _IntervalLength = value; }
		}
		
		[Description("Number of intervals to draw.")]
		[DefaultValue(2)]
		public int IntervalNumber
		{
			get	{ return _intervalNumber; }
			set	{ _intervalNumber = value; }
		}
		
		[Description("Number of decimals to show for measures.")]
		[DefaultValue(0)]
		public int NumDecimals
		{
			get	{ return _NumDecimals; }
			set	{ _NumDecimals = value; }
		}

		[Browsable(false)]
		public double NeededWidth
		{
			get	{ return _neededWidth; }
		}
		
		[Description("Units to which the measures are displayed.")]
		[DefaultValue(CoordUnits.m)]
		public CoordUnits Units
		{
			get	{ return _Units; }
			set	{ _Units = value; }
		}
		
		[DefaultValue(false)]
		[Description("Defines if trailing are displayed for text distance.")]
		public bool ShowTrailingZeros
		{
			get	{ return _ShowTrailingZeros; }
			set	{ _ShowTrailingZeros = value; }
		}
		
		[Description("Defines if the background is _transparent.")]
		[DefaultValue(true)]
		public bool Transparent
		{
			get	{ return _Transparent; }
			set	{ _Transparent = value; }
		}
		
		[Description("Defines if the scale bar is visible.")]
		[DefaultValue(false)]
		public bool Visible
		{
			get	{ return _Visible; }
			set	{ _Visible = value;	}
		}

		[Browsable(false)]
		public RectReal Bounds
		{
			get	{ return new RectReal(_Points[0], _Points[1]); }
			set
			{
				_Points.BeginUpdate();
				_Points[0] = value.Emin;
				_Points[1] = value.Emax;
				_Points.EndUpdate();
			}
		}

		[Description("The height of the scale bar.")]
		public double Height
		{
			get	{ return _Points[1].Y - _Points[0].Y; }
			// Setting Height keeps the origin and moves only the second corner's Y, e.g. origin Y
			// 2 and value 0.5 put it at 2.5.
			set	{ _Points[1] = new PointReal(_Points[1].X, _Points[0].Y + value); }
		}
		
		[Browsable(false)]
		public Vector Points
		{
			get { return _Points;	}
		}
		
		private RectReal MapShapeBounds()
		{
			// The shape's bounds pass through Globals.ReorderRect2D before use; PaintTo divides by
			// the resulting Width.
			return Globals.ReorderRect2D(_mapShape.Bounds);
		}

		/// <summary>
		/// Acts only when the box has no positive extent: a zero width becomes 1 inch and a zero
		/// height 0.25 inch, converted to the shape's paper units, e.g. 25.4 by 6.35 in
		/// millimetres. A negative extent is left as is and just rewritten from the origin.
		/// </summary>
		public void Reposition()
		{
			double Width = _Points[1].X - _Points[0].X;
			double Height = _Points[1].Y - _Points[0].Y;
			if (Width <= 0 || Height <= 0)
			{
				bool WidthChanged = false;
				bool HeightChanged = false;
				if (Width == 0)
				{
					Width = 1;
					WidthChanged = true;
				}
				if (Height == 0)
				{
					Height = 0.25;
					HeightChanged = true;
				}
				switch (_mapShape.PaperUnits)
				{
					case ScaleUnits.Mms:
						if (WidthChanged)
							Width *= 25.4;
						if (HeightChanged)
							Height *= 25.4;
						break;
					case ScaleUnits.Cms:
						if (WidthChanged)
							Width *= 2.54;
						if (HeightChanged)
							Height *= 2.54;
						break;
				}
				_Points[1] = new PointReal(_Points[0].X + Width, _Points[0].Y + Height);
			}
		}

		public void PaintTo(Grapher PageGrapher, Grapher MapGrapher, Graphics g, DataSource ds)
		{
			if (!_Visible)
				return;
			string s, Units;
			double coord;
			double Interval = 0;
			bool IsBlack = true;
			double realInterval;
			Brush paintBrush;
			float width = 0;
			float textInterval = 0;
			float textH;
			Font myFont;
			RectangleF barRect;
			RectangleF myRectangle;
			SizeF textWidth;
			// One pixel here is 1/72 inch, i.e. one point, expressed in paper units and then
			// converted to a page drawing distance; it serves as the small gap and overlap between
			// parts.
			float onePixel = 1.0f / 72.0f;
			if (_mapShape.PaperUnits == ScaleUnits.Mms)
				onePixel = onePixel / 25.4f;
			else if (_mapShape.PaperUnits == ScaleUnits.Cms)
				onePixel = onePixel / 2.54f;
			onePixel = PageGrapher.RealToDistY(onePixel);
			// The font size in points is turned into paper units and then mapped through the page
			// grapher to the size passed to Font.
			float TextHeight = _FontSize * 1 / 72;
			if (_mapShape.PaperUnits == ScaleUnits.Mms)
				TextHeight = TextHeight / 25.4f;
			else if (_mapShape.PaperUnits == ScaleUnits.Cms)
				TextHeight = TextHeight / 2.54f;
			TextHeight = PageGrapher.RealToPointsY(TextHeight);
			myFont = new Font(_FontName, TextHeight, _FontStyle);
			// Reposition must run before Bounds is read so a box with zero size still yields a
			// drawable rectangle.
			Reposition();
			myRectangle = PageGrapher.RealToRectF(Bounds);
			if (!_Transparent)
				g.FillRectangle(new SolidBrush(_BackColor), myRectangle);
			// Interval is still 0 here, so this measures the first label; half its width shifts
			// the bar right so that label, centred on the bar's left edge, stays inside the box.
			if (!_ShowTrailingZeros && Interval == (int)Interval)
			{
				textInterval = g.MeasureString(Interval.ToString(), myFont).Width;
			}
			else
			{
				textInterval = g.MeasureString(Interval.ToString(string.Format("N{0}", NumDecimals.ToString())), myFont).Width;
			}
			// This paper-unit name only feeds the text height measurement below; the units printed
			// after the last label are looked up again from _Units.
			Units = Globals.ProjectionUnits[(int)_mapShape.PaperUnits].id.ToString();
			RectReal MapWinBounds = MapGrapher.CurrentParams.VisualWindow;
			RectReal WordMapSize = MapShapeBounds();
			double one = 1;
			if (_mapShape.PaperUnits == ScaleUnits.Mms)
				one /= 25.4;
			else if (_mapShape.PaperUnits == ScaleUnits.Cms)
				one /= 2.54;
			// Map units per interval: the interval's paper length divided by the shape's paper
			// width and multiplied by the visible map window's width, e.g. paper length 2, shape
			// width 100 and window width 5000 give 100 map units.
			realInterval = one * _IntervalLength / WordMapSize.Width * MapWinBounds.Width;
			float dist = PageGrapher.RealToDistX(one * _IntervalLength);
			SizeF TStrSize = g.MeasureString("0", myFont);
			SizeF TStrU = g.MeasureString(Units, myFont);
			textH = Math.Max(TStrSize.Height, TStrU.Height);
			Interval = 0;
			// This first pass only measures every label to find the tallest text, which sets how
			// far down the bar starts; without a data source the raw map-unit value is the label.
			for (int i = 1; i <= _intervalNumber; i++)  
			{
				Interval += realInterval;
				double Interval1 = Interval;
				if (ds == null)
					coord = Interval1;
				else
					coord = ds.DistanceFromMapUnits(Interval1, _Units);
				textWidth = g.MeasureString(coord.ToString(), myFont);
				textH = Math.Max(textWidth.Height, textH);
			}
			float barWidth = PageGrapher.RealToDistX(one * _IntervalLength);
			float barTop = myRectangle.Top + textH + onePixel;
			// The bar starts one pixel below the text row, is offset right by half the first
			// label's width, and each interval is one interval's paper length wide.
			barRect = new RectangleF(myRectangle.Left + textInterval / 2 + onePixel, barTop, barWidth, myRectangle.Height - textH  - onePixel);
			Brush majorBrush = _MajorBrush.CreateBrush();
			Brush minorBrush = _MinorBrush.CreateBrush();
			Brush fontBrush = new SolidBrush(_FontColor);
			// The line thickness is converted to pixels through the map grapher, not the page
			// grapher.
			float pixels = MapGrapher.GetPixelsForPen(_LinesPen.Thickness);
			Pen linePen = _LinesPen.CreatePen(pixels);
			// The finally block disposes every GDI+ object created above even if drawing throws.
			try
			{
				Interval = 0;
				for (int i = 1; i <= _intervalNumber; i++)
				{
					if (_Appearance == BarAppearance.Blockalternate)
					{
						// Blockalternate splits each interval into a top and bottom half with
						// swapped brushes, giving a checker pattern across intervals; the lower
						// half starts one unit above the upper half's bottom so their outlines
						// overlap.
						float barHeight = (barRect.Bottom - barRect.Top) / 2;
						RectangleF stepRect = new RectangleF(barRect.Location, new SizeF(barRect.Width, barHeight));
						paintBrush = IsBlack ? majorBrush : minorBrush;
						g.FillRectangle(paintBrush, new RectangleF(stepRect.Left,
							stepRect.Top,
							stepRect.Width,					
							stepRect.Height));
						g.DrawRectangle(linePen,
							stepRect.Left,
							stepRect.Top,
							stepRect.Width, 
							stepRect.Height);
						stepRect = new RectangleF(new PointF(stepRect.Left, stepRect.Bottom - 1),
							new SizeF(stepRect.Width, barHeight));
						paintBrush = IsBlack ? minorBrush : majorBrush;
						g.FillRectangle(paintBrush, new RectangleF(stepRect.Left,
							stepRect.Top,
							stepRect.Width,					
							stepRect.Height));
						g.DrawRectangle(linePen,
							stepRect.Left,
							stepRect.Top,
							stepRect.Width, 
							stepRect.Height);
					}
					else if (_Appearance == BarAppearance.Block)
					{
						// Block fills each whole interval, alternating the major and minor
						// brushes.
						paintBrush = IsBlack ? majorBrush : minorBrush;
						g.FillRectangle(paintBrush, new RectangleF(barRect.Left,
							barRect.Top,
							barRect.Width,					
							barRect.Height));
						g.DrawRectangle(linePen,
							barRect.Left,
							barRect.Top,
							barRect.Width, 
							barRect.Height);
					}
					else
					{
						// Any other appearance draws only an outline open at the top for each
						// interval: its left, bottom and right edges.
						float barLeft0 = barRect.Left;
						float barRight0 = barRect.Right;
						float barBottom0 = barRect.Bottom;
						float barTop0 = barRect.Top;
						g.DrawLine(linePen,
							barLeft0, 
							barTop0, 
							barLeft0, 
							barBottom0);
						g.DrawLine(linePen,
							barLeft0, 
							barBottom0, 
							barRight0, 
							barBottom0);
						g.DrawLine(linePen,
							barRight0, 
							barBottom0, 
							barRight0, 
							barTop0);
					}
					if (ds == null)
						coord = Interval;
					else
						coord = ds.DistanceFromMapUnits(Interval, _Units);
					// Whole values print without decimals unless ShowTrailingZeros is set;
					// otherwise the N format shows NumDecimals digits, e.g. 2.5 with two decimals
					// gives '2.50', and groups thousands by the current culture.
					if (!_ShowTrailingZeros && coord == (int)coord)
						s = coord.ToString();
					else
						s = coord.ToString(string.Format("N{0}", _NumDecimals.ToString()));
					width = g.MeasureString(s, myFont).Width;
					// Each label is centred on its interval's left edge and drawn at the top of
					// the box.
					g.DrawString(s, myFont, fontBrush, barRect.Left - width / 2, myRectangle.Top);
					// Advancing by one pixel less than the interval width makes neighbouring
					// intervals share their border line.
					barRect.Offset(dist - onePixel, 0);
					Interval += realInterval;
					IsBlack = !IsBlack;
				}
				// After the loop Interval holds the total length, which labels the bar's right end
				// together with the name of _Units.
				realInterval = Interval;
				if (ds == null)
					coord = realInterval;
				else
					coord = ds.DistanceFromMapUnits(realInterval, _Units);
				if (!_ShowTrailingZeros && coord == (int)coord)
					s = coord.ToString();
				else
					s = coord.ToString(string.Format("N{0}", _NumDecimals.ToString()));
				SizeF sX = g.MeasureString(s, myFont);
				width = sX.Width;
				Units = Globals.ProjectionUnits[(int)_Units].id.ToString();
				g.DrawString(s + " " + Units, myFont, fontBrush, barRect.Left - width / 2, myRectangle.Top + onePixel);
				SizeF sU = g.MeasureString(s + " " + Units, myFont);
				// The width from the box's left edge to the end of the final label is converted
				// back to paper units and stored as the box's new width, so Bounds after painting
				// fits the drawn content.
				_neededWidth = PageGrapher.DistToRealX(barRect.Left - width / 2 + 
								sU.Width - myRectangle.Left);
				PointReal newPoint = new PointReal(_Points[0].X + _neededWidth, _Points[1].Y);
				_Points[1] = newPoint;
				
			}
			finally
			{
				majorBrush.Dispose();
				minorBrush.Dispose();
				fontBrush.Dispose();
				linePen.Dispose();
				myFont.Dispose();
			}			
		}


		/// <summary>
		/// Reads fields in exactly the order SaveToStream writes them; a zero flag byte before the
		/// font name means no name was stored and falls back to Arial.
		/// </summary>
		public void LoadFromStream(BinaryReader r)
		{
			_Points.LoadFromStream(r);
			_FontName = (r.ReadByte() != 0) ? r.ReadString() : "Arial";
			_FontColor = Globals.ReadColor(r);
			_FontSize = r.ReadSingle();
			_FontStyle = (System.Drawing.FontStyle)r.ReadInt32();
			_BackColor = Globals.ReadColor(r);
			_Appearance = (BarAppearance)r.ReadByte();
			_LinesPen.LoadFromStream(r);
			_MinorBrush.LoadFromStream(r);
			_MajorBrush.LoadFromStream(r);
			_IntervalLength = r.ReadDouble();
			_intervalNumber = r.ReadInt32();
			_NumDecimals = r.ReadInt32();
			_Units = (CoordUnits)r.ReadByte();
			_ShowTrailingZeros = r.ReadBoolean();
			_Transparent = r.ReadBoolean();
			_Visible = r.ReadBoolean();
		}
		
		public void LoadFromXml(XmlReader reader, string localName)
		{
			// Reads child elements by case-insensitive name until the end tag named localName;
			// unrecognised elements are ignored, and colors are ARGB integers as SaveToXml writes
			// them.
			while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
						if (string.Compare(reader.LocalName, "Points", true) == 0)
							_Points.LoadFromXml(reader, "Points");
						else if (string.Compare(reader.LocalName, "FontName", true) == 0)
							_FontName = reader.ReadString();
						else if (string.Compare(reader.LocalName, "FontColor", true) == 0)
							_FontColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
						else if (string.Compare(reader.LocalName, "FontSize", true) == 0)
							_FontSize = XmlConvert.ToSingle(reader.ReadString());
						else if (string.Compare(reader.LocalName, "Style", true) == 0)
							_FontStyle = Globals.LoadFontStyleFromXml(reader, "Style");
						else if (string.Compare(reader.LocalName, "BackColor", true) == 0)
							_BackColor = Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
						else if (string.Compare(reader.LocalName, "Appearance", true) == 0)
							_Appearance= (BarAppearance)Enum.Parse(typeof(BarAppearance), reader.ReadString(), true);
						else if (string.Compare(reader.LocalName, "LinesPen", true) == 0)
							_LinesPen.LoadFromXml(reader, "LinesPen");
						else if (string.Compare(reader.LocalName, "MinorBrush", true) == 0)
							_MinorBrush.LoadFromXml(reader, "MinorBrush");
						else if (string.Compare(reader.LocalName, "MajorBrush", true) == 0)
							_MajorBrush.LoadFromXml(reader, "MajorBrush");
						else if (string.Compare(reader.LocalName, "IntervalLength", true) == 0)
							_IntervalLength = XmlConvert.ToDouble(reader.ReadString());
						else if (string.Compare(reader.LocalName, "IntervalNumber", true) == 0)
							_intervalNumber = XmlConvert.ToInt32(reader.ReadString());
						else if (string.Compare(reader.LocalName, "NumDecimals", true) == 0)
							_NumDecimals = XmlConvert.ToInt32(reader.ReadString());
						else if (string.Compare(reader.LocalName, "Units", true) == 0)
							_Units= (CoordUnits)Enum.Parse(typeof(CoordUnits), reader.ReadString(), true);
						else if (string.Compare(reader.LocalName, "ShowTrailingZeros", true) == 0)
							_ShowTrailingZeros= XmlConvert.ToBoolean(reader.ReadString());
						else if (string.Compare(reader.LocalName, "Transparent", true) == 0)
							_Transparent = XmlConvert.ToBoolean(reader.ReadString());
						else if (string.Compare(reader.LocalName, "Visible", true) == 0)
							_Visible = XmlConvert.ToBoolean(reader.ReadString());
                        break;
                    case XmlNodeType.EndElement:
                        if (string.Compare(localName, reader.LocalName, true) == 0)
                            return;
                        break;
                }
            }
        }

		public void SaveToXml(XmlWriter writer, string localName)
		{
			writer.WriteStartElement(localName);
			_Points.SaveToXml(writer, "Points");
			writer.WriteElementString("FontName", _FontName);
			writer.WriteElementString("FontColor", XmlConvert.ToString(_FontColor.ToArgb()));
			writer.WriteElementString("FontSize", XmlConvert.ToString(_FontSize));
			Globals.SaveFontStyleToXml(writer, "Style", _FontStyle);
			writer.WriteElementString("BackColor", XmlConvert.ToString(_BackColor.ToArgb()));
			writer.WriteElementString("Appearance", _Appearance.ToString());
			_LinesPen.SaveToXml(writer, "LinesPen");
			_MinorBrush.SaveToXml(writer, "MinorBrush");
			_MajorBrush.SaveToXml(writer, "MajorBrush");
			writer.WriteElementString("IntervalLength", XmlConvert.ToString(_IntervalLength));
			writer.WriteElementString("IntervalNumber", XmlConvert.ToString(_intervalNumber));
			writer.WriteElementString("NumDecimals", XmlConvert.ToString(_NumDecimals));
			writer.WriteElementString("Units", _Units.ToString());
			writer.WriteElementString("ShowTrailingZeros", XmlConvert.ToString(_ShowTrailingZeros));
			writer.WriteElementString("Transparent", XmlConvert.ToString(_Transparent));
			writer.WriteElementString("Visible", XmlConvert.ToString(_Visible));
			writer.WriteEndElement();
		}

		public void SaveToStream(BinaryWriter w)
		{
			_Points.SaveToStream(w);
			// An empty font name is written as a zero flag with no string, which LoadFromStream
			// reads back as Arial.
			byte fTemp = (_FontName.Length > 0) ? (byte)1 : (byte)0;
			w.Write(fTemp);
			if (fTemp != 0) 
				w.Write(_FontName);
			Globals.WriteColor(_FontColor, w);
			w.Write(_FontSize);
			int iTemp = (int)_FontStyle;
			w.Write(iTemp);
			Globals.WriteColor(_BackColor, w);
			// Appearance and Units are stored as one byte each, so only values up to 255
			// round-trip.
			fTemp = (byte)_Appearance;
			w.Write(fTemp);
			_LinesPen.SaveToStream(w);
			_MinorBrush.SaveToStream(w);
			_MajorBrush.SaveToStream(w);
			w.Write(_IntervalLength);
			w.Write(_intervalNumber);
			w.Write(_NumDecimals);
			fTemp = (byte)_Units;
			w.Write(fTemp);
			w.Write(_ShowTrailingZeros);
			w.Write(_Transparent);
			w.Write(_Visible);
		}
	}
}
