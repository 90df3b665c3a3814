/*
 * Gaussian blur filter. It builds a normalised 1-D kernel from Radius, then inside
 * FilterPixels.Apply multiplies each colour by its alpha. It runs Pass along rows and then along
 * columns, and finally divides the colours by the blurred alpha. Radius is stored after the base
 * data and a version number.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Gaussian blur over 2 * Radius + 1 pixels with sigma Radius / 2, run across and then down.
    /// Colours are weighted by their alpha, so transparent pixels do not darken the edges. Radius 0
    /// leaves the pixels as they are.
    /// </summary>
    public class GaussianBlurParams : ImageFilterParams
    {
        public GaussianBlurParams()
        {
            this.Radius = 3;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.GaussianBlur;
        }

        [FilterProperty, FilterRange(0, 50, 1, false)]
        public int Radius { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            Radius = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(Radius);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            // A negative Radius is treated as 0.
            int radius = Math.Max(0, Radius);
            double[] kernel = new double[2 * radius + 1];
            // Sigma is half the radius but at least 0.5; radius 3 gives sigma 1.5 and seven
            // weights, which are then divided by their total so they sum to 1 and overall
            // brightness is kept.
            double sigma = Math.Max(radius / 2.0, 0.5), total = 0;
            for (int t = -radius; t <= radius; t++)
                total += kernel[t + radius] = Math.Exp(-t * t / (2 * sigma * sigma));
            for (int t = 0; t < kernel.Length; t++)
                kernel[t] /= total;

            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                // With radius 0 the pixels are left as they are, but Apply still returns a new
                // bitmap and disposes the input.
                if (radius == 0)
                    return;
                double[] f = new double[p.Length];
                // Multiplying colour by alpha means a fully transparent pixel adds nothing to the
                // colour of its neighbours.
                for (int i = 0; i < p.Length; i += 4)
                {
                    f[i + 3] = p[i + 3];
                    for (int c = 0; c < 3; c++)
                        f[i + c] = p[i + c] * p[i + 3];
                }
                // The first pass with (1, 0) blurs along rows and the second with (0, 1) along
                // columns; together they give the two-dimensional blur.
                f = Pass(Pass(f, w, h, kernel, 1, 0), w, h, kernel, 0, 1);
                for (int i = 0; i < p.Length; i += 4)
                {
                    p[i + 3] = FilterPixels.ToByte(f[i + 3]);
                    for (int c = 0; c < 3; c++)
                        p[i + c] = f[i + 3] > 0 ? FilterPixels.ToByte(f[i + c] / f[i + 3]) : (byte)0;
                }
            });
        }

        /// <summary>
        /// One blur pass along (dx, dy); samples past the edge repeat the edge pixel.
        /// </summary>
        private static double[] Pass(double[] src, int w, int h, double[] kernel, int dx, int dy)
        {
            // The new array starts at zero, so each output position can simply accumulate weighted
            // samples.
            double[] dst = new double[src.Length];
            int radius = kernel.Length / 2;
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int d = (y * w + x) * 4;
                    for (int t = -radius; t <= radius; t++)
                    {
                        // Samples past the edge are clamped by Index to the edge pixel.
                        int s = FilterPixels.Index(w, h, x + t * dx, y + t * dy);
                        for (int c = 0; c < 4; c++)
                            dst[d + c] += src[s + c] * kernel[t + radius];
                    }
                }
            }
            return dst;
        }
    }
}
