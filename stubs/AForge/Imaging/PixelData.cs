// Part of the AForge.Imaging stand-in: a bitmap's raw bytes (its own pixel format, rows of Stride bytes)
// read after the pixel-format check and written back into a new bitmap.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging
{
    internal class PixelData
    {
        public int Width;
        public int Height;
        public int Stride;
        public int PixelSize;
        public PixelFormat Format;
        public ColorPalette Palette;
        public byte[] Bytes;

        /// <summary>
        /// Throws UnsupportedImageFormatException when the image's format is not a key of formats.
        /// </summary>
        public static PixelData Read(Bitmap image, IDictionary<PixelFormat, PixelFormat> formats)
        {
            if (!formats.ContainsKey(image.PixelFormat))
                throw new UnsupportedImageFormatException("Source pixel format is not supported by the filter: " + image.PixelFormat);

            var d = new PixelData();
            d.Width = image.Width;
            d.Height = image.Height;
            d.Format = image.PixelFormat;
            d.PixelSize = Image.GetPixelFormatSize(d.Format) / 8;
            if ((d.Format & PixelFormat.Indexed) != 0)
                d.Palette = image.Palette;
            BitmapData data = image.LockBits(new Rectangle(0, 0, d.Width, d.Height), ImageLockMode.ReadOnly, d.Format);
            try
            {
                d.Stride = data.Stride;
                d.Bytes = new byte[d.Stride * d.Height];
                Marshal.Copy(data.Scan0, d.Bytes, 0, d.Bytes.Length);
            }
            finally
            {
                image.UnlockBits(data);
            }
            return d;
        }

        /// <summary>
        /// A blank copy of the same size and format, for filters that write into a separate destination.
        /// </summary>
        public PixelData CloneEmpty()
        {
            var d = (PixelData)MemberwiseClone();
            d.Bytes = new byte[Bytes.Length];
            return d;
        }

        /// <summary>
        /// A new bitmap holding these bytes. An 8 bpp image keeps the source palette, or gets a gray one.
        /// </summary>
        public Bitmap ToBitmap()
        {
            var bmp = new Bitmap(Width, Height, Format);
            if (Format == PixelFormat.Format8bppIndexed)
            {
                ColorPalette pal = bmp.Palette;
                for (int i = 0; i < pal.Entries.Length; i++)
                    pal.Entries[i] = (Palette != null && i < Palette.Entries.Length) ? Palette.Entries[i] : Color.FromArgb(i, i, i);
                bmp.Palette = pal;
            }
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, Format);
            try
            {
                // Rows are copied one by one in case the new bitmap's stride differs.
                for (int y = 0; y < Height; y++)
                    Marshal.Copy(Bytes, y * Stride, data.Scan0 + y * data.Stride, System.Math.Min(Stride, data.Stride));
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            return bmp;
        }
    }
}
