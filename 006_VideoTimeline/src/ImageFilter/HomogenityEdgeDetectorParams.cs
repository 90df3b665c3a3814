using System;
using System.Drawing;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Gray edge image: each pixel gets the largest difference between its gray value and those of
    /// its eight neighbours. Alpha is kept.
    /// </summary>
    public class HomogenityEdgeDetectorParams : ImageFilterParams
    {
        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.HomogenityEdgeDetector;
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
                        int centre = g[y * w + x], max = 0;
                        for (int dy = -1; dy <= 1; dy++)
                            for (int dx = -1; dx <= 1; dx++)
                                max = Math.Max(max, Math.Abs(centre - FilterPixels.At(g, w, h, x + dx, y + dy)));
                        int i = (y * w + x) * 4;
                        p[i] = p[i + 1] = p[i + 2] = (byte)max;
                    }
                }
            });
        }
    }
}
