using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace VideoTimeline.Engine
{
    /// <summary>
    /// Pixel helpers over locked bitmaps and the displacement filters used by transitions and
    /// events (water ripples, swirl, pixelate).
    /// </summary>
    public static class BitmapFilter
    {
        public static BitmapData LockImage(Bitmap image)
        {
            return image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, image.PixelFormat);
        }

        public static void UnlockImage(Bitmap image, BitmapData data)
        {
            image.UnlockBits(data);
        }

        /// <summary>
        /// Bytes per pixel of the locked data (3 for 24 bpp, 4 for 32 bpp).
        /// </summary>
        public static int GetPixelSize(BitmapData data)
        {
            return Image.GetPixelFormatSize(data.PixelFormat) / 8;
        }

        public static Color GetPixel(BitmapData data, int x, int y, int pixelSize)
        {
            IntPtr p = data.Scan0 + y * data.Stride + x * pixelSize;
            byte b = Marshal.ReadByte(p), g = Marshal.ReadByte(p, 1), r = Marshal.ReadByte(p, 2);
            byte a = pixelSize == 4 ? Marshal.ReadByte(p, 3) : (byte)255;
            return Color.FromArgb(a, r, g, b);
        }

        public static void SetPixel(BitmapData data, int x, int y, Color color, int pixelSize)
        {
            IntPtr p = data.Scan0 + y * data.Stride + x * pixelSize;
            Marshal.WriteByte(p, color.B);
            Marshal.WriteByte(p, 1, color.G);
            Marshal.WriteByte(p, 2, color.R);
            if (pixelSize == 4)
                Marshal.WriteByte(p, 3, color.A);
        }

        /// <summary>
        /// Horizontal and vertical sine ripples of wave pixels amplitude.
        /// </summary>
        public static bool Water(Bitmap image, short wave, bool smoothing)
        {
            return Displace(image, smoothing, (x, y) => new PointF(
                (float)(x + wave * Math.Sin(2.0 * Math.PI * y / 128.0)),
                (float)(y + wave * Math.Cos(2.0 * Math.PI * x / 128.0))));
        }

        /// <summary>
        /// Turns every pixel around the centre by an angle that grows with its distance times
        /// factor.
        /// </summary>
        public static bool Swirl(Bitmap image, double factor, bool smoothing)
        {
            double cx = image.Width / 2.0, cy = image.Height / 2.0;
            return Displace(image, smoothing, (x, y) =>
            {
                double dx = x - cx, dy = y - cy;
                double radius = Math.Sqrt(dx * dx + dy * dy);
                double angle = Math.Atan2(dy, dx) + factor * radius;
                return new PointF((float)(cx + radius * Math.Cos(angle)), (float)(cy + radius * Math.Sin(angle)));
            });
        }

        /// <summary>
        /// Fills each size x size block with the colour of its top-left pixel; grid leaves the
        /// block's first row and column black.
        /// </summary>
        public static bool Pixelate(Bitmap image, short size, bool grid)
        {
            if (size < 1)
                return false;
            return Displace(image, false, (x, y) =>
            {
                if (grid && (x % size == 0 || y % size == 0))
                    return new PointF(-1, -1);
                return new PointF(x - x % size, y - y % size);
            });
        }

        /// <summary>
        /// Each pixel takes the colour found at source(x, y) in a copy of the image; outside the
        /// image it becomes black. smoothing blends the four pixels around a fractional source.
        /// </summary>
        static bool Displace(Bitmap image, bool smoothing, Func<int, int, PointF> source)
        {
            using (Bitmap copy = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(copy))
                    g.DrawImageUnscaled(image, 0, 0);
                BitmapData src = copy.LockBits(new Rectangle(0, 0, copy.Width, copy.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                BitmapData dst = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                try
                {
                    for (int y = 0; y < image.Height; y++)
                        for (int x = 0; x < image.Width; x++)
                            SetPixel(dst, x, y, Sample(src, source(x, y), smoothing), 4);
                }
                finally
                {
                    copy.UnlockBits(src);
                    image.UnlockBits(dst);
                }
            }
            return true;
        }

        static Color Sample(BitmapData data, PointF p, bool smoothing)
        {
            if (p.X < 0 || p.Y < 0 || p.X > data.Width - 1 || p.Y > data.Height - 1)
                return Color.Black;
            if (!smoothing)
                return GetPixel(data, (int)p.X, (int)p.Y, 4);
            int x0 = (int)p.X, y0 = (int)p.Y;
            int x1 = Math.Min(x0 + 1, data.Width - 1), y1 = Math.Min(y0 + 1, data.Height - 1);
            float fx = p.X - x0, fy = p.Y - y0;
            Color c00 = GetPixel(data, x0, y0, 4), c10 = GetPixel(data, x1, y0, 4);
            Color c01 = GetPixel(data, x0, y1, 4), c11 = GetPixel(data, x1, y1, 4);
            Func<int, int, int, int, int> mix = (a, b, c, d) =>
                (int)Math.Round((a * (1 - fx) + b * fx) * (1 - fy) + (c * (1 - fx) + d * fx) * fy);
            return Color.FromArgb(mix(c00.A, c10.A, c01.A, c11.A), mix(c00.R, c10.R, c01.R, c11.R),
                                  mix(c00.G, c10.G, c01.G, c11.G), mix(c00.B, c10.B, c01.B, c11.B));
        }
    }
}
