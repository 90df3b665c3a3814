/*
 * Represents one video clip on the timeline, holding its source file, cut offset, speed, reverse
 * flag, zoom mode, start and end transitions and a small thumbnail. Draw paints the clip's box,
 * thumbnail and file name label on the track. GetImageAtSampleTime resolves the media path, grabs
 * a frame with FrameGrabber at a time scaled by speed and mirrored for reverse, and applies any
 * chroma key. BlendImageAtSampleTime turns timeline time into clip time, puts the frame into
 * ImageShape and hands the blending to ImageTrackItem.DoBlendImageAtSampleTime, then disposes the
 * frame. LoadFromStream and SaveToStream keep a versioned binary layout whose field order must
 * match exactly.
 */
using System;
using System.IO;
using System.Web;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw;
using VideoTimeline.TracksCore;
using VideoTimeline.Transitions;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.TrackItems
{
    public class VideoTrackItem : BaseTrackItem
    {
        private bool _Reverse;

        protected override int GetTrackItemID()
        {
            return 3;
        }

        private ZoomMode _ZoomMode;

        private VideoAudioSelection _VideoAudioSelection;
        private string _FileName;
        private MediaImageShape _ImageShape;

        /// <summary>
        /// Creates a clip with no file that runs from zero to one second, with height 1.0.
        /// </summary>
        public VideoTrackItem()
            : this(string.Empty, new TimeSpan(), new TimeSpan(0, 0, 0, 1), 1.0)
        {
        }



        private TransEffects _TransitionStart = TransEffects.Fade;
        private TransEffects _TransitionEnd = TransEffects.Fade;
        private TimeSpan _TransitionDurationStart = TimeSpan.Zero;
        private TimeSpan _TransitionDurationEnd = TimeSpan.Zero;
        /// <summary>
        /// A value of 1.0, or any value at or below zero, leaves source time unscaled in
        /// GetImageAtSampleTime.
        /// </summary>
        private double _SpeedFactor = 1.0;

        public VideoTrackItem(string fileName, TimeSpan start, TimeSpan end, double height)
            : base(start, end, height)
        {
            _ImageShape = new MediaImageShape();
            FileName = fileName;
        }

        public TransEffects TransitionStart
        {
            get { return _TransitionStart; }
            set { _TransitionStart = value; }
        }

        public TransEffects TransitionEnd
        {
            get { return _TransitionEnd; }
            set { _TransitionEnd = value; }
        }

        public TimeSpan TransitionDurationStart
        {
            get { return _TransitionDurationStart; }
            set { _TransitionDurationStart = value; }
        }

        public TimeSpan TransitionDurationEnd
        {
            get { return _TransitionDurationEnd; }
            set { _TransitionDurationEnd = value; }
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

        public ZoomMode ZoomMode
        {
            get { return _ZoomMode; }
            set { _ZoomMode = value; }
        }

        public VideoAudioSelection VideoAudioSelection
        {
            get { return _VideoAudioSelection; }
            set { _VideoAudioSelection = value; }
        }

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public MediaImageShape ImageShape
        {
            get { return _ImageShape; }
            set { _ImageShape = value; }
        }

        /// <summary>
        /// Offset into the source media; BlendImageAtSampleTime adds it to the time elapsed since
        /// TrackStart.
        /// </summary>
        private TimeSpan _CutFromStart = new TimeSpan(0, 0, 0, 0, 0);

        public TimeSpan CutFromStart
        {
            get { return _CutFromStart; }
            set { _CutFromStart = value; }
        }

        private bool _ApplyRandomTransitionAtStart;
        public bool ApplyRandomTransitionAtStart
        {
            get { return _ApplyRandomTransitionAtStart; }
            set { _ApplyRandomTransitionAtStart = value; }
        }

        private bool _ApplyRandomTransitionAtEnd;
        public bool ApplyRandomTransitionAtEnd
        {
            get { return _ApplyRandomTransitionAtEnd; }
            set { _ApplyRandomTransitionAtEnd = value; }
        }

        /// <summary>
        /// BMP-encoded bytes of a 32 by 32 thumbnail; null means no thumbnail, and the bytes are
        /// saved with a length prefix.
        /// </summary>
        byte[] _Buffer = null;
        public Image Thumbnail
        {
            get
            {
                // Each get decodes a new Bitmap copy, so the caller owns and must dispose the
                // result, as Draw does.
                Image img = null;
                if (_Buffer != null)
                {
                    using (MemoryStream ms = new MemoryStream(_Buffer))
                    using (Image decoded = Image.FromStream(ms))
                    {
                        // Copying into a new Bitmap frees the image from the stream, which GDI+
                        // needs open for the whole life of an image made by FromStream.
                        img = new Bitmap(decoded);
                    }
                }
                return img;
            }
            set
            {
                if (value == null)
                {
                    _Buffer = null;
                    return;
                }
                // The image is stretched to 32 by 32 whatever its aspect ratio; the image passed
                // in is neither kept nor disposed.
                Image newimg = new Bitmap(32, 32);
                using (Graphics g = Graphics.FromImage(newimg))
                    g.DrawImage(value, new Rectangle(0, 0, 32, 32)); ;

                using (MemoryStream ms = new MemoryStream())
                {
                    newimg.Save(ms, ImageFormat.Bmp);
                    _Buffer = ms.ToArray();
                }
                newimg.Dispose();
            }
        }

        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            // Styles are copied from preferences on every draw, before the base class paints the
            // clip background with them.
            PenStyle.CopyFrom(TimelineGlobals.Preferences.VideoBackgroundPenStyle);

            BrushStyle.CopyFrom(TimelineGlobals.Preferences.VideoBackgroundBrushStyle);

            base.Draw(track, grapher, graphics, clipArea, mode);

            // Thumbnail and label are drawn only in the High and Highest modes.
            if (mode == ShapeDrawMode.Highest || mode == ShapeDrawMode.High)
            {
                Rectangle thumbRect = grapher.RealToRect(Globals.ClipBoxToArea(Bounds, clipArea));

                // Makes a square as tall as the visible clip, narrowed to the clip width when the
                // clip is narrower. For a 300 by 24 box the square is 24 by 24, and after Inflate
                // it is 20 by 20, inset by 2.
                Rectangle rcThumb = new Rectangle(thumbRect.Left, thumbRect.Top, thumbRect.Height, thumbRect.Height);

                if (rcThumb.Width > thumbRect.Width) { rcThumb.Width = thumbRect.Width; }
                rcThumb.Inflate(-2, -2);
                // A path with no directory, or a file that does not exist, falls back to MediaPath
                // joined with the bare file name; here the result is used only for the label text.
                String localPath = Path.GetDirectoryName(_FileName);
                string fileName;
                if (String.IsNullOrEmpty(localPath) || !File.Exists(_FileName))
                {
                    fileName = Path.Combine(TimelineGlobals.Preferences.MediaPath, Path.GetFileName(_FileName));
                }
                else
                {
                    fileName = _FileName;
                }

                Image img = Thumbnail;
                try
                {
                    // Without a stored thumbnail, the embedded movie.png resource is used instead,
                    // if the assembly has it.
                    if (img == null)
                    {
                        var assembly = typeof(TracksSource).Assembly;

                        Stream stream = assembly.GetManifestResourceStream("VideoTimeline.Resources.movie.png");
                        if (stream != null)
                        {
                            img = new Bitmap(stream);
                            stream.Close();
                        }
                    }
                    // Any exception here, including one from DrawLeftArrow, disposes the image, so
                    // an outlined black square is drawn in its place.
                    DrawLeftArrow(track, grapher, graphics, clipArea, mode);
                }
                catch
                {
                    if (img != null)
                    {
                        img.Dispose();
                        img = null;
                    }
                }

                if (img != null)
                {
                    graphics.DrawImage(img, rcThumb);
                    img.Dispose();
                    img = null;
                }
                else
                {
                    using (Pen pen = new Pen(Color.Black))
                    {
                        graphics.DrawRectangle(pen, rcThumb);
                    }
                }

                if (!String.IsNullOrEmpty(_FileName))
                {
                    string filetext = Path.GetFileName(fileName);
                    // Width after the 2-pixel inset; the label starts 2 pixels past it.
                    int imagewidth = rcThumb.Width; // image width;
                    rcThumb = thumbRect;
                    rcThumb.Offset(imagewidth + 2, 0);
                    // The label is drawn only when its start still lies inside the clip's box.
                    if (rcThumb.Left < thumbRect.Right)
                    {
                        using (Brush textBrush = new SolidBrush(Color.Black))
                        {
                            using (Font font = new Font("Tahoma", 8, GraphicsUnit.Point))
                            {
                                SizeF stringSize = new SizeF();
                                stringSize = graphics.MeasureString(filetext, font);
                                // Text that would run past the clip's right edge gets a narrower
                                // box and, because of the format set below, ends with an ellipsis
                                // instead of wrapping.
                                if (rcThumb.Left + stringSize.Width > thumbRect.Right)
                                {
                                    rcThumb.Width = thumbRect.Right - rcThumb.Left;
                                }

                                StringFormat sf = new StringFormat();
                                sf.Alignment = StringAlignment.Near;
                                sf.LineAlignment = StringAlignment.Far;
                                sf.FormatFlags |= StringFormatFlags.NoWrap;
                                sf.Trimming = StringTrimming.EllipsisCharacter;

                                graphics.DrawString(filetext, font, textBrush, rcThumb, sf);
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Reads fields in the exact order SaveToStream writes them; fields added in later versions
        /// are read only when the stored version is high enough.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            Int16 version = reader.ReadInt16();

            // A flag byte tells whether a file name string follows.
            _FileName = (reader.ReadByte() != 0) ? reader.ReadString() : string.Empty;

            ImageShape.LoadFromStream(reader);

            _TransitionStart = (TransEffects)reader.ReadByte();
            _TransitionEnd = (TransEffects)reader.ReadByte();

            // Durations and the cut offset are stored as milliseconds in doubles.
            _TransitionDurationStart = TimeSpan.FromMilliseconds(reader.ReadDouble()); ;
            _TransitionDurationEnd = TimeSpan.FromMilliseconds(reader.ReadDouble()); ;
            _ZoomMode = (ZoomMode)reader.ReadByte();
            _CutFromStart = TimeSpan.FromMilliseconds(reader.ReadDouble()); ;
            _VideoAudioSelection = (VideoAudioSelection)reader.ReadByte();
            Int32 count = reader.ReadInt32();
            // A zero or negative length means no thumbnail.
            _Buffer = (count > 0) ? reader.ReadBytes(count) : null;

            // Data below version 101 lacks speed and reverse, so those fields keep their current
            // values.
            if (version >= 101)
            {
                _SpeedFactor = reader.ReadDouble();
                _Reverse = (reader.ReadByte() == 0) ? false : true;
            }

            if (version >= 102)
            {
                _ApplyRandomTransitionAtStart = (reader.ReadByte() == 0) ? false : true;
                _ApplyRandomTransitionAtEnd = (reader.ReadByte() == 0) ? false : true;
            }
        }

        /// <summary>
        /// Always writes version 102 with every field, so LoadFromStream reads all of its
        /// version-gated parts.
        /// </summary>
        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            Int16 version = 102;

            writer.Write(version);

            byte b = !String.IsNullOrEmpty(_FileName) ? (byte)1 : (byte)0;
            writer.Write(b);
            if (b != 0)
            {
                writer.Write(_FileName);
            }

            ImageShape.SaveToStream(writer);

            b = (byte)_TransitionStart;
            writer.Write(b);

            b = (byte)_TransitionEnd;
            writer.Write(b);

            writer.Write(_TransitionDurationStart.TotalMilliseconds);
            writer.Write(_TransitionDurationEnd.TotalMilliseconds);
            b = (byte)_ZoomMode;
            writer.Write(b);
            writer.Write(_CutFromStart.TotalMilliseconds);
            b = (byte)_VideoAudioSelection;
            writer.Write(b);

            // The thumbnail bytes are written after their length, and not at all when the length
            // is zero.
            Int32 count = _Buffer != null ? _Buffer.Length : 0;
            writer.Write(count);
            if (count > 0)
            {
                writer.Write(_Buffer);
            }
            writer.Write(_SpeedFactor);
            b = (_Reverse) ? (byte)1 : (byte)0;
            writer.Write(b);
            b = (_ApplyRandomTransitionAtStart) ? (byte)1 : (byte)0;
            writer.Write(b);
            b = (_ApplyRandomTransitionAtEnd) ? (byte)1 : (byte)0;
            writer.Write(b);
        }

        /// <summary>
        /// tsrel is time within the source file. The returned image is owned by the caller when
        /// dispose is true; null comes back for audio-only clips, a missing file or a time past the
        /// media length.
        /// </summary>
        public override Image GetImageAtSampleTime(TimeSpan tsrel, out bool dispose)
        {
            if (this.VideoAudioSelection == VideoAudioSelection.AudioOnly)
            {
                dispose = false;
                return null;
            }

            // Try to determine the full path of the media file
            string localPath = Path.GetDirectoryName(_FileName);
            string fileName;
            if (String.IsNullOrEmpty(localPath) || !File.Exists(_FileName))
            {
                fileName = Path.Combine(
                    TimelineGlobals.Preferences.MediaPath,
                    Path.GetFileName(_FileName));
            }
            else
            {
                fileName = _FileName;
            }

            if (File.Exists(fileName))
            {
                FrameGrabber fg;

                // While playing in sequence, grabbers are cached per resolved path and reused;
                // otherwise a new grabber is made on each call.
                if (TimelineGlobals.PlayingSequentially)
                {
                    if (!TimelineGlobals.CachedFrameGrabbers.TryGetValue(fileName, out fg))
                    {
                        fg = new FrameGrabber(fileName);

                        TimelineGlobals.CachedFrameGrabbers.Add(fileName, fg);
                    }
                }
                else
                {
                    fg = new FrameGrabber(fileName);
                }

                // note: if a video frame exceeds the length of a video, it will simple render no image
                // nothing will be drawn on
                if (tsrel.TotalSeconds <= fg.MediaLength)
                {
                    Image image = null;

                    // The limit above is checked against tsrel before scaling. At speed 2, a tsrel
                    // of 4 s grabs source time 8 s.
                    double grabTime = (this.SpeedFactor == 1.0 || this.SpeedFactor <= 0.0) ? tsrel.TotalSeconds : (tsrel.TotalSeconds * this.SpeedFactor);

                    // Mirrors the time within the media: with length 10 s, source time 8 s becomes
                    // 2 s. Times past the length are left as they are.
                    if (this.Reverse && grabTime <= fg.MediaLength)
                        grabTime = fg.MediaLength - grabTime;

                    image = fg.GetImageAtTime(grabTime);

                    // The chroma key is applied in place only for the blue and green key types.
                    if (this.ImageShape.ChromaKey.ChromaType == ImageFilter.ChromaKeyType.KeyBlue || this.ImageShape.ChromaKey.ChromaType == ImageFilter.ChromaKeyType.KeyGreen)
                        this.ImageShape.ChromaKey.Render(image as Bitmap);

                    // Any non-null frame is new to this call, so the caller must dispose it.
                    dispose = (image != null) ? true : false;
                    return image;
                }
                else
                {
                    dispose = false;
                    return null;
                }
            }

            dispose = false;
            return null;
        }

        /// <summary>
        /// Clip time is CutFromStart plus the time since TrackStart: with TrackStart 10 s, cut 3 s
        /// and tsabs 12 s, the frame at 5 s is grabbed.
        /// </summary>
        public override void BlendImageAtSampleTime(TracksSource source, Track track, int trackno, Grapher grapher, Graphics graphics, TimeSpan tsabs, BaseTrackItem overlap, bool forceFull, ref Bitmap bitmap)
        {
            bool disposeImage;

            this.ImageShape.Image = this.GetImageAtSampleTime(this.CutFromStart + (tsabs - this.TrackStart), out disposeImage);
            if (this.ImageShape.Image != null)
            {
                ImageTrackItem.DoBlendImageAtSampleTime(
                    source, track, trackno, grapher, graphics, this, this.ImageShape,
                    _ZoomMode, TrackStart, TrackEnd,
                    tsabs, overlap, forceFull, ref bitmap,
                    _TransitionStart, _TransitionEnd, _TransitionDurationStart, _TransitionDurationEnd);

                // The frame is disposed after blending and cleared from ImageShape so no disposed
                // image stays attached.
                if (disposeImage)
                {
                    this.ImageShape.Image.Dispose();
                    this.ImageShape.Image = null;
                }
            }
        }
    }
}
