/*
 * Adds media-shape properties to a spline shape: visibility, smoothing mode, an outline effect, a
 * drop shadow, a glow and a cursor string. SaveToStream and LoadFromStream add these after the
 * base spline's data under a version number, so both must keep the same field order. Draw applies
 * the stored smoothing mode and then hands off to the base spline. Fill and rotation properties
 * return fixed values and discard assignments, while the stroke properties read and write the base
 * PenStyle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;
using System.IO;

namespace VideoTimeline.MediaDraw.Shapes {
    public class MediaSplineShape : SplineShape, IMediaShape {
        private OutlineEffect _TextEffect;
        /// <summary>
        /// New shapes start with "default", and they keep it when they load a stream of version 100
        /// or lower.
        /// </summary>
        private string _Cursor = "default";
        private bool _Visible = true;
        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        private TextDropShadow _DropShadow = new TextDropShadow();
        private TextGlow _Glow = new TextGlow();

        public MediaSplineShape(int numPts)
            : base(numPts) {
        }

        public MediaSplineShape(PointReal[] pts)
            : base(pts) {
        }

        #region IWGropSerializable Members

        public override void LoadFromStream(System.IO.BinaryReader reader) {
            base.LoadFromStream(reader);

            // The fields from visibility through glow are present in every version, and only the
            // cursor depends on the version number.
            short version = reader.ReadInt16();
            _Visible = reader.ReadByte() != 0;
            _SmoothingMode = (SmoothingMode)reader.ReadByte();
            _TextEffect = (OutlineEffect)reader.ReadByte();
            _DropShadow.LoadFromStream(reader);
            _Glow.LoadFromStream(reader);

            // A stream written by SaveToStream carries version 101, so the flag byte is read here.
            // A flag of 0 sets the cursor to string.Empty, not back to "default".
            if (version > 100) {
                _Cursor = (reader.ReadByte() != 0) ? reader.ReadString() : string.Empty;
            }
        }

        public override void SaveToStream(System.IO.BinaryWriter writer) {
            base.SaveToStream(writer);

            // Version 101 marks that a cursor flag byte follows the glow, which LoadFromStream
            // reads only when the version is above 100.
            short version = 101;
            writer.Write(version);
            byte save = (byte)((_Visible) ? 1 : 0);
            writer.Write(save);
            save = (byte)_SmoothingMode;
            writer.Write(save);
            save = (byte)((int)_TextEffect);
            writer.Write(save);
            _DropShadow.SaveToStream(writer);
            _Glow.SaveToStream(writer);
            // A null or empty cursor writes only a 0 flag and no string, so after loading it comes
            // back as string.Empty.
            save = (byte)((!string.IsNullOrEmpty(_Cursor)) ? 1 : 0);
            writer.Write(save);

            if (save != 0) {
                writer.Write(_Cursor);
            }
        }

        #endregion

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode) {
            // The mode is set on the caller's Graphics and is not restored, so later drawing on
            // the same Graphics keeps it.
            graphics.SmoothingMode = SmoothingMode;
            base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
        }

        public string Cursor {
            get { return _Cursor; }
            set { _Cursor = value; }
        }

        public OutlineEffect OutlineEffect {
            get { return _TextEffect; }
            set { _TextEffect = value; }
        }


        public bool Visible {
            get { return _Visible; }
            set { _Visible = value; }
        }

        /// <summary>
        /// Always reports 0 and ignores assignments, so RotatedWidth and RotatedHeight are just the
        /// plain Bounds size.
        /// </summary>
        public double RotateAngle {
            get {
                return 0;
            }
            set {
            }
        }

        public SmoothingMode SmoothingMode {
            get { return _SmoothingMode; }
            set { _SmoothingMode = value; }
        }


        /// <summary>
        /// The fill properties return fixed defaults and discard assignments. This shape's fill
        /// colours change only through SetOpacity.
        /// </summary>
        public float FillOpacity {
            get { return 1; }
            set {  }
        }

        public float FillOpacity2 {
            get { return 1;}
            set {  }
        }

        public Color FillColor {
            get { return Color.Empty; }
            set {  }
        }

        public Color FillColor2 {
            get { return Color.Empty; }
            set {  }
        }

        public FillStyle FillStyle {
            get { return FillStyle.Solid; }
            set {  }
        }

        public Color StrokeColor {
            get { return PenStyle.Color;}
            set { PenStyle.Color = value; }
        }

        public float StrokeThickness {
            get { return PenStyle.Thickness; }
            set { PenStyle.Thickness = value; }
        }

        public LineStyle StrokeStyle {
            get { return PenStyle.Style; }
            set { PenStyle.Style = value; }
        }

        public float StrokeOpacity {
            // Maps the pen's 0 to 255 alpha onto 0 to 1, so an alpha of 128 reads as about 0.502.
            get { return ((float)PenStyle.Color.A) / 255;}
            // Keeps the pen's RGB and replaces only its alpha. For example, 0.5 gives 127.5, which
            // Math.Round turns into 128. A value outside 0 to 1 gives an alpha outside 0 to 255,
            // and Color.FromArgb throws ArgumentException for that.
            set { PenStyle.Color = Color.FromArgb((int)System.Math.Round(value * 255), PenStyle.Color); }
        }

        public GradientStyle FillGradientStyle {
            get { return GradientStyle.Linear; }
            set {  }
        }

        public QuickGradientLinearDirection FillLinearGradientDirection {
            get { return QuickGradientLinearDirection.Horizontal; }
            set {  }
        }

        public QuickGradientRadialPosition FillRadialGradientOrigin {
            get { return QuickGradientRadialPosition.Center; }
            set {  }
        }

        public TextDropShadow DropShadow {
            get { return _DropShadow; }
        }

        public TextGlow Glow {
            get { return _Glow; }
        }

        /// <summary>
        /// Gives one alpha, rounded from opacity times 255, to the brush colour, the gradient end
        /// colour, the pen colour, the shadow colour and both glow outline colours, keeping each
        /// one's RGB. Brush and pen are skipped when null, while the shadow and glow objects are
        /// created when the shape is built.
        /// </summary>
        public void SetOpacity(float opacity) {
            if (BrushStyle != null) {
                BrushStyle.Color = Color.FromArgb((int)System.Math.Round(opacity * 255), BrushStyle.Color);
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)System.Math.Round(opacity * 255), BrushStyle.QuickGradientParameters.ToColor);
            }
            if (PenStyle != null) {
                PenStyle.Color = Color.FromArgb((int)System.Math.Round(opacity * 255), PenStyle.Color);
            }

            DropShadow.Color = Color.FromArgb((int)System.Math.Round(opacity * 255), DropShadow.Color);
            Glow.OutlineColor1 = Color.FromArgb((int)System.Math.Round(opacity * 255), Glow.OutlineColor1);
            Glow.OutlineColor2 = Color.FromArgb((int)System.Math.Round(opacity * 255), Glow.OutlineColor2);
        }


        public double RotatedWidth {
            get { return Bounds.Width; }
        }

        public double RotatedHeight {
            get { return Bounds.Height; }
        }
    }
}
