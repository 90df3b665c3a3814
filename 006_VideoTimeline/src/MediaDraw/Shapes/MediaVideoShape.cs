/*
 * A canvas shape that shows one still frame of a video file through the image-shape drawing path.
 * On each Draw it resolves the file path and gets a FrameGrabber, which is cached in
 * TimelineGlobals while playing sequentially. It pulls the frame at the sample time or at the
 * clip's midpoint, applies chroma keying and the image filter, lets the base draw it, then clears
 * and disposes the frame. The remaining fields hold playback settings (audio, reverse, speed, URL)
 * and the IMediaShape styling, whose fill and stroke members write straight through to BrushStyle
 * and PenStyle. Load and Save stream all of these after the base data, under a version number that
 * gates the newer fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;
using System.IO;
using System.Runtime.CompilerServices;
using VideoTimeline.Engine;
using VideoTimeline.ImageFilter;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaVideoShape : ImageShape, IMediaShape
    {
        private string _VideoUrl;
        // FX
        private ChromaKey _ChromaKey = new ChromaKey();
        private ImageFilterParams _ImageFilterParams = new ImageFilterParams();

        /// <summary>
        /// This is the frame to show when _UseSampleTime is set; Draw also compares it with the
        /// clip length even when the flag is off.
        /// </summary>
        private TimeSpan _SampleTime = TimeSpan.Zero;
        private bool _UseSampleTime;

        private bool _AudioOn;

        private bool _Reverse;

        /// <summary>
        /// Defaults to 1.0 and is streamed as a raw double.
        /// </summary>
        private double _SpeedFactor = 1.0;
        /// <summary>
        /// Exposed as FieldName; it is streamed behind a presence flag, so null or empty reads back
        /// as string.Empty.
        /// </summary>
        private string _FieldName;


        /// <summary>
        /// Starts as "default"; streams older than version 102 leave it unchanged on load.
        /// </summary>
        private string _Cursor = "default";
        private OutlineEffect _OutlineEffect;
        private bool _Visible = true;
        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        private TextDropShadow _DropShadow = new TextDropShadow();
        private TextGlow _Glow = new TextGlow();
        public MediaVideoShape()
        {
        }

        public MediaVideoShape(PointReal p1, PointReal p2, string fileName)
        : base(p1, p2, fileName)
        {
        }


        public string VideoUrl
        {
            get { return _VideoUrl; }
            set { _VideoUrl = value; }
        }

        public ChromaKey ChromaKey
        {
            get { return _ChromaKey; }
        }

        public ImageFilterParams ImageFilterParams
        {
            get { return _ImageFilterParams; }
            set { _ImageFilterParams = value; }
        }

        public TimeSpan SampleTime
        {
            get { return _SampleTime; }
            set { _SampleTime = value; }
        }

        public bool UseSampleTime
        {
            get { return _UseSampleTime; }
            set { _UseSampleTime = value; }
        }

        public bool AudioOn
        {
            get { return _AudioOn; }
            set { _AudioOn = value; }
        }

        public bool Reverse
        {
            get { return _Reverse; }
            set { _Reverse = value; }
        }

        public double SpeedFactor
        {
            get { return _SpeedFactor; }
            set { _SpeedFactor = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The version read here decides which trailing fields exist: 101 added VideoUrl and
            // 102 added the cursor. Everything before them is read unconditionally, in the order
            // SaveToStream writes it.
            short version = reader.ReadInt16();
            _Visible = reader.ReadByte() != 0;
            // Smoothing mode and outline effect each come from a single byte, matching the byte
            // casts in SaveToStream.
            _SmoothingMode = (SmoothingMode)reader.ReadByte();
            _OutlineEffect = (OutlineEffect)reader.ReadByte();
            _DropShadow.LoadFromStream(reader);
            _Glow.LoadFromStream(reader);
            if (reader.ReadByte() != 0)
            {
                _FieldName = reader.ReadString();
            }
            else
            {
                _FieldName = string.Empty;
            }
            _AudioOn = reader.ReadByte() != 0;
            _ChromaKey.LoadFromStream(reader);
            // At this position SaveToStream writes a filter-type byte followed by the parameters,
            // and this single call must consume both for the fields after it to line up.
            _ImageFilterParams = MediaImageShape.LoadImageFilterParams(reader);
            _Reverse = !(reader.ReadByte() == 0);
            _SpeedFactor = reader.ReadDouble();
            // Version 100 streams stop before the URL, leaving _VideoUrl as it was.
            if (version > 100)
            {
                if (reader.ReadByte() != 0)
                {
                    _VideoUrl = reader.ReadString();
                }
                else
                {
                    _VideoUrl = string.Empty;
                }

            }
            if (version > 101)
            {
                if (reader.ReadByte() != 0)
                    _Cursor = reader.ReadString();
                else
                    _Cursor = string.Empty;
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Any field appended after the cursor needs a higher number here and a matching
            // version check in LoadFromStream.
            short version = 102;
            writer.Write(version);
            byte unpacker = _Visible ? (byte)1 : (byte)0;
            writer.Write(unpacker);
            unpacker = (byte)_SmoothingMode;
            writer.Write(unpacker);
            unpacker = (byte)_OutlineEffect;
            writer.Write(unpacker);
            _DropShadow.SaveToStream(writer);
            _Glow.SaveToStream(writer);
            unpacker = !string.IsNullOrEmpty(_FieldName) ? (byte)1 : (byte)0;
            writer.Write(unpacker);
            if (unpacker != 0)
            {
                writer.Write(_FieldName);
            }
            unpacker = _AudioOn ? (byte)1 : (byte)0;
            writer.Write(unpacker);
            _ChromaKey.SaveToStream(writer);
            unpacker = (byte)_ImageFilterParams.FilterType;
            writer.Write(unpacker);
            _ImageFilterParams.SaveToStream(writer);
            unpacker = _Reverse ? (byte)1 : (byte)0;
            writer.Write(unpacker);
            writer.Write(_SpeedFactor);
            unpacker = !string.IsNullOrEmpty(_VideoUrl) ? (byte)1 : (byte)0;
            writer.Write(unpacker);
            if (unpacker != 0)
            {
                writer.Write(_VideoUrl);
            }
            unpacker = !string.IsNullOrEmpty(_Cursor) ? (byte)1 : (byte)0;
            writer.Write(unpacker);
            if (unpacker != 0)
                writer.Write(_Cursor);

        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            // Nothing is drawn when the file cannot be found, when the sample time lies past the
            // clip's end, or when no frame comes back.
            string dir = Path.GetDirectoryName(ImageName);
            string path;
            // When ImageName has no directory part or does not exist as given, its file name alone
            // is looked up in the MediaPath preference folder; for example, a bare "clip.mp4"
            // becomes MediaPath combined with "clip.mp4".
            if (string.IsNullOrEmpty(dir) || !File.Exists(ImageName))
            {
                path = Path.Combine(TimelineGlobals.Preferences.MediaPath, Path.GetFileName(ImageName));
            }
            else
            {
                path = ImageName;
            }
            if (File.Exists(path))
            {
                FrameGrabber frameGrabber;
                // While playing sequentially, one FrameGrabber per resolved path is kept in
                // TimelineGlobals.CachedFrameGrabbers and reused across frames; otherwise a new
                // grabber is opened on every draw.
                if (TimelineGlobals.PlayingSequentially)
                {
                    if (!TimelineGlobals.CachedFrameGrabbers.TryGetValue(path, out frameGrabber))
                    {
                        frameGrabber = new FrameGrabber(path);
                        TimelineGlobals.CachedFrameGrabbers.Add(path, frameGrabber);
                    }
                }
                else
                {
                    frameGrabber = new FrameGrabber(path);
                }

                // MediaLength is in seconds, so it is scaled to milliseconds for the comparison.
                // This check uses SampleTime even when UseSampleTime is off, so an out-of-range
                // sample time suppresses the midpoint frame too.
                if (SampleTime.TotalMilliseconds <= frameGrabber.MediaLength * 1000.0)
                {
                    // Without a sample time, the frame is taken from the middle of the clip, so a
                    // 10-second clip gives 5 seconds. GetImageAtTime is passed seconds, hence the
                    // division by 1000.
                    TimeSpan frameAtTime = _UseSampleTime ? _SampleTime : TimeSpan.FromSeconds(frameGrabber.MediaLength / 2.0);
                    Image imageAtTime = frameGrabber.GetImageAtTime(frameAtTime.TotalMilliseconds / 1000);
                    if (imageAtTime != null)
                    {
                        // The caller's smoothing mode is saved here and restored after the base
                        // draw, so this shape's setting does not carry over to later drawing on
                        // the same Graphics.
                        SmoothingMode oldsmoothingmode = graphics.SmoothingMode;
                        graphics.SmoothingMode = SmoothingMode;
                        // The grabbed frame is placed in Image so that the chroma key, the filter
                        // and the base draw all act on it.
                        Image = imageAtTime;
                        // Chroma keying runs only for the green and blue key types, and it is
                        // handed the frame bitmap itself.
                        if (_ChromaKey.ChromaType == ChromaKeyType.KeyGreen || _ChromaKey.ChromaType == ChromaKeyType.KeyBlue)
                        {
                            _ChromaKey.Render(Image as Bitmap);
                        }
                        if (Image != null)
                        {
                            Bitmap bmp = Image as Bitmap;
                            // ApplyFilter takes the bitmap by reference, and its return value
                            // becomes the Image that the base draws.
                            Image = _ImageFilterParams.ApplyFilter(ref bmp);
                        }

                        base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);

                        // Image is cleared before the frame is disposed, so the shape holds no
                        // reference to a disposed bitmap between draws.
                        Image = null;
                        imageAtTime.Dispose();
                        imageAtTime = null;

                        graphics.SmoothingMode = oldsmoothingmode;
                    }
                }
            }
        }


        #region IMediaShape

        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        public string Cursor
        {
            get { return _Cursor; }
            set { _Cursor = value; }
        }

        public OutlineEffect OutlineEffect
        {
            get { return _OutlineEffect; }
            set { _OutlineEffect = value; }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        public double RotateAngle
        {
            get { return RotationAngle; }
            set { RotationAngle = value; }
        }

        public SmoothingMode SmoothingMode
        {
            get { return _SmoothingMode; }
            set { _SmoothingMode = value; }
        }

        /// <summary>
        /// The fill members read and write BrushStyle, with FillOpacity2, FillColor2 and the
        /// gradient members going to its QuickGradientParameters. Opacities map to alpha as
        /// alpha/255, so setting 0.5 stores 128.
        /// </summary>
        public float FillOpacity
        {
            get
            {
                return (float)BrushStyle.Color.A / 255.0f;
            }
            set
            {
                BrushStyle.Color = Color.FromArgb((int)Math.Round(value * 255.0f), BrushStyle.Color);
            }
        }

        public float FillOpacity2
        {
            get
            {
                return (float)BrushStyle.QuickGradientParameters.ToColor.A / 255.0f;
            }
            set
            {
                BrushStyle.QuickGradientParameters.ToColor = Color.FromArgb((int)Math.Round(value * 255.0f), BrushStyle.QuickGradientParameters.ToColor);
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
        /// Sets the image shape's Opacity, then overwrites the alpha of the brush, gradient end,
        /// pen, shadow and both glow colours with the same value; opacity must stay within 0 to 1
        /// or Color.FromArgb throws.
        /// </summary>
        public void SetOpacity(float opacity)
        {
            Opacity = opacity;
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
        /// Side lengths are measured along draw points 0–1 and 1–2, not taken from the axis-aligned
        /// bounds.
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
        #endregion
    }
}
