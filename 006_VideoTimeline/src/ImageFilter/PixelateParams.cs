/*
 * Turns the image into flat blocks by walking n x n tiles from the top-left corner. Each tile's
 * pixels are averaged with FilterPixels.Average, and that 4-byte result, alpha included, is copied
 * back over the tile. NumPixels and Grid follow the base data as an Int16 version, an Int32 and a
 * one-byte flag.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Splits the image into NumPixels x NumPixels blocks and fills each with its average colour.
    /// With Grid set, the top row and left column of every block are drawn black.
    /// </summary>
    public class PixelateParams : ImageFilterParams
    {
        public PixelateParams()
        {
            this.NumPixels = 8;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.Pixelate;
        }

        [FilterProperty, FilterRange(1, 100, 1, false)]
        public int NumPixels { get; set; }

        [FilterProperty]
        public bool Grid { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            NumPixels = reader.ReadInt32();
            Grid = reader.ReadByte() != 0;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(NumPixels);
            writer.Write((byte)(Grid ? 1 : 0));
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            // Clamped to at least 1 so the tile loops always advance.
            int n = Math.Max(1, NumPixels);
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                int[] indices = new int[n * n];
                for (int by = 0; by < h; by += n)
                {
                    for (int bx = 0; bx < w; bx += n)
                    {
                        int count = 0;
                        // Tiles at the right and bottom edges are cut short: with w = 10 and n = 4
                        // the widths are 4, 4 and 2, and count tells Average how many offsets are
                        // filled.
                        for (int y = by; y < Math.Min(h, by + n); y++)
                            for (int x = bx; x < Math.Min(w, bx + n); x++)
                                indices[count++] = (y * w + x) * 4;

                        byte[] avg = new byte[4];
                        FilterPixels.Average(p, indices, count, avg, 0);
                        for (int k = 0; k < count; k++)
                        {
                            int i = indices[k];
                            Array.Copy(avg, 0, p, i, 4);
                            // i / 4 is the pixel number, so its remainder by w is x and its
                            // quotient is y; matching bx or by marks the tile's left column or top
                            // row.
                            if (Grid && (i / 4 % w == bx || i / 4 / w == by))
                                p[i] = p[i + 1] = p[i + 2] = 0;
                        }
                    }
                }
            });
        }
    }
}
