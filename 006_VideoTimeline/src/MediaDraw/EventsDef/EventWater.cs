/*
 * Applies a water ripple filter to the part of the event image under an area guide shape, with the
 * wave count blended between a start and an end value over the event's position. BeforeStart
 * checks, until it once succeeds, that the event's shape exists and is a MediaAreaGuideShape. Each
 * Update reloads the shape, copies the pixels under its screen bounds into a temporary bitmap,
 * filters that copy and draws it back at the same place in Image.
 */
using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;

using VideoTimeline.MediaDraw.Shapes;

using VideoTimeline.Engine;


namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventWater : EventBase
    {
        #region fields

        /// <summary>
        /// Start count defaults to 0 and end count to 10.
        /// </summary>
        private int _NumWavesStart;
        private int _NumWavesEnd = 10;
        private bool _ReadDone;

        #endregion

        #region constructors

        public EventWater(Layer layer, int oid) 
            : base(layer, oid)
        {
        }


        protected override string GetDescription()
        {
            return "Water to Area Guide";
        }

        #endregion

        #region properties

        public int NumWavesStart
        {
            get
            {
                return _NumWavesStart;
            }
            set
            {
                _NumWavesStart = value;
            }
        }

        public int NumWavesEnd
        {
            get
            {
                return _NumWavesEnd;
            }
            set
            {
                _NumWavesEnd = value;
            }
        }

        #endregion

        #region methods


        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            // Read to keep the stream aligned; the layout does not depend on it.
            short version = reader.ReadInt16();
            _NumWavesStart = reader.ReadInt32();
            _NumWavesEnd = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            short version = 100;
            writer.Write(version);

            writer.Write(_NumWavesStart);
            writer.Write(_NumWavesEnd);
        }

        public override void BeforeStart()
        {
            // The flag is set only after a shape passes the check, so a failed check is tried
            // again on the next call.
            if (!_ReadDone)
            {
                BaseShape s = Layer.LoadShape(Oid);
                if (s == null || (!(s is MediaAreaGuideShape)))
                    throw new ArgumentException(string.Format("Shape not found or incorrect type (use only an area guide) {0}.{1}", Layer.Name, Oid));
                _ReadDone = true;
            }

            base.BeforeStart();
        }

        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            int delta = _NumWavesEnd - _NumWavesStart;
            // Linear blend truncated to int, e.g. start 0, end 10 and position 0.35 give 3.5,
            // which becomes 3.
            int waveFactor = (int)(_NumWavesStart + delta * position);

            BaseShape shape = Layer.LoadShape(Oid);
            // Bounds are refreshed through the grapher before they are turned into a pixel
            // rectangle.
            shape.UpdateBounds(Grapher);
            Rectangle rect = Grapher.RealToRect(shape.Bounds);

            using (Bitmap bmpwater = new Bitmap(rect.Width, rect.Height))
            {
                using (Graphics g = Graphics.FromImage(bmpwater))
                {
                    // Only the rect region of Image is copied, into the bitmap's top-left corner.
                    g.DrawImage(Image, 0, 0, rect, GraphicsUnit.Pixel);
                }
                BitmapFilter.Water(bmpwater, (short)waveFactor, false);

                // now write new water image
                using (Graphics g = Graphics.FromImage(Image))
                {
                    // Drawn back unscaled at the rect's top-left, replacing the original pixels of
                    // that region in Image.
                    g.DrawImageUnscaled(bmpwater, rect.Left, rect.Top);
                }
            }
            base.Update(t, position, graphics);
        }

        #endregion
    }
}
