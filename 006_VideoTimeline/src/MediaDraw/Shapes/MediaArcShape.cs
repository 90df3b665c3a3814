/*
 * Draws an arc (open arc, chord or pie) with media styling: a visibility flag, smoothing mode,
 * outline effect, drop shadow, glow, an attached text shape and a cursor name. SaveToStream and
 * LoadFromStream put this data after the base shape data in one fixed order. A version number
 * controls whether the cursor is present. Draw either builds its own GraphicsPath from the arc's
 * centre, radius and first and third points, or falls back to base.Draw, and then draws the text.
 * The IMediaShape properties read and write through to BrushStyle and PenStyle, so fill and stroke
 * settings live there rather than in this class.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaArcShape : ArcShape, IMediaShape
    {
        #region Private members

        /// <summary>
        /// Stored as a single byte in the stream; it picks the OutlineText call in SetOutlineEffect
        /// and decides whether Draw takes the outline branch.
        /// </summary>
        private OutlineEffect _OutlineEffect;
        /// <summary>
        /// Text drawn over the arc; DrawText resizes and repositions it from the arc's draw points
        /// on every draw.
        /// </summary>
        private MediaTextExShape _TextShape = new MediaTextExShape();
        /// <summary>
        /// Starts as "default", but a stream whose cursor flag is 0 replaces it with string.Empty.
        /// </summary>
        private string _Cursor = "default";
        private bool _Visible = true;
        /// <summary>
        /// Applied to the Graphics at the start of every Draw call, including the fallback to
        /// base.Draw.
        /// </summary>
        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;

        private TextDropShadow _DropShadow = new TextDropShadow();
        private TextGlow _Glow = new TextGlow();

        #endregion

        #region Constructors

        public MediaArcShape(int numPoints)
            : base(numPoints)
		{

		}

        public MediaArcShape(int numPoints, bool canGrow)
            : base(numPoints, canGrow)
		{

		}

        public MediaArcShape()
        {

        }

        public MediaArcShape(PointReal p1, PointReal p2, PointReal p3)
            : base(p1, p2, p3)
        {
        }

		#endregion Constructors

        #region Public properties

        public MediaTextExShape TextShape
        {
            get { return _TextShape; }
            set { _TextShape = value; }
        }

		#endregion Public properties

        #region Public methods

        #region Stream IO

        /// <summary>
        /// Must read in exactly the order SaveToStream writes: base data, Int16 version, visible,
        /// smoothing, outline effect, shadow, glow, text, then the cursor block. The cursor block
        /// is read only when the version is above 100; for version 100 or lower, _Cursor keeps its
        /// current value.
        /// </summary>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short iVer = reader.ReadInt16();
            
            // Any nonzero byte means visible.
            _Visible = reader.ReadByte() != 0;
            _SmoothingMode = (SmoothingMode)reader.ReadByte();
            
            _OutlineEffect = (OutlineEffect)reader.ReadByte();
            _DropShadow.LoadFromStream(reader);
            _Glow.LoadFromStream(reader);
            _TextShape.LoadFromStream(reader);

            if (iVer > 100)
            {
                // A flag of 0 means no string follows, and the cursor becomes empty rather than
                // staying "default".
                _Cursor = (reader.ReadByte() == 0) ? string.Empty : reader.ReadString();
            }

        }

        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Always writes 101, so LoadFromStream expects the cursor flag in anything saved here.
            short iVer = 101;
            writer.Write(iVer);
            byte b = (byte)(_Visible ? 1 : 0);
            writer.Write(b);
            b = (byte)_SmoothingMode;
            writer.Write(b);
            b = (byte)_OutlineEffect;
            writer.Write(b);
            _DropShadow.SaveToStream(writer);
            _Glow.SaveToStream(writer);
            _TextShape.SaveToStream(writer);
            // A null or empty cursor writes only flag 0; "hand" writes 1 followed by the
            // length-prefixed string, which LoadFromStream reads back with ReadString.
            b = (byte)(!string.IsNullOrEmpty(_Cursor) ? 1 : 0);
            writer.Write(b);
            if (b != 0) writer.Write(_Cursor);

        }

        #endregion Stream IO

        /// <summary>
        /// Makes one OutlineText call chosen by _OutlineEffect. With a null pBrush the text fill is
        /// BrushStyle.Color; otherwise pBrush is the fill. JustOutline passes no fill in either
        /// case. GradientOutline gets the summed thickness, so Thickness1 2 and Thickness2 3 give
        /// 5. An effect value not listed makes no call.
        /// </summary>
        public void SetOutlineEffect(global::MediaDraw.TextDesigner.OutlineText pOutlineText, Brush pBrush)
        {
            if (pBrush == null)
            {
                if (_OutlineEffect == OutlineEffect.SingleOutline)
                    pOutlineText.TextOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.Thickness1);
                else if (_OutlineEffect == OutlineEffect.DoubleOutline)
                    pOutlineText.TextDblOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                else if (_OutlineEffect == OutlineEffect.TextGlow)
                    pOutlineText.TextGlow(BrushStyle.Color, Glow.OutlineColor1, Glow.Thickness1);
                else if (_OutlineEffect == OutlineEffect.GradientOutline)
                    pOutlineText.TextGradOutline(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                else if (_OutlineEffect == OutlineEffect.NoOutline)
                    pOutlineText.TextNoOutline(BrushStyle.Color);
                else if (_OutlineEffect == OutlineEffect.JustOutline)
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                else if (_OutlineEffect == OutlineEffect.DoubleTextGlow)
                    pOutlineText.TextDblGlow(BrushStyle.Color, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
            }
            else
            {
                if (_OutlineEffect == OutlineEffect.SingleOutline)
                    pOutlineText.TextOutline(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                else if (_OutlineEffect == OutlineEffect.DoubleOutline)
                    pOutlineText.TextDblOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                else if (_OutlineEffect == OutlineEffect.TextGlow)
                    pOutlineText.TextGlow(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                else if (_OutlineEffect == OutlineEffect.GradientOutline)
                    pOutlineText.TextGradOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                else if (_OutlineEffect == OutlineEffect.NoOutline)
                    pOutlineText.TextNoOutline(pBrush);
                else if (_OutlineEffect == OutlineEffect.JustOutline)
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                else if (_OutlineEffect == OutlineEffect.DoubleTextGlow)
                    pOutlineText.TextDblGlow(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
            }
        }

        /// <summary>
        /// Returns at once when the text is null or empty. Otherwise the text box width is the
        /// distance from pts[0] to pts[1], its height the distance from pts[1] to pts[2], and it is
        /// anchored at pts[3]. This indexes four draw points.
        /// </summary>
        protected void DrawText(Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode drawMode)
        {
            if (string.IsNullOrEmpty(TextShape.Text)) return;

            Vector pts = GetDrawPoints();
            TextShape.Width = Globals.Dist2D(pts[0], pts[1]);
            TextShape.Height = Globals.Dist2D(pts[1], pts[2]);

            TextShape.Points[0] = pts[3];
            // RotateAngle here is always 0, so the text is never rotated by this shape.
            TextShape.RotateAngle = RotateAngle;
            TextShape.AdjustSize(grapher, TextShape.Text);

            Bitmap b = null;
            // The bitmap reference is passed as null; the text draws straight onto graphics.
            TextShape.Draw(grapher, ref b, graphics, clipArea, null, drawMode);
        }

        /// <summary>
        /// Draws through its own path only for a non-collinear arc in Final mode that has more than
        /// two points, a single part, and no transform or an identity one. Every other case goes to
        /// base.Draw. The text is drawn last in both cases, except that the outline branch draws it
        /// itself and returns.
        /// </summary>
        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            Brush brush = null;

            graphics.SmoothingMode = SmoothingMode;
            if (!IsColinear() && drawMode == ShapeDrawMode.Final
                && Points.Count > 2 && Points.Parts.Count < 2
                && ( TransformMatrix == null || TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D)))
            {
                bool bPenDispose = true;
                bool bBrushDispose = true;
                PointReal pt = new PointReal(CenterX, CenterY);
                // Angles run from the centre to the first and third points; both pass through
                // NormalizeAngle so they can be compared directly.
                double startAngle = NormalizeAngle(Globals.Angle2D(pt, Points[0]));
                double endAngle = NormalizeAngle(Globals.Angle2D(pt, Points[2]));
                double sweepAngle;
                // Clockwise arcs get a positive sweep and counter-clockwise arcs a negated one.
                // For example, with start 0.5 and end 1.5 radians, clockwise gives 2π − 1.0 ≈
                // 5.28, while counter-clockwise gives 1.0, then −1.0.
                if (RotatesClockWise())
                {
                    if (endAngle > startAngle)
                    {
                        sweepAngle = 2 * Math.PI - (endAngle - startAngle);
                    }
                    else
                    {
                        sweepAngle = startAngle - endAngle;
                    }
                }
                else
                {
                    if (endAngle > startAngle)
                    {
                        sweepAngle = endAngle - startAngle;
                    }
                    else
                    {
                        sweepAngle = 2 * Math.PI - (startAngle - endAngle);
                    }
                    sweepAngle = -sweepAngle;
                }

                // The square that bounds the circle of Radius around the centre, converted to
                // pixels for AddArc.
                RectReal rectBounds = new RectReal(pt.X - Radius,
                    pt.Y - Radius,
                    pt.X + Radius,
                    pt.Y + Radius);
                
                Rectangle rect = grapher.RealToRect(rectBounds);
                // Mirrors the start angle to 2π minus itself, so π/2 becomes 3π/2, which is 270°
                // after the degree conversion. AddArc measures angles clockwise from the x-axis.
                startAngle = (float)(2*Math.PI - (float)startAngle);
                GraphicsPath path = new GraphicsPath(FillMode.Winding);
                try
                {
                    path.AddArc(rect, (float)(startAngle * 180 / Math.PI),
                                (float)(sweepAngle * 180 / Math.PI));
                   
                    
                    // Chord closes the figure straight back to the arc's start. Pie first adds a
                    // line from the third point to the centre, and closing then joins the centre
                    // back to the start.
                    if (ArcStyle == ArcStyle.Chord)
                    {
                        path.CloseFigure();
                    }
                    else if (ArcStyle == ArcStyle.Pie)
                    {
                        // last arc coordinate to center with line
                        Point p3 = grapher.RealToPoint(Points[2]);
                        Point pc = grapher.RealToPoint(pt);
                        path.AddLine(p3, pc);
                        path.CloseFigure();
                    }
                
                    
                    // Brush 1st and outline supported
                    if (drawMode == ShapeDrawMode.Final && _OutlineEffect != OutlineEffect.NoOutline)
                    {
                        brush = null;
                        if (BrushStyle.CustomBrush == null &&
                            (BrushStyle.Style == FillStyle.Gradient ||
                             BrushStyle.Style == FillStyle.QuickGradient))
                        {
                            brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                        }
                        else
                        {
                            brush = BrushStyle.CreateBrush();
                        }

                        global::MediaDraw.TextDesigner.OutlineText outlineText = new global::MediaDraw.TextDesigner.OutlineText();
                        outlineText.EnableShadow(DropShadow.Visible);
                        // Extruded takes precedence over Diffused; if neither is set, a plain
                        // shadow is used, all offset by OffsetX and OffsetY.
                        if (DropShadow.Visible)
                        {
                            outlineText.SetNullShadow();
                            Point shadowOffset = new Point(DropShadow.OffsetX, DropShadow.OffsetY);
                            if (DropShadow.Extruded)
                            {
                                outlineText.Extrude(DropShadow.Color, DropShadow.Thickness, shadowOffset);
                            }
                            else if (DropShadow.Diffused)
                            {
                                outlineText.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, shadowOffset);
                            }
                            else
                            {
                                outlineText.Shadow(DropShadow.Color, DropShadow.Thickness, shadowOffset);
                            }
                        }

                        SetOutlineEffect(outlineText, brush);
                        // The brush is created above for this call only, so it is disposed right
                        // after.
                        outlineText.DrawPath(graphics, path, true);

                        if (brush != null)
                        {
                            brush.Dispose();
                        }

                        this.DrawText(grapher, graphics, clipArea, drawMode);
                        return;
                    }

                    // Only Chord and Pie get a fill brush; an open arc leaves brush null and is
                    // only stroked.
                    if (ArcStyle == ArcStyle.Chord || ArcStyle == ArcStyle.Pie)
                    {
                        if (BrushStyle.CustomBrush != null)
                        {
                            brush = BrushStyle.CustomBrush;
                            // The custom brush belongs to BrushStyle, so it is flagged not to be
                            // disposed here.
                            bBrushDispose = false;
                        }
                        else if (BrushStyle.Style == FillStyle.Gradient ||
                                 BrushStyle.Style == FillStyle.QuickGradient)
                        {
                            rect = grapher.RealToRect(Bounds);
                            brush = BrushStyle.CreateGradientBrush(rect);
                        }
                        else
                        {
                            brush = BrushStyle.CreateBrush();
                        }
                    }

                    Pen pen;
                    if (PenStyle.CustomPen != null)
                    {
                        // A custom pen belongs to PenStyle and is likewise kept alive.
                        bPenDispose = false;
                        pen = PenStyle.CustomPen;
                    }
                    else
                    {
                        // Thickness is in world units; the grapher turns it into a pixel width for
                        // the current view.
                        float fPenWidth = grapher.GetPixelsForPen(PenStyle.Thickness);
                        pen = PenStyle.CreatePen(fPenWidth);
                    }

                    if (ArcStyle == ArcStyle.Pie || ArcStyle == ArcStyle.Chord
                        && brush != null)
                    {
                        graphics.FillPath(brush, path);
                    }

                    if (pen != null)
                    {
                        graphics.DrawPath(pen, path);
                    }


                    // Only a pen or brush created in this method is disposed, as recorded by the
                    // two flags.
                    if (pen != null)
                    {
                        if (bPenDispose)
                        {
                            pen.Dispose();
                        }
                    }
                    if (brush != null)
                    {
                        if (bBrushDispose)
                        {
                            brush.Dispose();
                        }
                    }
                }
                finally
                {
                    // The path is disposed even if filling or stroking throws.
                    if (path != null)
                        path.Dispose();
                }
            }
            else
            {
                // Every case the condition above excludes is drawn by the base class.
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            }

            // Texto
            this.DrawText(grapher, graphics, clipArea, drawMode);
        }

        public string Cursor
        {
            get { return _Cursor; }
            set { _Cursor = value; }
        }

		/// <summary>
		/// Sets the alpha of the fill colour, the gradient end colour, the pen colour, the shadow
		/// colour and both glow colours to round(opacity × 255), keeping their RGB. For example,
		/// 0.5 gives 127.5, which Math.Round's default to-even rule makes 128. Values outside 0 to
		/// 1 produce an alpha that Color.FromArgb rejects with an exception.
		/// </summary>
		public void SetOpacity(float opacity)
		{
            if (BrushStyle != null)
			{
                BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255), BrushStyle.Color);
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(opacity * 255), 
                    BrushStyle.QuickGradientParameters.ToColor);
			}

            if (PenStyle != null)
			{
                PenStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255), PenStyle.Color);
			}

            DropShadow.Color = Color.FromArgb((int)Math.Round(opacity * 255), DropShadow.Color);

            Glow.OutlineColor1 = Color.FromArgb((int)Math.Round(opacity * 255), Glow.OutlineColor1);
            Glow.OutlineColor2 = Color.FromArgb((int)Math.Round(opacity * 255), Glow.OutlineColor2);
		}

		#endregion

        #region IMediaShape Members


        /// <summary>
        /// The value set here is the one SaveToStream writes as a byte.
        /// </summary>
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
        /// Always reads 0 and ignores writes, so this shape and its text are never rotated through
        /// this property.
        /// </summary>
        public double RotateAngle
        {
            get { return 0; }
            set { }
        }

        public SmoothingMode SmoothingMode
        {
            get { return _SmoothingMode; }
            set { _SmoothingMode = value; }
        }

        /// <summary>
        /// Derived from the fill colour's alpha: alpha 204 reads as 0.8, and setting 0.8 stores
        /// round(204.0) = 204.
        /// </summary>
        public float FillOpacity
        {
            get { return BrushStyle.Color.A/255.0f ; }
            set 
            { BrushStyle.Color = Color.FromArgb((int)Math.Round(value*255), BrushStyle.Color);
            }
        }

        /// <summary>
        /// Same conversion as FillOpacity, applied to the gradient end colour.
        /// </summary>
        public float FillOpacity2
        {
            get {return BrushStyle.QuickGradientParameters.ToColor.A/255.0f; }
            set {
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(value * 255),
                    BrushStyle.QuickGradientParameters.ToColor);
            }
        }

        public Color FillColor
        {
            get { return BrushStyle.Color ; }
            set { BrushStyle.Color  = value; }
        }

        public Color FillColor2
        {
            get { return BrushStyle.QuickGradientParameters.ToColor; }
            set { BrushStyle.QuickGradientParameters.ToColor = value; }
        }

        public FillStyle FillStyle
        {
            get { return BrushStyle.Style; }
            set { BrushStyle.Style = value; }
        }

        public System.Drawing.Color StrokeColor
        {
            get { return PenStyle.Color; }
            set { PenStyle.Color = value; }
        }

        public float StrokeThickness
        {
            get { return PenStyle.Thickness;  }
            set { PenStyle.Thickness  = value; }
        }

        public LineStyle StrokeStyle
        {
            get { return PenStyle.Style; }
            set { PenStyle.Style = value; }
        }

        /// <summary>
        /// Same alpha conversion as FillOpacity, applied to the pen colour.
        /// </summary>
        public float StrokeOpacity
        {
            get
            { return PenStyle.Color.A/255.0f ; }
            set
            { PenStyle.Color  = Color.FromArgb((int)Math.Round(value * 255), PenStyle.Color)  ; }
        }

        public GradientStyle FillGradientStyle
        {
            get { return BrushStyle.QuickGradientParameters.GradientStyle; }
            set { BrushStyle.QuickGradientParameters.GradientStyle = value; }
        }

        public QuickGradientLinearDirection FillLinearGradientDirection
        {
            get { return BrushStyle.QuickGradientParameters.QuickGradientLinearDirection; }
            set { BrushStyle.QuickGradientParameters.QuickGradientLinearDirection = value; }
        }

        public QuickGradientRadialPosition FillRadialGradientOrigin
        {
            get { return BrushStyle.QuickGradientParameters.QuickGradientRadialPosition; }
            set { BrushStyle.QuickGradientParameters.QuickGradientRadialPosition = value; }
        }

        /// <summary>
        /// Only a getter, so the instance created with the field is the one that is saved, loaded
        /// and styled.
        /// </summary>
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
        /// Returns the plain Bounds width; since RotateAngle is fixed at 0, no rotation is taken
        /// into account.
        /// </summary>
        public double RotatedWidth
        {
            get
            {
                return this.Bounds.Width;
            }
        }

        public double RotatedHeight
        {
            get
            {
                return this.Bounds.Height;
            }
        }


        #endregion
    }

}
