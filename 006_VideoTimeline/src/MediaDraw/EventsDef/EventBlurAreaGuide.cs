/*
 * Animates a Gaussian blur inside an area guide shape: the blur radius moves from RadiusStart to
 * RadiusEnd as the event's position advances. Each Update copies the guide's bounds out of the
 * frame image, blurs that copy and draws it back in place, so the change lands on Image rather
 * than on the Graphics passed in.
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
    public class EventBlurAreaGuide : EventBase
    {
        public EventBlurAreaGuide(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Blur Area Guide";
        }

        private int _RadiusStart = 2;

        public int RadiusStart
        {
            get { return _RadiusStart; }
            set { _RadiusStart = value; }
        }

        private int _RadiusEnd = 2;

        public int RadiusEnd
        {
            get { return _RadiusEnd; }
            set { _RadiusEnd = value; }
        }


        /// <summary>
        /// Reads the base block first, then this class's version and the two radii, in the order
        /// SaveToStream writes them.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short fileVersion = reader.ReadInt16();
            _RadiusStart = reader.ReadInt32();
            _RadiusEnd = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            writer.Write(_RadiusStart);
            writer.Write(_RadiusEnd);
        }

        bool _ReadDone;
        /// <summary>
        /// Checks once that Oid names a MediaAreaGuideShape in Layer and throws otherwise, so a
        /// wrong shape fails before any frame is blurred.
        /// </summary>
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
            // Example: RadiusStart 2, RadiusEnd 10 and position 0.5 give a delta of 8 and a radius
            // of 6; the cast truncates toward zero.
            int fromToDelta = _RadiusEnd - _RadiusStart;
            int radius = (int)(_RadiusStart + (fromToDelta * position));
            var s = Layer.LoadShape(Oid);
            s.UpdateBounds(Grapher);
            var area = Grapher.RealToRect(s.Bounds);
            using (var bmp = new Bitmap(area.Width, area.Height))
            {
                using (Graphics gg = Graphics.FromImage(bmp))
                {
                    // Copies the area region of Image to the bitmap's top-left corner; the blurred
                    // result is later drawn back at the area's top-left.
                    gg.DrawImage(Image, 0, 0, area, GraphicsUnit.Pixel);
                }
                var gaussianBlur = new GaussianBlurParams();
                gaussianBlur.Radius = radius;
                Bitmap sbmp = bmp;
                sbmp = gaussianBlur.ApplyFilter(ref sbmp);
                using (Graphics gg = Graphics.FromImage(Image))
                {
                    gg.DrawImageUnscaled(sbmp, area.Left, area.Top);
                }
            }
            base.Update(t, position, graphics);

        }
    }
}
