/*
 * Holds the settings of a map scale bar, stores and loads them, and draws the bar. Settings live
 * in private fields behind designer-friendly properties. LoadFromStream/SaveToStream use a fixed
 * binary layout: font, colours, appearance, then the pen and the two brushes.
 * LoadFromXml/SaveToXml use named elements, which also carry intervals, units, visibility,
 * location and size. PaintTo first calls NeededDimensions to size the bar from the screen DPI and
 * the map distance one segment covers, stores that size, then draws alternating segments with
 * their distance labels. GetActualLocation and Reposition place the bar in a corner of a given
 * area using the stored size, so they follow the size from the latest paint.
 */
using System;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using System.IO;



namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show the bar's own properties as an
    /// expandable node under the property that holds it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ScaleBar
    {
        /// <summary>
        /// SaveToXml and LoadFromXml share these element names, and the loader matches them without
        /// regard to case, so renaming one changes the saved format in both directions.
        /// </summary>
        private const string kFontName = "FontName";
        private const string kFontColor = "FontColor";
        private const string kBackColor = "BackColor";
        private const string kAppearance = "Appearance";
        private const string kLinesPen = "LinesPen";
        private const string kMinorBrush = "MinorBrush";
        private const string kMajorBrush = "MajorBrush";
        private const string kFontSize = "FontSize";
        private const string kStyle = "Style";
        private const string kIntervalLengthUnits = "IntervalLengthUnits";
        private const string kIntervalLength = "IntervalLength";
        private const string kIntervalNumber = "IntervalNumber";
        private const string kBarHeight = "BarHeight";
        private const string kNumDecimals = "NumDecimals";
        private const string kResizePosition = "ResizePosition";
        private const string kUnits = "Units";
        private const string kShowTrailingZeros = "ShowTrailingZeros";
        private const string kTransparent = "Transparent";
        private const string kVisible = "Visible";
        private const string kLocationX = "LocationX";
        private const string kLocationY = "LocationY";
        private const string kWidth = "Width";
        private const string kHeight = "Height";

        /// <summary>
        /// Font is immutable, so the loaders build a new Font instead of changing this one; 7-point
        /// Arial stays in use until a load replaces it.
        /// </summary>
        private Font _font = new Font("Arial", 7f, GraphicsUnit.Point);
        private Color _fontColor = Color.RoyalBlue;
        private Color _backColor = Color.FromKnownColor(KnownColor.Info);
        private BarAppearance _appearance;
        /// <summary>
        /// The pen and both brushes are created here and never replaced. Their properties have no
        /// setter and the loaders fill them in place, so references handed out stay valid.
        /// </summary>
        private PenStyle _linesPen = new PenStyle();
        private BrushStyle _minorBrush = new BrushStyle();
        private BrushStyle _majorBrush = new BrushStyle();
        private ScaleUnits _intervalLengthUnits = ScaleUnits.Cms;
        private double _intervalLength = 1.0;
        private int _intervalNumber = 2;
        private int _barHeight = 8;
        private int _numDecimals = 0;
        private ResizePosition _resizePosition = ResizePosition.LowerRight;
        private CoordUnits _units;
        private bool _showTrailingZeros;
        private bool _transparent = true;
        private bool _visible = true;
        private PointF _location = new PointF(0f, 0f);
        /// <summary>
        /// 217 x 33 is also the default used by ResetSize, by ShouldSerializeSize and by
        /// LoadFromXml when no Width or Height element is present.
        /// </summary>
        private SizeF _size = new SizeF(217f, 33f);

        public ScaleBar()
        {
            // Thickness goes through Grapher.GetPixelsForPen when measuring and drawing, so the
            // drawn width comes from that conversion, not from this value directly.
            _linesPen.Style = LineStyle.Solid;
            _linesPen.Color = Color.RoyalBlue;
            _linesPen.Thickness = 0f;

            _majorBrush.Style = FillStyle.Solid;
            _majorBrush.Color = Color.RoyalBlue;

            _minorBrush.Style = FillStyle.Solid;
            // By default the segments alternate between RoyalBlue (major) and pale yellow,
            // 255,255,128 (minor).
            _minorBrush.Color = Color.FromArgb(0xff, 0xff, 0x80);
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        /// <summary>
        /// System.ComponentModel finds ResetX and ShouldSerializeX by name. A property grid calls
        /// Reset to restore RoyalBlue, and the designer writes FontColor only when ShouldSerialize
        /// returns true, which is when the colour differs from that default.
        /// </summary>
        private void ResetFontColor()
        {
            _fontColor = Color.RoyalBlue;
        }

        private bool ShouldSerializeFontColor()
        {
            return (_fontColor != Color.RoyalBlue);
        }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        /// <summary>
        /// DefaultValue only guides the designer's serialization and reset display. It does not set
        /// the field, which starts at the enum's zero value.
        /// </summary>
        [DefaultValue(BarAppearance.Blockalternate)]	
        public BarAppearance Appearance
        {
            get { return _appearance; }
            set { _appearance = value; }
        }

        /// <summary>
        /// Content visibility makes the designer serialize the pen's own properties instead of
        /// assigning a new object, which suits a property with no setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PenStyle LinesPen
        {
            get { return _linesPen; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BrushStyle MinorBrush
        {
            get { return _minorBrush; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BrushStyle MajorBrush
        {
            get { return _majorBrush; }
        }

        [DefaultValue(ScaleUnits.Cms)]
        public ScaleUnits IntervalLengthUnits
        {
            get { return _intervalLengthUnits; }
            set { _intervalLengthUnits = value; }
        }

        /// <summary>
        /// IntervalLength is a length on screen in IntervalLengthUnits, not a map distance;
        /// NeededDimensions turns it into pixels.
        /// </summary>
        [DefaultValue(1.0)]
        public double IntervalLength
        {
            get { return _intervalLength; }
            set { _intervalLength = value; }
        }

        [DefaultValue(2)]
        public int IntervalNumber
        {
            get { return _intervalNumber; }
            set { _intervalNumber = value; }
        }

        [DefaultValue(8)]
        public int BarHeight
        {
            get { return _barHeight; }
            set { _barHeight = value; }
        }

        /// <summary>
        /// NumDecimals builds the "N" format used for labels that are not whole or when
        /// ShowTrailingZeros is set. For example, 2 gives "{0:N2}", so 1234.5 prints as 1,234.50 in
        /// an English culture.
        /// </summary>
        [DefaultValue(0)]
        public int NumDecimals
        {
            get { return _numDecimals; }
            set { _numDecimals = value; }
        }

        [DefaultValue(ResizePosition.LowerRight)]
        public ResizePosition ResizePosition
        {
            get { return _resizePosition; }
            set { _resizePosition = value; }
        }

        [DefaultValue(CoordUnits.m)]
        public CoordUnits Units
        {
            get { return _units; }
            set { _units = value; }
        }

        [DefaultValue(false)]
        public bool ShowTrailingZeros
        {
            get { return _showTrailingZeros; }
            set { _showTrailingZeros = value; }
        }

        [DefaultValue(true)]
        public bool Transparent
        {
            get { return _transparent; }
            set { _transparent = value; }
        }

        [DefaultValue(true)]
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public PointF Location
        {
            get { return _location; }
            set { _location = value; }
        }

        /// <summary>
        /// Same Reset/ShouldSerialize pairing as FontColor, with the origin as the default
        /// location. Converting a Point to PointF keeps the coordinate values.
        /// </summary>
        private void ResetLocation()
        {
            _location = (PointF)(new Point(0, 0));
        }

        private bool ShouldSerializeLocation()
        {
            return (_location != (PointF)(new Point(0, 0)));
        }

        public SizeF Size
        {
            get { return _size; }
            set { _size = value; }
        }

        private void ResetSize()
        {
            _size = (SizeF)(new Size(217, 33));
        }

        private bool ShouldSerializeSize()
        {
            return (_size != (SizeF)(new Size(217, 33)));
        }

        /// <summary>
        /// Reads the layout SaveToStream writes and must keep the same order. That order is: a name
        /// flag byte, the name only when the flag is non-zero, four style flag bytes, the point
        /// size as a float, the font colour and then the back colour as A,R,G,B bytes, one
        /// appearance byte, then the pen and the minor and major brushes. Intervals, units,
        /// visibility, location and size are not in this layout and keep their current values.
        /// </summary>
        public void LoadFromStream(BinaryReader r)
        {
            // A zero flag leaves the face name null; SaveToStream writes a zero flag when the font
            // name is empty or blank.
            String face = (r.ReadByte() != 0x00) ? r.ReadString() : null;
            bool bold = (r.ReadByte() != 0x00);
            bool italic = (r.ReadByte() != 0x00);
            bool underline = (r.ReadByte() != 0x00);
            bool strikeout = (r.ReadByte() != 0x00);
            float size = r.ReadSingle();
            Byte a, red, green, blue;
            a = r.ReadByte();
            red = r.ReadByte();
            green = r.ReadByte();
            blue = r.ReadByte();

            _fontColor = Color.FromArgb(a, red, green, blue);

            // The four flags are OR-ed onto Regular, so bold and underline set together give Bold
            // | Underline.
            System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
            if (bold) style |= System.Drawing.FontStyle.Bold;
            if (italic) style |= System.Drawing.FontStyle.Italic;
            if (underline) style |= System.Drawing.FontStyle.Underline;
            if (strikeout) style |= System.Drawing.FontStyle.Strikeout;
            _font = new Font(face, size, style, GraphicsUnit.Point);

            a = r.ReadByte();
            red = r.ReadByte();
            green = r.ReadByte();
            blue = r.ReadByte();
            _backColor = Color.FromArgb(a, red, green, blue);

            // The appearance travels as a single byte, so its enum values must fit in 0–255 to
            // round-trip.
            _appearance = (BarAppearance)r.ReadByte();
            _linesPen.LoadFromStream(r);
            _minorBrush.LoadFromStream(r);
            _majorBrush.LoadFromStream(r);
        }

        #region Xml Stream
        /// <summary>
        /// Reads child elements until the end tag named localName (compared without case) and
        /// assigns each known one; the next Read passes over unknown elements. Font name, size and
        /// style collect in locals seeded from the current font and form one new Font at the end,
        /// since a Font cannot be changed part by part. Location and size start from 0,0 and 217 x
        /// 33 instead, so a missing element resets them rather than keeping the current value.
        /// </summary>
        public void LoadFromXml(XmlReader reader, string localName)
        {
            float locationX = 0f, locationY = 0f, width = 217f, height = 33f;
            string fontName = _font.Name;
            float fontSize = _font.SizeInPoints;
            System.Drawing.FontStyle fontStyle = _font.Style;

            while (reader.Read())
            {
                // This test comes first so the loop stops at the owning element's end tag; end
                // tags with other names fall through and are skipped.
                if ((reader.NodeType == XmlNodeType.EndElement) && (string.Compare(localName, reader.LocalName, true) == 0))
                    break;
                else if (reader.NodeType == XmlNodeType.Element)
                {
                    // ReadString returns the element's text and leaves the reader on its end tag,
                    // so the next Read reaches the following sibling. Nested pen and brush
                    // elements get the reader plus their element name and read up to their own end
                    // tag. Transparent uses Boolean.Parse, which accepts the "true"/"false" text
                    // that SaveToXml writes.
                    if (string.Compare(reader.LocalName, kFontName, true) == 0) fontName = reader.ReadString();
                    else if (string.Compare(reader.LocalName, kFontColor, true) == 0) this._fontColor = System.Drawing.Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                    else if (string.Compare(reader.LocalName, kBackColor, true) == 0) this._backColor = System.Drawing.Color.FromArgb(XmlConvert.ToInt32(reader.ReadString()));
                    else if (string.Compare(reader.LocalName, kAppearance, true) == 0) this._appearance = (BarAppearance)Enum.Parse(typeof(BarAppearance), reader.ReadString(), true);
                    else if (string.Compare(reader.LocalName, kLinesPen, true) == 0) this._linesPen.LoadFromXml(reader, kLinesPen);
                    else if (string.Compare(reader.LocalName, kMinorBrush, true) == 0) this._minorBrush.LoadFromXml(reader, kMinorBrush);
                    else if (string.Compare(reader.LocalName, kMajorBrush, true) == 0) this._majorBrush.LoadFromXml(reader, kMajorBrush);
                    else if (string.Compare(reader.LocalName, kFontSize, true) == 0) fontSize = XmlConvert.ToSingle(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kStyle, true) == 0) fontStyle = Globals.LoadFontStyleFromXml(reader, kStyle);
                    else if (string.Compare(reader.LocalName, kIntervalLengthUnits, true) == 0) _intervalLengthUnits = (ScaleUnits)Enum.Parse(typeof(ScaleUnits), reader.ReadString(), true);
                    else if (string.Compare(reader.LocalName, kIntervalLength, true) == 0) _intervalLength = XmlConvert.ToDouble(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kIntervalNumber, true) == 0) _intervalNumber = XmlConvert.ToInt32(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kBarHeight, true) == 0) _barHeight = XmlConvert.ToInt32(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kNumDecimals, true) == 0) _numDecimals = XmlConvert.ToInt32(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kResizePosition, true) == 0) _resizePosition = (ResizePosition)Enum.Parse(typeof(ResizePosition), reader.ReadString(), true);
                    else if (string.Compare(reader.LocalName, kUnits, true) == 0) _units = (CoordUnits)Enum.Parse(typeof(CoordUnits), reader.ReadString(), true);
                    else if (string.Compare(reader.LocalName, kShowTrailingZeros, true) == 0) _showTrailingZeros = XmlConvert.ToBoolean(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kTransparent, true) == 0) _transparent = Boolean.Parse(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kVisible, true) == 0) _visible = XmlConvert.ToBoolean(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kLocationX, true) == 0) locationX = XmlConvert.ToSingle(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kLocationY, true) == 0) locationY = XmlConvert.ToSingle(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kWidth, true) == 0) width = XmlConvert.ToSingle(reader.ReadString());
                    else if (string.Compare(reader.LocalName, kHeight, true) == 0) height = XmlConvert.ToSingle(reader.ReadString());
                }
            }
            // Location and size are applied from the locals only after the loop. The font is
            // rebuilt once, in points, from the gathered name, size and style.
            _location = new System.Drawing.PointF(locationX, locationY);
            _size = new System.Drawing.SizeF(width, height);
            _font = new Font(fontName, fontSize, fontStyle, GraphicsUnit.Point);
        }

        /// <summary>
        /// Writes one element named localName with a child per setting. Order does not matter to
        /// LoadFromXml, which matches by name. Colours are stored as the signed 32-bit ARGB
        /// integer, so an opaque colour such as RoyalBlue becomes a negative number because its
        /// alpha byte is 0xFF.
        /// </summary>
        public void SaveToXml(XmlWriter writer, string localName)
        {
            // Element
            writer.WriteStartElement(localName);

            // Child elements 
            writer.WriteElementString(kFontName, _font.Name);
            writer.WriteElementString(kFontColor, XmlConvert.ToString(_fontColor.ToArgb()));
            writer.WriteElementString(kBackColor, XmlConvert.ToString(_backColor.ToArgb()));
            writer.WriteElementString(kAppearance, _appearance.ToString());
            _linesPen.SaveToXml(writer, kLinesPen);
            _minorBrush.SaveToXml(writer, kMinorBrush);
            _majorBrush.SaveToXml(writer, kMajorBrush);
            // The size is written in points, matching the GraphicsUnit.Point the loaders use to
            // rebuild the font.
            writer.WriteElementString(kFontSize, XmlConvert.ToString(_font.SizeInPoints));
            // The style goes through the Globals helper that pairs with LoadFontStyleFromXml on
            // load.
            Globals.SaveFontStyleToXml(writer, kStyle, _font.Style);
            writer.WriteElementString(kIntervalLengthUnits, _intervalLengthUnits.ToString());
            writer.WriteElementString(kIntervalLength, XmlConvert.ToString(this._intervalLength));
            writer.WriteElementString(kIntervalNumber, XmlConvert.ToString(_intervalNumber));
            writer.WriteElementString(kBarHeight, XmlConvert.ToString(_barHeight));
            writer.WriteElementString(kNumDecimals, XmlConvert.ToString(_numDecimals));
            writer.WriteElementString(kResizePosition, _resizePosition.ToString());
            writer.WriteElementString(kUnits, _units.ToString());
            writer.WriteElementString(kShowTrailingZeros, XmlConvert.ToString(_showTrailingZeros));
            // XmlConvert writes "true" or "false", which both XmlConvert.ToBoolean and
            // Boolean.Parse read back.
            writer.WriteElementString(kTransparent, XmlConvert.ToString(_transparent));
            writer.WriteElementString(kVisible, XmlConvert.ToString(_visible));
            writer.WriteElementString(kLocationX, XmlConvert.ToString(_location.X));
            writer.WriteElementString(kLocationY, XmlConvert.ToString(_location.Y));
            writer.WriteElementString(kWidth, XmlConvert.ToString(_size.Width));
            writer.WriteElementString(kHeight, XmlConvert.ToString(_size.Height));

            // End element
            writer.WriteEndElement();
        }

        #endregion

        #region Load or Save

        /// <summary>
        /// A missing file is not an error: the method returns and every setting stays as it was.
        /// The finally closes reader and stream even if a read throws partway, and in that case
        /// fields assigned before the failure keep their new values.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            if (!File.Exists(fileName)) return;
            Stream s = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            BinaryReader r = new BinaryReader(s);
            try
            {
                this.LoadFromStream(r);
            }
            finally
            {
                r.Close();
                s.Close();
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file, and the file receives only the binary subset
        /// of settings that SaveToStream writes.
        /// </summary>
        public void SaveToFile(string fileName)
        {
            Stream s = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            BinaryWriter w = new BinaryWriter(s);
            try
            {
                this.SaveToStream(w);
            }
            finally
            {
                w.Close();
                s.Close();
            }
        }

        public void SaveToStream(BinaryWriter w)
        {
            // The name is written only when it has non-blank text; the flag byte tells
            // LoadFromStream whether a string follows.
            Byte b = (_font.Name != null && _font.Name.Trim().Length > 0) ? (Byte)0x01 : (Byte)0x00;
            w.Write(b);
            if (b != 0x00) w.Write(_font.Name);
            b = (_font.Bold) ? (Byte)0x01 : (Byte)0x00;
            w.Write(b);
            b = (_font.Italic) ? (Byte)0x01 : (Byte)0x00;
            w.Write(b);
            b = (_font.Underline) ? (Byte)0x01 : (Byte)0x00;
            w.Write(b);
            b = (_font.Strikeout) ? (Byte)0x01 : (Byte)0x00;
            w.Write(b);
            // The point size is written as a 4-byte float, which ReadSingle reads back.
            w.Write(_font.SizeInPoints);
            byte red = _fontColor.R;
            byte green = _fontColor.G;
            byte blue = _fontColor.B;
            // Alpha goes before red, green and blue to match the Color.FromArgb(a, r, g, b) call
            // in LoadFromStream.
            byte a = _fontColor.A;
            w.Write(a);
            w.Write(red);
            w.Write(green);
            w.Write(blue);
            red = _backColor.R;
            green = _backColor.G;
            blue = _backColor.B;
            a = _backColor.A;
            w.Write(a);
            w.Write(red);
            w.Write(green);
            w.Write(blue);
            b = (Byte)_appearance;
            w.Write(b);
            _linesPen.SaveToStream(w);
            _minorBrush.SaveToStream(w);
            _majorBrush.SaveToStream(w);
        }

        #endregion

        /// <summary>
        /// Returns where the bar should sit inside repositionArea for the corner set by
        /// ResizePosition, with a 2-pixel margin, and changes no state; any other ResizePosition
        /// returns the stored location. Right and bottom positions use the area's Width and Height.
        /// For an 800 x 600 area at the origin and the default 217 x 33 size, LowerRight gives (800
        /// - 217 - 2, 600 - 33 - 2) = (581, 565).
        /// </summary>
        public PointF GetActualLocation(Rectangle repositionArea)
        {
            switch (this.ResizePosition)
            {
                case ResizePosition.UpperLeft: return new PointF(repositionArea.Left + 2, repositionArea.Top + 2);
                case ResizePosition.UpperRight: return new PointF(repositionArea.Width - this.Size.Width - 2, repositionArea.Top + 2);
                case ResizePosition.LowerLeft: return new PointF(repositionArea.Left + 2, (repositionArea.Height - this.Size.Height) - 2);
                case ResizePosition.LowerRight: return new PointF(repositionArea.Width - this.Size.Width - 2, (repositionArea.Height - this.Size.Height) - 2);
                default: return this._location;
            }
        }

        /// <summary>
        /// Uses the same corner rules as GetActualLocation but stores the result in Location;
        /// outside the four corners the location is left as it is. Because it uses Size, calling it
        /// after PaintTo places the bar by the extent actually drawn.
        /// </summary>
        public void Reposition(RectangleF repositionArea)
        {
            switch (this.ResizePosition)
            {
                case ResizePosition.UpperLeft: _location = new PointF(repositionArea.Left + 2, repositionArea.Top + 2); break;
                case ResizePosition.UpperRight: this._location = new PointF(repositionArea.Width - this.Size.Width - 2, repositionArea.Top + 2); break;
                case ResizePosition.LowerLeft: this._location = new PointF(repositionArea.Left + 2, (repositionArea.Height - this.Size.Height) - 2); break;
                case ResizePosition.LowerRight: this._location = new PointF(repositionArea.Width - this.Size.Width - 2, (repositionArea.Height - this.Size.Height) - 2); break;
            }
        }

        /// <summary>
        /// Works out how large the bar will be and returns the values PaintTo reuses. Width is half
        /// the "0" label plus 1, plus the pixel length of all segments, plus half the last distance
        /// label, plus the units text and 1. Height stacks the tallest label, a 1-pixel gap, the
        /// pen width above and below the bar, the bar height and a 2-pixel margin. For example,
        /// text 11, pen 1 and bar 8 give 11 + 1 + 1 + 8 + 1 + 2 = 24.
        /// </summary>
        private void NeededDimensions(DataSource ds, Grapher grapher, Graphics graphics, Font font, out float neededWidth, out float neededHeight, out double realDist, out float scaleDistPixels, out float textHeight)
        {
            neededWidth = 0;
            neededHeight = 0;

            float firstTextWidth;
            SizeF size = graphics.MeasureString(String.Format("{0:N" + NumDecimals.ToString() + "}", 0.0), font);
            firstTextWidth = size.Width;
            neededWidth = firstTextWidth / 2.0f + 1.0f;

            // Turns IntervalLength into pixels through the DPI. For Cms at 96 dpi, 96 / 2.54 =
            // 37.8 pixels per cm, so 1.0 cm rounds to 38 pixels and two intervals span 76. For
            // units other than Mms and Cms the DPI value is used unscaled.
            double x = graphics.DpiX;
            if (IntervalLengthUnits == ScaleUnits.Mms) x = x / 25.4;
            else if (IntervalLengthUnits == ScaleUnits.Cms) x = x / 2.54;

            // Rounding keeps each segment a whole number of pixels, so PaintTo's offsets and label
            // positions stay aligned.
            scaleDistPixels = (float)(Math.Round(x * this._intervalLength));
            neededWidth = neededWidth + scaleDistPixels * _intervalNumber;

            // realDist is the map distance one segment covers, from the Grapher's pixel-to-map
            // conversion, or a fixed 10.0 without a Grapher. The DataSource then converts it to
            // the bar's Units; with no DataSource the value is used unchanged.
            realDist = (grapher != null) ? grapher.DistToRealY(scaleDistPixels) : 10.0;
            double dist = realDist * _intervalNumber;
            double realLenInScalebarUnits = (ds != null) ? ds.DistanceFromMapUnits(dist, _units) : dist;

            // Measuring and drawing share one label rule: a whole number without ShowTrailingZeros
            // prints with plain ToString, anything else with the N format. So 500 prints "500",
            // but 512.5 with NumDecimals 1 prints "512.5".
            if (_showTrailingZeros || (realLenInScalebarUnits != (int)realLenInScalebarUnits))
            {
                size = graphics.MeasureString(String.Format("{0:N" + _numDecimals.ToString() + "}", realLenInScalebarUnits), font);
                firstTextWidth = size.Width;
            }
            else
            {
                size = graphics.MeasureString(realLenInScalebarUnits.ToString(), font);
                firstTextWidth = size.Width;
            }

            neededWidth = neededWidth + firstTextWidth / 2.0f;

            // The units text comes from Globals.ProjectionUnits at the integer value of Units, so
            // every Units value must be a valid index into that table.
            string unitsTxt = Globals.ProjectionUnits[(Int32)_units].id.ToString();
            size = graphics.MeasureString(unitsTxt, font);
            neededWidth = neededWidth + (size.Width + 1.0f);

            SizeF zeroSize = graphics.MeasureString("0", font);
            SizeF uSize = graphics.MeasureString(unitsTxt, font);
            // Text height is the tallest of "0", the units text and every interval label, so the
            // bar always sits below all labels.
            textHeight = (Math.Max(zeroSize.Height, uSize.Height));

            dist = 0;
            // Labels use cumulative distances: with realDist 250 and two intervals, the labels
            // measured here are 250 and 500.
            for (Int32 i = 1; i <= _intervalNumber; i++)
            {
                dist += realDist;
                realLenInScalebarUnits = (ds != null) ? ds.DistanceFromMapUnits(dist, _units) : dist;
                size = graphics.MeasureString(realLenInScalebarUnits.ToString(), font);
                textHeight = (Math.Max(size.Height, textHeight));
            }
            // The Grapher converts the pen thickness to pixels, and that width is counted twice,
            // once above and once below the bar.
            float penPixels = grapher.GetPixelsForPen(this._linesPen.Thickness);
            neededHeight = textHeight + 1f + penPixels + this._barHeight + penPixels + 2.0f;
        }

        /// <summary>
        /// Draws nothing when hidden or when the measured size is not positive. Otherwise the
        /// stored Size is replaced by the measured one, so the background and later Reposition
        /// calls use the space the content really needs; Location is left alone. Segments are drawn
        /// left to right with each label centred on its left edge, then the final total is drawn
        /// with its units.
        /// </summary>
        public void PaintTo(Grapher grapher, Graphics graphics, DataSource ds)
        {
            if (!_visible) return;

            String text, units;
            float scaleDistPixels = 0f, textHeight = 0f;
            double rl = 0.0, distInScalebarUnits = 0, realLenInScalebarUnits = 0;
            double realDist = 0;
            bool colorSequence = true;
            float width = 0, height = 0;

            NeededDimensions(ds, grapher, graphics, _font, out width, out height, out realDist, out scaleDistPixels, out textHeight);

            if ((width <= 0) || (height <= 0)) return;

            // Writing back into _size keeps Size in step with changes to font, DPI, zoom and
            // intervals.
            if (this._size.Width != width || this._size.Height != height)
            {
                this._size.Width = width;
                this._size.Height = height;
            }

            // Draw the backcolor
            RectangleF bgArea = new RectangleF(_location, _size);
            // With Transparent set, only the bar and text are drawn and the map shows through
            // behind them.
            if (!_transparent)
                graphics.FillRectangle(new SolidBrush(_backColor), bgArea);

            // Measure the first number string
            SizeF fsize;
            float fwidth;
            // realLenInScalebarUnits is still 0 here, so this measures the "0" label ("0.00" with
            // ShowTrailingZeros and NumDecimals 2). That is the same left label NeededDimensions
            // reserved half a width for.
            if (!_showTrailingZeros && (realLenInScalebarUnits == (int)realLenInScalebarUnits))
            {
                fsize = graphics.MeasureString(realLenInScalebarUnits.ToString(), this._font);
                fwidth = fsize.Width;
            }
            else
            {
                fsize = graphics.MeasureString(String.Format("{0:N" + _numDecimals.ToString() + "}", realLenInScalebarUnits), this._font);
                fwidth = fsize.Width;
            }

            // The first segment starts half a label width plus 1 from the left edge, so the "0"
            // label centred on that edge stays inside the area. Its top is just below the text
            // row, and its height holds the bar plus the pen width on both sides.
            RectangleF r = new RectangleF(Location.X + fwidth / 2.0f + 1, Location.Y + textHeight + 1, scaleDistPixels, grapher.GetPixelsForPen(LinesPen.Thickness) * 2 + this._barHeight);

            // The brushes and pen are created for this paint only and are disposed in the finally
            // block even if drawing throws.
            Brush majorBrush = this._majorBrush.CreateBrush();
            Brush minorBrush = this._minorBrush.CreateBrush();
            Brush fontBrush = new SolidBrush(this._fontColor);
            Pen linesPen = this._linesPen.CreatePen(grapher.GetPixelsForPen(this._linesPen.Thickness));

            try
            {
                Int32 i;
                for (i = 1; i <= _intervalNumber; i++)
                {
                    switch (Appearance)
                    {
                        // Blockalternate splits each segment into two halves with opposite
                        // brushes, and colorSequence swaps them every segment, giving a
                        // checkerboard. The lower half starts one pixel up so the two outlines
                        // share a line.
                        case BarAppearance.Blockalternate:
                            float height2 = (r.Bottom - r.Top) / 2.0f;
                            RectangleF r2 = new RectangleF(r.Location, new SizeF(r.Width, height2));

                            Brush bgBrush = colorSequence ? majorBrush : minorBrush;
                            graphics.FillRectangle(bgBrush, new RectangleF(r2.Left, r2.Top, r2.Width, r2.Height));
                            graphics.DrawRectangle(linesPen, r2.Left, r2.Top, r2.Width, r2.Height);

                            r2 = new RectangleF(new PointF(r2.Left, r2.Bottom - 1), new SizeF(r2.Width, height2));

                            bgBrush = colorSequence ? minorBrush : majorBrush;
                            graphics.FillRectangle(bgBrush, new RectangleF(r2.Left, r2.Top, r2.Width, r2.Height));
                            graphics.DrawRectangle(linesPen, r2.Left, r2.Top, r2.Width, r2.Height);
                            break;
                        // Block fills the whole segment, alternating the major and minor brushes
                        // from one segment to the next.
                        case BarAppearance.Block:
                            Brush cBrush = colorSequence ? majorBrush : minorBrush;
                            graphics.FillRectangle(cBrush, new RectangleF(r.Left, r.Top, r.Width, r.Height));
                            graphics.DrawRectangle(linesPen, r.Left, r.Top, r.Width, r.Height);
                            break;
                        // Any other appearance draws an open outline with no fill: left tick,
                        // baseline and right tick.
                        default:
                            graphics.DrawLine(linesPen, r.Left, r.Top, r.Left, r.Bottom);
                            graphics.DrawLine(linesPen, r.Left, r.Bottom, r.Right, r.Bottom);
                            graphics.DrawLine(linesPen, r.Right, r.Bottom, r.Right, r.Top);
                            break;
                    }

                    // rl is the distance at this segment's left edge: 0 for the first segment,
                    // then realDist, 2 x realDist and so on.
                    distInScalebarUnits = (ds != null) ? ds.DistanceFromMapUnits(rl, _units) : rl;

                    if (_showTrailingZeros || (distInScalebarUnits != (int)distInScalebarUnits))
                    {
                        text = String.Format("{0:N" + _numDecimals.ToString() + "}", distInScalebarUnits);
                    }
                    else
                        text = distInScalebarUnits.ToString();

                    fsize = graphics.MeasureString(text, this._font);
                    fwidth = fsize.Width;
                    // Each interval label is centred on its segment's left edge, at the top of the
                    // bar's area.
                    graphics.DrawString(text, this._font, fontBrush, r.Left - fwidth / 2, this._location.Y);

                    // Moving one pixel less than the segment length makes neighbouring segments
                    // overlap by a pixel, so their borders coincide.
                    r.Offset(scaleDistPixels - 1, 0);
                    rl += realDist;
                    colorSequence = !colorSequence;
                }

                // Draw the last number string
                distInScalebarUnits = (ds != null) ? ds.DistanceFromMapUnits(rl, _units) : rl;
                // After the loop rl is the full length, for example 500 for two 250 segments, and
                // r.Left lies at the bar's right end to within a pixel.
                if (_showTrailingZeros || (distInScalebarUnits != (int)distInScalebarUnits))
                {
                    text = String.Format("{0:N" + _numDecimals.ToString() + "}", distInScalebarUnits);
                }
                else
                    text = distInScalebarUnits.ToString();

                fsize = graphics.MeasureString(text, this._font);
                fwidth = fsize.Width;
                units = Globals.ProjectionUnits[(Int32)_units].id.ToString();
                // Only the number's width is used for centring, so the units text runs on to the
                // right; NeededDimensions reserved that width plus 1. This label sits one pixel
                // lower than the interval labels.
                graphics.DrawString(text + " " + units, this._font, fontBrush, r.Left - fwidth / 2, Location.Y + 1);
            }
            finally
            {
                majorBrush.Dispose();
                minorBrush.Dispose();
                fontBrush.Dispose();
                linesPen.Dispose();
            }
        }

    }
}
