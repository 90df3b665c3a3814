/*
 * A polyline shape exposed through IMediaShape. Stroke members read and write the inherited
 * PenStyle, while the fill, gradient and rotation members return fixed values and ignore
 * assignments. The shape's own state (visibility, smoothing mode, outline effect, drop shadow,
 * glow and cursor) is written after the base shape's data, behind an Int16 version number.
 * LoadFromStream must read these fields in exactly the order SaveToStream writes them. Draw
 * handles untransformed single-part polylines directly and passes every other case to the base
 * class.
 */
using System;
using System.Drawing;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaBasePolylineShape : PolylineShape, IMediaShape
    {
        #region Constructors

        public MediaBasePolylineShape(int numpts) : base(numpts)
        {
        }

        public MediaBasePolylineShape(PointReal[] pts) : base(pts)
        {
        }

        public MediaBasePolylineShape(Vector vector) : base(vector)
        {
        }

        /// <summary>
        /// Builds the polyline from the other shape's DrawPoints alone; the fields declared here
        /// start at their defaults.
        /// </summary>
        public MediaBasePolylineShape(BaseShape shape) : base(shape.DrawPoints)
        {
        }

        #endregion Constructors


        #region Serialization

        /// <summary>
        /// Reads what SaveToStream writes: the base data, an Int16 version, three single-byte
        /// fields, the drop shadow and glow, and then, from version 101, a cursor flag with its
        /// string.
        /// </summary>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short version = reader.ReadInt16();
            this._Visible = (reader.ReadByte() != 0);
            // Each byte is cast straight back to its enum, so it must hold the same numeric value
            // that SaveToStream cast down.
            this._SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)reader.ReadByte();
            this._TextEffect = (OutlineEffect)reader.ReadByte();
            this._DropShadow.LoadFromStream(reader);
            this._Glow.LoadFromStream(reader);
            // Data at version 100 or lower has no cursor entry, so _Cursor keeps its current
            // value, which is "default" on a fresh shape. A flag of 0 yields String.Empty, not the
            // default.
            if (version > 100)
            {
                bool _hasCursor = (reader.ReadByte() != 0);
                this._Cursor = (_hasCursor) ? reader.ReadString() : String.Empty;
            }
        }

        /// <summary>
        /// Always writes version 101, so the cursor flag is always present. Any change to the field
        /// order here needs the same change in LoadFromStream.
        /// </summary>
        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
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

            // cursor
            byteVal = !String.IsNullOrEmpty(this._Cursor) ? (byte)1 : (byte)0;
            // A null or empty cursor writes flag 0 and no string, and a later load reads it back
            // as String.Empty.
            writer.Write(byteVal);
            if (byteVal != 0)
            {
                writer.Write(this._Cursor);
            }
        }

        #endregion Serialization

        #region Drawing

        /// <summary>
        /// The direct path is taken only in Transformation mode, with more than one point, fewer
        /// than two parts, and no TransformMatrix or an identity one. There it converts the pen
        /// thickness to pixels and draws either a plain point list or a GraphicsPath.
        /// </summary>
        public override void Draw(Grapher grapher, ref System.Drawing.Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            bool _PenCreated = true;
            Pen pen = null;

            // Set before the branch, so it is already on the Graphics when base.Draw runs.
            graphics.SmoothingMode = this.SmoothingMode;
            // to avoid duplicated points in clip, first check for wrong shape
            if (drawMode == ShapeDrawMode.Transformation && Points.Count > 1 && Points.Parts.Count < 2)
            {
                // it has no matrix transformation and no clipping needed
                if (TransformMatrix == null ||
                    TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D)
                )
                {
                    // Only straight segments can be drawn as a plain point list; arcs or Béziers
                    // need a GraphicsPath built from ArcsStartIndex and BezierList.
                    bool _UseWorldLines = !ContainsArcs() && !ContainsBeziers();
                    float Thickness;
                    int i;

                    // create pen
                    if (this.PenStyle.CustomPen != null)
                    {
                        // The custom pen is taken from PenStyle rather than created here, so the
                        // flag keeps it out of the Dispose call below.
                        _PenCreated = false;
                        pen = this.PenStyle.CustomPen;
                    }
                    else
                    {
                        // The grapher converts the pen thickness to pixels before the pen is
                        // built.
                        Thickness = grapher.GetPixelsForPen((float)this.PenStyle.Thickness);
                        pen = this.PenStyle.CreatePen(Thickness);
                    }
                    if (_UseWorldLines)
                    {
                        System.Drawing.Point[] p = new System.Drawing.Point[this.Points.Count];
                        for (i = 0; i < this.Points.Count; i++)
                        {
                            // Each world point maps to an integer device point. For example, three
                            // points give one DrawLines call with two segments.
                            p[i] = grapher.RealToPoint(this.Points[i]);
                        }
                        graphics.DrawLines(pen, p);
                    }
                    else
                    {
                        System.Drawing.Drawing2D.GraphicsPath path = MediaDrawUtils.CreateGraphicsPathFromPolyShape(
                            Points, grapher, base.ArcsStartIndex, base.BezierList);
                        // When the path builder returns null, nothing is drawn, but the pen is
                        // still disposed below.
                        if (path != null)
                        {
                            if (pen != null)
                                graphics.DrawPath(pen, path);
                            path.Dispose();
                        }
                    }
                    // destroy pen
                    if (_PenCreated)
                    {
                        pen.Dispose();
                    }
                }
                else
                {
                    // Falls back to the base drawing when a non-identity TransformMatrix is set.
                    base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
                }
            }
            else
            {
                // Other draw modes, single-point polylines and multi-part polylines all use the
                // base drawing.
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            }
        }

        #endregion Drawing

        #region IMediaShape Members

        /// <summary>
        /// The default is non-empty, so a new shape saves a cursor entry unless the cursor is
        /// cleared.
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
        /// Rotation is not kept: the angle reads 0 and assignments are discarded. That is why
        /// RotatedWidth and RotatedHeight equal the plain Bounds.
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

        /// <summary>
        /// The fill and gradient members in this region return fixed values and discard
        /// assignments, while the Stroke members read and write PenStyle.
        /// </summary>
        public float FillOpacity
        {
            get
            {
                return 1;
            }
            set
            {
            }
        }

        public float FillOpacity2
        {
            get
            {
                return 1;
            }
            set
            {
            }
        }

        public Color FillColor
        {
            get
            {
                return Color.Empty;
            }
            set
            {
            }
        }

        public Color FillColor2
        {
            get
            {
                return Color.Empty;
            }
            set
            {
            }
        }

        public FillStyle FillStyle
        {
            get
            {
                return FillStyle.Solid;
            }
            set
            {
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

        /// <summary>
        /// Opacity is the pen alpha divided by 255. Setting 0.5 gives Math.Round(127.5) = 128 (half
        /// rounds to even) and keeps the RGB. A value outside 0 to 1 makes Color.FromArgb throw.
        /// </summary>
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
                return GradientStyle.Linear; // not supported;
            }
            set
            {
            }
        }

        public QuickGradientLinearDirection FillLinearGradientDirection
        {
            get
            {
                return QuickGradientLinearDirection.Vertical; // not supported;
            }
            set
            {
            }
        }

        public QuickGradientRadialPosition FillRadialGradientOrigin
        {
            get
            {
                return QuickGradientRadialPosition.Center;
            }
            set
            {
            }
        }

        /// <summary>
        /// Exposed without a setter, so callers change the shadow in place; SetOpacity and the
        /// stream methods work on this same object.
        /// </summary>
        private TextDropShadow _DropShadow = new TextDropShadow();
        public TextDropShadow DropShadow
        {
            get
            {
                return this._DropShadow;
            }
        }

        private TextGlow _Glow = new TextGlow();
        public TextGlow Glow
        {
            get
            {
                return this._Glow;
            }
        }

        /// <summary>
        /// Replaces, rather than scales, the alpha of the brush color, the gradient end color, the
        /// pen color, the shadow color and both glow outline colors, keeping each RGB. For example,
        /// 0.25 gives alpha 64 everywhere. Brush and pen are skipped when null, and the opacity
        /// must lie in 0 to 1.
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
