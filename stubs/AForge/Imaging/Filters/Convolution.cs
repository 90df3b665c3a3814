// Stands in for AForge.Imaging.Filters.Convolution: each colour value becomes the kernel-weighted sum of its
// neighbourhood divided by the sum of the weights (threshold 0). Near the edges only the weights that fall
// inside the image are summed and divided by. Alpha is copied unchanged.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class Convolution : BaseUsingCopyPartialFilter
    {
        private readonly int[,] kernel;

        private readonly Dictionary<PixelFormat, PixelFormat> formats = new Dictionary<PixelFormat, PixelFormat>
        {
            { PixelFormat.Format8bppIndexed, PixelFormat.Format8bppIndexed },
            { PixelFormat.Format24bppRgb, PixelFormat.Format24bppRgb },
            { PixelFormat.Format32bppRgb, PixelFormat.Format32bppRgb },
            { PixelFormat.Format32bppArgb, PixelFormat.Format32bppArgb },
        };

        /// <summary>
        /// kernel is a square matrix of odd size.
        /// </summary>
        public Convolution(int[,] kernel)
        {
            this.kernel = kernel;
        }

        public override Dictionary<PixelFormat, PixelFormat> FormatTranslations
        {
            get { return formats; }
        }

        internal override void ProcessFilter(PixelData source, PixelData destination)
        {
            byte[] src = source.Bytes;
            byte[] dst = destination.Bytes;
            int size = kernel.GetLength(0);
            int radius = size / 2;
            int ps = source.PixelSize;
            // 8 bpp has one gray value; the colour formats have B, G, R and maybe a 4th byte.
            int channels = Math.Min(ps, 3);
            long[] sums = new long[channels];

            for (int y = 0; y < source.Height; y++)
            {
                for (int x = 0; x < source.Width; x++)
                {
                    Array.Clear(sums, 0, channels);
                    long div = 0;
                    for (int i = 0; i < size; i++)
                    {
                        int ty = y + i - radius;
                        if (ty < 0 || ty >= source.Height)
                            continue;
                        for (int j = 0; j < size; j++)
                        {
                            int tx = x + j - radius;
                            if (tx < 0 || tx >= source.Width)
                                continue;
                            int k = kernel[i, j];
                            int o = ty * source.Stride + tx * ps;
                            div += k;
                            for (int c = 0; c < channels; c++)
                                sums[c] += k * src[o + c];
                        }
                    }

                    int d = y * source.Stride + x * ps;
                    for (int c = 0; c < channels; c++)
                    {
                        long v = (div != 0) ? sums[c] / div : sums[c];
                        dst[d + c] = (byte)Math.Max(0, Math.Min(255, v));
                    }
                    if (ps == 4)
                        dst[d + 3] = src[d + 3];
                }
            }
        }
    }
}
