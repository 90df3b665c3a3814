/*
 * Contrast filter holding a single Factor, stored after the base data and a version number.
 * ApplyFilter turns Factor into one multiplier and applies it around 128 to every colour channel
 * through FilterPixels.Apply.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Stretches (Factor above 0) or flattens (below 0) the red, green and blue values around the
    /// middle value 128: v' = f * (v - 128) + 128 with f = 259 * (Factor + 255) / (255 * (259 - Factor)).
    /// </summary>
    public class ContrastCorrectionParams : ImageFilterParams
    {
        public ContrastCorrectionParams()
        {
            this.Factor = 10;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.ContrastCorrection;
        }

        [FilterProperty, FilterRange(-255, 255, 1, false)]
        public int Factor { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            Factor = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(Factor);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            // The multiplier is 1 at Factor 0, above 1 for positive values and below 1 for
            // negative ones. The default of 10 gives 259 * 265 / (255 * 249) ≈ 1.08, and -255
            // gives 0, which flattens every channel to 128.
            double f = 259.0 * (Factor + 255) / (255.0 * (259 - Factor));
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                // Only offsets 0..2 change; with f ≈ 1.08, a value of 200 becomes round(1.08 * 72
                // + 128) = 206.
                for (int i = 0; i < p.Length; i += 4)
                    for (int c = 0; c < 3; c++)
                        p[i + c] = FilterPixels.ToByte(f * (p[i + c] - 128) + 128);
            });
        }
    }
}
