/*
 * Grayscale filter with three per-channel weights, stored as doubles after the base data and a
 * version number. ApplyFilter writes the weighted sum into all three colour channels through
 * FilterPixels.Apply and leaves alpha alone.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Turns the image gray: gray = RedCoefficient * R + GreenCoefficient * G + BlueCoefficient * B.
    /// </summary>
    public class GrayscaleParams : ImageFilterParams
    {
        /// <summary>
        /// The defaults are the BT.709 weights.
        /// </summary>
        public GrayscaleParams()
        {
            // These weights sum to 1, so white stays at 255.
            this.RedCoefficient = 0.2125;
            this.GreenCoefficient = 0.7154;
            this.BlueCoefficient = 0.0721;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.Grayscale;
        }

        [FilterProperty, FilterRange(0, 1, 0.01, true)]
        public double RedCoefficient { get; set; }

        [FilterProperty, FilterRange(0, 1, 0.01, true)]
        public double GreenCoefficient { get; set; }

        [FilterProperty, FilterRange(0, 1, 0.01, true)]
        public double BlueCoefficient { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            // The read order must match SaveToStream: red, green, then blue.
            RedCoefficient = reader.ReadDouble();
            GreenCoefficient = reader.ReadDouble();
            BlueCoefficient = reader.ReadDouble();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(RedCoefficient);
            writer.Write(GreenCoefficient);
            writer.Write(BlueCoefficient);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                // Red sits at i + 2 and blue at i; pure red 255 gives round(0.2125 * 255) = 54.
                // Weights that sum above 1 can exceed 255, and ToByte clamps the result.
                for (int i = 0; i < p.Length; i += 4)
                    p[i] = p[i + 1] = p[i + 2] = FilterPixels.ToByte(
                        RedCoefficient * p[i + 2] + GreenCoefficient * p[i + 1] + BlueCoefficient * p[i]);
            });
        }
    }
}
