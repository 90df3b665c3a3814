/*
 * Gives a painted look by replacing each pixel with the average colour of the pixels that share
 * the most common gray value in a square window around it. ApplyFilter reads a gray plane and a
 * copy of the original bytes, so every window sees unfiltered input. It writes only blue, green
 * and red, so alpha is left as it was. BrushSize follows the base data as an Int16 version and one
 * Int32.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Oil painting: within the BrushSize x BrushSize square around each pixel the most frequent gray
    /// value is found, and the pixel gets the average colour of the pixels with that gray value.
    /// </summary>
    public class OilPaintingParams : ImageFilterParams
    {
        public OilPaintingParams()
        {
            this.BrushSize = 5;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.OilPainting;
        }

        [FilterProperty, FilterRange(1, 21, 1, false)]
        public int BrushSize { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            BrushSize = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(BrushSize);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            // Integer half of BrushSize: 5 gives radius 2 and a 5x5 window, 4 also gives radius 2
            // (5x5), and 1 gives radius 0, so the pixel only sees itself.
            int radius = Math.Max(0, BrushSize / 2);
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                byte[] s = (byte[])p.Clone();
                int[] g = FilterPixels.GrayPlane(s);
                int[] count = new int[256];
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        // The histogram is reset for each pixel; its 256 slots mean the gray
                        // values must lie in 0..255.
                        Array.Clear(count, 0, 256);
                        int best = -1;
                        for (int ty = Math.Max(0, y - radius); ty <= Math.Min(h - 1, y + radius); ty++)
                        {
                            for (int tx = Math.Max(0, x - radius); tx <= Math.Min(w - 1, x + radius); tx++)
                            {
                                int v = g[ty * w + tx];
                                count[v]++;
                                // Only a strictly higher count replaces best, so on a tie the gray
                                // value reached first in the row-by-row scan wins.
                                if (best < 0 || count[v] > count[best])
                                    best = v;
                            }
                        }

                        // Sum the colours of the pixels in the square whose gray value is the most frequent one.
                        long b = 0, gr = 0, r = 0;
                        for (int ty = Math.Max(0, y - radius); ty <= Math.Min(h - 1, y + radius); ty++)
                        {
                            for (int tx = Math.Max(0, x - radius); tx <= Math.Min(w - 1, x + radius); tx++)
                            {
                                int k = ty * w + tx;
                                if (g[k] != best)
                                    continue;
                                b += s[k * 4];
                                gr += s[k * 4 + 1];
                                r += s[k * 4 + 2];
                            }
                        }
                        int i = (y * w + x) * 4;
                        // The window always holds the centre pixel, so count[best] is at least 1
                        // and the division is defined; near edges the window is clipped, e.g. 3x3
                        // at a corner with radius 2.
                        p[i] = (byte)(b / count[best]);
                        p[i + 1] = (byte)(gr / count[best]);
                        p[i + 2] = (byte)(r / count[best]);
                    }
                }
            });
        }
    }
}
