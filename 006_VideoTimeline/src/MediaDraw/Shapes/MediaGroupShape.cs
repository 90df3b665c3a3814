/*
 * A group shape that carries appearance settings: visibility, smoothing mode, outline effect, drop
 * shadow, glow and cursor, all saved after the base group data. Most public properties are thin
 * views over the inherited BrushStyle and PenStyle; they turn alpha into a 0-to-1 opacity and
 * expose the fill gradient settings in the property grid. Draw sets the smoothing mode before
 * passing control to the base group. SetOpacity gives every brush, pen, shadow and glow color one
 * shared alpha. RotateAngle always reads 0, and the rotated sizes are the plain bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes
{
    //--------------------------------------------------------------
    #region class MediaGroupShape

    public class MediaGroupShape : GroupShape, IMediaShape
    {
        /// <summary>
        /// The backing field of the OutlineEffect property, saved as one byte.
        /// </summary>
        private OutlineEffect _TextEffect;
        /// <summary>
        /// New shapes start with "default". A version 100 record leaves this value as it is, while
        /// a saved empty cursor loads back as an empty string, not "default".
        /// </summary>
        private string _Cursor = "default";
        private bool _Visible = true;
        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        /// <summary>
        /// Created here and never replaced, since DropShadow and Glow have only getters; SetOpacity
        /// relies on them not being null.
        /// </summary>
        private TextDropShadow _DropShadow = new TextDropShadow();
        private TextGlow _Glow = new TextGlow();

        //---------------------------------
        #region Custom loaders/savers

        public MediaGroupShape()
        {
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            short version = reader.ReadInt16();

            _Visible = reader.ReadByte() != 0;
            _SmoothingMode = (SmoothingMode)reader.ReadByte();

            _TextEffect = (OutlineEffect)reader.ReadByte();
            _DropShadow.LoadFromStream(reader);
            _Glow.LoadFromStream(reader);
            // Version 101 adds the cursor after the glow; a version 100 record keeps the current
            // cursor.
            if (version > 100)
            {
                _Cursor = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            // The record after the base data holds the version, a visible byte, a smoothing byte,
            // an outline effect byte, the drop shadow and the glow, then a flag byte and the
            // cursor string only when the cursor is not empty. Each enum value is cast to a single
            // byte.
            short version = 101;
            writer.Write(version);
            byte equal;

            equal = (byte)(_Visible ? 1 : 0);
            writer.Write(equal);
            equal = (byte)_SmoothingMode;
            writer.Write(equal);

            equal = (byte)_TextEffect;
            writer.Write(equal);
            _DropShadow.SaveToStream(writer);
            _Glow.SaveToStream(writer);
            equal = (byte)(String.IsNullOrEmpty(_Cursor) ? 0 : 1);
            writer.Write(equal);
            if (equal != 0)
            {
                writer.Write(_Cursor);
            }
        }

        #endregion
        //---------------------------------
        #region IMediaShape custom implementation

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            // The smoothing mode is set on the caller's Graphics and not restored, so it stays in
            // effect for whatever is drawn next with that Graphics.
            graphics.SmoothingMode = SmoothingMode;
            
            base.Draw(grapher, ref bitmap, graphics,clipArea, region, drawMode);
        }
        //---------------------------------
        [Browsable(false)]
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
        [CategoryAttribute("Appearance"), DescriptionAttribute("")]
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
        
        [Browsable(false)]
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
        /// Always 0, and assignments are ignored, so this property cannot rotate the group.
        /// </summary>
        [Browsable(false)]
        public double RotateAngle
        {
            get
            {
                return 0;
            }
            set
            {
                return;
            }

        }

        //---------------------------------
        [Browsable(false)]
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

        //---------------------------------

        [PropertyOrder(20)]
        [DisplayName("Fill Opacity in"), Category("BrushStyle")]
        public float FillOpacity
        {
            get
            {
                // Alpha as a fraction: 255 gives 1.0 and 128 gives about 0.502.
                return ((float) BrushStyle.Color.A) / 255;
            }
            set
            {
                // Keeps the RGB and replaces only the alpha: 0.5 gives Math.Round(127.5) = 128. A
                // value outside 0 to 1 gives an alpha outside 0 to 255, which Color.FromArgb
                // rejects with an ArgumentException.
                BrushStyle.Color = Color.FromArgb((int)Math.Round(value*255),BrushStyle.Color);
            }
        }
        [PropertyOrder(21)]
        [DisplayName("Fill Opacity out"),Category("BrushStyle")]
        public float FillOpacity2
        {
            get
            {
                return ((float)BrushStyle.QuickGradientParameters.ToColor.A) / 255;
            }
            set
            {
                // The same conversion, applied to the end color of the fill gradient.
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(value * 255), BrushStyle.QuickGradientParameters.ToColor);
            }
        }
        //---------------------------------
        [PropertyOrder(22)]
        [DisplayName("Fill Color in"),Category("BrushStyle")]
        public Color FillColor
        {
            get
            {
                return BrushStyle.Color;
            }
            set
            {
                // Sets the alpha as well as the RGB, so assigning a color also changes
                // FillOpacity.
                BrushStyle.Color = value;
            }
        }
        [PropertyOrder(23)]
        [DisplayName("Fill Color out"),Category("BrushStyle")]
        public Color FillColor2
        {
            get
            {
                return BrushStyle.QuickGradientParameters.ToColor;
            }
            set
            {
                BrushStyle.QuickGradientParameters.ToColor = value ;
            }
        }
        //---------------------------------

        [PropertyOrder(19)]
        [DisplayName("Fill Style"), Category("BrushStyle")]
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

        [PropertyOrder(12)]
        [DisplayName("Stroke Color"), Category("PenStyle")]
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
        [PropertyOrder(13)]
        [DisplayName("Stroke Thickness"), Category("PenStyle")]
        public float StrokeThickness
        {
            get
            {
                return PenStyle.Thickness;
            }
            set
            {
                PenStyle.Thickness=value;
            }
        }
        [PropertyOrder(14)]
        [DisplayName("Stroke Style"), Category("PenStyle")]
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

        [PropertyOrder(15)]
        [DisplayName("Stroke Opacity"), Category("PenStyle")]
        public float StrokeOpacity
        {
            get
            {
                // The pen color's alpha as a fraction, converted the same way as FillOpacity.
                return ((float)PenStyle.Color.A) / 255;
            }
            set
            {
                PenStyle.Color = Color.FromArgb((int)Math.Round(value * 255), PenStyle.Color);
            }
        }
        //---------------------------------
        [PropertyOrder(24)]
        [DisplayName("Fill Gradient Style"),Category("BrushStyle")]
        public GradientStyle FillGradientStyle
        {
            get
            {
                return BrushStyle.QuickGradientParameters.GradientStyle;
            }
            set
            {
                BrushStyle.QuickGradientParameters.GradientStyle = value ;
            }
        }

        [PropertyOrder(25)]
        [DisplayName("Fill Gradient Linear Direction"), Category("BrushStyle")]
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

        [PropertyOrder(26)]
        [DisplayName("Fill Gradient Radial Style"), Category("BrushStyle")]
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

        #endregion
        //---------------------------------
        #region IMediaShape Members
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
        /// Gives the fill color, gradient end color, pen color, shadow color and both glow colors
        /// the same alpha, keeping each one's RGB; opacity 0.4 gives 102 on all of them. The alpha
        /// is replaced, not multiplied, so any earlier opacity on a single color is lost. The brush
        /// and pen colors are skipped when BrushStyle or PenStyle is null.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            // brush style
            if (BrushStyle != null)
            {
                BrushStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255), BrushStyle.Color);
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(opacity * 255), BrushStyle.QuickGradientParameters.ToColor);
            }
            // pen style
            if (PenStyle != null)
            {
                PenStyle.Color = Color.FromArgb((int)Math.Round(opacity * 255), PenStyle.Color);
            }
            DropShadow.Color = Color.FromArgb((int)Math.Round(opacity * 255), DropShadow.Color);
            Glow.OutlineColor1 = Color.FromArgb((int)Math.Round(opacity * 255), Glow.OutlineColor1);
            Glow.OutlineColor2 = Color.FromArgb((int)Math.Round(opacity * 255), Glow.OutlineColor2);
        }
        public double RotatedWidth
        {
            // Uses the unrotated bounds, which matches RotateAngle always being 0.
            get { return Bounds.Width; }
        }
        public double RotatedHeight
        {
            get { return Bounds.Height; }
        }
        #endregion
    }
    #endregion
}
