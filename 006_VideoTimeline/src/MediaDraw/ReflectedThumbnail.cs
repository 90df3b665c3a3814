using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace VideoTimeline.MediaDraw
{
    /// <summary>
    /// Builds the wet-floor reflection drawn under an image: the image's bottom rows mirrored,
    /// fading from half opacity to nothing.
    /// </summary>
    public static class ReflectedThumbnail
    {
        /// <summary>
        /// A bitmap as wide as source: gap empty rows, then the last height rows of source
        /// upside down, faded downwards.
        /// </summary>
        public static Bitmap CreateReflectedBitmap(Bitmap source, int height, int gap)
        {
            height = Math.Max(1, Math.Min(height, source.Height));
            Bitmap result = new Bitmap(source.Width, height + Math.Max(0, gap), PixelFormat.Format32bppArgb);
            using (Bitmap strip = new Bitmap(source.Width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(strip))
                {
                    g.DrawImage(source, new Rectangle(0, 0, source.Width, height),
                        new Rectangle(0, source.Height - height, source.Width, height), GraphicsUnit.Pixel);
                }
                strip.RotateFlip(RotateFlipType.RotateNoneFlipY);
                // The fade is a mask on the alpha: each row keeps (1 - row / height) / 2 of it.
                for (int y = 0; y < height; y++)
                {
                    double keep = (1.0 - (double)y / height) / 2;
                    for (int x = 0; x < strip.Width; x++)
                    {
                        Color c = strip.GetPixel(x, y);
                        strip.SetPixel(x, y, Color.FromArgb((int)(c.A * keep), c));
                    }
                }
                using (Graphics g = Graphics.FromImage(result))
                {
                    g.DrawImageUnscaled(strip, 0, Math.Max(0, gap));
                }
            }
            return result;
        }
    }
}
