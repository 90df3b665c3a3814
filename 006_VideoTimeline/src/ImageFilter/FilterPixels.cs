using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Pixel access for the filters that do their own pixel work. The image is read as 32 bpp ARGB
    /// into one byte array, four bytes per pixel in B, G, R, A order and rows of Width * 4 bytes.
    /// </summary>
    internal static class FilterPixels
    {
        /// <summary>
        /// Runs work on the pixels and returns them as a new 32 bpp ARGB bitmap. As with the AForge
        /// filters, the input is disposed and the ref set to null, so callers use the return value.
        /// </summary>
        public static Bitmap Apply(ref Bitmap image, Action<byte[], int, int> work)
        {
            int w = image.Width;
            int h = image.Height;
            byte[] p = new byte[w * h * 4];
            Rectangle rect = new Rectangle(0, 0, w, h);

            BitmapData data = image.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, p, y * w * 4, w * 4);
            image.UnlockBits(data);

            work(p, w, h);

            Bitmap res = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            data = res.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
                Marshal.Copy(p, y * w * 4, data.Scan0 + y * data.Stride, w * 4);
            res.UnlockBits(data);

            image.Dispose();
            image = null;
            return res;
        }

        /// <summary>
        /// Rounds and clamps to 0..255.
        /// </summary>
        public static byte ToByte(double v)
        {
            return (byte)Math.Max(0, Math.Min(255, Math.Round(v)));
        }

        /// <summary>
        /// Gray value (BT.709 weights) of the pixel starting at index i.
        /// </summary>
        public static int Gray(byte[] p, int i)
        {
            return ToByte(0.2125 * p[i + 2] + 0.7154 * p[i + 1] + 0.0721 * p[i]);
        }

        /// <summary>
        /// Gray values of all pixels, one per pixel.
        /// </summary>
        public static int[] GrayPlane(byte[] p)
        {
            int[] g = new int[p.Length / 4];
            for (int i = 0; i < g.Length; i++)
                g[i] = Gray(p, i * 4);
            return g;
        }

        /// <summary>
        /// Value of a plane at (x, y), with coordinates outside the image moved to its nearest edge.
        /// </summary>
        public static int At(int[] plane, int w, int h, int x, int y)
        {
            return plane[Math.Max(0, Math.Min(h - 1, y)) * w + Math.Max(0, Math.Min(w - 1, x))];
        }

        /// <summary>
        /// Index of the pixel at (x, y), with coordinates outside the image moved to its nearest edge.
        /// </summary>
        public static int Index(int w, int h, int x, int y)
        {
            return (Math.Max(0, Math.Min(h - 1, y)) * w + Math.Max(0, Math.Min(w - 1, x))) * 4;
        }

        /// <summary>
        /// Hue in degrees 0..360, saturation and luminance 0..1 of the pixel starting at index i.
        /// </summary>
        public static void RgbToHsl(byte[] p, int i, out double hue, out double sat, out double lum)
        {
            double r = p[i + 2] / 255.0, g = p[i + 1] / 255.0, b = p[i] / 255.0;
            double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
            double delta = max - min;
            lum = (max + min) / 2;
            hue = sat = 0;
            if (delta == 0)
                return;
            sat = (lum <= 0.5) ? delta / (max + min) : delta / (2 - max - min);
            double h = (max == r) ? (g - b) / delta : (max == g) ? 2 + (b - r) / delta : 4 + (r - g) / delta;
            hue = (h * 60 + 360) % 360;
        }

        /// <summary>
        /// Writes the colour of hue (degrees), saturation and luminance into the pixel starting at
        /// index i; alpha is left alone.
        /// </summary>
        public static void HslToRgb(double hue, double sat, double lum, byte[] p, int i)
        {
            double q = (lum < 0.5) ? lum * (1 + sat) : lum + sat - lum * sat;
            double m = 2 * lum - q;
            double h = ((hue % 360) + 360) % 360 / 360.0;
            p[i + 2] = ToByte(255 * HueToValue(m, q, h + 1.0 / 3));
            p[i + 1] = ToByte(255 * HueToValue(m, q, h));
            p[i] = ToByte(255 * HueToValue(m, q, h - 1.0 / 3));
        }

        private static double HueToValue(double m, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1.0 / 6) return m + (q - m) * 6 * t;
            if (t < 0.5) return q;
            if (t < 2.0 / 3) return m + (q - m) * (2.0 / 3 - t) * 6;
            return m;
        }

        /// <summary>
        /// Writes the average of the given source pixels (B, G, R and A each) into dst at index d.
        /// </summary>
        public static void Average(byte[] src, int[] indices, int count, byte[] dst, int d)
        {
            for (int c = 0; c < 4; c++)
            {
                int sum = 0;
                for (int k = 0; k < count; k++)
                    sum += src[indices[k] + c];
                dst[d + c] = (byte)((sum + count / 2) / count);
            }
        }
    }
}
