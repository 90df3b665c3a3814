using System;

using VideoTimeline;
using VideoTimeline.TracksCore;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// The GifTrackItem class.
    /// </summary>
    public class GifTrackItem : BaseTrackItem
    {
        private MediaAnimatedGifShape _ImageShape;

        /// <summary>
        /// Gets the GifTrackItem id.
        /// </summary>
        /// <returns>The track item id.</returns>
        protected override int GetTrackItemID()
        {
            // This id identifies the item type, so it must stay unique among track item classes
            // and must not change once files have been saved with it.
            return 8;
        }
        
        /// <summary>
        /// Initializes a new instance of the GifTrackItem class.
        /// </summary>
        public GifTrackItem() : this(string.Empty, TimeSpan.FromMilliseconds(0), TimeSpan.FromMilliseconds(1000),1)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GifTrackItem class.
        /// </summary>
        /// <param name="fileName">The file being represented.</param>
        /// <param name="start">The start time.</param>
        /// <param name="end">The end time.</param>
        /// <param name="height">The height of the track item.</param>
        public GifTrackItem(
            string fileName,
            TimeSpan start,
            TimeSpan end,
            double height) : base(start, end, height)
        {
            _ImageShape = new MediaAnimatedGifShape();
            _ImageShape.ImageName = fileName;
        }

        /// <summary>
        /// Gets or sets the MediaAnimatedGifShape being represented.
        /// </summary>
        public MediaAnimatedGifShape ImageShape
        {
            get { return _ImageShape; }
            set { _ImageShape = value; }
        }

        /// <summary>
        /// The draw function.
        /// </summary>
        /// <param name="track">The track being drawn into.</param>
        /// <param name="grapher">The grapher.</param>
        /// <param name="graphics">The graphics surface being drawn into.</param>
        /// <param name="clipArea">The clipping area.</param>
        /// <param name="mode">The draw mode.</param>
        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            // Sets the background color and pen display for image track item.
            this.PenStyle.CopyFrom(Engine.TimelineGlobals.Preferences.ImageBackgroundPenStyle);
            this.BrushStyle.CopyFrom(Engine.TimelineGlobals.Preferences.ImageBackgroundBrushStyle);
            base.Draw(track, grapher, graphics, clipArea, mode);

            if (mode == ShapeDrawMode.Display || mode == ShapeDrawMode.Print)
            {
                Rectangle rc = grapher.RealToRect(Globals.ClipBoxToArea(this.Bounds, clipArea));
                Rectangle box = new Rectangle(rc.Left, rc.Top, rc.Height, rc.Height);
                if (box.Width > rc.Width)
                {
                    box.Width = rc.Width;
                }
                box.Inflate(-2, -2);
                bool dispose;
                // When GetImage sets dispose, the caller owns the returned image and must dispose
                // it after drawing; otherwise the image belongs to the preferences and must not be
                // disposed here.
                Image image = Globals.Preferences.GetImage(ImageShape.ImageName, out dispose);
                if (image != null)
                {
                    graphics.DrawImage(image, box);
                    if (dispose)
                    {
                        image.Dispose();
                        image = null;
                    }
                }
                else
                {
                    // When no image can be loaded, an empty rectangle is drawn in place of the
                    // thumbnail.
                    using (Pen pen = new Pen(Color.Black))
                    {
                        graphics.DrawRectangle(pen, box);
                    }
                }

                this.DrawLeftArrow(track, grapher, graphics, clipArea, mode);

                // Draw the image meta data being represented in the track.
                string txt = System.IO.Path.GetFileName(ImageShape.ImageName);
                int offset = box.Width;
                box = rc;
                box.Offset(offset + 2, 0);
                if (box.Left < rc.Right)
                {
                    using (Brush textBrush = new SolidBrush(Color.Black))
                    {
                        using (Font textFont = new Font("Tahoma", 8, GraphicsUnit.Point))
                        {
                            SizeF textSize = graphics.MeasureString(txt, textFont);
                            if (box.Left + textSize.Width > rc.Right)
                            {
                                box.Width = rc.Right - box.Left;
                            }
                            StringFormat format = new StringFormat();
                            format.Alignment = StringAlignment.Near;
                            format.LineAlignment = StringAlignment.Far;
                            format.FormatFlags |= StringFormatFlags.NoWrap;
                            format.Trimming = StringTrimming.EllipsisCharacter;
                            graphics.DrawString(txt, textFont, textBrush, box, format);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Loads the track item from the given stream.
        /// </summary>
        /// <param name="reader">The stream to read.</param>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // This reads the Int16 block marker written by SaveToStream; its order relative to the
            // base data and the shape data must match.
            reader.ReadInt16();
            _ImageShape.LoadFromStream(reader);
        }

        /// <summary>
        /// Saves the track item to stream.
        /// </summary>
        /// <param name="writer">The stream to write to.</param>
        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Writes an uid for marking a specific block in our stream.
            short uid_ = 100;
            writer.Write(uid_);
            _ImageShape.SaveToStream(writer);
        }
        
        /// <summary>
        /// Gets the image at sample time.
        /// </summary>
        /// <param name="tsrel">The relative track file length.</param>
        /// <param name="dispose">value indicating whether or not required to dispose.</param>
        /// <returns>The image at sample time.</returns>
        public override Image GetImageAtSampleTime(TimeSpan tsrel, out bool dispose)
        {
            dispose = false;
            // The image loaded on the shape is returned first, with dispose left false; only a
            // freshly fetched image can come back with dispose set to true.
            return (_ImageShape.Image == null) ? Globals.Preferences.GetImage(_ImageShape.ImageName, out dispose) : _ImageShape.Image;
        }
        
        /// <summary>
        /// Draws the image to bitmap.
        /// </summary>
        /// <param name="source">The track items being contained.</param>
        /// <param name="track">The track.</param>
        /// <param name="trackno">The track number.</param>
        /// <param name="grapher">The grapher.</param>
        /// <param name="graphics">The graphics surface being drawn into.</param>
        /// <param name="trackItem">The TrackItem meta data being contained.</param>
        /// <param name="gifShape">Represents an object for animating the gif track item.</param>
        /// <param name="trackStart">The track start.</param>
        /// <param name="trackEnd">The track end.</param>
        /// <param name="tsabs">The time frame to retrieve the image from.</param>
        /// <param name="forceFull">value indicating whether or not there's a full media.</param>
        /// <param name="bitmap">The bitmap being drawn into.</param>
        public static void BlendImageAtSampleTime(TracksSource source,
            Track track,
            int trackno,
            Grapher grapher,
            Graphics graphics,
            BaseTrackItem trackItem,
            MediaAnimatedGifShape gifShape,
            TimeSpan trackStart,
            TimeSpan trackEnd,
            TimeSpan tsabs,
            bool forceFull,
            ref Bitmap bitmap)
        {
            // Clears the image cache.
            Globals.Preferences.Images.Clear();

            bool dispose = false;
            if (gifShape.Image == null)
            {
                // The image is loaded only when the shape has none; dispose records whether this
                // call owns it, so it can be released at the end.
                gifShape.Image = Globals.Preferences.GetImage(gifShape.ImageName, out dispose);
            }
            if (gifShape.Image == null)
            {
                return;
            }
            Guid[] guids = gifShape.Image.FrameDimensionsList;
            int count = guids.Length;
            int frames = 0;
            bool gif = false;
            for (int i = 0; i < count; i++)
            {
                // An image counts as animated only if it has a time dimension with more than one
                // frame; a still image, or a one-frame GIF, is drawn as it is.
                if (guids[i].Equals(FrameDimension.Time.Guid))
                {
                    frames = gifShape.Image.GetFrameCount(FrameDimension.Time);
                    if (frames > 1)
                    {
                        gif = true;
                        break;
                    }
                }
            }
            bool push = false;
            if (gif)
            {
                int delay;
                try
                {
                    PropertyItem item = gifShape.Image.GetPropertyItem(0x5100);
                    // The first two bytes of the property value are read as a little-endian frame
                    // delay in units of 10 ms; for example bytes 5 and 0 give 50 ms, and a delay
                    // of 0 falls back to 200 ms.
                    delay = (item.Value[0] + item.Value[1] * 256) * 10;
                    if (delay == 0)
                    {
                        delay = 200;
                    }
                    TimeSpan delayspan = TimeSpan.FromMilliseconds(delay);
                    // The frame index is the elapsed time divided by the delay, rounded and
                    // wrapped by the frame count; for example 1250 ms with a 100 ms delay and 8
                    // frames gives 13 % 8 = 5.
                    int index = (int)Math.Round(tsabs.TotalMilliseconds / delayspan.TotalMilliseconds) % frames;
                    gifShape.Image.SelectActiveFrame(FrameDimension.Time, index);

                    Image im;
                    if (!Globals.Preferences.Images.TryGetValue(gifShape.ImageName, out im))
                    {
                        // The image is placed in the cache only for the duration of the draw
                        // below, so the shape can find it by name there; push marks that the cache
                        // has to be cleared again afterwards.
                        Globals.Preferences.Images.Add(gifShape.ImageName, gifShape.Image);
                        push = true;
                    }
                }
                catch
                {
                    delay = 200;
                }
            }

            gifShape.Draw(grapher, ref bitmap, graphics, grapher.CurrentParams.VisualWindow, null,
                ShapeDrawMode.Display);

            if (push)
            {
                // When the image went into the cache, the cache is cleared and the image is not
                // disposed, even if this call loaded it.
                Globals.Preferences.Images.Clear();
            }
            else if (dispose)
            {
                gifShape.Image.Dispose();
                gifShape.Image = null;
            }
        }
        
        /// <summary>
        /// Draws the image at sample time into bitmap.
        /// </summary>
        /// <param name="source">The track items being contained.</param>
        /// <param name="track">The track.</param>
        /// <param name="trackno">The track number.</param>
        /// <param name="grapher">The grapher.</param>
        /// <param name="graphics">The graphics surface being drawn into.</param>
        /// <param name="tsabs">The time frame to retrieve the image from.</param>
        /// <param name="overlap">The TrackItem that are overlapping.</param>
        /// <param name="forceFull">value indicating whether or not there's a full image.</param>
        /// <param name="bitmap">The bitmap being drawn into.</param>
        public override void BlendImageAtSampleTime(
            TracksSource source,
            Track track,
            int trackno,
            Grapher grapher,
            Graphics graphics,
            TimeSpan tsabs,
            BaseTrackItem overlap,
            bool forceFull,
            ref Bitmap bitmap)
        {
            BlendImageAtSampleTime(
                source,
                track,
                trackno,
                grapher,
                graphics,
                this,
                _ImageShape,
                this.TrackStart,
                this.TrackEnd,
                tsabs,
                forceFull,
                ref bitmap);
        }
    }
}
