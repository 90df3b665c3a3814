/*
 * A text shape for media playback that adds visibility, auto-sizing, outline, glow and shadow
 * effects, a binding string and a cursor name to the base text shape, and exposes its pen and
 * brush styles as media-shape properties. Draw transforms the corner points, draws the box, then
 * renders the text through the OutlineText engine when an outline effect is set or with
 * Graphics.DrawString otherwise, rotating about the first corner when the angle is non-zero.
 * AdjustSize measures new text at the current zoom and moves one edge of the box to fit.
 * SaveToStream and LoadFromStream share one field order, with a version number gating the later
 * fields, and SetOpacity rewrites the alpha of every colour the shape draws with.
 */
using Lorbefen.MediaGis.Core;
using MediaDraw.TextDesigner;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

using Graphics = System.Drawing.Graphics;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaTextExShape : TextExShape, IMediaShape
    {
        /// <summary>
        /// Cursor name. It is saved only when non-empty and read back only from version 102
        /// streams; an older stream leaves the field as it was, which is "default" on a new
        /// instance.
        /// </summary>
        private string _Cursor = "default";        
        private bool _Visible = true;
        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        /// <summary>
        /// Created once per instance. DropShadow and Glow have no setters, so callers edit these
        /// objects in place, and both Draw and SetOpacity read their colours and thicknesses.
        /// </summary>
        private TextDropShadow _DropShadow = new TextDropShadow();
        private TextGlow _Glow = new TextGlow();
        /// <summary>
        /// Chooses the variant that SetTextEffect sets up. When it equals OutlineEffect.None, Draw
        /// skips the OutlineText engine and uses plain DrawString. It is stored as one byte in the
        /// stream.
        /// </summary>
        private OutlineEffect _TextEffect;

        public MediaTextExShape()
            : this(PointReal.Empty, string.Empty, 0.0f, 0.0f, 12.0f, 0.0f)
        {            
        }

        public MediaTextExShape(PointReal p, string text, double width, double height, float fontHeightInPoints, double angle)
            : base(p, text, width, height, fontHeightInPoints, angle)
        {
        }

        /// <summary>
        /// Free text that the stream methods store and restore. Null and empty are both saved as an
        /// absent flag, so null reads back as an empty string.
        /// </summary>
        private string _BindingText;
        public string BindingText
        {
            get { return _BindingText; }
            set { _BindingText = value; }
        }

        /// <summary>
        /// Picks which edge of the text box AdjustSize moves to fit new text.
        /// </summary>
        private AutoSizeMode _AutoSizeMode;
        public AutoSizeMode AutoSizeMode
        {
            get { return _AutoSizeMode; }
            set { _AutoSizeMode = value; }
        }

        /// <summary>
        /// Measures newText in pixels, wrapped within the box at its current size, and converts the
        /// result back to real units. That size then replaces the height (GrowUp, GrowDown) or the
        /// width (GrowRight, GrowLeft) by moving only the chosen edge. Because the measured size
        /// replaces the old one rather than adding to it, the box can shrink as well as grow.
        /// </summary>
        public void AdjustSize(Grapher grapher, string newText)
        {
            // temporarly create the new text rect                        
            RectReal txtrect = new RectReal(Points[0].X, Points[0].Y - Height, Points[0].X + Width, Points[0].Y);
            // Points[0] is taken as the top-left corner with Y increasing upward, so the box spans
            // Y-Height to Y. For example, Points[0]=(10,50) with Height 20 and Width 30 gives X
            // 10..40 and Y 30..50.
            Rectangle rrect = grapher.RealToRect(txtrect);
            TextFormatFlags f = TextFormatFlags.ExternalLeading | TextFormatFlags.WordBreak;

            float floatfont = (float)(FontHeightInPoints * grapher.CurrentParams.YScale);
            // Clamped to at least 2 pixels so that a far-out zoom still yields a usable font; Draw
            // uses the same 2-pixel limit, below which it shows a tick instead of text.
            float pixelHeight = Math.Max(2.0f, grapher.PointsToPixelsY(floatfont));

            using (Font font = new Font(FontStyle.Name, pixelHeight, FontStyle.Style, GraphicsUnit.Pixel))
            {
                Size proposedSize = new Size(rrect.Width, rrect.Height);
                // Gives the pixel size of the text wrapped at the proposed width; ExternalLeading
                // adds the font's line gap to the height.
                Size txtSize = TextRenderer.MeasureText(newText, font, proposedSize, f);

                double deltaY = grapher.DistToRealY(txtSize.Height);
                double deltaX = grapher.DistToRealX(txtSize.Width);

                // With the box above and a measured height of 35 real units, GrowDown keeps the
                // top at 50 and sets Ymin to 15. GrowUp keeps the bottom at 30 and sets Ymax to
                // 65, so Points[0] moves to (10,65). None and any other value leave the box
                // unchanged, though it is still written back below.
                switch (_AutoSizeMode)
                {
                    case AutoSizeMode.GrowUp:
                        txtrect.Ymax = txtrect.Ymin + deltaY;
                        break;
                    case AutoSizeMode.GrowDown:
                        txtrect.Ymin = txtrect.Ymax - deltaY;
                        break;
                    case AutoSizeMode.GrowRight:
                        txtrect.Xmax = txtrect.Xmin + deltaX;
                        break;
                    case AutoSizeMode.GrowLeft:
                        txtrect.Xmin = txtrect.Xmax - deltaX;
                        break;
                    case AutoSizeMode.None:
                        break;
                    default:
                        break;
                }

                Points.BeginUpdate();
                // Written back as the top-left corner (Xmin, Ymax), together with the new size,
                // inside the Begin/EndUpdate pair; UpdateBounds then recomputes the bounds for the
                // grapher.
                Points[0] = new PointReal(txtrect.Xmin, txtrect.Ymax);
                Height = txtrect.Height;
                Width = txtrect.Width;
                Points.EndUpdate();

                UpdateBounds(grapher);
            }
        }

        /// <summary>
        /// Reads the fields after the base data in exactly the order SaveToStream writes them. The
        /// version read first gates later additions: 100 has neither extra field, 101 adds the
        /// binding text, and 102 also adds the cursor.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);            

            // Read Version
            short headerver = reader.ReadInt16();
            // Any nonzero byte means visible. The enums on the next lines are cast straight from
            // single bytes with no range check, so their values must stay within 0..255.
            _Visible = !(reader.ReadByte() == 0);
            _SmoothingMode = (SmoothingMode)reader.ReadByte();
            _AutoSizeMode = (AutoSizeMode)reader.ReadByte();
            _TextEffect = (OutlineEffect)reader.ReadByte();            
            _DropShadow.LoadFromStream(reader);
            _Glow.LoadFromStream(reader);

            if (headerver > 100)
            {
                byte slen = reader.ReadByte();
                // The byte read here is the presence flag that SaveToStream writes, not a length.
                // A 0 means no string follows and the field becomes empty rather than null;
                // otherwise ReadString reads the length-prefixed string that BinaryWriter wrote.
                _BindingText = slen == 0 ? string.Empty : reader.ReadString();
            }

            if (headerver > 101)
            {
                byte len = reader.ReadByte();
                // Uses the same flag-then-string layout as the binding text; a 0 flag leaves the
                // cursor empty, not "default".
                _Cursor = len == 0 ? string.Empty : reader.ReadString();
            }
        }

        /// <summary>
        /// Writes the base data, then version 102, then the fields in the order LoadFromStream
        /// expects. Any new field must go at the end under a higher version, with a matching check
        /// on load, or older streams will be misread.
        /// </summary>
        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            // Write Version
            short version = 102;
            writer.Write(version);            

            byte cif = _Visible ? (byte)1 : (byte)0;
            writer.Write(cif);
            cif = (byte)_SmoothingMode;
            writer.Write(cif);
            cif = (byte)_AutoSizeMode;
            writer.Write(cif);
            cif = (byte)_TextEffect;
            writer.Write(cif);
            _DropShadow.SaveToStream(writer);
            _Glow.SaveToStream(writer);

            // Null and empty both write flag 0 with no string, so either one round-trips as empty.
            cif = !string.IsNullOrEmpty(_BindingText) ? (byte)1 : (byte)0;
            writer.Write(cif);
            if (cif != 0)
            {
                writer.Write(_BindingText);
            }

            cif = !string.IsNullOrEmpty(_Cursor) ? (byte)1 : (byte)0;
            writer.Write(cif);
            if (cif != 0)
            {
                writer.Write(_Cursor);
            }
        }

        /// <summary>
        /// Sets up the OutlineText engine for the current effect. With a null brush the text fill
        /// is the font's solid colour; otherwise the given brush fills it. JustOutline uses only
        /// the first glow colour and thickness in both cases. GradientOutline gets the two
        /// thicknesses summed, so 2 and 3 give 5. Any other effect value, such as None, leaves the
        /// engine as it is.
        /// </summary>
        private void SetTextEffect(OutlineText pOutlineText, Brush pBrush)
        {
            if (pBrush == null)
            {
                if (_TextEffect == OutlineEffect.SingleOutline)
                {
                    pOutlineText.TextOutline(FontStyle.BrushStyle.Color, Glow.OutlineColor1, Glow.Thickness1);
                    return;
                }
                if (_TextEffect == OutlineEffect.DoubleOutline)
                {
                    pOutlineText.TextDblOutline(FontStyle.BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                    return;
                }
                if (_TextEffect == OutlineEffect.TextGlow)
                {
                    pOutlineText.TextGlow(FontStyle.BrushStyle.Color, Glow.OutlineColor1, Glow.Thickness1);
                    return;
                }
                if (_TextEffect == OutlineEffect.GradientOutline)
                {
                    pOutlineText.TextGradOutline(FontStyle.BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                    return;
                }
                if (_TextEffect == OutlineEffect.NoOutline)
                {
                    pOutlineText.TextNoOutline(FontStyle.BrushStyle.Color);
                    return;
                }
                if (_TextEffect == OutlineEffect.JustOutline)
                {
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                    return;
                }
                if (_TextEffect == OutlineEffect.DoubleTextGlow)
                {
                    pOutlineText.TextDblGlow(FontStyle.BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                    return;
                }
            }
            else
            {
                if (_TextEffect == OutlineEffect.SingleOutline)
                {
                    pOutlineText.TextOutline(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                    return;
                }
                if (_TextEffect == OutlineEffect.DoubleOutline)
                {
                    pOutlineText.TextDblOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                    return;
                }
                if (_TextEffect == OutlineEffect.TextGlow)
                {
                    pOutlineText.TextGlow(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                    return;
                }
                if (_TextEffect == OutlineEffect.GradientOutline)
                {
                    pOutlineText.TextGradOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                    return;
                }
                if (_TextEffect == OutlineEffect.NoOutline)
                {
                    pOutlineText.TextNoOutline(pBrush);
                    return;
                }
                if (_TextEffect == OutlineEffect.JustOutline)
                {
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                    return;
                }
                if (_TextEffect == OutlineEffect.DoubleTextGlow)
                {
                    pOutlineText.TextDblGlow(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
            }
        }

        #region Draw Method

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            // Nothing, not even the box, is drawn when preferences hide text or Text is empty.
            if (!Globals.Preferences.ShowText || string.IsNullOrEmpty(Text))
                return;

            DoPolyPoints(grapher, Points[0], false);

            // For any mode other than Normal, the raw point polygon is also drawn with no pen or
            // brush and with the transform matrix passed in.
            if (drawMode != ShapeDrawMode.Normal)
                Points.DrawClosed(grapher, graphics, clipArea, Bounds,
                    null, null, TransformMatrix, drawMode);

            // Sets the name on FontStyle itself, so the Arial fallback persists after this call.
            if (string.IsNullOrEmpty(FontStyle.Name))
                FontStyle.Name = "Arial";

            // Actual Draw

            // Transform points
            #region Some transforms

            MatrixReal t = TransformMatrix;
            // p holds the corner points, run through TransformMatrix when there is one. Later
            // steps use p[0] as the rotation origin, the p[0]-p[1] side as the height and the
            // p[0]-p[3] side as the width.
            Vector p = new Vector(Points.Count);

            if (t != null)
            {
                for (int i = 0; i < Points.Count; i++)
                    p.Add(Globals.TransformPoint2D(Points[i], t));
            }
            else
            {
                for (int i = 0; i < Points.Count; i++)
                    p.Add(Points[i]);
            }

            #endregion

            // Display Point   
            Point loc;

            double ang = Angle;

            float floatfont = (float)(FontHeightInPoints * grapher.CurrentParams.YScale);
            float pixelHeight = grapher.PointsToPixelsY(floatfont);

            // Too small, cannot show
            if (pixelHeight < 2.0f)
            {
                // Below 2 pixels, only a small black vertical tick marks the first corner. For
                // example, a 12-point font whose scaled size works out to 1.5 pixels ends here.
                loc = grapher.RealToPoint(p[0]);
                graphics.DrawLine(Pens.Black, new Point(loc.X, loc.Y), new Point(loc.X, loc.Y + 1));
                return;
            }

            // The font size is in pixels and already scaled by the zoom, so the same text grows
            // and shrinks with YScale.
            using (Font font = new Font(FontStyle.Name, pixelHeight, FontStyle.Style, GraphicsUnit.Pixel))
            {
                // in order to get the True Text point, we need to calc its point 
                // since text formatting dictionnary is a bottom left corner, in the same time.
                // that wih the point used to rotate - it's Points[0], top left         

                double p0p1 = Globals.Dist2D(p[0], p[1]);
                double p0p3 = Globals.Dist2D(p[0], p[3]);
                Brush gradBrush = null;                

                // With a gradient font fill and no custom brush set, a gradient brush sized to the
                // bounds in pixels goes into FontStyle.BrushStyle.CustomBrush only while the box
                // is drawn. It is disposed and cleared right after, so no brush carries over from
                // one zoom level to the next; an existing CustomBrush is left as it was.
                if (drawMode == ShapeDrawMode.Normal && FontStyle.BrushStyle.CustomBrush == null)
                {
                    if (FontStyle.BrushStyle.Style == FillStyle.QuickGradient || FontStyle.BrushStyle.Style == FillStyle.Gradient)
                    {
                        gradBrush = FontStyle.BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                        FontStyle.BrushStyle.CustomBrush = gradBrush;
                    }
                }

                p.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, null, drawMode);                

                if (gradBrush != null)
                {
                    gradBrush.Dispose();
                    FontStyle.BrushStyle.CustomBrush = null;
                }

                // Angles within one millionth of zero snap to zero, so they take the unrotated
                // path below.
                if (ang != 0.0 && Math.Abs(ang) < 0.000001)
                    ang = 0.0;

                loc = grapher.RealToPoint(p[0]);
                float width = grapher.RealToDistX(p0p3);
                float height = grapher.RealToDistY(p0p1);                
                StringFormat strformat = new StringFormat();                
                strformat.Alignment = Alignment;
                strformat.LineAlignment = LineAlignment;
                strformat.FormatFlags = FormatFlags;                
                                
                RectangleF txtRect;
                
                // Unrotated text is laid out at the screen position of the first corner. Rotated
                // text is laid out from the origin after the origin is moved to that corner, so
                // the rotation turns about p[0].
                if (ang == 0.0)
                {
                    // Display Rect
                    txtRect = new RectangleF(loc.X, loc.Y, width, height);
                }
                else
                {                    
                    txtRect = new RectangleF(0, 0, width, height);
                    graphics.TranslateTransform(loc.X, loc.Y);
                    // Angle is in radians and is negated as it becomes degrees, so π/6 rotates by
                    // -30 degrees. Prepend makes the rotation apply to the text before the
                    // translation does.
                    graphics.RotateTransform((float)-(180 / Math.PI * Angle), MatrixOrder.Prepend);
                }

                // Only SmoothingMode is saved, and it is restored only on the OutlineText path;
                // the compositing quality and text rendering hint stay on the Graphics after Draw
                // returns.
                SmoothingMode oldsmooth = graphics.SmoothingMode;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;

                if (OutlineEffect != OutlineEffect.None)
                {
                    OutlineText ot = new OutlineText();
                    // Extruded takes precedence over Diffused, and a plain shadow is used when
                    // neither is set. All three use the same colour, thickness and offset.
                    ot.EnableShadow(DropShadow.Visible);

                    if (DropShadow.Visible)
                    {
                        ot.SetNullShadow();                                             

                        if (DropShadow.Extruded)
                            ot.Extrude(DropShadow.Color, DropShadow.Thickness, new System.Drawing.Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        else if (DropShadow.Diffused)
                            ot.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new System.Drawing.Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        else
                            ot.Shadow(DropShadow.Color, DropShadow.Thickness, new System.Drawing.Point(DropShadow.OffsetX, DropShadow.OffsetY));
                    }
                    
                    Brush brush;
                    if ((FontStyle.BrushStyle.Style == FillStyle.QuickGradient) || (FontStyle.BrushStyle.Style == FillStyle.Gradient))
                    {
                        #region Compute Gradients

                        // The effect is first set up with the solid text colour so that
                        // MeasureString can measure the text with it. The gradient brush built
                        // next spans the shape's whole bounds in pixels, and the effect is then
                        // set up again with that brush.
                        SetTextEffect(ot, null);

                        float outsize1 = 0.0f, outsize2 = 0.0f, txtHeight = 0.0f, txtWidth = 0.0f;

                        ot.MeasureString(graphics, font.FontFamily, FontStyle.Style, (int)pixelHeight, Text, loc, strformat,
                          ref outsize1, ref outsize2, ref txtWidth, ref txtHeight);

                        double sx = grapher.DistToRealX(txtWidth);
                        double sy = grapher.DistToRealY(txtHeight);

                        PointReal center = Bounds.Center;
                        RectReal txtBound = new RectReal(center.X - sx / 2.0, center.Y - sy / 2.0, center.X + sx / 2.0, center.Y + sy / 2.0);
                        Rectangle drect = grapher.RealToRect(Bounds);
                        brush = FontStyle.BrushStyle.CreateGradientBrush(drect);

                        #endregion

                        SetTextEffect(ot, brush);
                    }
                    else
                    {
                        brush = new SolidBrush(FontStyle.BrushStyle.Color);
                        SetTextEffect(ot, brush);
                    }

                    // Sizes are truncated to integers here: a 13.7-pixel font is drawn at 13
                    // pixels, and the layout rectangle loses its fractions.
                    ot.DrawString(graphics, font.FontFamily, FontStyle.Style, (int)pixelHeight, Text, new Rectangle((int)txtRect.Left, (int)txtRect.Top, (int)txtRect.Width, (int)txtRect.Height), strformat);
                    brush.Dispose();

                    graphics.SmoothingMode = oldsmooth;
                }
                else
                {
                    // This path uses the font's solid colour even when its fill style is a
                    // gradient. The brush is disposed even if DrawString throws.
                    Brush brush = new SolidBrush(FontStyle.BrushStyle.Color);
                    
                    try
                    {
                        graphics.DrawString(Text, font, brush, txtRect, strformat);
                    }
                    finally
                    {
                        if (brush != null)
                            brush.Dispose();
                    }
                }

                // Sets the world transform back to identity, undoing the translate and rotate
                // above.
                if (ang != 0.0)
                    graphics.ResetTransform();
            }
        }

        #endregion

        #region Rotateable Members

        public String Cursor
        {
            get { return this._Cursor; }
            set { this._Cursor = value; }
        }

        #endregion

        #region MediaShape Members

        public OutlineEffect OutlineEffect
        {
            get
            {
                return _TextEffect;
            }
            set
            {
                _TextEffect = value;
            }
        }

        public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                _Visible = value;
            }
        }

        public double RotateAngle
        {
            get
            {
                return Angle;
            }
            set
            {
                Angle = value;
            }
        }

        public SmoothingMode SmoothingMode
        {
            get
            {
                return _SmoothingMode;
            }
            set
            {
                _SmoothingMode = value;
            }
        }

        /// <summary>
        /// Alpha of the box brush colour as a value from 0 to 1. The setter keeps the RGB and
        /// rounds to the nearest alpha, with halves going to even: 0.5 gives 127.5 and then 128.
        /// Values outside 0..1 make Color.FromArgb throw.
        /// </summary>
        public float FillOpacity
        {
            get
            {
                return BrushStyle.Color.A / 255.0f;
            }
            set
            {
                BrushStyle.Color = Color.FromArgb((int)Math.Round(value * 255.0f), BrushStyle.Color);
            }
        }

        /// <summary>
        /// Same conversion, applied to the gradient end colour of the box brush.
        /// </summary>
        public float FillOpacity2
        {
            get
            {
                return BrushStyle.QuickGradientParameters.ToColor.A / 255.0f;
            }
            set
            {
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(value * 255.0f), BrushStyle.QuickGradientParameters.ToColor);
            }
        }

        public Color FillColor
        {
            get
            {
                return BrushStyle.Color;
            }
            set
            {
                BrushStyle.Color = value;
            }
        }

        public Color FillColor2
        {
            get
            {
                return BrushStyle.QuickGradientParameters.ToColor;
            }
            set
            {
                BrushStyle.QuickGradientParameters.ToColor = value;
            }
        }

        public FillStyle FillStyle
        {
            get
            {
                return BrushStyle.Style;
            }
            set
            {
                BrushStyle.Style = value;
            }
        }

        public Color StrokeColor
        {
            get
            {
                return PenStyle.Color;
            }
            set
            {
                PenStyle.Color = value;
            }
        }

        public float StrokeThickness
        {
            get
            {
                return PenStyle.Thickness;
            }
            set
            {
                PenStyle.Thickness = value;
            }
        }

        public LineStyle StrokeStyle
        {
            get
            {
                return PenStyle.Style;
            }
            set
            {
                PenStyle.Style = value;
            }
        }

        public float StrokeOpacity
        {
            get
            {
                return PenStyle.Color.A / 255.0f;
            }
            set
            {
                PenStyle.Color = Color.FromArgb((int)Math.Round(value * 255.0f), PenStyle.Color);
            }
        }

        public GradientStyle FillGradientStyle
        {
            get
            {
                return BrushStyle.QuickGradientParameters.GradientStyle;
            }
            set
            {
                BrushStyle.QuickGradientParameters.GradientStyle = value;
            }
        }

        public QuickGradientLinearDirection FillLinearGradientDirection
        {
            get
            {
                return BrushStyle.QuickGradientParameters.QuickGradientLinearDirection;
            }
            set
            {
                BrushStyle.QuickGradientParameters.QuickGradientLinearDirection = value;
            }
        }

        public QuickGradientRadialPosition FillRadialGradientOrigin
        {
            get
            {
                return BrushStyle.QuickGradientParameters.QuickGradientRadialPosition;
            }
            set
            {
                BrushStyle.QuickGradientParameters.QuickGradientRadialPosition = value;
            }
        }

        public TextDropShadow DropShadow
        {
            get
            {
                return _DropShadow;
            }
        }

        public TextGlow Glow
        {
            get
            {
                return _Glow;
            }
        }

        /// <summary>
        /// Sets one absolute alpha, keeping each RGB, on the font fill and its gradient end, the
        /// box fill and its gradient end, the pen, the shadow and both glow colours. It does not
        /// multiply the existing alpha, so calling it twice with 0.5 leaves 128, not 64, and 0.3
        /// gives round(76.5), which is 76. BrushStyle and PenStyle are skipped when null.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            FontStyle.BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255.0f), FontStyle.BrushStyle.Color);
            FontStyle.BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(opacity * 255.0f), FontStyle.BrushStyle.QuickGradientParameters.ToColor);

            if (BrushStyle != null)
            {
                BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255.0f), BrushStyle.Color);
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(opacity * 255.0f), BrushStyle.QuickGradientParameters.ToColor);
            }

            if (PenStyle != null)
            {
                PenStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255.0f), PenStyle.Color);
            }

            // Shadow
            DropShadow.Color = Color.FromArgb((int)Math.Round(opacity * 255.0f), DropShadow.Color);

            // Glow
            Glow.OutlineColor1 = Color.FromArgb((int)Math.Round(opacity * 255.0f), Glow.OutlineColor1);
            Glow.OutlineColor2 = Color.FromArgb((int)Math.Round(opacity * 255.0f), Glow.OutlineColor2);
        }

        /// <summary>
        /// Measured between corners 1 and 2, so the width follows any rotation. RotatedHeight uses
        /// corners 0 and 1, the same side Draw treats as the height.
        /// </summary>
        public double RotatedWidth
        {
            get
            {
                return Globals.Dist2D(Points[1], Points[2]);
            }
        }

        public double RotatedHeight
        {
            get
            {
                return Globals.Dist2D(Points[0], Points[1]);
            }
        }

        #endregion        
    }
}
