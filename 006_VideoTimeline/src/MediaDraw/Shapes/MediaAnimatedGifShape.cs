/*
 * Wraps an image shape from the base class with the styling surface the other media shapes use.
 * Visibility, smoothing, outline effect, drop shadow, glow and a cursor name are kept here, while
 * the fill, stroke, opacity and rotation properties forward to the base brush, pen and angle. This
 * class's own state is stored after the base class data in a versioned block, so LoadFromStream
 * and SaveToStream call the base first and must keep the same field order.
 */
using System;
using Lorbefen.MediaGis.Core;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.WinForms;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaAnimatedGifShape : ImageShape, IMediaShape
    {
        OutlineEffect _OutlineEffect;
        /// <summary>
        /// This value stays in place when a version-100 stream is loaded, because such streams
        /// carry no cursor.
        /// </summary>
        string _Cursor = "default";
        bool _Visible = true;
        SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        /// <summary>
        /// These are created up front and never replaced, so DropShadow and Glow never return null
        /// and LoadFromStream can fill them in place.
        /// </summary>
        TextDropShadow _DropShadow = new TextDropShadow();
        TextGlow _Glow = new TextGlow();

        public MediaAnimatedGifShape()
            : base()
        {
        }
        public MediaAnimatedGifShape(PointReal p1, PointReal p2, string imageName)
            : base(p1, p2, imageName)
        {
        }
        public MediaAnimatedGifShape(PointReal p1, PointReal p2, Image image)
            : base(p1, p2, image)
        {
        }
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // Streams written with version 100 end after the glow. Only later versions carry the
            // cursor flag byte and, when that byte is nonzero, the cursor string.
            short version = reader.ReadInt16();
            // Any nonzero byte counts as visible.
            _Visible = reader.ReadByte() == 0 ? false : true;
            _SmoothingMode = (SmoothingMode)reader.ReadByte();
            _OutlineEffect = (OutlineEffect)reader.ReadByte();
            _DropShadow.LoadFromStream(reader);
            _Glow.LoadFromStream(reader);
            if (version > 100)
                _Cursor = reader.ReadByte() == 0 ? string.Empty : reader.ReadString();
        }
        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Version 101 tells LoadFromStream that the cursor block follows.
            short version = 101;
            writer.Write(version);
            writer.Write((byte)(_Visible ? 1 : 0));
            writer.Write((byte)_SmoothingMode);
            writer.Write((byte)_OutlineEffect);
            _DropShadow.SaveToStream(writer);
            _Glow.SaveToStream(writer);
            // A null or empty cursor is written as a lone 0 byte, so both load back as
            // string.Empty rather than "default".
            byte condition = (byte)(string.IsNullOrEmpty(_Cursor) ? 0 : 1);
            writer.Write(condition);
            if (condition == 1)
                writer.Write(_Cursor);
        }
        public string Cursor { get { return _Cursor; } set { _Cursor = value; } }
        public OutlineEffect OutlineEffect { get { return _OutlineEffect; } set { _OutlineEffect = value; } }
        /// <summary>
        /// Sets the base opacity and copies the same alpha into the shadow colour and both glow
        /// outline colours, keeping their RGB values. For 0.5, Math.Round(127.5) gives 128. Values
        /// outside 0 to 1 give an alpha outside 0 to 255, which Color.FromArgb rejects with an
        /// ArgumentException.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            Opacity = opacity;
            DropShadow.Color = Color.FromArgb((int)Math.Round(opacity * 255), DropShadow.Color);
            Glow.OutlineColor1 = Color.FromArgb((int)Math.Round(opacity * 255), Glow.OutlineColor1);
            Glow.OutlineColor2 = Color.FromArgb((int)Math.Round(opacity * 255), Glow.OutlineColor2);
        }
        public bool Visible { get { return _Visible; } set { _Visible = value; } }
        public double RotateAngle { get { return RotationAngle; } set { RotationAngle = value; } }
        public SmoothingMode SmoothingMode { get { return _SmoothingMode; } set { _SmoothingMode = value; } }
        /// <summary>
        /// Maps the fill colour's alpha byte to the range 0 to 1 and back, keeping the colour's
        /// RGB. For example, alpha 128 reads as about 0.502, and setting 0.502 rounds back to 128.
        /// </summary>
        public float FillOpacity
        {
            get { return BrushStyle.Color.A / 255f; }
            set { BrushStyle.Color = Color.FromArgb((int)Math.Round(value * 255), BrushStyle.Color); }
        }
        /// <summary>
        /// Applies the same alpha mapping to the end colour of the quick gradient.
        /// </summary>
        public float FillOpacity2
        {
            get { return BrushStyle.QuickGradientParameters.ToColor.A / 255f; }
            set { BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(value * 255), BrushStyle.QuickGradientParameters.ToColor); }
        }

        public Color FillColor
        {
            get { return BrushStyle.Color; }
            set { BrushStyle.Color = value; }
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

        public Color StrokeColor
        {
            get { return PenStyle.Color; }
            set { PenStyle.Color = value; }
        }

        public float StrokeThickness
        {
            get { return PenStyle.Thickness; }
            set { PenStyle.Thickness = value; }
        }

        public LineStyle StrokeStyle
        {
            get { return PenStyle.Style; }
            set { PenStyle.Style = value; }
        }

        public float StrokeOpacity
        {
            get { return PenStyle.Color.A / 255f; }
            set { PenStyle.Color = Color.FromArgb((int)Math.Round(value * 255), PenStyle.Color); }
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


        public TextDropShadow DropShadow { get { return _DropShadow; } }
        public TextGlow Glow { get { return _Glow; } }
        /// <summary>
        /// Returns the length of the edge from the first draw point to the second, so it follows
        /// the shape's rotated sides rather than an axis-aligned box. RotatedHeight measures the
        /// next edge the same way.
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
