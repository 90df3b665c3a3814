/*
 * Brightness filter that stores one signed offset and adds it to each colour channel through
 * FilterPixels.Apply. The offset is saved and loaded after the base class data, with a 16-bit
 * version number written ahead of it.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Adds AdjustValue to the red, green and blue value of every pixel, limited to 0..255.
    /// </summary>
    public class BrightnessCorrectionParams : ImageFilterParams
    {
        public BrightnessCorrectionParams()
        {
            this.AdjustValue = 10;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.BrightnessCorrection;
        }

        [FilterProperty, FilterRange(-255, 255, 1, false)]
        public int AdjustValue { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The version is read so the stream position stays in step with SaveToStream; its
            // value is not used.
            Int16 version = reader.ReadInt16();
            AdjustValue = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(AdjustValue);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                // Steps four bytes per pixel and changes only offsets 0..2 (B, G, R), leaving
                // alpha; 250 + 10 clamps to 255 and 5 - 10 clamps to 0.
                for (int i = 0; i < p.Length; i += 4)
                    for (int c = 0; c < 3; c++)
                        p[i + c] = FilterPixels.ToByte(p[i + c] + AdjustValue);
            });
        }
    }
}
