// Stands in for AForge.Imaging.Filters.HSLFiltering: keeps the pixels whose hue (degrees), saturation and
// luminance all lie in the given ranges and paints every other pixel black. A hue range whose minimum is
// above its maximum wraps through 0 degrees. Alpha is left unchanged.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class HSLFiltering : BaseInPlacePartialFilter
    {
        private readonly IntRange hue;
        private readonly DoubleRange saturation;
        private readonly DoubleRange luminance;

        private readonly Dictionary<PixelFormat, PixelFormat> formats = new Dictionary<PixelFormat, PixelFormat>
        {
            { PixelFormat.Format24bppRgb, PixelFormat.Format24bppRgb },
            { PixelFormat.Format32bppRgb, PixelFormat.Format32bppRgb },
            { PixelFormat.Format32bppArgb, PixelFormat.Format32bppArgb },
        };

        public HSLFiltering(IntRange hue, DoubleRange saturation, DoubleRange luminance)
        {
            this.hue = hue;
            this.saturation = saturation;
            this.luminance = luminance;
        }

        public override Dictionary<PixelFormat, PixelFormat> FormatTranslations
        {
            get { return formats; }
        }

        internal override void ProcessFilter(PixelData data)
        {
            byte[] p = data.Bytes;
            for (int y = 0; y < data.Height; y++)
            {
                for (int x = 0, i = y * data.Stride; x < data.Width; x++, i += data.PixelSize)
                {
                    double r = p[i + 2] / 255.0, g = p[i + 1] / 255.0, b = p[i] / 255.0;
                    double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
                    double delta = max - min;
                    double l = (max + min) / 2;
                    double s = 0;
                    int h = 0;
                    if (delta > 0)
                    {
                        s = (l <= 0.5) ? delta / (max + min) : delta / (2 - max - min);
                        double hh = (max == r) ? (g - b) / delta : (max == g) ? 2 + (b - r) / delta : 4 + (r - g) / delta;
                        h = ((int)(hh * 60) + 360) % 360;
                    }

                    bool hueIn = (hue.Min <= hue.Max)
                        ? (h >= hue.Min && h <= hue.Max)
                        : (h >= hue.Min || h <= hue.Max);
                    if (hueIn && s >= saturation.Min && s <= saturation.Max && l >= luminance.Min && l <= luminance.Max)
                        continue;

                    // Pixels outside the ranges always turn black in this stub, which has no
                    // FillColor or FillOutsideRange; AForge's defaults for those also paint them
                    // black.
                    p[i] = p[i + 1] = p[i + 2] = 0;
                }
            }
        }
    }
}
