// Stands in for AForge.Imaging.Filters.YCbCrLinear: converts each pixel to YCbCr (BT.601) and maps Y, Cb and
// Cr linearly from their In range to their Out range (values at or past either end of an In range take that
// end of the Out range). Alpha is copied unchanged.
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
            InY = OutY = new DoubleRange(0, 1);
            InCb = OutCb = InCr = OutCr = new DoubleRange(-0.5, 0.5);
        }

        public override Dictionary<PixelFormat, PixelFormat> FormatTranslations
        {
            get { return formats; }
        }

        public DoubleRange InY { get; set; }
        public DoubleRange InCb { get; set; }
        public DoubleRange InCr { get; set; }
        public DoubleRange OutY { get; set; }
        public DoubleRange OutCb { get; set; }
        public DoubleRange OutCr { get; set; }

        internal override void ProcessFilter(PixelData data)
        {
            byte[] p = data.Bytes;
            for (int y = 0; y < data.Height; y++)
            {
                for (int x = 0, i = y * data.Stride; x < data.Width; x++, i += data.PixelSize)
                {
                    double r = p[i + 2] / 255.0, g = p[i + 1] / 255.0, b = p[i] / 255.0;
                    double yy = Map(0.299 * r + 0.587 * g + 0.114 * b, InY, OutY);
                    double cb = Map(-0.168736 * r - 0.331264 * g + 0.5 * b, InCb, OutCb);
                    double cr = Map(0.5 * r - 0.418688 * g - 0.081312 * b, InCr, OutCr);

                    p[i + 2] = ToByte(yy + 1.402 * cr);
                    p[i + 1] = ToByte(yy - 0.344136 * cb - 0.714136 * cr);
                    p[i] = ToByte(yy + 1.772 * cb);
                }
            }
        }

        private static double Map(double v, DoubleRange input, DoubleRange output)
        {
            if (v >= input.Max)
                return output.Max;
            if (v <= input.Min)
                return output.Min;
            return output.Min + (v - input.Min) * (output.Max - output.Min) / (input.Max - input.Min);
        }

        private static byte ToByte(double v)
        {
            return (byte)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
        }
    }
}
