/*
 * Draws an ellipse with extra media features: a text-style outline, glow and shadow effect, a
 * caption text shape, a smoothing mode, a visibility flag and a cursor name. These are saved as a
 * versioned block after the base shape data. Draw builds a pixel rectangle from the first two
 * points and rotates the drawing about the ellipse centre. It then takes one of three paths: the
 * outline-effect renderer, a plain fill and stroke, or the base class drawing when the shape has
 * several parts or a non-identity transform matrix. On every path the rotation transform is reset
 * before DrawText draws the caption. Many properties are thin views over BrushStyle and PenStyle,
 * and a guide subclass sets up a hidden dashed outline.
 */
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// ellipse based on <see cref="BaseShape"/>
    /// </summary>
    public class MediaEllipseShape : EllipseShape, IMediaShape
    {
        /// <summary>
        /// Selects the path taken in Draw: None uses the plain fill and stroke, and any other value
        /// renders through OutlineText.
        /// </summary>
        OutlineEffect _OutlineEffect;
        /// <summary>
        /// Caption drawn over the ellipse; DrawText sets its size, position and angle on every
        /// draw.
        /// </summary>
        MediaTextExShape _TextShape = new MediaTextExShape();
        /// <summary>
        /// Written only when non-empty, so an empty cursor reloads as string.Empty.
        /// </summary>
        string _Cursor = "default";
        bool _Visible = true;
        /// <summary>
        /// Applied to the Graphics at the start of Draw, before any path is chosen.
        /// </summary>
        System.Drawing.Drawing2D.SmoothingMode _SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        /// <summary>
        /// Shadow and glow settings used only by the outline-effect path; SetOpacity also replaces
        /// their alpha.
        /// </summary>
        TextDropShadow _DropShadow = new TextDropShadow();
        TextGlow _Glow = new TextGlow();

        /// <summary>
        /// Created a simple ellipse
        /// </summary>
        public MediaEllipseShape()
            : base()
        {
        }

        /// <summary>
        /// Created a simple ellipse on two points
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        public MediaEllipseShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        {
        }

        /// <summary>
        /// text shape
        /// </summary>
        public MediaTextExShape TextShape
        {
            get
            {
                return _TextShape;
            }
            set
            {
                _TextShape = value;
            }
        }

        /// <summary>
        /// initializes with serialized data
        /// </summary>
        /// <param name="reader"></param>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);

            // Version 101 adds the cursor; a version 100 stream keeps the "default" cursor.
            short version = reader.ReadInt16();

            // Any non-zero byte reads as visible, matching the 0 or 1 written by SaveToStream.
            _Visible = reader.ReadByte() == 0 ? false : true;

            // Both enums are stored as single bytes, as SaveToStream casts them to byte.
            _SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)reader.ReadByte();
            _OutlineEffect = (OutlineEffect)reader.ReadByte();

            // The read order must match SaveToStream exactly: shadow, glow, caption text, then the
            // cursor block.
            _DropShadow.LoadFromStream(reader);
            _Glow.LoadFromStream(reader);
            _TextShape.LoadFromStream(reader);

            if (version > 100)
            {
                _Cursor = reader.ReadByte() > 0 ? reader.ReadString() : string.Empty;
            }
        }

        /// <summary>
        /// serialize
        /// </summary>
        /// <param name="writer"></param>
        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);

            // priority version...
            short version = 101;
            // Always writes version 101, so the cursor block that follows is always present.
            writer.Write(version);

            byte _byte = _Visible ? (byte)0x01 : (byte)0x00;
            writer.Write(_byte);

            _byte = (byte)_SmoothingMode;
            writer.Write(_byte);

            _byte = (byte)_OutlineEffect;
            writer.Write(_byte);
            _DropShadow.SaveToStream(writer);
            _Glow.SaveToStream(writer);
            _TextShape.SaveToStream(writer);

            _byte = !string.IsNullOrEmpty(_Cursor) ? (byte)0x01 : (byte)0x00;
            writer.Write(_byte);
            if (_byte == 0x01)
            {
                writer.Write(_Cursor);
            }
        }

        /// <summary>
        /// A null brush means BrushStyle.Color is used as a solid fill; otherwise the given brush
        /// fills the shape. None and unlisted values match no branch and configure no effect.
        /// </summary>
        public void SetOutlineEffect(global::MediaDraw.TextDesigner.OutlineText pOutlineText, System.Drawing.Brush pBrush)
        {
            if (pBrush == null)
            {
                if (_OutlineEffect == OutlineEffect.SingleOutline)
                {
                    pOutlineText.TextOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.Thickness1);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleOutline)
                {
                    pOutlineText.TextDblOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
                else if (_OutlineEffect == OutlineEffect.TextGlow)
                {
                    pOutlineText.TextGlow(BrushStyle.Color, Glow.OutlineColor1, Glow.Thickness1);
                }
                else if (_OutlineEffect == OutlineEffect.GradientOutline)
                {
                    // Gradient outline uses the sum of both thicknesses, so Thickness1 of 3 and
                    // Thickness2 of 2 give a width of 5.
                    pOutlineText.TextGradOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                }
                else if (_OutlineEffect == OutlineEffect.NoOutline)
                {
                    pOutlineText.TextNoOutline(BrushStyle.Color);
                }
                else if (_OutlineEffect == OutlineEffect.JustOutline)
                {                    
                    // Draws the outline only, so no fill colour or brush is passed.
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleTextGlow)
                {
                    pOutlineText.TextDblGlow(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
            }
            else
            {
                if (_OutlineEffect == OutlineEffect.SingleOutline)
                {
                    pOutlineText.TextOutline(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleOutline)
                {
                    pOutlineText.TextDblOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
                else if (_OutlineEffect == OutlineEffect.TextGlow)
                {
                    pOutlineText.TextGlow(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                }
                else if (_OutlineEffect == OutlineEffect.GradientOutline)
                {
                    pOutlineText.TextGradOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                }
                else if (_OutlineEffect == OutlineEffect.NoOutline)
                {
                    pOutlineText.TextNoOutline(pBrush);
                }
                else if (_OutlineEffect == OutlineEffect.JustOutline)
                {
                    // Matches the null-brush branch: the supplied brush is ignored for an
                    // outline-only effect.
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                }
                else if (_OutlineEffect == OutlineEffect.DoubleTextGlow)
                {
                    pOutlineText.TextDblGlow(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                }
            }
        }

        protected void DrawText(Grapher grapher, System.Drawing.Graphics graphics, RectReal clipArea, ShapeDrawMode drawMode)
        {
            // Placement and drawing are skipped when the caption is null or empty.
            if (!string.IsNullOrEmpty(TextShape.Text))
            {
                // text setup points
                Vector vector = GetDrawPoints();
                // Width is the distance from draw point 0 to point 1 and height from point 1 to
                // point 2; point 3 becomes the text anchor.
                TextShape.Width = Globals.Dist2D(vector[0], vector[1]);
                TextShape.Height = Globals.Dist2D(vector[1], vector[2]);
                TextShape.Points[0] = vector[3];
                // The caption receives the ellipse angle and rotates itself, because callers
                // invoke DrawText after the Graphics transform is reset.
                TextShape.RotateAngle = this.RotateAngle;
                TextShape.AdjustSize(grapher, TextShape.Text);
                // No bitmap or region is passed to the caption's Draw.
                System.Drawing.Bitmap bmp = null;
                TextShape.Draw(grapher, ref bmp, graphics, clipArea, null, drawMode);
            }
        }

        /// <summary>
        /// override draw to visualize shapes
        /// </summary>
        /// <param name="grapher"></param>
        /// <param name="bitmap"></param>
        /// <param name="graphics"></param>
        /// <param name="clipArea"></param>
        /// <param name="region"></param>
        /// <param name="drawMode"></param>
        public override void Draw(Grapher grapher, ref System.Drawing.Bitmap bitmap, System.Drawing.Graphics graphics, RectReal clipArea, System.Drawing.Region region, ShapeDrawMode drawMode)
        {
            graphics.SmoothingMode = SmoothingMode;

            global::MediaDraw.TextDesigner.OutlineText tx;
            System.Drawing.Rectangle rct;
            System.Drawing.Brush brush = null;
            // Half extents; Abs makes the point order irrelevant. Points (10,20) and (30,60) give
            // dx 10, dy 20 and centre (20,40).
            double dx = System.Math.Abs(Points[1].X - Points[0].X) / 2;
            double dy = System.Math.Abs(Points[1].Y - Points[0].Y) / 2;
            
            double x1 = (Points[1].X + Points[0].X) / 2;
            double y1 = (Points[1].Y + Points[0].Y) / 2;
            // realBounds is the normalised rectangle around the centre, (10,20)-(30,60) in the
            // example above.
            RectReal realBounds = Globals.Rect2D(x1-dx, y1-dy, x1 + dx, y1 + dy);
            rct = grapher.RealToRect(realBounds);

            // Rotation is applied about the ellipse centre: the rectangle is moved so its centre
            // is at the origin, then the Graphics is translated to the centre and rotated.
            if (RotateAngle != 0)
            {
                graphics.ResetTransform();
                System.Drawing.Point pgCenter = grapher.RealToPoint(new PointReal(x1, y1));
                rct.Offset(-pgCenter.X, -pgCenter.Y);
                graphics.TranslateTransform((float)pgCenter.X, (float)pgCenter.Y);
                // Converts radians to degrees and negates the value, so 0.5 rad becomes about
                // -28.65 degrees.
                float angle = (float)(-this.RotateAngle * 57.29577951308232);
                graphics.RotateTransform(angle);
            }

            // Custom drawing is used only for a single-part shape with at least two points and no
            // effective transform matrix; anything else falls through to base.Draw.
            if (Points.Count > 1 && Points.Parts.Count < 2)
            {
                if (TransformMatrix == null || TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D))
                {
                    if (_OutlineEffect != OutlineEffect.None)
                    {
                        brush = null;
                        // With no custom brush and a gradient style, the gradient brush spans the
                        // shape's Bounds in pixels; otherwise CreateBrush is used.
                        if ((BrushStyle.CustomBrush == null) && ((BrushStyle.Style == FillStyle.QuickGradient) || (BrushStyle.Style == FillStyle.Gradient)))
                        {
                            brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                        }
                        else
                        {
                            brush = BrushStyle.CreateBrush();
                        }
                        using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Winding))
                        {
                            // outline draw with brush and shadow
                            tx = new global::MediaDraw.TextDesigner.OutlineText();
                            // When the shadow is visible, Extruded takes precedence over Diffused,
                            // and a plain shadow is used when neither is set.
                            tx.EnableShadow(DropShadow.Visible);
                            if (DropShadow.Visible)
                            {
                                tx.SetNullShadow();
                                if (DropShadow.Extruded)
                                {
                                    tx.Extrude(DropShadow.Color, DropShadow.Thickness, new System.Drawing.Point(DropShadow.OffsetX, DropShadow.OffsetY));
                                }
                                else if (DropShadow.Diffused)
                                {
                                    tx.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new System.Drawing.Point(DropShadow.OffsetX, DropShadow.OffsetY));
                                }
                                else
                                {
                                    tx.Shadow(DropShadow.Color, DropShadow.Thickness, new System.Drawing.Point(DropShadow.OffsetX, DropShadow.OffsetY));
                                }
                            }
                            // rct is already offset when rotated, so the rotated Graphics
                            // transform places the path correctly.
                            gp.AddEllipse(rct);
                            SetOutlineEffect(tx, brush);
                            tx.DrawPath(graphics, gp, true);
                        }
                        if (RotateAngle != 0)
                        {
                            graphics.ResetTransform();
                        }
                        // The brush was created in this method, so it is disposed here.
                        if (brush != null)
                        {
                            brush.Dispose();
                        }
                        DrawText(grapher, graphics, clipArea, drawMode);
                        // Return here so base.Draw does not draw the ellipse a second time. The
                        // transform set for rotation is reset above, before the caption is drawn.
                        return;
                    }
                    else
                    {
                        // userPen and userBrush record whether this method created the pen or
                        // brush; a custom pen or brush belongs to the style and is not disposed.
                        bool userPen = true;
                        bool userBrush = true;
                        if (BrushStyle.CustomBrush != null)
                        {
                            brush = BrushStyle.CustomBrush;
                            userBrush = false;
                        }
                        else if (BrushStyle.Style == FillStyle.QuickGradient || BrushStyle.Style == FillStyle.Gradient)
                        {
                            // In this branch the gradient spans rct, the possibly offset pixel
                            // rectangle.
                            brush = BrushStyle.CreateGradientBrush(rct);
                        }
                        else
                        {
                            brush = BrushStyle.CreateBrush();
                        }
                                               
                        System.Drawing.Pen pen;
                        if (PenStyle.CustomPen != null)
                        {
                            userPen = false;
                            pen = PenStyle.CustomPen;
                        }
                        else
                        {
                            // Converts the style thickness into pixels for the current grapher.
                            float penThickness = grapher.GetPixelsForPen(PenStyle.Thickness);
                            pen = PenStyle.CreatePen(penThickness);
                        }

                        // The fill and the outline are each drawn only when a brush or pen exists.
                        if (brush != null)
                            graphics.FillEllipse(brush, rct);
                        if (pen != null)
                            graphics.DrawEllipse(pen, rct);
                                                
                        // The transform is reset before the edit handles and caption are drawn, so
                        // they use unrotated coordinates.
                        if (RotateAngle != 0)
                        {
                            graphics.ResetTransform();
                        }

                        if (pen != null)
                        {
                            if (userPen)
                            {
                                pen.Dispose();
                            }
                        }

                        if (brush != null)
                        {
                            if (userBrush)
                            {
                                brush.Dispose();
                            }
                        }

                        // Edit handles are drawn only in a non-None draw mode.
                        if (drawMode != ShapeDrawMode.None)
                        {
                            DrawPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, drawMode);
                        }

                        DrawText(grapher, graphics, clipArea, drawMode);

                        return;
                    }
                }
            }
            // The fallback path resets the rotation first, so base.Draw does not inherit the
            // transform set above.
            if (RotateAngle != 0)
            {
                graphics.ResetTransform();
            }
            // The base class draws the shape first, and the caption then goes on top.
            base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            DrawText(grapher, graphics, clipArea, drawMode);
        }

        /// <summary>
        /// cursor to show when drag-over external document
        /// </summary>
        public string Cursor
        {
            get
            {
                return _Cursor;
            }
            set
            {
                _Cursor = value;
            }
        }

        public OutlineEffect OutlineEffect
        {
            get
            {
                return _OutlineEffect;
            }
            set
            {
                _OutlineEffect = value;
            }
        }

        /// <summary>
        /// determines visibility state
        /// </summary>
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
        
        /// <summary>
        /// rotation angle in radians
        /// </summary>
        public double RotateAngle
        {
            get
            {
                // Forwards to the base RotationAngle, so both names read and write the same value.
                return RotationAngle;
            }
            set
            {
                this.RotationAngle = value;
            }
        }

        /// <summary>
        /// graphics smoothing mode
        /// </summary>
        public System.Drawing.Drawing2D.SmoothingMode SmoothingMode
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
        /// fill opacity [0..1]
        /// </summary>
        public float FillOpacity
        {
            get
            {
                // Alpha 128 reads as about 0.502.
                return BrushStyle.Color.A / 255f;
            }
            set
            {
                // The value is rounded to an alpha byte: 0.5 gives 127.5, which rounds to even,
                // 128. Values outside 0..1 give an alpha outside 0..255, which Color.FromArgb
                // rejects with ArgumentException.
                BrushStyle.Color = System.Drawing.Color.FromArgb((int)System.Math.Round(value * 255), BrushStyle.Color);
            }
        }
        /// <summary>
        /// Same conversion as FillOpacity, applied to the gradient end colour.
        /// </summary>
        public float FillOpacity2
        {
            get
            {
                return BrushStyle.QuickGradientParameters.ToColor.A / 255f;
            }
            set
            {
                BrushStyle.QuickGradientParameters.ToColor = System.Drawing.Color.FromArgb((int)System.Math.Round(value * 255), BrushStyle.QuickGradientParameters.ToColor);
            }
        }
        public System.Drawing.Color FillColor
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

        /// <summary>
        /// End colour of the quick gradient; FillColor is the start colour.
        /// </summary>
        public System.Drawing.Color FillColor2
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
        public System.Drawing.Color StrokeColor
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

        /// <summary>
        /// opacity [0..1]
        /// </summary>
        public float StrokeOpacity
        {
            get
            {
                return PenStyle.Color.A / 255f;
            }
            set
            {
                // Uses the same rounding and range rule as FillOpacity.
                PenStyle.Color = System.Drawing.Color.FromArgb((int)System.Math.Round(value * 255), PenStyle.Color);
            }
        }

        /// <summary>
        /// gradient style
        /// </summary>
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
        /// Replaces the alpha of the fill, gradient end, pen, shadow and both glow colours with one
        /// value instead of combining it with the existing alpha; 0.25 gives 63.75, rounded to 64
        /// everywhere.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            if (BrushStyle != null)
            {
                BrushStyle.Color = System.Drawing.Color.FromArgb((int)System.Math.Round(opacity * 255), BrushStyle.Color);
                BrushStyle.QuickGradientParameters.ToColor = System.Drawing.Color.FromArgb((int)System.Math.Round(opacity * 255), BrushStyle.QuickGradientParameters.ToColor);
            }
            if (PenStyle != null)
                PenStyle.Color = System.Drawing.Color.FromArgb((int)System.Math.Round(opacity * 255), PenStyle.Color);
            // Shadow and glow colours are updated whether or not those effects are enabled.
            DropShadow.Color = System.Drawing.Color.FromArgb((int)System.Math.Round(opacity * 255), DropShadow.Color);
            Glow.OutlineColor1 = System.Drawing.Color.FromArgb((int)System.Math.Round(opacity * 255), Glow.OutlineColor1);
            Glow.OutlineColor2 = System.Drawing.Color.FromArgb((int)System.Math.Round(opacity * 255), Glow.OutlineColor2);
        }

        public double RotatedWidth
        {
            get
            {
                // Horizontal distance between the first two points, ignoring rotation; points
                // (10,20) and (30,60) give 20.
                return Globals.Dist2D(Points[0], new PointReal(Points[1].X, Points[0].Y));
            }
        }
        public double RotatedHeight
        {
            get
            {
                // Vertical distance between the first two points, 40 for the example above.
                return Globals.Dist2D(Points[0], new PointReal(Points[0].X, Points[1].Y));
            }
        }
    }

    /// <summary>
    /// ellipse guide based on <see cref="BaseShape"/>
    /// </summary>
    public class MediaEllipseGuideShape : MediaEllipseShape
    {
        /// <summary>
        /// Created a guide ellipse on guidance view
        /// </summary>
        public MediaEllipseGuideShape()
            : base()
        {
            Init();
        }

        /// <summary>
        /// Sets up a hidden, unfilled ellipse with a dashed WhiteSmoke outline of thickness 2; it
        /// runs after the base constructor, so it overrides the defaults set there.
        /// </summary>
        void Init()
        {
            Visible = false;
            BrushStyle.Style = FillStyle.None;
            PenStyle.Style = LineStyle.UseDashStyle;
            PenStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            PenStyle.Color = System.Drawing.Color.WhiteSmoke;
            PenStyle.Thickness = 2;
        }

        /// <summary>
        /// Created a guide ellipse on two points of a guidance view
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        public MediaEllipseGuideShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        {
            // Both constructors call Init, so a guide built from points gets the same style.
            Init();
        }
    }
}
