/*
 * Shows a still image as a clip on a timeline track and renders it into output video frames. It
 * holds an image shape, start and end transitions with their durations, a zoom mode,
 * random-transition flags and an encoded thumbnail. Draw paints the clip box with the thumbnail,
 * the file name and dashed ramps, and skips a ramp when another enabled clip on the track ends or
 * starts inside this one. BlendImageAtSampleTime hands its settings to the static
 * DoBlendImageAtSampleTime, which stretches the shape to the frame, then fades it, crosses into an
 * overlapping clip or draws it plainly, and finally restores the shape. LoadFromStream and
 * SaveToStream share one field layout.
 */
namespace VideoTimeline.TrackItems
{
    using Lorbefen.MediaGis.Core;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using VideoTimeline;
    using VideoTimeline.Engine;
    using VideoTimeline.MediaDraw.Shapes;
    using VideoTimeline.TracksCore;

    public class ImageTrackItem : BaseTrackItem
    {
        /// <summary>
        /// Created by the constructor with the file name. FieldName returns an empty string and
        /// ignores writes while this is null.
        /// </summary>
        private MediaImageShape _ImageShape;
        private ZoomMode _ZoomMode;
        private bool _ApplyRandomTransitionAtStart;
        private bool _ApplyRandomTransitionAtEnd;
        /// <summary>
        /// Holds the encoded bytes of a 32 by 32 BMP thumbnail, written by the Thumbnail setter or
        /// read from the stream. It is null when there is no thumbnail.
        /// </summary>
        private byte[] _Buffer;

        protected override int GetTrackItemID()
        {
            return 1;
        }

        /// <summary>
        /// Defaults to an empty file name, a start at zero, a length of one second and a height of
        /// 1.0.
        /// </summary>
        public ImageTrackItem() : this(string.Empty, TimeSpan.FromMilliseconds(0.0), TimeSpan.FromMilliseconds(1000.0), 1.0)
        {
        }

        /// <summary>
        /// In rendering, a start or end effect applies only while its matching duration is non-zero
        /// and the effect is not None. The timeline ramp lines look only at the durations.
        /// </summary>
        private Transitions.TransEffects _TransitionStart = Transitions.TransEffects.Fade;
        private Transitions.TransEffects _TransitionEnd = Transitions.TransEffects.Fade;
        private TimeSpan _TransitionDurationStart = TimeSpan.Zero;
        private TimeSpan _TransitionDurationEnd = TimeSpan.Zero;

        /// <summary>
        /// Start, end and height go to the base item. The file name is stored on a fresh image
        /// shape, which is what Draw labels and what rendering loads by name.
        /// </summary>
        public ImageTrackItem(string fileName, TimeSpan start, TimeSpan end, double height) : base(start, end, height)
        {
            this._ImageShape = new MediaImageShape();
            this._ImageShape.ImageName = fileName;
        }

        public MediaImageShape ImageShape
        {
            get
            {
                return this._ImageShape;
            }
            set
            {
                this._ImageShape = value;
            }
        }

        /// <summary>
        /// When this is non-empty, Draw adds a small badge next to the thumbnail.
        /// </summary>
        public string FieldName
        {
            get
            {
                if (this._ImageShape == null)
                {
                    return string.Empty;
                }
                return this._ImageShape.FieldName;
            }
            set
            {
                if (this._ImageShape != null)
                {
                    this._ImageShape.FieldName = value;
                }
            }
        }

        public Transitions.TransEffects TransitionStart
        {
            get
            {
                return this._TransitionStart;
            }
            set
            {
                this._TransitionStart = value;
            }
        }

        public Transitions.TransEffects TransitionEnd
        {
            get
            {
                return this._TransitionEnd;
            }
            set
            {
                this._TransitionEnd = value;
            }
        }

        public TimeSpan TransitionDurationStart
        {
            get
            {
                return this._TransitionDurationStart;
            }
            set
            {
                this._TransitionDurationStart = value;
            }
        }

        public TimeSpan TransitionDurationEnd
        {
            get
            {
                return this._TransitionDurationEnd;
            }
            set
            {
                this._TransitionDurationEnd = value;
            }
        }

        public ZoomMode ZoomMode
        {
            get
            {
                return this._ZoomMode;
            }
            set
            {
                this._ZoomMode = value;
            }
        }

        /// <summary>
        /// These flags are written on every save and read only from records of version 0x65 or
        /// later.
        /// </summary>
        public bool ApplyRandomTransitionAtStart
        {
            get
            {
                return this._ApplyRandomTransitionAtStart;
            }
            set
            {
                this._ApplyRandomTransitionAtStart = value;
            }
        }

        public bool ApplyRandomTransitionAtEnd
        {
            get
            {
                return this._ApplyRandomTransitionAtEnd;
            }
            set
            {
                this._ApplyRandomTransitionAtEnd = value;
            }
        }

        /// <summary>
        /// Each get decodes a new Bitmap from _Buffer, so the caller owns the result and must
        /// dispose it. Returns null when the buffer is null or empty.
        /// </summary>
        public Image Thumbnail
        {
            get
            {
                Image image = null;
                if ((this._Buffer != null) && (this._Buffer.Length > 0))
                {
                    // The decoded image is copied before its stream is closed, since GDI+ may
                    // need the stream for the decoded image's lifetime.
                    using (MemoryStream stream = new MemoryStream(this._Buffer))
                    using (Image decoded = Image.FromStream(stream))
                    {
                        image = new Bitmap(decoded);
                    }
                }
                return image;
            }
            // Scales any input to exactly 32 by 32 pixels and keeps only the BMP bytes, so the
            // caller's image is not held. Setting null clears the buffer.
            set
            {
                if (value == null)
                {
                    this._Buffer = null;
                }
                else
                {
                    Image image;
                    using (image = new Bitmap(0x20, 0x20))
                    {
                        using (Graphics graphics = Graphics.FromImage(image))
                        {
                            graphics.DrawImage(value, 0, 0, 0x20, 0x20);
                        }
                        using (MemoryStream stream = new MemoryStream())
                        {
                            image.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                            this._Buffer = stream.ToArray();
                        }
                    }
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// Paints the clip's box on the timeline. In Full or Transparent mode it then adds the
        /// thumbnail or an outline, the file name and the dashed transition ramps.
        /// </summary>
        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            // The preference styles are copied in on every draw, so a change to the preferences
            // shows on the next repaint.
            this.PenStyle.CopyFrom(TimelineGlobals.Preferences.ImageBackgroundPenStyle);
            this.BrushStyle.CopyFrom(TimelineGlobals.Preferences.ImageBackgroundBrushStyle);
            base.Draw(track, grapher, graphics, clipArea, mode);
            if ((mode == ShapeDrawMode.Full) || (mode == ShapeDrawMode.Transparent))
            {
                // The box is clipped horizontally to the visible area but keeps its full vertical
                // extent, so a clip scrolled partly out of view still gets an icon of full height.
                RectReal rect = Globals.ClipBoxToArea(base.Bounds, clipArea);
                rect.Ymin = base.Bounds.Ymin;
                rect.Ymax = base.Bounds.Ymax;
                Rectangle smallBox = grapher.RealToRect(rect);
                // The icon box is square, with a side equal to the row's pixel height, and is
                // narrowed when less of the clip is visible. For example, a 40 px tall row with 25
                // px visible gives a 25 by 40 box, and the inset of 2 px on each side makes it 21
                // by 36.
                Rectangle box = new Rectangle(smallBox.Left, smallBox.Top, smallBox.Height, smallBox.Height);
                if (box.Width > smallBox.Width)
                {
                    box.Width = smallBox.Width;
                }
                box.Inflate(-2, -2);
                Image thumbnail = this.Thumbnail;
                try
                {
                    // Without a stored thumbnail, the embedded image.png resource is used. Any
                    // failure while loading it leaves thumbnail null, and the outline rectangle is
                    // drawn instead.
                    if (thumbnail == null)
                    {
                        Assembly assembly = typeof(TracksSource).Assembly;
                        Stream manifestResourceStream = assembly.GetManifestResourceStream("VideoTimeline.Resources.image.png");
                        if (manifestResourceStream != null)
                        {
                            thumbnail = new Bitmap(manifestResourceStream);
                            manifestResourceStream.Close();
                            manifestResourceStream.Dispose();
                        }
                    }
                }
                catch
                {
                    if (thumbnail != null)
                    {
                        thumbnail.Dispose();
                        thumbnail = null;
                    }
                }
                if (thumbnail != null)
                {
                    graphics.DrawImage(thumbnail, box);
                    // The box is shifted right by the image's own pixel width plus 2, which places
                    // the badge after the image. The image is disposed at once because each
                    // Thumbnail get returns a new copy.
                    box.Offset(thumbnail.Width + 2, 0);
                    thumbnail.Dispose();
                    thumbnail = null;
                    if (!string.IsNullOrEmpty(this.FieldName))
                    {
                        Assembly executingAssembly = typeof(TracksSource).Assembly;
                        Stream badgeStream = executingAssembly.GetManifestResourceStream("VideoTimeline.Resources.database.png");
                        if (badgeStream != null)
                        {
                            thumbnail = new Bitmap(badgeStream);
                            badgeStream.Close();
                            badgeStream.Dispose();
                            // The badge is drawn at half the icon box's width and height, at the
                            // shifted position.
                            box.Width /= 2;
                            box.Height /= 2;
                            graphics.DrawImage(thumbnail, box);
                            thumbnail.Dispose();
                            thumbnail = null;
                        }
                    }
                }
                else
                {
                    using (Pen pen = new Pen(Color.Black))
                    {
                        graphics.DrawRectangle(pen, box);
                    }
                }
                this.DrawLeftArrow(track, grapher, graphics, clipArea, mode);
                string fileName = Path.GetFileName(this.ImageShape.ImageName);
                // The name starts 2 px past the icon box's final width, measured from the left
                // edge of the visible box. That width is halved when the badge was drawn. If this
                // start lies at or past the right edge, no name is drawn.
                int width = box.Width;
                box = smallBox;
                box.Offset(width + 2, 0);
                if (box.Left < smallBox.Right)
                {
                    using (Brush brush = new SolidBrush(Color.Black))
                    {
                        using (Font font = new Font("Tahoma", 8f, GraphicsUnit.Point))
                        {
                            SizeF textSize = graphics.MeasureString(fileName, font);
                            // When the measured name runs past the visible box, the rectangle is
                            // cut at the right edge and the format trims the text with an
                            // ellipsis.
                            if ((box.Left + textSize.Width) > smallBox.Right)
                            {
                                box.Width = smallBox.Right - box.Left;
                            }
                            StringFormat format = new StringFormat();
                            format.Alignment = StringAlignment.Near;
                            format.LineAlignment = StringAlignment.Far;
                            format.FormatFlags |= StringFormatFlags.NoWrap;
                            format.Trimming = StringTrimming.EllipsisCharacter;
                            graphics.DrawString(fileName, font, brush, box, format);
                        }
                    }
                }
                // The ramps need the track to look at the other clips, so no ramps are drawn
                // without one.
                if (track != null)
                {
                    if (this.TransitionDurationStart != TimeSpan.Zero)
                    {
                        // The start ramp is skipped when any non-deleted, enabled item on the
                        // track ends strictly inside this clip's time range. This is the same test
                        // DoBlendImageAtSampleTime uses. This clip's own end equals TrackEnd, so
                        // it never matches. Every item is loaded on each draw.
                        bool clipEndsInside = false;
                        TrackItemStorageEnumerator enumerator = track.GetTrackItemStorageEnumerator();
                        try
                        {
                            foreach (TrackItemStorage storage in enumerator)
                            {
                                if (!storage.IsDeleted)
                                {
                                    BaseTrackItem item = storage.LoadTrackItem() as BaseTrackItem;
                                    if (((item != null) && item.Enabled) && ((item.TrackEnd > base.TrackStart) && (item.TrackEnd < base.TrackEnd)))
                                    {
                                        clipEndsInside = true;
                                        break;
                                    }
                                    continue;
                                }
                            }
                        }
                        finally
                        {
                            if (enumerator != null)
                            {
                                enumerator.Dispose();
                            }
                        }
                        if (!clipEndsInside)
                        {
                            // The line runs from one third of the way down the left edge to the
                            // bottom, at Xmin plus the duration in milliseconds. For example, Xmin
                            // 5000, Ymin 0, height 30 and a 1 s transition give a line from (5000,
                            // 10) to (6000, 30).
                            PolylineTrackItem item = new PolylineTrackItem(new PointReal[] { new PointReal(base.Bounds.Xmin, base.Bounds.Ymin + (base.Bounds.Height / 3.0)), new PointReal(base.Bounds.Xmin + this.TransitionDurationStart.TotalMilliseconds, base.Bounds.Ymax) });
                            item.PenStyle.Style = LineStyle.UseDashStyle;
                            item.PenStyle.Color = Color.Black;
                            item.PenStyle.Thickness = 0f;
                            item.Draw(track, grapher, graphics, clipArea, mode);
                        }
                    }
                    if (this.TransitionDurationEnd != TimeSpan.Zero)
                    {
                        // The end ramp is skipped when any enabled, non-deleted item starts
                        // strictly inside this clip. Its line runs from one third of the way down
                        // the right edge to the bottom, at Xmax minus the duration.
                        bool clipStartsInside = false;
                        TrackItemStorageEnumerator enumerator = track.GetTrackItemStorageEnumerator();
                        try
                        {
                            foreach (TrackItemStorage storage in enumerator)
                            {
                                if (!storage.IsDeleted)
                                {
                                    BaseTrackItem item = storage.LoadTrackItem() as BaseTrackItem;
                                    if (((item != null) && item.Enabled) && ((item.TrackStart > base.TrackStart) && (item.TrackStart < base.TrackEnd)))
                                    {
                                        clipStartsInside = true;
                                        break;
                                    }
                                    continue;
                                }
                            }
                        }
                        finally
                        {
                            if (enumerator != null)
                            {
                                enumerator.Dispose();
                            }
                        }
                        if (!clipStartsInside)
                        {
                            PolylineTrackItem item = new PolylineTrackItem(new PointReal[] { new PointReal(base.Bounds.Xmax, base.Bounds.Ymin + (base.Bounds.Height / 3.0)), new PointReal(base.Bounds.Xmax - this.TransitionDurationEnd.TotalMilliseconds, base.Bounds.Ymax) });
                            item.PenStyle.Style = LineStyle.UseDashStyle;
                            item.PenStyle.Color = Color.Black;
                            item.PenStyle.Thickness = 0f;
                            item.Draw(track, grapher, graphics, clipArea, mode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the fields in exactly the order SaveToStream writes them, after the base record. A
        /// change to either method must be matched in the other.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The first short is the record version. The random-transition flags exist only when the version
            // is 0x65 or higher, so older records leave them unchanged.
            short version = reader.ReadInt16();
            this._ImageShape.LoadFromStream(reader);
            // The effects and the zoom mode are single bytes cast straight to their enums. The
            // durations are doubles holding milliseconds.
            this._TransitionStart = (Transitions.TransEffects)reader.ReadByte();
            this._TransitionEnd = (Transitions.TransEffects)reader.ReadByte();
            this._TransitionDurationStart = TimeSpan.FromMilliseconds(reader.ReadDouble());
            this._TransitionDurationEnd = TimeSpan.FromMilliseconds(reader.ReadDouble());
            this._ZoomMode = (ZoomMode)reader.ReadByte();
            int count = reader.ReadInt32();
            // A length of zero or less means there is no thumbnail and leaves _Buffer null.
            // Otherwise exactly that many bytes are read.
            this._Buffer = (count <= 0) ? null : reader.ReadBytes(count);
            // A flag byte and an optional string are read and discarded so the reader stays
            // aligned with the writer.
            if (reader.ReadByte() != 0)
            {
                reader.ReadString();
            }
            if (version >= 0x65)
            {
                this._ApplyRandomTransitionAtStart = reader.ReadByte() != 0;
                this._ApplyRandomTransitionAtEnd = reader.ReadByte() != 0;
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Every record is saved as version 0x65, so saved records always carry the two
            // random-transition flags.
            short version = 0x65;
            writer.Write(version);
            this._ImageShape.SaveToStream(writer);
            byte value = (byte)this._TransitionStart;
            writer.Write(value);
            value = (byte)this._TransitionEnd;
            writer.Write(value);
            writer.Write(this._TransitionDurationStart.TotalMilliseconds);
            writer.Write(this._TransitionDurationEnd.TotalMilliseconds);
            value = (byte)this._ZoomMode;
            writer.Write(value);
            // The thumbnail is written as an int length followed by the raw bytes. When there is
            // no buffer, 0 is written and no bytes follow.
            int count = (this._Buffer != null) ? this._Buffer.Length : 0;
            writer.Write(count);
            if (count > 0)
            {
                writer.Write(this._Buffer);
            }
            // s is always empty, so the flag is always 0 and no string follows. The slot keeps the
            // layout that LoadFromStream expects.
            string s = string.Empty;
            value = !string.IsNullOrEmpty(s) ? ((byte)1) : ((byte)0);
            writer.Write(value);
            if (value != 0)
            {
                writer.Write(s);
            }
            value = this._ApplyRandomTransitionAtStart ? ((byte)1) : ((byte)0);
            writer.Write(value);
            value = this._ApplyRandomTransitionAtEnd ? ((byte)1) : ((byte)0);
            writer.Write(value);
        }

        /// <summary>
        /// Prefers the image the shape already holds, which the caller must not dispose. Otherwise
        /// it loads the image by name from the preferences, and dispose tells the caller whether it
        /// now owns the result.
        /// </summary>
        public override Image GetImageAtSampleTime(TimeSpan tsrel, out bool dispose)
        {
            dispose = false;
            return (this._ImageShape.Image != null) ? this._ImageShape.Image : Globals.Preferences.GetImage(this._ImageShape.ImageName, out dispose);
        }

        /// <summary>
        /// Takes the shape, zoom mode, time range and transitions as parameters instead of reading
        /// instance fields, and checks trackItem for ImageTrackItem or VideoTrackItem. Drawing
        /// happens when forceFull is set, the shape's bounds are empty, or the mode is
        /// StretchToFrame. With any other mode and set bounds, nothing is drawn.
        /// </summary>
        public static void DoBlendImageAtSampleTime(TracksSource source, Track track, int trackno, Grapher grapher, Graphics graphics, BaseTrackItem trackItem, MediaImageShape imageShape, ZoomMode frameUsage, TimeSpan trackStart, TimeSpan trackEnd, TimeSpan tsabs, BaseTrackItem overlap, bool forceFull, ref Bitmap bitmap, Transitions.TransEffects transitionStart, Transitions.TransEffects transitionEnd, TimeSpan transitionDurationStart, TimeSpan transitionDurationEnd)
        {
            if (forceFull || imageShape.Bounds.IsEmpty() || (frameUsage == ZoomMode.StretchToFrame))
            {
                // The shape's bounds are saved here and serve later as the crop rectangle. Its
                // corner points and rotation are saved too. The shape is then stretched over the
                // whole source frame without rotation, and everything is restored after drawing.
                RectReal rect = imageShape.Bounds;
                PointReal savedPoint0 = imageShape.Points[0];
                PointReal savedPoint1 = imageShape.Points[1];
                double rotateAngle = imageShape.RotateAngle;
                imageShape.Points.BeginUpdate();
                imageShape.Points[0] = new PointReal(0.0, 0.0);
                imageShape.Points[1] = new PointReal(source.Width, source.Height);
                imageShape.Points.EndUpdate();
                imageShape.RotateAngle = 0.0;
                imageShape.UpdateBounds(grapher);
                bool imageLoaded = false;
                // imageLoaded records that the image was loaded here and not owned by the shape. It is
                // disposed and cleared at the end so that repeated frames don't keep the file's
                // image alive.
                if (imageShape.Image == null)
                {
                    imageShape.Image = Globals.Preferences.GetImage(imageShape.ImageName, out imageLoaded);
                }
                Bitmap croppedImage = null;
                bool cropped = false;
                Image uncroppedImage = null;
                // With the default zoom and a real crop box, the cropped area of the full-frame
                // image is scaled into a new frame-sized bitmap. That bitmap stands in for the
                // shape's image until the end, where uncroppedImage is put back.
                if (!forceFull && !rect.IsEmpty() && (frameUsage == ZoomMode.StretchToFrame) && (imageShape.Image != null))
                {
                    croppedImage = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
                    using (Graphics cropGraphics = Graphics.FromImage(croppedImage))
                    {
                        cropGraphics.Clear(source.BackColor);
                        Rectangle r = grapher.RealToRect(rect);
                        using (Bitmap fullFrame = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb))
                        {
                            using (Graphics fullFrameGraphics = Graphics.FromImage(fullFrame))
                            {
                                fullFrameGraphics.DrawImage(imageShape.Image, 0, 0, source.Width, source.Height);
                            }
                            // r is the saved bounds in pixels, used as the source rectangle. For
                            // example, bounds covering the left half of a 640 by 360 frame stretch
                            // that half across the whole 640 by 360 bitmap.
                            cropGraphics.DrawImage(fullFrame, new Rectangle(0, 0, source.Width, source.Height), r, GraphicsUnit.Pixel);
                        }
                    }
                    cropped = true;
                    uncroppedImage = imageShape.Image;
                    imageShape.Image = croppedImage;
                }
                // With no overlapping clip, or one that is neither an image nor a video item, the
                // clip fades or is drawn plainly. Otherwise this frame is a cross transition into
                // the overlapping clip.
                if ((overlap == null) || (!(overlap is ImageTrackItem) && !(overlap is VideoTrackItem)))
                {
                    bool rampDrawn = false;
                    // The start window is open at both ends. A clip starting at 10 s with a 2 s
                    // transition ramps only while tsabs lies strictly between 10 s and 12 s. At
                    // exactly 10 s the plain draw runs.
                    if ((imageShape.Image != null) && (((transitionStart != Transitions.TransEffects.None) && (transitionDurationStart != TimeSpan.Zero)) && ((tsabs > trackStart) && (tsabs < (trackStart + transitionDurationStart)))))
                    {
                        TrackItemStorageEnumerator enumerator = track.GetTrackItemStorageEnumerator();
                        bool clipEndsInside = false;
                        foreach (TrackItemStorage storage in enumerator)
                        {
                            if (!storage.IsDeleted)
                            {
                                BaseTrackItem item = storage.LoadTrackItem() as BaseTrackItem;
                                if (((item != null) && item.Enabled) && ((item.TrackEnd > trackStart) && (item.TrackEnd < trackEnd)))
                                {
                                    clipEndsInside = true;
                                    break;
                                }
                            }
                        }
                        if (!clipEndsInside)
                        {
                            rampDrawn = true;
                            // The filter runs on a copy; the shape's own picture is put back after the ramp.
                            Image unfiltered = imageShape.Image;
                            if (imageShape.Image != null)
                            {
                                // Only Bitmap images are copied and filtered. For other image
                                // types filterCopy is null and the unfiltered picture is used.
                                Bitmap filterCopy = (imageShape.Image is Bitmap) ? new Bitmap(imageShape.Image) : null;
                                if ((trackItem is ImageTrackItem) && (filterCopy != null))
                                {
                                    imageShape.Image = imageShape.ImageFilterParams.ApplyFilter(ref filterCopy);
                                }
                                else if ((trackItem is VideoTrackItem) && (filterCopy != null))
                                {
                                    imageShape.Image = imageShape.ImageFilterParams.ApplyFilter(ref filterCopy);
                                }
                            }
                            // fromFrame is a blank frame in the background colour, and toFrame is
                            // the current bitmap with the picture stretched over it. The effect
                            // therefore moves from background to picture and writes into bitmap.
                            // Progress is the time since the clip's start.
                            using (Bitmap fromFrame = new Bitmap(source.Width, source.Height, source.VideoPixelFormat))
                            {
                                using (Graphics fromGraphics = Graphics.FromImage(fromFrame))
                                {
                                    fromGraphics.Clear(source.BackColor);
                                }
                                using (Bitmap composed = bitmap.Clone() as Bitmap)
                                {
                                    using (Graphics composedGraphics = Graphics.FromImage(composed))
                                    {
                                        composedGraphics.DrawImage(imageShape.Image, new Rectangle(0, 0, bitmap.Width, bitmap.Height), new Rectangle(0, 0, imageShape.Image.Width, imageShape.Image.Height), GraphicsUnit.Pixel);
                                    }
                                    using (Bitmap toFrame = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb))
                                    {
                                        using (Graphics toGraphics = Graphics.FromImage(toFrame))
                                        {
                                            toGraphics.DrawImage(composed, new Rectangle(0, 0, bitmap.Width, bitmap.Height), new Rectangle(0, 0, composed.Width, composed.Height), GraphicsUnit.Pixel);
                                            Transitions.ImageTransitionEffects effects = new Transitions.ImageTransitionEffects(transitionStart, fromFrame, toFrame, bitmap, 20, transitionDurationStart, source.FrameRate);
                                            effects.Update(tsabs - trackItem.TrackStart);
                                            effects.Dispose();
                                            effects = null;
                                        }
                                    }
                                }
                            }
                            // When the filter left a different image on the shape, that image is
                            // disposed before the original is put back.
                            if (imageShape.Image != unfiltered)
                            {
                                imageShape.Image.Dispose();
                                imageShape.Image = unfiltered;
                            }
                        }
                    }
                    // The end window is closed at both ends. A clip ending at 20 s with a 2 s
                    // transition covers 18 s through 20 s, and progress is tsabs minus 18 s.
                    if ((imageShape.Image != null) && (((transitionEnd != Transitions.TransEffects.None) && (transitionDurationEnd != TimeSpan.Zero)) && ((tsabs >= (trackEnd - transitionDurationEnd)) && (tsabs <= trackEnd))))
                    {
                        TrackItemStorageEnumerator enumerator = track.GetTrackItemStorageEnumerator();
                        bool clipStartsInside = false;
                        foreach (TrackItemStorage storage in enumerator)
                        {
                            if (!storage.IsDeleted)
                            {
                                BaseTrackItem item = storage.LoadTrackItem() as BaseTrackItem;
                                if (((item != null) && item.Enabled) && ((item.TrackStart > trackStart) && (item.TrackStart < trackEnd)))
                                {
                                    clipStartsInside = true;
                                    break;
                                }
                            }
                        }
                        if (!clipStartsInside)
                        {
                            rampDrawn = true;
                            Image unfiltered = imageShape.Image;
                            if (imageShape.Image != null)
                            {
                                Bitmap filterCopy = (imageShape.Image is Bitmap) ? new Bitmap(imageShape.Image) : null;
                                if ((trackItem is ImageTrackItem) && (filterCopy != null))
                                {
                                    imageShape.Image = imageShape.ImageFilterParams.ApplyFilter(ref filterCopy);
                                }
                                else if ((trackItem is VideoTrackItem) && (filterCopy != null))
                                {
                                    imageShape.Image = imageShape.ImageFilterParams.ApplyFilter(ref filterCopy);
                                }
                            }
                            // Here the roles are reversed. From is the picture alone stretched to
                            // the frame, and to is a blank background-coloured frame, so the
                            // picture fades out. The bitmap's earlier content is not drawn under
                            // the picture.
                            using (Bitmap fromFrame = new Bitmap(source.Width, source.Height, source.VideoPixelFormat))
                            {
                                using (Graphics fromGraphics = Graphics.FromImage(fromFrame))
                                {
                                    fromGraphics.DrawImage(imageShape.Image, new Rectangle(0, 0, bitmap.Width, bitmap.Height), new Rectangle(0, 0, imageShape.Image.Width, imageShape.Image.Height), GraphicsUnit.Pixel);
                                }
                                using (Bitmap toFrame = new Bitmap(source.Width, source.Height, source.VideoPixelFormat))
                                {
                                    using (Graphics toGraphics = Graphics.FromImage(toFrame))
                                    {
                                        toGraphics.Clear(source.BackColor);
                                        Transitions.ImageTransitionEffects effects = new Transitions.ImageTransitionEffects(transitionEnd, fromFrame, toFrame, bitmap, 20, transitionDurationEnd, source.FrameRate);
                                        effects.Update(tsabs - (trackEnd - transitionDurationEnd));
                                        effects.Dispose();
                                        effects = null;
                                    }
                                }
                            }
                            if (imageShape.Image != unfiltered)
                            {
                                imageShape.Image.Dispose();
                                imageShape.Image = unfiltered;
                            }
                        }
                    }
                    // rampDrawn is set whenever a start or end ramp drew the frame, so the plain shape
                    // draw only runs when neither did.
                    if (!rampDrawn)
                    {
                        imageShape.Draw(grapher, ref bitmap, graphics, grapher.CurrentParams.VisualWindow, null, ShapeDrawMode.Full);
                    }
                }
                else
                {
                    // The overlapping clip's own start transition drives the crossover. If it is
                    // None, the overlap's image is drawn straight over the whole frame.
                    Transitions.TransEffects overlapTransition = Transitions.TransEffects.None;
                    if (overlap is ImageTrackItem)
                    {
                        overlapTransition = ((ImageTrackItem) overlap).TransitionStart;
                    }
                    else if (overlap is VideoTrackItem)
                    {
                        overlapTransition = ((VideoTrackItem) overlap).TransitionStart;
                    }
                    bool dispose = false;
                    // The overlap's image is sampled at a time relative to its own start. dispose
                    // reports whether it has to be freed here.
                    Image overlapImage = overlap.GetImageAtSampleTime(tsabs - overlap.TrackStart, out dispose);
                    if (overlapImage != null)
                    {
                        if (overlapTransition == Transitions.TransEffects.None)
                        {
                            graphics.DrawImage(overlapImage, 0, 0, bitmap.Width, bitmap.Height);
                        }
                        else
                        {
                            // From is the current frame with this clip's picture on top, and to is
                            // the overlap's picture. The effect spans from the overlap's start to
                            // this clip's end. For example, with an end at 12 s and an overlap
                            // starting at 10 s, the span is 2 s, and at 11 s progress is 1 s.
                            using (Bitmap fromFrame = bitmap.Clone() as Bitmap)
                            {
                                using (Graphics fromGraphics = Graphics.FromImage(fromFrame))
                                {
                                    if (imageShape.Image != null)
                                    {
                                        fromGraphics.DrawImage(imageShape.Image, new Rectangle(0, 0, bitmap.Width, bitmap.Height), new Rectangle(0, 0, imageShape.Image.Width, imageShape.Image.Height), GraphicsUnit.Pixel);
                                    }
                                }
                                using (Bitmap toFrame = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb))
                                {
                                    using (Graphics toGraphics = Graphics.FromImage(toFrame))
                                    {
                                        toGraphics.DrawImage(overlapImage, new Rectangle(0, 0, bitmap.Width, bitmap.Height), new Rectangle(0, 0, overlapImage.Width, overlapImage.Height), GraphicsUnit.Pixel);
                                        Transitions.ImageTransitionEffects effects = new Transitions.ImageTransitionEffects(overlapTransition, fromFrame, toFrame, bitmap, 20, trackItem.TrackEnd - overlap.TrackStart, source.FrameRate);
                                        effects.Update(tsabs - overlap.TrackStart);
                                        effects.Dispose();
                                    }
                                }
                            }
                        }
                        if (dispose)
                        {
                            overlapImage.Dispose();
                            overlapImage = null;
                        }
                    }
                }
                // The uncropped image is put back before the imageLoaded step, so that step frees
                // the picture loaded here and not the cropped copy, which is disposed at this
                // point.
                if (cropped)
                {
                    imageShape.Image = uncroppedImage;
                    croppedImage.Dispose();
                    croppedImage = null;
                }
                if (imageLoaded)
                {
                    imageShape.Image.Dispose();
                    imageShape.Image = null;
                }
                // Restores the saved corner points and rotation, then recomputes the bounds, so
                // the caller sees the shape as it was before the call.
                imageShape.Points.BeginUpdate();
                imageShape.Points[0] = savedPoint0;
                imageShape.Points[1] = savedPoint1;
                imageShape.Points.EndUpdate();
                imageShape.RotateAngle = rotateAngle;
                imageShape.UpdateBounds();
            }
            else if (frameUsage == ZoomMode.StretchToFrame)
            {
                imageShape.Draw(grapher, ref bitmap, graphics, grapher.CurrentParams.VisualWindow, null, ShapeDrawMode.Full);
            }
        }

        /// <summary>
        /// Passes this item's own shape, zoom mode, time range and transition settings to the
        /// shared static renderer.
        /// </summary>
        public override void BlendImageAtSampleTime(TracksSource source, Track track, int trackno, Grapher grapher, Graphics graphics, TimeSpan tsabs, BaseTrackItem overlap, bool forceFull, ref Bitmap bitmap)
        {
            DoBlendImageAtSampleTime(source, track, trackno, grapher, graphics, this, this._ImageShape, this._ZoomMode, base.TrackStart, base.TrackEnd, tsabs, overlap, forceFull, ref bitmap, this._TransitionStart, this._TransitionEnd, this._TransitionDurationStart, this._TransitionDurationEnd);
        }
    }
}
