/*
 * Draws one video frame warped over the polygon's first four corners, using the warp drawing of
 * MediaImageWarpShape. Draw resolves the file path and gets a frame grabber, reused from a shared
 * cache while playing sequentially and made fresh otherwise. It then picks the frame time and
 * hands the frame to MediaImageWarpShape.DrawWarped with the opacity and filter. LoadFromStream
 * and SaveToStream must keep the same field order, and SampleTime and UseSampleTime are not part
 * of the stream.
 */
using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.ImageFilter;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// A video frame stretched over a free quadrilateral (corners as in MediaImageWarpShape). The
    /// frame is taken at SampleTime when UseSampleTime is set, else from the clip's middle; the
    /// timeline sets SampleTime from SpeedFactor and Reverse while playing.
    /// </summary>
    public class MediaVideoWarpShape : MediaBasePolygonShape
    {
        private string _VideoFileName = string.Empty;
        private TimeSpan _SampleTime = TimeSpan.Zero;
        /// <summary>
        /// False by default, so a shape whose flag is never set shows the clip's middle frame.
        /// </summary>
        private bool _UseSampleTime;
        private double _SpeedFactor = 1.0;
        private bool _Reverse;
        private float _Opacity = 1f;
        /// <summary>
        /// Starts as plain params, and LoadFromStream falls back to plain params, so a loaded shape
        /// never holds a null filter.
        /// </summary>
        private ImageFilterParams _ImageFilterParams = new ImageFilterParams();

        public MediaVideoWarpShape(PointReal[] corners)
            : base(corners)
        {
            BrushStyle.Style = FillStyle.None;
        }

        public MediaVideoWarpShape(int numPoints)
            : base(numPoints)
        {
            BrushStyle.Style = FillStyle.None;
        }

        public string VideoFileName
        {
            get { return _VideoFileName; }
            set { _VideoFileName = value; }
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

        public double SpeedFactor
        {
            get { return _SpeedFactor; }
            set { _SpeedFactor = value; }
        }

        public bool Reverse
        {
            get { return _Reverse; }
            set { _Reverse = value; }
        }

        public float Opacity
        {
            get { return _Opacity; }
            set { _Opacity = value; }
        }

        public ImageFilterParams ImageFilterParams
        {
            get { return _ImageFilterParams; }
            set { _ImageFilterParams = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
            _VideoFileName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _SpeedFactor = reader.ReadDouble();
            _Reverse = reader.ReadByte() != 0;
            _Opacity = reader.ReadSingle();
            // The loader reads the type byte that SaveToStream writes before the params; a null
            // result is replaced by plain params.
            _ImageFilterParams = MediaImageShape.LoadImageFilterParams(reader) ?? new ImageFilterParams();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            MediaImageWarpShape.WriteString(writer, _VideoFileName);
            writer.Write(_SpeedFactor);
            writer.Write(_Reverse ? (byte)1 : (byte)0);
            writer.Write(_Opacity);
            // Type byte before the params, as LoadImageFilterParams expects when reading them
            // back.
            writer.Write((byte)_ImageFilterParams.FilterType);
            _ImageFilterParams.SaveToStream(writer);
        }

        /// <summary>
        /// As MediaVideoShape: the file is looked for in the media folder when the stored path is
        /// not there, and grabbers are shared while playing sequentially.
        /// </summary>
        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            string dir = Path.GetDirectoryName(_VideoFileName);
            // A bare file name, or a stored path whose file is gone, is looked up by its file name
            // in the media folder: if old/clip.mp4 is missing, MediaPath/clip.mp4 is tried.
            string path = string.IsNullOrEmpty(dir) || !File.Exists(_VideoFileName) ?
                Path.Combine(TimelineGlobals.Preferences.MediaPath, Path.GetFileName(_VideoFileName)) : _VideoFileName;
            if (File.Exists(path))
            {
                FrameGrabber frameGrabber;
                // While playing sequentially, one grabber per resolved path lives in the shared
                // cache and is reused by later frames and by other shapes with the same path.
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
                    // Outside sequential play, a new grabber is opened on each draw.
                    frameGrabber = new FrameGrabber(path);
                }
                // MediaLength is in seconds, so it is scaled to milliseconds: with a 10 s clip, a
                // SampleTime of 12 s draws nothing. The check runs even when UseSampleTime is off.
                if (_SampleTime.TotalMilliseconds <= frameGrabber.MediaLength * 1000.0)
                {
                    TimeSpan frameAtTime = _UseSampleTime ? _SampleTime : TimeSpan.FromSeconds(frameGrabber.MediaLength / 2.0);
                    // GetImageAtTime takes seconds, hence the division by 1000.
                    Image frame = frameGrabber.GetImageAtTime(frameAtTime.TotalMilliseconds / 1000);
                    if (frame != null)
                    {
                        // DrawWarped draws nothing with fewer than four corners and filters a
                        // copy, so the grabbed frame itself is not changed.
                        MediaImageWarpShape.DrawWarped(grapher, graphics, frame, DrawPoints, _Opacity, _ImageFilterParams, this.SmoothingMode);
                        frame.Dispose();
                    }
                }
            }
            // The outline is drawn only for selection and rubber drawing, on top of the frame.
            if (drawMode != ShapeDrawMode.Normal)
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
        }
    }
}
