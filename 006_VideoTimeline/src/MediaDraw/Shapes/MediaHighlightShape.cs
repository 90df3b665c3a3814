/*
 * A dashed highlight rectangle for the media canvas. It draws a dotted WhiteSmoke outline with no
 * fill and cannot be rotated. It exposes the IMediaShape property set: its stroke members pass
 * through to PenStyle, while its fill and gradient members return fixed values and drop
 * assignments. Its hit tests all work from this shape's first point, Points[0], which they check
 * against the other shape's points or outline rather than against the rectangle's area. Streaming
 * appends a version, a visibility flag and an optional cursor string after the base rectangle
 * data, and LoadFromStream must read them in exactly the order SaveToStream writes them.
 */
using Lorbefen.MediaGis.Core;
using System.Drawing;
using System;
using System.Drawing.Drawing2D;
using System.IO;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaHighlightShape : RectangleShape, IMediaShape
    {
        public MediaHighlightShape()
        : this(PointReal.Empty, PointReal.Empty)
        {
        }

        private string _Cursor = "default";
        private OutlineEffect _TextEffect;
        private TextDropShadow _DropShadow = new TextDropShadow();
        private TextGlow _Glow = new TextGlow();
        private bool _Visible = true;
        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;

        /// <summary>
        /// The base first builds the rectangle from the two corners; this constructor then sets the
        /// stroke to a dotted WhiteSmoke line and turns fill off. The parameterless constructor
        /// comes through here with two empty points.
        /// </summary>
        public MediaHighlightShape(PointReal p1, PointReal p2)
        : base(p1, p2)
        {
            PenStyle.Color = Color.WhiteSmoke;
            PenStyle.Style = LineStyle.UseDashStyle;
            PenStyle.DashStyle = DashStyle.Dot;
            BrushStyle.Style = FillStyle.NoFill;
        }

        /// <summary>
        /// Rotation stays off for this shape, although RotateAngle below still writes RotationAngle
        /// directly.
        /// </summary>
        public override bool CanRotate()
        {
            return false;
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            // Drawing goes to the base only when no bitmap is passed in; when a bitmap is
            // supplied, nothing is drawn for this shape.
            if (bitmap == null)
            {
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
            }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short version = reader.ReadInt16();
            _Visible = reader.ReadByte() != 0;
            // Version 100 streams carry no cursor, so _Cursor keeps its current value, which
            // starts as "default". From 101 on, a flag byte says whether a string follows, and a 0
            // flag gives an empty cursor.
            if (version > 100)
            {
                if (reader.ReadByte() != 0)
                    _Cursor = reader.ReadString();
                else
                    _Cursor = string.Empty;
            }
            // Bounds are recomputed after the base points and this shape's own fields have been
            // read.
            UpdateBounds();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Only visibility and cursor are written after the base data; outline effect,
            // smoothing mode, shadow and glow are not streamed by this shape.
            short version = 101;
            writer.Write(version);
            byte unpacker = _Visible ? (byte)1 : (byte)0;
            writer.Write(unpacker);
            // A null or empty cursor is written as a 0 flag with no string, so it reads back as
            // string.Empty, not null.
            unpacker = !string.IsNullOrEmpty(_Cursor) ? (byte)1 : (byte)0;
            writer.Write(unpacker);
            if (unpacker != 0)
                writer.Write(_Cursor);
        }

        /// <summary>
        /// Neither containment test ever reports a hit for this shape.
        /// </summary>
        public override bool FullyContains(BaseShape shape)
        {
            return false;
        }

        public override bool Contains(BaseShape shape)
        {
            return false;
        }

        public override bool Intersects(BaseShape shape)
        {
            if (shape.Points.Count == 0)
            {
                return false;
            }

            // A single-point shape intersects only when its point fuzzily equals this shape's
            // first point.
            if (shape.Points.Count == 1)
            {
                return shape.Points[0].IsFuzzEqualTo(Points[0]);
            }

            // With two or more points, the test asks whether this shape's first point lies on the
            // other shape's draw-point polyline, using zero tolerance and this shape's
            // TransformMatrix; only a PICKED_SEGMENT result counts as an intersection.
            double pos = 0.0;
            return shape.DrawPoints.PointOnPolyLine2D(Points[0], ref pos, 0.0, TransformMatrix) == Globals.PICKED_SEGMENT;
        }

        public override bool ContainsCentroid(BaseShape shape)
        {
            // The other shape's centroid is written into c through out parameters and then
            // compared fuzzily with the first point.
            PointReal c = default(PointReal);
            shape.Centroid(out c.X, out c.Y);
            return Points[0].IsFuzzEqualTo(c);
        }

        public override bool Outside(BaseShape shape)
        {
            // A single-point shape, or any open shape, counts as outside. For a closed shape, the
            // first point must fall outside the polygon or on its boundary segment.
            if (shape.Points.Count == 1)
            {
                return true;
            }

            double pos = 0.0;
            if (shape.IsClosed())
            {
                int status = shape.DrawPoints.PointInPolygon2D(Points[0], out pos, 0.0, TransformMatrix);
                return status == Globals.PICKED_NONE ||
                       status == Globals.PICKED_SEGMENT;
            }

            return true;
        }

        public override bool FullyOutside(BaseShape shape)
        {
            if (shape.Points.Count == 0)
            {
                return true;
            }

            if (shape.Points.Count == 1)
            {
                // This uses exact inequality on the points, unlike the fuzzy match in Intersects.
                return shape.Points[0] != Points[0];
            }

            double pos = 0.0;
            // Closed shapes use the polygon test and open shapes the polyline test; in both cases
            // only PICKED_NONE means fully outside.
            if (shape.IsClosed())
            {
                return shape.DrawPoints.PointInPolygon2D(Points[0], out pos, 0.0, TransformMatrix) == Globals.PICKED_NONE;
            }
            else
            {
                return shape.DrawPoints.PointOnPolyLine2D(Points[0], ref pos, 0.0, TransformMatrix) == Globals.PICKED_NONE;
            }
        }

        public string Cursor
        {
            get { return _Cursor; }
            set { _Cursor = value; }
        }

        public OutlineEffect OutlineEffect
        {
            get { return _TextEffect; }
            set { _TextEffect = value; }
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

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        public SmoothingMode SmoothingMode
        {
            get
            {
                return _SmoothingMode;
            }
            set { _SmoothingMode = value; }
        }

        /// <summary>
        /// FillOpacity, FillOpacity2, FillColor, FillColor2 and FillStyle report fixed values (1,
        /// Color.Empty, NoFill) and discard whatever is assigned.
        /// </summary>
        public float FillOpacity
        {
            get
            {
                return 1.0f;
            }
            set
            {}
        }

        public float FillOpacity2
        {
            get
            {
                return 1.0f;
            }
            set
            {}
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
                return FillStyle.NoFill;
            }
            set
            {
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

        /// <summary>
        /// Opacity maps onto the pen colour's alpha: an alpha of 51 reads as 0.2, and setting 0.5
        /// stores Math.Round(127.5) = 128. Values outside 0 to 1 give an alpha outside 0 to 255,
        /// which Color.FromArgb rejects with an exception.
        /// </summary>
        public float StrokeOpacity
        {
            get
            {
                return (float)PenStyle.Color.A / 255.0f;
            }
            set
            {
                PenStyle.Color = Color.FromArgb((int)Math.Round(value * 255.0f), PenStyle.Color);
            }
        }

        /// <summary>
        /// The gradient members likewise return constants (Linear, Horizontal, Center) and ignore
        /// assignments.
        /// </summary>
        public GradientStyle FillGradientStyle
        {
            get
            {
                return GradientStyle.Linear;
            }
            set
            {
            }
        }

        public QuickGradientLinearDirection FillLinearGradientDirection
        {
            get
            {
                return QuickGradientLinearDirection.Horizontal;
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

        public double RotateAngle
        {
            get { return RotationAngle; }
            set { RotationAngle = value; }
        }

        /// <summary>
        /// This does not scale the existing alpha values; it overwrites the alpha of the brush
        /// colour, gradient end colour, pen colour, shadow colour and both glow outline colours
        /// with one value. For example, 0.25 gives alpha 64 on every one of them.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            if (BrushStyle != null)
            {
                BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255.0f), BrushStyle.Color);
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(opacity * 255.0f), BrushStyle.QuickGradientParameters.ToColor);
            }
            if (PenStyle != null)
            {
                PenStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255.0f), PenStyle.Color);
            }
            DropShadow.Color = Color.FromArgb((int)Math.Round(opacity * 255.0f), DropShadow.Color);
            Glow.OutlineColor1 = Color.FromArgb((int)Math.Round(opacity * 255.0f), Glow.OutlineColor1);
            Glow.OutlineColor2 = Color.FromArgb((int)Math.Round(opacity * 255.0f), Glow.OutlineColor2);
        }

        /// <summary>
        /// Width and height are measured along the edges between draw points 0–1 and 1–2, so they
        /// follow the shape's own sides rather than an axis-aligned box.
        /// </summary>
        public double RotatedWidth
        {
            get
            {
                return Globals.Dist2D(DrawPoints[0], DrawPoints[1]);
            }
        }

        public double RotatedHeight
        {
            get
            {
                return Globals.Dist2D(DrawPoints[1], DrawPoints[2]);
            }
        }

    }
}
