using System;
using System.Drawing;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Gray edge image: each pixel gets the Sobel gradient magnitude sqrt(Gx² + Gy²) of the gray
    /// values around it, limited to 255. Alpha is kept.
    /// </summary>
    public class SobelEdgeDetectorParams : ImageFilterParams
    {
        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.SobelEdgeDetector;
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
                        int gx = at(1, -1) + 2 * at(1, 0) + at(1, 1) - at(-1, -1) - 2 * at(-1, 0) - at(-1, 1);
                        int gy = at(-1, 1) + 2 * at(0, 1) + at(1, 1) - at(-1, -1) - 2 * at(0, -1) - at(1, -1);
                        int i = (y * w + x) * 4;
                        p[i] = p[i + 1] = p[i + 2] = FilterPixels.ToByte(Math.Sqrt(gx * gx + gy * gy));
                    }
                }
            });
        }
    }
}
