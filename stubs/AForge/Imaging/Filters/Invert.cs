// Stands in for AForge.Imaging.Filters.Invert: every colour value v becomes its maximum minus v
// (255 - v for bytes, 65535 - v for 16-bit words). Alpha is copied unchanged.
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class Invert : BaseInPlacePartialFilter
    {
        private readonly Dictionary<PixelFormat, PixelFormat> formats = new Dictionary<PixelFormat, PixelFormat>
        {
            { PixelFormat.Format8bppIndexed, PixelFormat.Format8bppIndexed },
            { PixelFormat.Format24bppRgb, PixelFormat.Format24bppRgb },
            { PixelFormat.Format32bppRgb, PixelFormat.Format32bppRgb },
            { PixelFormat.Format32bppArgb, PixelFormat.Format32bppArgb },
            { PixelFormat.Format16bppGrayScale, PixelFormat.Format16bppGrayScale },
            { PixelFormat.Format48bppRgb, PixelFormat.Format48bppRgb },
        };

        public override Dictionary<PixelFormat, PixelFormat> FormatTranslations
        {
            get { return formats; }
        }

        internal override void ProcessFilter(PixelData data)
        {
            // 65535 - v of a 16-bit word is the same as 255 - v of each of its two bytes, so one
            // loop over the row bytes serves every accepted format.
            int rowBytes = data.Width * data.PixelSize;
            for (int y = 0; y < data.Height; y++)
            {
                for (int i = y * data.Stride, end = i + rowBytes; i < end; i++)
                    if (data.PixelSize != 4 || (i - y * data.Stride) % 4 != 3)
                        data.Bytes[i] = (byte)(255 - data.Bytes[i]);
            }
        }
    }
}
