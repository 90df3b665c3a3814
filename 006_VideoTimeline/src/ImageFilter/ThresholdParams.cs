/*
 * Turns the image black and white in place by comparing each pixel's gray value from
 * FilterPixels.Gray with ThresholdValue, writing 255 or 0 into blue, green and red and leaving
 * alpha alone. ThresholdValue follows the base data as an Int16 version and one Int32.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Black and white: a pixel whose gray value is ThresholdValue or more turns white, any other black.
    /// </summary>
    public class ThresholdParams : ImageFilterParams
    {
        public ThresholdParams()
        {
            this.ThresholdValue = 128;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.Threshold;
        }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public int ThresholdValue { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            ThresholdValue = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(ThresholdValue);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                // The test is inclusive: with 128, gray 128 turns white and 127 black;
                // ThresholdValue 0 makes every pixel white.
                for (int i = 0; i < p.Length; i += 4)
                    p[i] = p[i + 1] = p[i + 2] = (byte)(FilterPixels.Gray(p, i) >= ThresholdValue ? 255 : 0);
            });
        }
    }
}
