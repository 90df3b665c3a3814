using System.Drawing;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Sepia tone: each pixel keeps its YIQ luma Y, its I chroma is set to 51 and its Q chroma to 0.
    /// </summary>
    public class SepiaParams : ImageFilterParams
    {
        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.Sepia;
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                for (int i = 0; i < p.Length; i += 4)
                {
                    double y = 0.299 * p[i + 2] + 0.587 * p[i + 1] + 0.114 * p[i];
                    p[i + 2] = FilterPixels.ToByte(y + 0.956 * 51);
                    p[i + 1] = FilterPixels.ToByte(y - 0.272 * 51);
                    p[i] = FilterPixels.ToByte(y - 1.106 * 51);
                }
            });
        }
    }
}
