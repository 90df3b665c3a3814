using System.Drawing;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Black and white by ordered dithering: a pixel turns white when its gray value reaches the
    /// threshold that the 4x4 Bayer matrix gives for its place.
    /// </summary>
    public class OrderedDitheringParams : ImageFilterParams
    {
        private static readonly int[,] Matrix =
        {
            { 0, 8, 2, 10 },
            { 12, 4, 14, 6 },
            { 3, 11, 1, 9 },
            { 15, 7, 13, 5 }
        };

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.OrderedDithering;
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        int i = (y * w + x) * 4;
                        // Thresholds run 8, 24, ... 248, so a gray of 128 lights half the cells.
                        p[i] = p[i + 1] = p[i + 2] = (byte)(FilterPixels.Gray(p, i) >= Matrix[y % 4, x % 4] * 16 + 8 ? 255 : 0);
                    }
                }
            });
        }
    }
}
