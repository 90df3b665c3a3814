using System;
using System.Drawing;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Gray edge image: each pixel gets the largest difference between opposite neighbours
    /// (horizontal, vertical and both diagonals) of its gray values. Alpha is kept.
    /// </summary>
    public class DifferenceEdgeDetectorParams : ImageFilterParams
    {
        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.DifferenceEdgeDetector;
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                int[] g = FilterPixels.GrayPlane(p);
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        Func<int, int, int> at = (dx, dy) => FilterPixels.At(g, w, h, x + dx, y + dy);
                        int max = Math.Max(Math.Abs(at(-1, -1) - at(1, 1)), Math.Abs(at(0, -1) - at(0, 1)));
                        max = Math.Max(max, Math.Max(Math.Abs(at(1, -1) - at(-1, 1)), Math.Abs(at(-1, 0) - at(1, 0))));
                        int i = (y * w + x) * 4;
                        p[i] = p[i + 1] = p[i + 2] = (byte)max;
                    }
                }
            });
        }
    }
}
