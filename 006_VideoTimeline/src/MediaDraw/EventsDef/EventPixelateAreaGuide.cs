/*
 * Pixelates the part of the current frame that lies under an area guide shape. BeforeStart checks
 * once per instance that the event's shape is an area guide. Each Update reloads the shape and
 * turns its bounds into a pixel rectangle. It copies that part of Image into a bitmap, pixelates
 * it with a block size interpolated by position, and draws it back at the same place. The two
 * block sizes are stored after the base data and a version number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.ImageFilter;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Pixelates the frame under an area guide, the block size going from NumPixelsStart to
    /// NumPixelsEnd over the event.
    /// </summary>
    public class EventPixelateAreaGuide : EventBase
    {
        public EventPixelateAreaGuide(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Pixelate Area Guide";
        }

        private int _NumPixelsStart = 2;

        public int NumPixelsStart
        {
            get { return _NumPixelsStart; }
            set { _NumPixelsStart = value; }
        }

        private int _NumPixelsEnd = 16;

        public int NumPixelsEnd
        {
            get { return _NumPixelsEnd; }
            set { _NumPixelsEnd = value; }
        }


        /// <summary>
        /// Reads in the order SaveToStream writes: base data, a 16-bit version, then the start and
        /// end sizes.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short fileVersion = reader.ReadInt16();
            _NumPixelsStart = reader.ReadInt32();
            _NumPixelsEnd = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            writer.Write(_NumPixelsStart);
            writer.Write(_NumPixelsEnd);
        }

        /// <summary>
        /// Set after the first successful check, so later runs skip reloading the shape; a missing
        /// shape or one that is not an area guide throws ArgumentException.
        /// </summary>
        bool _ReadDone;
        public override void BeforeStart()
        {
            if (!_ReadDone)
            {
                var s = Layer.LoadShape(Oid);
                if ((s == null) || !(s is MediaAreaGuideShape)) throw new ArgumentException(string.Format("Shape not found or incorrect type (use only an area guide) {0}.{1}", Layer.Name, Oid));
                _ReadDone = true;
            }
            base.BeforeStart();
        }

        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            // A negative delta shrinks the blocks over the event; Math.Max keeps the size at least
            // 1, so start 2, end -4 at position 1 gives 1 rather than -4.
            int fromToDelta = _NumPixelsEnd - _NumPixelsStart;
            // The block size is interpolated by position and truncated; with start 2, end 10 and
            // position 0.5 it is 6.
            int numPixels = Math.Max(1, (int)(_NumPixelsStart + (fromToDelta * position)));
            // The shape is loaded and its bounds refreshed every frame, so the area follows the
            // guide's current place.
            var s = Layer.LoadShape(Oid);
            s.UpdateBounds(Grapher);
            var area = Grapher.RealToRect(s.Bounds);
            using (var bmp = new Bitmap(area.Width, area.Height))
            {
                using (Graphics gg = Graphics.FromImage(bmp))
                {
                    // Copies the frame's area rectangle to the bitmap's origin, so bmp holds just
                    // the region to pixelate.
                    gg.DrawImage(Image, 0, 0, area, GraphicsUnit.Pixel);
                }
                var pixelate = new PixelateParams();
                pixelate.NumPixels = numPixels;
                Bitmap sbmp = new Bitmap(bmp);
                // The pixelated result is drawn back onto the frame Image at the same place,
                // changing the frame in place.
                sbmp = pixelate.ApplyFilter(ref sbmp);
                using (Graphics gg = Graphics.FromImage(Image))
                {
                    gg.DrawImageUnscaled(sbmp, area.Left, area.Top);
                }
                sbmp.Dispose();
            }
            base.Update(t, position, graphics);

        }
    }
}
