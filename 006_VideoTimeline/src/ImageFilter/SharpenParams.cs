/*
 * Sharpens red, green and blue by weighting each pixel five times against its four direct
 * neighbours, reading from a copy so results never feed into later pixels.
 */
using System.Drawing;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Sharpens with the 3x3 kernel 0 -1 0 / -1 5 -1 / 0 -1 0 on red, green and blue; alpha is kept.
    /// </summary>
    public class SharpenParams : ImageFilterParams
    {
        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.Sharpen;
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                byte[] s = (byte[])p.Clone();
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        int i = (y * w + x) * 4;
                        // At the border these neighbour positions lie one pixel outside the image;
                        // Index turns each into a byte offset into s.
                        int l = FilterPixels.Index(w, h, x - 1, y), r = FilterPixels.Index(w, h, x + 1, y);
                        int u = FilterPixels.Index(w, h, x, y - 1), d = FilterPixels.Index(w, h, x, y + 1);
                        // The weights sum to 1, so a flat area keeps its value (5v - 4v = v),
                        // while an edge can land outside 0..255 before ToByte.
                        for (int c = 0; c < 3; c++)
                            p[i + c] = FilterPixels.ToByte(5 * s[i + c] - s[l + c] - s[r + c] - s[u + c] - s[d + c]);
                    }
                }
            });
        }
    }
}
