// Stands in for AForge.Imaging.Filters.LevelsLinear: maps each channel linearly from its input range to 0..255;
// values at or below the range's minimum become 0, at or above its maximum 255. An 8 bpp (grayscale) image
// takes the green range. Alpha is copied unchanged.
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class LevelsLinear : BaseInPlacePartialFilter
    {
        private readonly Dictionary<PixelFormat, PixelFormat> formats = new Dictionary<PixelFormat, PixelFormat>
        {
            { PixelFormat.Format8bppIndexed, PixelFormat.Format8bppIndexed },
            { PixelFormat.Format24bppRgb, PixelFormat.Format24bppRgb },
            { PixelFormat.Format32bppRgb, PixelFormat.Format32bppRgb },
            { PixelFormat.Format32bppArgb, PixelFormat.Format32bppArgb },
        };

        /// <summary>
        /// Output is fixed at 0..255 in this stub, whereas AForge also has OutRed, OutGreen,
        /// OutBlue and OutGray ranges, each defaulting to 0..255.
        /// </summary>
        public LevelsLinear()
        {
            InRed = InGreen = InBlue = new IntRange(0, 255);
        }

        public override Dictionary<PixelFormat, PixelFormat> FormatTranslations
        {
            get { return formats; }
        }

        public IntRange InRed { get; set; }

        public IntRange InGreen { get; set; }

        public IntRange InBlue { get; set; }

        internal override void ProcessFilter(PixelData data)
        {
            byte[] mapR = Map(InRed), mapG = Map(InGreen), mapB = Map(InBlue);
            byte[] p = data.Bytes;
            for (int y = 0; y < data.Height; y++)
            {
                for (int x = 0, i = y * data.Stride; x < data.Width; x++, i += data.PixelSize)
                {
                    // An 8 bpp image takes InGreen in this stub, while AForge gives grayscale
                    // images their own InGray range.
                    if (data.PixelSize == 1)
                    {
                        p[i] = mapG[p[i]];
                        continue;
                    }
                    p[i + 2] = mapR[p[i + 2]];
                    p[i + 1] = mapG[p[i + 1]];
                    p[i] = mapB[p[i]];
                }
            }
        }

        private static byte[] Map(IntRange input)
        {
            var map = new byte[256];
            double k = (input.Max == input.Min) ? 0 : 255.0 / (input.Max - input.Min);
            for (int v = 0; v < 256; v++)
            {
                if (v >= input.Max)
                    map[v] = 255;
                else if (v <= input.Min)
                    map[v] = 0;
                else
                    map[v] = (byte)(k * (v - input.Min));
            }
            return map;
        }
    }
}
