// Stands in for AForge.Imaging.Filters.YCbCrLinear: converts each pixel to YCbCr (BT.601) and maps the Cb
// value linearly from InCb to the full Cb range -0.5..0.5 (values at or past either end of InCb take that end
// of the output range); Y and Cr stay as they are. Alpha is copied unchanged.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class YCbCrLinear : BaseInPlacePartialFilter
    {
        private readonly Dictionary<PixelFormat, PixelFormat> formats = new Dictionary<PixelFormat, PixelFormat>
        {
            { PixelFormat.Format24bppRgb, PixelFormat.Format24bppRgb },
            { PixelFormat.Format32bppRgb, PixelFormat.Format32bppRgb },
            { PixelFormat.Format32bppArgb, PixelFormat.Format32bppArgb },
        };

        public YCbCrLinear()
        {
            InCb = new DoubleRange(-0.5, 0.5);
        }

        public override Dictionary<PixelFormat, PixelFormat> FormatTranslations
        {
            get { return formats; }
        }

        public DoubleRange InCb { get; set; }

        internal override void ProcessFilter(PixelData data)
        {
            byte[] p = data.Bytes;
            double k = (InCb.Max == InCb.Min) ? 0 : 1.0 / (InCb.Max - InCb.Min);
            for (int y = 0; y < data.Height; y++)
            {
                for (int x = 0, i = y * data.Stride; x < data.Width; x++, i += data.PixelSize)
                {
                    double r = p[i + 2] / 255.0, g = p[i + 1] / 255.0, b = p[i] / 255.0;
                    double yy = 0.299 * r + 0.587 * g + 0.114 * b;
                    double cb = -0.168736 * r - 0.331264 * g + 0.5 * b;
                    double cr = 0.5 * r - 0.418688 * g - 0.081312 * b;

                    if (cb >= InCb.Max)
                        cb = 0.5;
                    else if (cb <= InCb.Min)
                        cb = -0.5;
                    else
                        cb = -0.5 + k * (cb - InCb.Min);

                    p[i + 2] = ToByte(yy + 1.402 * cr);
                    p[i + 1] = ToByte(yy - 0.344136 * cb - 0.714136 * cr);
                    p[i] = ToByte(yy + 1.772 * cb);
                }
            }
        }

        private static byte ToByte(double v)
        {
            return (byte)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
        }
    }
}
