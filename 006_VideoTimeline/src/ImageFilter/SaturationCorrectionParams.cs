/*
 * Scales each pixel's HSL saturation by 1 + AdjustValue and converts back in place, keeping hue
 * and luminance. AdjustValue is saved as a double after the base data and an Int16 version.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Changes each pixel's saturation by the fraction AdjustValue of itself (0.1 gives 10% more,
    /// -1 gives gray), limited to 0..1; hue and luminance are kept.
    /// </summary>
    public class SaturationCorrectionParams : ImageFilterParams
    {
        public SaturationCorrectionParams()
        {
            this.AdjustValue = 0.1;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.SaturationCorrection;
        }

        [FilterProperty, FilterRange(-1, 1, 0.1, true)]
        public double AdjustValue { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            // Read in the same position SaveToStream writes it, right after the version.
            AdjustValue = reader.ReadDouble();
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
                for (int i = 0; i < p.Length; i += 4)
                {
                    double hue, sat, lum;
                    FilterPixels.RgbToHsl(p, i, out hue, out sat, out lum);
                    // Scaled saturation is clamped to 0..1: sat 0.6 with AdjustValue 0.1 gives
                    // 0.66, sat 0.95 gives 1.045 and is cut to 1, and AdjustValue -1 gives 0 for
                    // every pixel.
                    FilterPixels.HslToRgb(hue, Math.Max(0, Math.Min(1, sat * (1 + AdjustValue))), lum, p, i);
                }
            });
        }
    }
}
