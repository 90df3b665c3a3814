/*
 * Draws a polygon with fill and stroke, plus a caption shape over its bounds, and carries the
 * style state the shape needs: visibility, smoothing, outline effect, drop shadow, glow and
 * cursor. Draw either hands the polygon to the base renderer or, for an untransformed polygon with
 * an outline effect, builds a closed path and paints it through OutlineText, choosing the shadow
 * kind from DropShadow and the stroke style from the effect and Glow. On both routes DrawText then
 * lays the caption over the bounds. The opacity properties and SetOpacity only rewrite the alpha
 * of existing colours. SaveToStream and LoadFromStream append the shape's own fields after the
 * base data in one fixed order.
 */
using System;
using System.Drawing;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// Polygon with fill, stroke, opacity, outline effect, glow, drop shadow and a caption drawn
    /// in its bounds; the base of the media polygons and polygon guides.
    /// </summary>
    public class MediaBasePolygonShape : PolygonShape, IMediaShape
    {
        #region Constructors

        public MediaBasePolygonShape(int numpts) : base(numpts)
        {
        }

        public MediaBasePolygonShape(PointReal[] pts) : base(pts)
        {
        }

        public MediaBasePolygonShape(Vector vector) : base(vector)
        {
        }

        /// <summary>
        /// Takes only the other shape's DrawPoints; none of its style, effects or caption are
        /// copied.
        /// </summary>
        public MediaBasePolygonShape(BaseShape shape) : base(shape.DrawPoints)
        {
        }

        #endregion Constructors


        #region Serialization

        /// <summary>
        /// The version read first decides whether a cursor follows at the end.
        /// </summary>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The field order here must match SaveToStream exactly: base data, version, visible,
            // smoothing, effect, shadow, glow, caption, then the cursor.
            short version = reader.ReadInt16();
            this._Visible = (reader.ReadByte() != 0);
            this._SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)reader.ReadByte();
            this._TextEffect = (OutlineEffect)reader.ReadByte();
            this._DropShadow.LoadFromStream(reader);
            this._Glow.LoadFromStream(reader);
            this._TextShape.LoadFromStream(reader);
            // Data written with version 100 has no cursor, so _Cursor keeps its current value,
            // which is "default" on a new shape.
            if (version > 100)
            {
                bool _hasCursor = (reader.ReadByte() != 0);
                // A cursor saved as empty or null comes back as String.Empty, not as "default".
                this._Cursor = (_hasCursor) ? reader.ReadString() : String.Empty;
            }
        }

        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Always 101, so the cursor flag below is always written; LoadFromStream's version
            // check has to stay in step with this number.
            Int16 version = 101;
            writer.Write(version);

            byte byteVal = this._Visible ? (byte)1 : (byte)0;
            writer.Write(byteVal);
            byteVal = (byte)this._SmoothingMode;
            writer.Write(byteVal);
            byteVal = (byte)this._TextEffect;
            writer.Write(byteVal);
            // drop shadow
            this._DropShadow.SaveToStream(writer);
            // glow
            this._Glow.SaveToStream(writer);
            // The caption shape, including its text, is saved as part of this polygon.
            this._TextShape.SaveToStream(writer);

            // cursor
            byteVal = !String.IsNullOrEmpty(this._Cursor) ? (byte)1 : (byte)0;
            writer.Write(byteVal);
            if (byteVal != 0)
            {
                writer.Write(this._Cursor);
            }
        }

        #endregion Serialization

        #region Drawing

        /// <summary>
        /// The caption shape belongs to this polygon and is rewritten on every draw that has text:
        /// DrawText overwrites its size, anchor and rotation, so only its text and styling keep
        /// what callers set.
        /// </summary>
        private MediaTextExShape _TextShape = new MediaTextExShape();
        public MediaTextExShape TextShape
        {
            get
            {
                return this._TextShape;
            }
            set
            {
                this._TextShape = value;
            }
        }

        /// <summary>
        /// The polygon is filled and stroked by the base; an untransformed polygon with an outline
        /// effect is painted through OutlineText instead. The caption goes in the bounds.
        /// </summary>
        public override void Draw(Grapher grapher, ref System.Drawing.Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            // The mode is set on the passed Graphics and not restored, so it stays in force for
            // whatever is drawn on it afterwards.
            graphics.SmoothingMode = this.SmoothingMode;
            // A null matrix counts as untransformed, the same as the identity.
            bool identity = TransformMatrix == null || TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D);
            // The outline route also needs the Normal draw mode and at least three points; every
            // other case goes to base.Draw.
            if (identity && drawMode == ShapeDrawMode.Normal && this._TextEffect != OutlineEffect.NoOutline && this.Points.Count > 2)
            {
                // Solid fills come from CreateBrush, gradients span the pixel bounds, no fill is
                // transparent.
                Brush brush = this.BrushStyle.CreateBrush();
                if (brush == null && this.BrushStyle.Style != FillStyle.None)
                    brush = this.BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
                if (brush == null)
                    brush = new SolidBrush(Color.Transparent);
                // Arcs and Bezier segments are passed along so curved edges stay curved in the
                // path; a null path draws no polygon, but the caption below is still drawn.
                using (System.Drawing.Drawing2D.GraphicsPath path = MediaDrawUtils.CreateGraphicsPathFromPolyShape(Points, grapher, base.ArcsStartIndex, base.BezierList))
                {
                    if (path != null)
                    {
                        // Closing the figure joins the last point to the first, so the outline
                        // runs all the way round.
                        path.CloseFigure();
                        global::MediaDraw.TextDesigner.OutlineText outline = new global::MediaDraw.TextDesigner.OutlineText();
                        outline.EnableShadow(DropShadow.Visible);
                        if (DropShadow.Visible)
                        {
                            outline.SetNullShadow();
                            // Only one shadow kind is applied: extruded wins over diffused, and
                            // the plain shadow is the fallback; each uses the shadow's colour,
                            // thickness and offset.
                            if (DropShadow.Extruded)
                                outline.Extrude(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                            else if (DropShadow.Diffused)
                                outline.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                            else
                                outline.Shadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
                        }
                        SetOutlineEffect(outline, brush);
                        outline.DrawPath(graphics, path, true);
                    }
                }
                // The brush is made fresh for each draw and disposed once the path is painted.
                brush.Dispose();
            }
            else
            {
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            }
            // The caption is drawn last on both routes, so it lies over the polygon.
            DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
        }

        /// <summary>
        /// The caption box is the polygon's bounds, its top left corner as anchor.
        /// </summary>
        protected void DrawText(Grapher grapher, ref System.Drawing.Bitmap bitmap, Graphics graphics, RectReal clipArea, ShapeDrawMode drawMode)
        {
            // Without text the caption shape is left alone and keeps its last layout.
            if (string.IsNullOrEmpty(this._TextShape.Text))
                return;
            RectReal bounds = this.Bounds;
            this._TextShape.Width = bounds.Width;
            this._TextShape.Height = bounds.Height;
            // (Xmin, Ymax) is the top left only because Y grows upward in real coordinates.
            this._TextShape.Points[0] = new PointReal(bounds.Xmin, bounds.Ymax);
            // The polygon keeps no angle of its own, so the caption is forced upright inside the
            // bounds.
            this._TextShape.RotateAngle = 0;
            // AdjustSize runs after width and height are set, so it starts from the full bounds.
            this._TextShape.AdjustSize(grapher, this._TextShape.Text);
            this._TextShape.Draw(grapher, ref bitmap, graphics, clipArea, null, drawMode);
        }

        /// <summary>
        /// pBrush fills the path; JustOutline leaves it empty.
        /// </summary>
        public void SetOutlineEffect(global::MediaDraw.TextDesigner.OutlineText pOutlineText, Brush pBrush)
        {
            // Each effect maps to one OutlineText call that uses the Glow colours and thicknesses;
            // an effect not listed here leaves pOutlineText unconfigured.
            switch (this._TextEffect)
            {
                case OutlineEffect.SingleOutline:
                    pOutlineText.TextOutline(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                    break;
                case OutlineEffect.DoubleOutline:
                    // Double variants pair colour 1 with thickness 1 and colour 2 with thickness
                    // 2.
                    pOutlineText.TextDblOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                    break;
                case OutlineEffect.TextGlow:
                    pOutlineText.TextGlow(pBrush, Glow.OutlineColor1, Glow.Thickness1);
                    break;
                case OutlineEffect.GradientOutline:
                    // The gradient outline takes a single width, the sum of both thicknesses:
                    // Thickness1 of 3 and Thickness2 of 2 give 5.
                    pOutlineText.TextGradOutline(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1 + Glow.Thickness2);
                    break;
                case OutlineEffect.NoOutline:
                    pOutlineText.TextNoOutline(pBrush);
                    break;
                case OutlineEffect.JustOutline:
                    pOutlineText.TextOnlyOutline(Glow.OutlineColor1, Glow.Thickness1, false);
                    break;
                case OutlineEffect.DoubleTextGlow:
                    pOutlineText.TextDblGlow(pBrush, Glow.OutlineColor1, Glow.OutlineColor2, Glow.Thickness1, Glow.Thickness2);
                    break;
            }
        }

        #endregion Drawing

        #region IMediaShape Members

        /// <summary>
        /// New shapes start with "default"; LoadFromStream explains how an empty cursor reads back.
        /// </summary>
        private string _Cursor = "default";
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

        private OutlineEffect _TextEffect;
        public OutlineEffect OutlineEffect
        {
            get
            {
                return this._TextEffect;
            }
            set
            {
                this._TextEffect = value;
            }
        }

        /// <summary>
        /// Stored as byte 1 or 0.
        /// </summary>
        private bool _Visible = true;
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
        /// Rotation is not kept (it is applied to the vertices). The angle is always 0 and writes are ignored, so the rotated sizes
        /// below equal the bounds.
        /// </summary>
        public double RotateAngle
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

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

        /// <summary>
        /// Stored as a byte and applied to the Graphics at the start of Draw.
        /// </summary>
        private System.Drawing.Drawing2D.SmoothingMode _SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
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

        public float FillOpacity
        {
            get
            {
                return (float)(BrushStyle.Color.A / 255.0f);
            }
            set
            {
                // Alpha is the value times 255, rounded to even: 0.5 gives 127.5, which becomes
                // 128. A value outside 0 to 1 gives an alpha outside 0 to 255, and Color.FromArgb
                // throws ArgumentException.
                BrushStyle.Color = Color.FromArgb((int)Math.Round(value * 255), BrushStyle.Color);
            }
        }

        public float FillOpacity2
        {
            get
            {
                // The second opacity and colour belong to the quick gradient's end colour, while
                // the first belong to the brush's main colour.
                return (float)(BrushStyle.QuickGradientParameters.ToColor.A / 255.0f);
            }
            set
            {
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(value * 255), BrushStyle.QuickGradientParameters.ToColor);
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

        public LineStyle StrokeStyle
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

        public float StrokeOpacity
        {
            get
            {
                return (float)(PenStyle.Color.A / 255.0f);
            }
            set
            {
                PenStyle.Color = Color.FromArgb((int)Math.Round(value * 255), PenStyle.Color);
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

        /// <summary>
        /// Created with the shape and has no setter, so LoadFromStream and SetOpacity use it
        /// without a null check.
        /// </summary>
        private TextDropShadow _DropShadow = new TextDropShadow();
        public TextDropShadow DropShadow
        {
            get
            {
                return this._DropShadow;
            }
        }

        /// <summary>
        /// Holds the outline colours and thicknesses that SetOutlineEffect reads; it is created
        /// with the shape and has no setter.
        /// </summary>
        private TextGlow _Glow = new TextGlow();
        public TextGlow Glow
        {
            get
            {
                return this._Glow;
            }
        }

        /// <summary>
        /// Sets the alpha rather than scaling it, on the fill, gradient end, stroke, shadow and
        /// both glow colours; 0.25 gives an alpha of 64 on each, and the RGB values stay as they
        /// were. The caption shape's colours are not touched.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            if (BrushStyle != null)
            {
                BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255), BrushStyle.Color);
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb(
                    (int)Math.Round(opacity * 255), BrushStyle.QuickGradientParameters.ToColor);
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
    }
}
