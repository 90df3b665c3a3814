/*
 * Dithers the image to black and white. Gray values are computed once and held as doubles so
 * carried error is not rounded away. Pixels are visited in row order, each is thresholded, and its
 * error is spread to neighbours not yet visited.
 */
using System.Drawing;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Black and white by Floyd-Steinberg error diffusion: each gray value becomes 0 or 255, and the
    /// error is passed on 7/16 to the right, 3/16 down-left, 5/16 down and 1/16 down-right.
    /// </summary>
    public class FloydSteinbergDitheringParams : ImageFilterParams
    {
        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.FloydSteinbergDithering;
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                int[] g = FilterPixels.GrayPlane(p);
                double[] v = new double[g.Length];
                for (int i = 0; i < g.Length; i++)
                    v[i] = g[i];

                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        int i = y * w + x;
                        // The threshold of 128 applies to the value including error carried in
                        // from earlier pixels; a value of 100 becomes 0 with error 100, adding
                        // 43.75 to the right neighbour.
                        byte bw = (byte)(v[i] >= 128 ? 255 : 0);
                        double err = v[i] - bw;
                        // The bounds checks drop error shares that would land outside the image,
                        // instead of letting them wrap into another row.
                        if (x + 1 < w) v[i + 1] += err * 7 / 16;
                        if (y + 1 < h)
                        {
                            if (x > 0) v[i + w - 1] += err * 3 / 16;
                            v[i + w] += err * 5 / 16;
                            if (x + 1 < w) v[i + w + 1] += err / 16;
                        }
                        // Only B, G and R are written, so alpha is kept.
                        p[i * 4] = p[i * 4 + 1] = p[i * 4 + 2] = bw;
                    }
                }
            });
        }
    }
}
