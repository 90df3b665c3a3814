using System;

using VideoTimeline;
using VideoTimeline.TracksCore;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using System.Drawing;
using AForge.Imaging;
using System.Reflection;
using System.IO;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// Represents a MultilineTextTrackItem. The MultilineTextTrackItem is a track item that contains
    /// text information.
    /// </summary>
    public class MultilineTextTrackItem : BaseTrackItem
    {
        private MediaTextExShape _TextShape;

        /// <summary>
        /// Gets the unique ID associated with the object.
        /// </summary>
        protected override int GetTrackItemID()
        {
            // This id identifies the item type, so it must stay unique among track item classes
            // and must not change once files have been saved with it.
            return 7;
        }

        /// <summary>
        /// Initializes a new instance of the MultilineTextTrackItem class.
        /// </summary>
        public MultilineTextTrackItem() : this(string.Empty, TimeSpan.FromMilliseconds(0), TimeSpan.FromMilliseconds(1000), 1)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MultilineTextTrackItem class.
        /// </summary>
        /// <param name="text">The text being represented.</param>
        /// <param name="start">The start of the track item.</param>
        /// <param name="end">The end of the track item.</param>
        /// <param name="height">The height of the track item.</param>
        public MultilineTextTrackItem(
            string text,
            TimeSpan start,
            TimeSpan end,
            double height) : base(start, end, height)
        {
            _TextShape = new MediaTextExShape();
            _TextShape.Text = text;
            // The outline is turned off explicitly, so a new text item starts with no outline
            // whatever the shape's own default may be.
            _TextShape.OutlineEffect = OutlineEffect.None;
        }

        /// <summary>
        /// Gets or sets the MediaTextExShape being represented.
        /// </summary>
        public MediaTextExShape TextShape
        {
            get { return _TextShape; }
            set { _TextShape = value; }
        }

        /// <summary>
        /// Saves the MultilineTextTrackItem to a stream.
        /// </summary>
        /// <param name="writer">The writing stream.</param>
        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);

            // Writes an uid for marking a specific block in our stream.
            short uid_ = 100;
            // The marker is written between the base data and the shape data; LoadFromStream reads
            // it back and discards it, so both methods must keep this same order.
            writer.Write(uid_);

            _TextShape.SaveToStream(writer);
        }

        /// <summary>
        /// Loads the MultilineTextTrackItem from a stream.
        /// </summary>
        /// <param name="reader">The reading stream.</param>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // This reads the Int16 block marker written by SaveToStream; its value is not checked.
            reader.ReadInt16();
            _TextShape.LoadFromStream(reader);
        }

        /// <summary>
        /// The drawing function.
        /// </summary>
        /// <param name="track">The track being drawn into.</param>
        /// <param name="grapher">The grapher.</param>
        /// <param name="graphics">The graphics surfaced being drawn into.</param>
        /// <param name="clipArea">The clipping area.</param>
        /// <param name="mode">The drawing mode.</param>
        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            // Sets the background color and pen display for text track item.
            this.PenStyle.CopyFrom(Engine.TimelineGlobals.Preferences.MultilineTextBackgroundPenStyle);
            // The preference styles are copied in again on every draw, so changes to the
            // preferences show up on the next repaint without touching the item.
            this.BrushStyle.CopyFrom(Engine.TimelineGlobals.Preferences.MultilineTextBackgroundBrushStyle);
            base.Draw(track, grapher, graphics, clipArea, mode);

            if (mode == ShapeDrawMode.Display || mode == ShapeDrawMode.Print)
            {
                Rectangle rc = grapher.RealToRect(Globals.ClipBoxToArea(this.Bounds, clipArea));
                // The icon box is a square with the strip's height as its side, and it is narrowed
                // when the item is shorter than it is tall; for example a 20x12 strip gives a
                // 12x12 box, which Inflate(-2,-2) shrinks to 8x8.
                Rectangle box = new Rectangle(rc.Left, rc.Top, rc.Height, rc.Height);
                if (box.Width > rc.Width)
                {
                    box.Width = rc.Width;
                }
                box.Inflate(-2, -2);
                Assembly a = Assembly.GetAssembly(typeof(TracksSource));
                // The icon is read from the assembly resources on every draw; if the resource is
                // missing, the icon is skipped and the text is still drawn.
                System.IO.Stream s = a.GetManifestResourceStream("VideoTimeline.Resources.TextEx.png");
                if (s != null)
                {
                    using (Bitmap b = new Bitmap(s))
                    {
                        graphics.DrawImage(b, box);
                    }
                    s.Close();
                }

                this.DrawLeftArrow(track, grapher, graphics, clipArea, mode);

                // Draw the text meta data being represented in the track.
                int offset = box.Width;
                box = rc;
                string txt = _TextShape.Text;
                box.Offset(offset + 2, 0);
                // The label starts 2 px after the icon and is drawn only if that start still lies
                // inside the visible strip.
                if (box.Left < rc.Right)
                {
                    using (Brush textBrush = new SolidBrush(Color.Black))
                    {
                        using (Font textFont = new Font("Tahoma", 8, GraphicsUnit.Point))
                        {
                            SizeF textSize = graphics.MeasureString(txt, textFont);
                            if (box.Left + textSize.Width > rc.Right)
                            {
                                // The label width is cut back to the strip's right edge, so the
                                // ellipsis trimming below shortens the text rather than letting it
                                // spill past the item.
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
        /// Puts the mediatext to bitmap.
        /// </summary>
        /// <param name="source">The track items being contained.</param>
        /// <param name="track">The track.</param>
        /// <param name="trackno">The track number.</param>
        /// <param name="grapher">The grapher.</param>
        /// <param name="graphics">The graphics surface being drawn into.</param>
        /// <param name="tsabs">The time frame to retrieve the mediatext from.</param>
        /// <param name="overlap">The TrackItem that are overlapping.</param>
        /// <param name="forceFull">value indicating whether or not there's a full media.</param>
        /// <param name="bitmap">The bitmap being represented.</param>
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
            // Only the shape is drawn into the frame; the other arguments, including the time, are
            // not used here, so the text looks the same for the whole span of the item.
            _TextShape.Draw(grapher,
                          ref bitmap,
                          graphics,
                          grapher.CurrentParams.VisualWindow,
                          null,
                          ShapeDrawMode.Display);
        }
    }
}
