// Stands in for AForge.Imaging.Filters.Grayscale: turns a 24/32 bpp colour image into an 8 bpp image with a
// gray palette, gray = cr*R + cg*G + cb*B. Other formats throw UnsupportedImageFormatException.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public class Grayscale : IFilter
    {
        private readonly double cr, cg, cb;

        /// <summary>
        /// Sources of 48 or 64 bpp throw UnsupportedImageFormatException in this stub, while
        /// AForge's Grayscale accepts them and returns a 16 bpp grayscale image.
        /// </summary>
        private static readonly Dictionary<PixelFormat, PixelFormat> formats = new Dictionary<PixelFormat, PixelFormat>
        {
            { PixelFormat.Format24bppRgb, PixelFormat.Format8bppIndexed },
            { PixelFormat.Format32bppRgb, PixelFormat.Format8bppIndexed },
            { PixelFormat.Format32bppArgb, PixelFormat.Format8bppIndexed },
        };

        public Grayscale(double cr, double cg, double cb)
        {
            this.cr = cr;
            this.cg = cg;
            this.cb = cb;
        }

        /// <summary>
        /// Only RMY is here; AForge's CommonAlgorithms also offers BT709 and Y.
        /// </summary>
        public static class CommonAlgorithms
        {
            /// <summary>
            /// The "R-Y" weights: 0.5 red, 0.419 green, 0.081 blue.
            /// </summary>
            public static readonly Grayscale RMY = new Grayscale(0.5, 0.419, 0.081);
        }

        public Bitmap Apply(Bitmap image)
        {
            PixelData src = PixelData.Read(image, formats);
            var dst = new PixelData
            {
                Width = src.Width,
                Height = src.Height,
                Format = PixelFormat.Format8bppIndexed,
                PixelSize = 1,
                Stride = (src.Width + 3) & ~3,
            };
            dst.Bytes = new byte[dst.Stride * dst.Height];
            for (int y = 0; y < src.Height; y++)
            {
                for (int x = 0, i = y * src.Stride; x < src.Width; x++, i += src.PixelSize)
                    dst.Bytes[y * dst.Stride + x] = (byte)(cr * src.Bytes[i + 2] + cg * src.Bytes[i + 1] + cb * src.Bytes[i]);
            }
            return dst.ToBitmap();
        }
    }
}
