/*
 * Base class for rectangle shapes on the media timeline that can carry a caption, an outline or
 * glow effect and a drop shadow, with fill and stroke settings exposed as flat properties over the
 * inherited BrushStyle and PenStyle. Subclasses pass their outline points to DrawPolygon, which
 * picks one of two rendering paths. That method then calls DrawText, which fits the caption shape
 * to the rotated rectangle. LoadFromStream reads the same fields in the same order that
 * SaveToStream writes them, behind a short version number. SetOutlineEffect turns the stored
 * effect and glow settings into calls on an OutlineText.
 */
namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    using VideoTimeline.MediaDraw.Shapes;
    using global::MediaDraw.TextDesigner;
    using Lorbefen.MediaGis.Core;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;

    public abstract class MediaBaseRectShape : RectangleShape, IMediaShape
    {
        /// <summary>
        /// Read by DrawPolygon and SetOutlineEffect; NoOutline makes DrawPolygon use the plain
        /// DrawClosed path.
        /// </summary>
        private OutlineEffect _OutlineEffect;
        private MediaTextExShape _TextShape = new MediaTextExShape();
        /// <summary>
        /// Starts as "default", but a saved empty or null cursor reloads as string.Empty, and data
        /// older than version 101 keeps whatever value the object already holds.
        /// </summary>
        private string _Cursor = "default";
        private bool _Visible = true;
        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        private TextDropShadow _DropShadow = new TextDropShadow();
        private TextGlow _Glow = new TextGlow();

        public MediaBaseRectShape() : base(PointReal.Empty, PointReal.Empty)
        {
        }

        public MediaBaseRectShape(PointReal p1, PointReal p2) : base(p1, p2)
        {
        }

        public MediaTextExShape TextShape
        {
            get { return this._TextShape; }
            set { this._TextShape = value; }
        }

        /// <summary>
        /// Lays the caption over the rotated rectangle from GetDrawPoints. Width is the distance
        /// from corner 0 to corner 1, height is the distance from corner 1 to corner 2, and corner
        /// 3 is the anchor. For example, corners (0,0), (100,0), (100,40) and (0,40) give a 100 ×
        /// 40 caption anchored at (0,40). It returns at once when there is no text, so nothing is
        /// measured.
        /// </summary>
        protected void DrawText(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, ShapeDrawMode drawMode)
        {
            if (string.IsNullOrEmpty(this.TextShape.Text))
            {
                return;
            }
            Vector drawPoints = base.GetDrawPoints();
            this.TextShape.Width = Globals.Dist2D(drawPoints[0], drawPoints[1]);
            this.TextShape.Height = Globals.Dist2D(drawPoints[1], drawPoints[2]);
            this.TextShape.Points[0] = drawPoints[3];
            // The caption takes the shape's rotation so that it turns with the rectangle.
            this.TextShape.RotateAngle = this.RotateAngle;
            // AdjustSize runs after width, height and anchor are set and before Draw, so the text
            // is fitted to the current rectangle.
            this.TextShape.AdjustSize(grapher, this.TextShape.Text);
            this.TextShape.Draw(grapher, ref bitmap, graphics, clipArea, null, drawMode);
        }

        /// <summary>
        /// Draws the closed outline points (first point repeated last) as this shape: through
        /// OutlineText with the outline effect and drop shadow when untransformed in normal mode,
        /// otherwise filled and stroked plainly; then the caption.
        /// </summary>
        protected void DrawPolygon(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, ShapeDrawMode drawMode, Vector points)
        {
            graphics.SmoothingMode = this.SmoothingMode;
            // A null matrix counts as untransformed. Only an untransformed shape can use the
            // OutlineText path, because the points below are converted directly to device
            // coordinates and no matrix is applied to them.
            bool identity = TransformMatrix == null || TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D);
            Brush brush = null;
            // A gradient brush is built only when no custom brush is set and the style is neither
            // None nor Solid. It is sized to the shape's bounds in device space, and both branches
            // below dispose of it.
            if (BrushStyle.CustomBrush == null && BrushStyle.Style != FillStyle.None && BrushStyle.Style != FillStyle.Solid)
                brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
            if (identity && drawMode == ShapeDrawMode.Normal && this._OutlineEffect != OutlineEffect.NoOutline)
            {
                // The outline path works in integer device points, so fractional positions are
                // rounded by RealToPoint before the polygon is added.
                Point[] pts = new Point[points.Count];
                for (int i = 0; i < points.Count; i++)
                    pts[i] = grapher.RealToPoint(points[i]);
                // The effect path always has a brush. When there is no gradient it uses a plain
                // brush from BrushStyle, and both kinds are disposed of after drawing.
                Brush fill = brush != null ? brush : BrushStyle.CreateBrush();
                using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
                {
                    OutlineText text = new OutlineText();
                    text.EnableShadow(DropShadow.Visible);
                    if (DropShadow.Visible)
                    {
                        // The shadow is cleared before one kind is configured. Extruded takes
                        // precedence over Diffused, and a plain shadow is used when neither is
                        // set.
                        text.SetNullShadow();
                        if (DropShadow.Extruded)
                            text.Extrude(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        else if (DropShadow.Diffused)
                            text.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        else
                            text.Shadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                    }
                    path.AddPolygon(pts);
                    // The effect must be set on the OutlineText before DrawPath, which renders the
                    // polygon with that fill, outline and shadow.
                    SetOutlineEffect(text, fill);
                    text.DrawPath(graphics, path, true);
                }
                if (fill != null)
                    fill.Dispose();
            }
            else
            {
                // A gradient is handed to DrawClosed through CustomBrush for this draw only.
                if (brush != null)
                    BrushStyle.CustomBrush = brush;
                // The shape is always drawn once in Normal mode. For any other mode a second pass
                // draws over it in that mode.
                points.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, ShapeDrawMode.Normal);
                if (drawMode != ShapeDrawMode.Normal)
                    points.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, drawMode);
                if (brush != null)
                {
                    // The custom brush is cleared again so that the next draw builds a fresh
                    // gradient and does not reuse the disposed brush.
                    BrushStyle.CustomBrush = null;
                    brush.Dispose();
                }
            }
            // The caption is drawn last on both paths, so it appears above the fill and the
            // outline.
            DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
        }

        /// <summary>
        /// Reads the base data, an Int16 version, one byte each for the visible flag, smoothing
        /// mode and outline effect, then the shadow, glow and caption blocks. Only when the version
        /// is above 100 does it read a cursor flag byte and, if that byte is non-zero, the cursor
        /// string. The order must match SaveToStream exactly, or every later field is read out of
        /// place.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short version = reader.ReadInt16();
            this._Visible = reader.ReadByte() != 0;
            // The byte is cast straight to the enum, so the stored value is not range-checked
            // here.
            this._SmoothingMode = (SmoothingMode)reader.ReadByte();
            this._OutlineEffect = (OutlineEffect)reader.ReadByte();
            this._DropShadow.LoadFromStream(reader);
            this._Glow.LoadFromStream(reader);
            this._TextShape.LoadFromStream(reader);
            if (version > 100)
            {
                bool isValid = reader.ReadByte() != 0;
                this._Cursor = isValid ? reader.ReadString() : string.Empty;
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // LoadFromStream expects the cursor flag only above 100, so a new version
            // needs a matching check there.
            short version = 101;
            writer.Write(version);
            byte byteValue = _Visible ? (byte)1 : (byte)0;
            writer.Write(byteValue);
            byteValue = (byte)_SmoothingMode;
            writer.Write(byteValue);
            byteValue = (byte)_OutlineEffect;
            writer.Write(byteValue);
            _DropShadow.SaveToStream(writer);
            _Glow.SaveToStream(writer);
            _TextShape.SaveToStream(writer);
            // A null or empty cursor writes only a zero flag, and it comes back from loading as
            // string.Empty.
            byteValue = !string.IsNullOrEmpty(this._Cursor) ? (byte)1 : (byte)0;
            writer.Write(byteValue);
            if (byteValue != 0)
            {
                writer.Write(this._Cursor);
            }
        }

        /// <summary>
        /// Sends the stored effect to the matching OutlineText call. A null brush uses
        /// BrushStyle.Color as the fill, and any other brush is used as given. GradientOutline
        /// receives the sum of both thicknesses, so thicknesses of 2 and 3 give 5. JustOutline
        /// draws only the first outline colour and ignores the fill in both branches. An effect
        /// value matching no case leaves the text unconfigured.
        /// </summary>
        protected void SetOutlineEffect(global::MediaDraw.TextDesigner.OutlineText pOutlineText, Brush pBrush)
        {
            if (pBrush == null)
            {
                if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.SingleOutline)
                {
                    pOutlineText.TextOutline(this.BrushStyle.Color, this.Glow.OutlineColor1, this.Glow.Thickness1);
                }
                else if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.DoubleOutline)
                {
                    pOutlineText.TextDblOutline(this.BrushStyle.Color, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1, this.Glow.Thickness2);
                }
                else if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.TextGlow)
                {
                    pOutlineText.TextGlow(this.BrushStyle.Color, this.Glow.OutlineColor1, this.Glow.Thickness1);
                }
                else if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.GradientOutline)
                {
                    pOutlineText.TextGradOutline(this.BrushStyle.Color, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1 + this.Glow.Thickness2);
                }
                else if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.NoOutline)
                {
                    pOutlineText.TextNoOutline(this.BrushStyle.Color);
                }
                else if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.JustOutline)
                {
                    pOutlineText.TextOnlyOutline(this.Glow.OutlineColor1, this.Glow.Thickness1, false);
                }
                else if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.DoubleTextGlow)
                {
                    pOutlineText.TextDblGlow(this.BrushStyle.Color, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1, this.Glow.Thickness2);
                }
            }
            else
            {
                if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.SingleOutline)
                {
                    pOutlineText.TextOutline(pBrush, this.Glow.OutlineColor1, this.Glow.Thickness1);
                    return;
                }
                if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.DoubleOutline)
                {
                    pOutlineText.TextDblOutline(pBrush, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1, this.Glow.Thickness2);
                    return;
                }
                if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.TextGlow)
                {
                    pOutlineText.TextGlow(pBrush, this.Glow.OutlineColor1, this.Glow.Thickness1);
                    return;
                }
                if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.GradientOutline)
                {
                    pOutlineText.TextGradOutline(pBrush, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1 + this.Glow.Thickness2);
                    return;
                }
                if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.NoOutline)
                {
                    pOutlineText.TextNoOutline(pBrush);
                    return;
                }
                if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.JustOutline)
                {
                    pOutlineText.TextOnlyOutline(this.Glow.OutlineColor1, this.Glow.Thickness1, false);
                    return;
                }
                if (this._OutlineEffect == VideoTimeline.MediaDraw.Shapes.OutlineEffect.DoubleTextGlow)
                {
                    pOutlineText.TextDblGlow(pBrush, this.Glow.OutlineColor1, this.Glow.OutlineColor2, this.Glow.Thickness1, this.Glow.Thickness2);
                }
            }
        }

        public string Cursor
        {
            get
            {
                return this._Cursor;
            }
            set
            {
                this._Cursor = value;
            }
        }

        public OutlineEffect OutlineEffect
        {
            get
            {
                return this._OutlineEffect;
            }
            set
            {
                this._OutlineEffect = value;
            }
        }

        public bool Visible
        {
            get
            {
                return this._Visible;
            }
            set
            {
                this._Visible = value;
            }
        }

        /// <summary>
        /// Passes straight through to the inherited RotationAngle. DrawText copies it to the
        /// caption.
        /// </summary>
        public double RotateAngle
        {
            get
            {
                return base.RotationAngle;
            }
            set
            {
                base.RotationAngle = value;
            }
        }

        public System.Drawing.Drawing2D.SmoothingMode SmoothingMode
        {
            get
            {
                return this._SmoothingMode;
            }
            set
            {
                this._SmoothingMode = value;
            }
        }

        /// <summary>
        /// Opacity is the fill alpha scaled to 0..1. The setter rounds value × 255 with Math.Round,
        /// so 0.5 gives 127.5, which rounds to the even 128. Values outside 0..1 produce an alpha
        /// outside 0..255, and Color.FromArgb then throws.
        /// </summary>
        public float FillOpacity
        {
            get
            {
                return ((float)this.BrushStyle.Color.A) / 255f;
            }
            set
            {
                this.BrushStyle.Color = Color.FromArgb((int)Math.Round((double)(value * 255f)), this.BrushStyle.Color);
            }
        }

        /// <summary>
        /// Same scaling as FillOpacity, applied to the gradient's end colour, ToColor.
        /// </summary>
        public float FillOpacity2
        {
            get
            {
                return ((float)this.BrushStyle.QuickGradientParameters.ToColor.A) / 255f;
            }
            set
            {
                this.BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round((double)(value * 255f)), this.BrushStyle.QuickGradientParameters.ToColor);
            }
        }

        public System.Drawing.Color FillColor
        {
            get
            {
                return this.BrushStyle.Color;
            }
            set
            {
                this.BrushStyle.Color = value;
            }
        }

        public System.Drawing.Color FillColor2
        {
            get
            {
                return this.BrushStyle.QuickGradientParameters.ToColor;
            }
            set
            {
                this.BrushStyle.QuickGradientParameters.ToColor = value;
            }
        }

        public Lorbefen.MediaGis.Core.FillStyle FillStyle
        {
            get
            {
                return this.BrushStyle.Style;
            }
            set
            {
                this.BrushStyle.Style = value;
            }
        }

        public System.Drawing.Color StrokeColor
        {
            get
            {
                return this.PenStyle.Color;
            }
            set
            {
                this.PenStyle.Color = value;
            }
        }

        public float StrokeThickness
        {
            get
            {
                return this.PenStyle.Thickness;
            }
            set
            {
                this.PenStyle.Thickness = value;
            }
        }

        public Lorbefen.MediaGis.Core.LineStyle StrokeStyle
        {
            get
            {
                return this.PenStyle.Style;
            }
            set
            {
                this.PenStyle.Style = value;
            }
        }

        /// <summary>
        /// Same alpha scaling and rounding as FillOpacity, applied to the pen colour.
        /// </summary>
        public float StrokeOpacity
        {
            get
            {
                return ((float)this.PenStyle.Color.A) / 255f;
            }
            set
            {
                this.PenStyle.Color = Color.FromArgb((int)Math.Round((double)(value * 255f)), this.PenStyle.Color);
            }
        }

        public Lorbefen.MediaGis.Core.GradientStyle FillGradientStyle
        {
            get
            {
                return this.BrushStyle.QuickGradientParameters.GradientStyle;
            }
            set
            {
                this.BrushStyle.QuickGradientParameters.GradientStyle = value;
            }
        }

        public Lorbefen.MediaGis.Core.QuickGradientLinearDirection FillLinearGradientDirection
        {
            get
            {
                return this.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection;
            }
            set
            {
                this.BrushStyle.QuickGradientParameters.QuickGradientLinearDirection = value;
            }
        }

        public Lorbefen.MediaGis.Core.QuickGradientRadialPosition FillRadialGradientOrigin
        {
            get
            {
                return this.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition;
            }
            set
            {
                this.BrushStyle.QuickGradientParameters.QuickGradientRadialPosition = value;
            }
        }

        public TextDropShadow DropShadow
        {
            get
            {
                return this._DropShadow;
            }
        }

        public TextGlow Glow
        {
            get
            {
                return this._Glow;
            }
        }

        /// <summary>
        /// Sets one absolute alpha on the fill, gradient end, pen, shadow and both glow colours.
        /// The alpha replaces each colour's existing alpha and is not multiplied by it. The brush
        /// and pen are null-checked, but the shadow and glow objects are not. The same 0..1 range
        /// as FillOpacity applies.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            if (this.BrushStyle != null)
            {
                this.BrushStyle.Color = Color.FromArgb((int)Math.Round((double)(opacity * 255f)), this.BrushStyle.Color);
                this.BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round((double)(opacity * 255f)), this.BrushStyle.QuickGradientParameters.ToColor);
            }
            if (this.PenStyle != null)
            {
                this.PenStyle.Color = Color.FromArgb((int)Math.Round((double)(opacity * 255f)), this.PenStyle.Color);
            }
            this.DropShadow.Color = Color.FromArgb((int)Math.Round((double)(opacity * 255f)), this.DropShadow.Color);
            this.Glow.OutlineColor1 = Color.FromArgb((int)Math.Round((double)(opacity * 255f)), this.Glow.OutlineColor1);
            this.Glow.OutlineColor2 = Color.FromArgb((int)Math.Round((double)(opacity * 255f)), this.Glow.OutlineColor2);
        }

        /// <summary>
        /// Measured along the rotated edges, like the caption width in DrawText, so it stays
        /// constant as the shape turns.
        /// </summary>
        public double RotatedWidth
        {
            get
            {
                return Globals.Dist2D(base.DrawPoints[0], base.DrawPoints[1]);
            }
        }

        public double RotatedHeight
        {
            get
            {
                return Globals.Dist2D(base.DrawPoints[1], base.DrawPoints[2]);
            }
        }
    }
}
