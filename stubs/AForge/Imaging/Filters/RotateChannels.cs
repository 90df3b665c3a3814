// Stands in for AForge.Imaging.Filters.RotateChannels: red takes green's value, green takes blue's, blue takes red's.
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class RotateChannels : BaseInPlacePartialFilter
    {
        private readonly Dictionary<PixelFormat, PixelFormat> formats = new Dictionary<PixelFormat, PixelFormat>
        {
            { PixelFormat.Format24bppRgb, PixelFormat.Format24bppRgb },
            { PixelFormat.Format32bppRgb, PixelFormat.Format32bppRgb },
            { PixelFormat.Format32bppArgb, PixelFormat.Format32bppArgb },
        };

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
                    // Bytes are in B, G, R order.
                    byte r = p[i + 2];
                    p[i + 2] = p[i + 1];
                    p[i + 1] = p[i];
                    p[i] = r;
                }
            }
        }
    }
}
