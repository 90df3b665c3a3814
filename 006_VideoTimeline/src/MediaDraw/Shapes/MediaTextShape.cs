/*
 * Adds a text shape with outline, glow and drop-shadow effects to a drawing scene. It also
 * persists those settings in a versioned binary block. LoadFromStream and SaveToStream each call
 * the base shape's stream methods first, then read or write the extra fields in the same fixed
 * order. Draw works out the text's on-screen pixel height from the font size, the grapher scale
 * and any rotation or transform. It then draws the text one of two ways: with a plain GDI+
 * DrawString when the effect is NoOutline, or through an OutlineText renderer configured by
 * SetTextEffect. The Fill, Stroke and opacity properties pass straight through to the inherited
 * BrushStyle and PenStyle.
 */
using System;
using System.Drawing;
using System.IO;
using MediaDraw.TextDesigner;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaTextShape : TextShape, IMediaShape
    {
        private string _BindingText;
        /// <summary>
        /// NoOutline is the default, so a new shape draws through the plain DrawString branch of
        /// Draw until another effect is chosen.
        /// </summary>
        private OutlineEffect _TextEffect = OutlineEffect.NoOutline;
        /// <summary>
        /// An empty or null cursor is saved as a zero flag and loads back as String.Empty, not as
        /// this "default" value.
        /// </summary>
        private string _Cursor = "default";
        private bool _Visible = true;
        /// <summary>
        /// Stored and serialized with the shape; Draw sets the Graphics smoothing mode to AntiAlias
        /// on its own and does not read this field.
        /// </summary>
        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        /// <summary>
        /// The shadow and glow objects are created with the shape and exposed only through getters,
        /// so callers edit them in place and never replace them.
        /// </summary>
        private TextDropShadow _DropShadow = new TextDropShadow();
        private TextGlow _Glow = new TextGlow();

        public MediaTextShape()
            : base()
        {
        }

        /// <summary>
        /// The position, text, point size and angle all go to the base TextShape; this class adds
        /// nothing to them.
        /// </summary>
        public MediaTextShape(PointReal p, string text, float fontHeightInPoints, double angle) :
            base(p, text, fontHeightInPoints, angle)
        {
        }

        public string BindingText
        {
            get { return this._BindingText; }
            set { this._BindingText = value; }
        }

        /// <summary>
        /// Fields must be read in exactly the order SaveToStream writes them, after the base block,
        /// or every later field in the stream is misread.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            // The version gates optional trailing fields: 100 or lower has neither binding text
            // nor cursor, 101 has binding text only, and 102 has both. A field that is absent
            // keeps its current value, so the cursor stays "default".
            short version = reader.ReadInt16();
            this._Visible = reader.ReadByte() == 0 ? false : true;
            this._SmoothingMode = (SmoothingMode)reader.ReadByte();
            this._TextEffect = (OutlineEffect)reader.ReadByte();

            this._DropShadow.LoadFromStream(reader);
            this._Glow.LoadFromStream(reader);

            if (version > 100)
            {
                // A zero flag byte means no string follows, so a null binding text saved earlier
                // comes back as String.Empty.
                _BindingText = reader.ReadByte() == 0 ? String.Empty : reader.ReadString();
            }

            if (version > 101)
            {
                _Cursor = reader.ReadByte() == 0 ? String.Empty : reader.ReadString();
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            // Always writes version 102, so every file saved here carries both the binding text
            // and the cursor fields that LoadFromStream expects for versions above 101.
            short version = 102;
            writer.Write(version);

            byte Visible = this._Visible ? (byte)1 : (byte)0;
            writer.Write(Visible);

            byte SmoothingMode = (byte)this._SmoothingMode;
            writer.Write(SmoothingMode);

            // The byte local is reused to hold each value written after it: first the outline
            // effect, then each string-present flag.
            SmoothingMode = (byte)this._TextEffect;
            writer.Write(SmoothingMode);

            this._DropShadow.SaveToStream(writer);
            this._Glow.SaveToStream(writer);

            // A one-byte presence flag comes before each optional string, because
            // BinaryWriter.Write(string) cannot write null. Null and empty are both saved as a
            // zero flag with no string.
            SmoothingMode = !String.IsNullOrEmpty(this._BindingText) ? (byte)1 : (byte)0;
            writer.Write(SmoothingMode);
            if (SmoothingMode != 0)
                writer.Write(this._BindingText);

            SmoothingMode = !String.IsNullOrEmpty(this._Cursor) ? (byte)1 : (byte)0;
            writer.Write(SmoothingMode);
            if (SmoothingMode != 0)
                writer.Write(this._Cursor);
        }
        /// <summary>
        /// Configures the renderer for the current effect. With a null brush the text fill uses the
        /// font's solid color; otherwise it uses the given brush. JustOutline ignores both, since
        /// it draws only the outline. An effect value outside these seven cases leaves the renderer
        /// unchanged.
        /// </summary>
        private void SetTextEffect(OutlineText pOutlineText, Brush pBrush)
        {
            if (pBrush == null)
            {
                if (this._TextEffect == OutlineEffect.SingleOutline)
                    pOutlineText.TextOutline(this.FontStyle.BrushStyle.Color, this.Glow.OutlineColor1, this.Glow.Thickness1);

                else if (this._TextEffect == OutlineEffect.DoubleOutline)
                    pOutlineText.TextDblOutline(this.FontStyle.BrushStyle.Color, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1, this.Glow.Thickness2);

                else if (this._TextEffect == OutlineEffect.TextGlow)
                    pOutlineText.TextGlow(this.FontStyle.BrushStyle.Color, this.Glow.OutlineColor1, this.Glow.Thickness1);

                else if (this._TextEffect == OutlineEffect.GradientOutline)
                    pOutlineText.TextGradOutline(this.FontStyle.BrushStyle.Color, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1 + this.Glow.Thickness2);

                else if (this._TextEffect == OutlineEffect.NoOutline)
                    pOutlineText.TextNoOutline(this.FontStyle.BrushStyle.Color);

                else if (this._TextEffect == OutlineEffect.JustOutline)
                    pOutlineText.TextOnlyOutline(this.Glow.OutlineColor1, this.Glow.Thickness1, false);

                else if (this._TextEffect == OutlineEffect.DoubleTextGlow)
                    pOutlineText.TextDblGlow(this.FontStyle.BrushStyle.Color, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1, this.Glow.Thickness2);

            }
            else
            {
                if (this._TextEffect == OutlineEffect.SingleOutline)
                    pOutlineText.TextOutline(pBrush, this.Glow.OutlineColor1, this.Glow.Thickness1);

                else if (this._TextEffect == OutlineEffect.DoubleOutline)
                    pOutlineText.TextDblOutline(pBrush, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1, this.Glow.Thickness2);

                else if (this._TextEffect == OutlineEffect.TextGlow)
                    pOutlineText.TextGlow(pBrush, this.Glow.OutlineColor1, this.Glow.Thickness1);

                else if (this._TextEffect == OutlineEffect.GradientOutline)
                    pOutlineText.TextGradOutline(pBrush, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1 + this.Glow.Thickness2);

                else if (this._TextEffect == OutlineEffect.NoOutline)
                    pOutlineText.TextNoOutline(pBrush);

                else if (this._TextEffect == OutlineEffect.JustOutline)
                    pOutlineText.TextOnlyOutline(this.Glow.OutlineColor1, this.Glow.Thickness1, false);

                else if (this._TextEffect == OutlineEffect.DoubleTextGlow)
                    pOutlineText.TextDblGlow(pBrush, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1, this.Glow.Thickness2);
            }
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            // Nothing is drawn for empty text or when the global preference hides text, so the box
            // fill is skipped too.
            if (String.IsNullOrEmpty(this.Text) || !Globals.Preferences.ShowText)
                return;
            float pixelHeight;

            // Scales the point size by the grapher's Y scale, converts it to pixels and then to a
            // real-world Y distance y. That distance sets the height of the reference triangle
            // below.
            float height = (float)(this.FontHeightInPoints * grapher.CurrentParams.YScale);
            float realHeight = grapher.PointsToPixelsY(height);

            PointReal[] polyPoints = new PointReal[3];

            double y = grapher.DistToRealY(realHeight);
            // A Width of zero makes the triangle's base as long as its height, so it still has a
            // direction to measure the angle from.
            double x = this.Width == 0 ? y : this.Width;

            // Three reference points: the anchor, a point y above it and a point x to its right.
            // Rotation and transform move them, so their spacing shows how much the text is
            // scaled.
            polyPoints[0] = this.Points[0];
            polyPoints[1] = Globals.Point2D(polyPoints[0].X, polyPoints[0].Y - y);
            polyPoints[2] = Globals.Point2D(polyPoints[0].X + x, polyPoints[0].Y);

            MatrixReal m;

            // Rotation turns about the anchor, so the anchor itself never moves; only the other
            // two points change.
            if (this.Angle != 0.0F)
            {
                m = Globals.Rotate2D(this.Angle, polyPoints[0]);
                polyPoints[1] = Globals.TransformPoint2D(polyPoints[1], m);
                polyPoints[2] = Globals.TransformPoint2D(polyPoints[2], m);
            }

            if (this.HasTransform())
            {
                m = this.TransformMatrix;
                for (int i = 0; i <= 2; i++)
                    polyPoints[i] = Globals.TransformPoint2D(polyPoints[i], m);
            }

            // In the real-shape modes, the font height follows the transformed distance from the
            // anchor to the top point. For example, if y is 10 and the transform scales by 2, the
            // height comes from RealToDistY(20). The other modes use the unscaled y.
            pixelHeight = drawMode == ShapeDrawMode.RealShape || drawMode == ShapeDrawMode.RealShapeWithLabels ?
              grapher.RealToDistY(Globals.Dist2D(polyPoints[0], polyPoints[1])) : grapher.RealToDistY(y);

            // Text 3 pixels tall or less is skipped entirely, including any box.
            if (pixelHeight <= 3)
                return;

            // A missing font name is replaced with Arial and stored back on the FontStyle, so it
            // stays after this call.
            if (String.IsNullOrEmpty(this.FontStyle.Name))
                this.FontStyle.Name = "Arial";

            using (Font f = this.FontStyle.CreateFont(pixelHeight))
            {
                // Only in RealShape mode is the background box drawn, through the base shape, and
                // only when it has a visible pen or a fill.
                if (drawMode == ShapeDrawMode.RealShape)
                { // BOX
                    if (this.PenStyle.Style != LineStyle.None || this.BrushStyle.Style != FillStyle.NoFill)
                    {
                        this.DoPolyPoints(grapher, this.Points[0], false);
                        base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
                    }
                }

                double angle1 = Globals.Angle2D(polyPoints[0], polyPoints[2]);

                if (drawMode != ShapeDrawMode.RealShape)
                {
                    this.DoPolyPoints(grapher, this.Points[0], false);

                    // Outside RealShape mode, the closed point outline is drawn only for plain
                    // text; with any outline effect it is left out.
                    if (this.OutlineEffect == OutlineEffect.NoOutline)
                        this.Points.DrawClosed(grapher, graphics, clipArea, this.Bounds, null, null, this.TransformMatrix, drawMode);
                }

                Brush brush = null;
                // This flag marks brushes created here. A CustomBrush belongs to the font's brush
                // style, so the finally block must not dispose it.
                Boolean disposeBrush = false;

                try
                {
                    Point anchor = grapher.RealToPoint(polyPoints[0]);

                    // Moves the Graphics origin to the anchor and rotates it, so the text is drawn
                    // at (0,0) in the rotated frame. The Angle is in radians and negated: π/2
                    // becomes -90 degrees.
                    if (this.Angle != 0.0F)
                    {
                        graphics.TranslateTransform(anchor.X, anchor.Y);
                        graphics.RotateTransform(-(float)(180.0 / Math.PI * this.Angle), MatrixOrder.Prepend);
                        anchor = new Point(0, 0);
                    }

                    // These quality settings are set on the caller's Graphics and stay in place
                    // after Draw returns.
                    graphics.CompositingQuality = CompositingQuality.HighQuality;
                    graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;

                    if (this.OutlineEffect != OutlineEffect.NoOutline)
                    {
                        using (OutlineText outline = new OutlineText())
                        {
                            StringFormat format = new StringFormat();
                            // The effect is first set up with the font's plain color. The shadow
                            // calls and the gradient MeasureString that follow therefore run on a
                            // renderer that is already configured.
                            this.SetTextEffect(outline, null);

                            outline.EnableShadow(this.DropShadow.Visible);
                            if (this.DropShadow.Visible == true)
                            {
                                outline.SetNullShadow();

                                if (this.DropShadow.Extruded == true)
                                    outline.Extrude(this.DropShadow.Color, this.DropShadow.Thickness, new Point(this.DropShadow.OffsetX, this.DropShadow.OffsetY));
                                else if (this.DropShadow.Diffused == true)
                                    outline.DiffusedShadow(this.DropShadow.Color, this.DropShadow.Thickness, new Point(this.DropShadow.OffsetX, this.DropShadow.OffsetY));
                                else
                                    outline.Shadow(this.DropShadow.Color, this.DropShadow.Thickness, new Point(this.DropShadow.OffsetX, this.DropShadow.OffsetY));
                            }

                            // A gradient has to span the text's measured size. That size is
                            // converted to real units and centred on the shape's Bounds centre,
                            // then turned back into a pixel rectangle for the brush.
                            if (this.FontStyle.BrushStyle.Style == FillStyle.QuickGradient || this.FontStyle.BrushStyle.Style == FillStyle.Gradient)
                            {
                                float startX = 0f, startY = 0f, textWidth = 0f, textHeight = 0f;
                                outline.MeasureString(graphics, f.FontFamily, this.FontStyle.Style, (int)pixelHeight, this.Text, anchor, format, ref startX, ref startY, ref textWidth, ref textHeight);
                                double w = grapher.DistToRealX(textWidth);
                                double h = grapher.DistToRealY(textHeight);
                                PointReal center = this.Bounds.Center;

                                RectReal textRect = new RectReal(center.X - w / 2, center.Y - h / 2, center.X + w / 2, center.Y + h / 2);
                                brush = this.FontStyle.BrushStyle.CreateGradientBrush(grapher.RealToRect(textRect));
                            }
                            else
                                brush = new SolidBrush(this.FontStyle.BrushStyle.Color);
                            disposeBrush = true;

                            // The effect is applied again with the real brush just before
                            // DrawString, so the gradient or solid brush is the one used for the
                            // fill.
                            this.SetTextEffect(outline, brush);
                            outline.DrawString(graphics, f.FontFamily, this.FontStyle.Style, (int)pixelHeight, this.Text, anchor, format);
                        }
                    }
                    else
                    {
                        if (this.FontStyle.BrushStyle.CustomBrush != null)
                            brush = this.FontStyle.BrushStyle.CustomBrush;
                        else
                        {
                            brush = new SolidBrush(this.FontStyle.BrushStyle.Color);
                            disposeBrush = true;
                        }

                        graphics.DrawString(this.Text, f, brush, anchor.X, anchor.Y);
                    }

                    // ResetTransform sets the Graphics matrix to identity, not back to what it was
                    // before Draw. It runs only when the rotation was applied.
                    if (this.Angle != 0.0F)
                        graphics.ResetTransform();
                }
                finally
                {
                    // The finally block disposes an owned brush even if drawing throws. That
                    // covers both the SolidBrush and the gradient brush created above.
                    if (brush != null)
                        if (disposeBrush == true)
                            brush.Dispose();
                }
            }
        }

        public string Cursor
        {
            get { return this._Cursor; }
            set { this._Cursor = value; }
        }

        public OutlineEffect OutlineEffect
        {
            get { return this._TextEffect; }
            set { this._TextEffect = value; }
        }

        public bool Visible
        {
            get { return this._Visible; }
            set { this._Visible = value; }
        }

        /// <summary>
        /// Always reports zero and discards any value set; the rotation actually drawn comes from
        /// the inherited Angle.
        /// </summary>
        public double RotateAngle
        {
            get { return 0; }
            set { }
        }

        public SmoothingMode SmoothingMode
        {
            get { return this._SmoothingMode; }
            set { this._SmoothingMode = value; }
        }

        /// <summary>
        /// Maps the box fill's alpha byte to a 0–1 value. The setter rounds value × 255, so 0.5
        /// gives Math.Round(127.5) = 128. A value outside 0–1 produces an alpha outside 0–255, and
        /// Color.FromArgb rejects it with an ArgumentException.
        /// </summary>
        public float FillOpacity
        {
            get { return this.BrushStyle.Color.A / (float)255; }
            set { this.BrushStyle.Color = Color.FromArgb((int)Math.Round(value * 255.0F), this.BrushStyle.Color); }
        }

        /// <summary>
        /// Same mapping as FillOpacity, applied to the second quick-gradient color of the box
        /// brush.
        /// </summary>
        public float FillOpacity2
        {
            get { return this.BrushStyle.QuickGradientParameters.ToColor.A / (float)255; }
            set { this.BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(value * 255.0F), this.BrushStyle.QuickGradientParameters.ToColor); }
        }

        /// <summary>
        /// These Fill properties act on the shape's box BrushStyle, not on FontStyle.BrushStyle,
        /// which colors the text itself.
        /// </summary>
        public Color FillColor
        {
            get { return this.BrushStyle.Color; }
            set { this.BrushStyle.Color = value; }
        }

        public Color FillColor2
        {
            get { return this.BrushStyle.QuickGradientParameters.ToColor; }
            set { this.BrushStyle.QuickGradientParameters.ToColor = value; }
        }

        public FillStyle FillStyle
        {
            get { return this.BrushStyle.Style; }
            set { this.BrushStyle.Style = value; }
        }

        public Color StrokeColor
        {
            get { return this.PenStyle.Color; }
            set { this.PenStyle.Color = value; }
        }

        public float StrokeThickness
        {
            get { return this.PenStyle.Thickness; }
            set { this.PenStyle.Thickness = value; }
        }

        public LineStyle StrokeStyle
        {
            get { return this.PenStyle.Style; }
            set { this.PenStyle.Style = value; }
        }

        public float StrokeOpacity
        {
            get { return this.PenStyle.Color.A / (float)255; }
            set { this.PenStyle.Color = Color.FromArgb((int)Math.Round(value * 255.0F), this.PenStyle.Color); }
        }

        public GradientStyle FillGradientStyle
        {
            get { return this.BrushStyle.QuickGradientParameters.GradientStyle; }
            set { this.BrushStyle.QuickGradientParameters.GradientStyle = value; }
        }

        public QuickGradientLinearDirection FillLinearGradientDirection
        {
            get { return this.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection; }
            set { this.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection = value; }
        }

        public QuickGradientRadialPosition FillRadialGradientOrigin
        {
            get { return this.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition; }
            set { this.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition = value; }
        }

        public TextDropShadow DropShadow
        {
            get { return this._DropShadow; }
        }

        public TextGlow Glow
        {
            get { return this._Glow; }
        }

        /// <summary>
        /// Applies one alpha to every color the shape draws with: the text fill and its gradient
        /// end, the box fill and its gradient end, the pen, the shadow and both glow outlines. The
        /// RGB parts are left unchanged. For example, 0.25 gives alpha Math.Round(63.75) = 64.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            this.FontStyle.BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255.0F), this.FontStyle.BrushStyle.Color);
            this.FontStyle.BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(opacity * 255.0F), this.FontStyle.BrushStyle.QuickGradientParameters.ToColor);

            if (this.BrushStyle != null)
            {
                this.BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255.0F), this.BrushStyle.Color);
                this.BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(opacity * 255.0F), this.BrushStyle.QuickGradientParameters.ToColor);
            }

            if (this.PenStyle != null)
            {
                this.PenStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255.0F), this.PenStyle.Color);
            }

            this.DropShadow.Color = Color.FromArgb((int)Math.Round(opacity * 255.0F), this.DropShadow.Color);
            this.Glow.OutlineColor1 = Color.FromArgb((int)Math.Round(opacity * 255.0F), this.Glow.OutlineColor1);
            this.Glow.OutlineColor2 = Color.FromArgb((int)Math.Round(opacity * 255.0F), this.Glow.OutlineColor2);
        }

        /// <summary>
        /// Measures the distance between the inherited Points[1] and Points[2]. RotatedHeight uses
        /// Points[0] and Points[1] the same way, so both lengths stay true whatever the rotation.
        /// </summary>
        public double RotatedWidth
        {
            get { return Globals.Dist2D(this.Points[1], this.Points[2]); }
        }

        public double RotatedHeight
        {
            get { return Globals.Dist2D(this.Points[0], this.Points[1]); }
        }
    }
}
