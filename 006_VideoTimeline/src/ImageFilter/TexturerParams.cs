/*
 * Multiplies blue, green and red of each pixel by a factor built from a procedural texture,
 * leaving alpha alone. Texture picks a shape by TexturerType from Turbulence, which adds octaves
 * of SmoothNoise over the lattice hash Noise; nothing is random, so a pixel position always gets
 * the same texture value. Settings follow the base data as an Int16 version, a type byte and two
 * doubles.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Lays a generated texture (values 0..1) over the image: each colour value v becomes
    /// v * (PreserveLevel + FilterLevel * texture). The texture is built from smoothed value noise
    /// that is the same on every run.
    /// </summary>
    public class TexturerParams : ImageFilterParams
    {
        public TexturerParams()
        {
            this.TexturerType = TexturerType.Clouds;
            this.FilterLevel = 0.5;
            this.PreserveLevel = 0.5;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.Texturer;
        }

        public TexturerType TexturerType { get; set; }

        [FilterProperty, FilterRange(0, 1, 0.1, true)]
        public double FilterLevel { get; set; }

        [FilterProperty, FilterRange(0, 1, 0.1, true)]
        public double PreserveLevel { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            TexturerType = (TexturerType)reader.ReadByte();
            FilterLevel = reader.ReadDouble();
            PreserveLevel = reader.ReadDouble();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write((byte)TexturerType);
            writer.Write(FilterLevel);
            writer.Write(PreserveLevel);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        // With both levels at 0.5, texture 1 gives k = 1 and leaves the pixel
                        // unchanged, while texture 0 halves it; levels summing above 1 can
                        // brighten.
                        double k = PreserveLevel + FilterLevel * Texture(x, y, w, h);
                        int i = (y * w + x) * 4;
                        for (int c = 0; c < 3; c++)
                            p[i + c] = FilterPixels.ToByte(p[i + c] * k);
                    }
                }
            });
        }

        private double Texture(int x, int y, int w, int h)
        {
            double t = Turbulence(x, y);
            switch (TexturerType)
            {
                case TexturerType.Marble:
                    // Sine bands along the diagonal, bent by the turbulence and shifted into 0..1.
                    return 0.5 + 0.5 * Math.Sin((x + y) / 10.0 + 8 * t);
                case TexturerType.Textile:
                    // The two absolute sines add to 0..2, so their quarter plus half the
                    // turbulence stays in 0..1.
                    return 0.25 * (Math.Abs(Math.Sin(x / 2.0)) + Math.Abs(Math.Sin(y / 2.0))) + 0.5 * t;
                case TexturerType.Wood:
                    // Distance from the image centre in units of 8 pixels, pushed by turbulence;
                    // the fractional part makes repeating rings between 0 and 1.
                    double d = Math.Sqrt((x - w / 2.0) * (x - w / 2.0) + (y - h / 2.0) * (y - h / 2.0)) / 8 + 4 * t;
                    return d - Math.Floor(d);
                default:
                    return t;
            }
        }

        /// <summary>
        /// Four octaves of smoothed noise, the coarsest 32 pixels wide, scaled to 0..1.
        /// </summary>
        private static double Turbulence(int x, int y)
        {
            // Octave scales 1/32, 1/16, 1/8 and 1/4 with amplitudes 0.5, 0.25, 0.125 and 0.0625,
            // which add to 0.9375; dividing by that maps the largest possible sum to 1.
            double sum = 0, amplitude = 0.5, scale = 1 / 32.0;
            for (int octave = 0; octave < 4; octave++, amplitude /= 2, scale *= 2)
                sum += amplitude * SmoothNoise(x * scale, y * scale);
            return sum / 0.9375;
        }

        private static double SmoothNoise(double x, double y)
        {
            int ix = (int)Math.Floor(x), iy = (int)Math.Floor(y);
            double fx = x - ix, fy = y - iy;
            // Smoothstep 3f² - 2f³ eases the blend so the noise shows no creases along lattice
            // lines.
            fx = fx * fx * (3 - 2 * fx);
            fy = fy * fy * (3 - 2 * fy);
            double top = Noise(ix, iy) + (Noise(ix + 1, iy) - Noise(ix, iy)) * fx;
            double bottom = Noise(ix, iy + 1) + (Noise(ix + 1, iy + 1) - Noise(ix, iy + 1)) * fx;
            return top + (bottom - top) * fy;
        }

        /// <summary>
        /// Integer hash of a lattice point, 0..1.
        /// </summary>
        private static double Noise(int x, int y)
        {
            // Folds x and y into one integer; the mask at the end drops the sign bit so the
            // division yields 0..1.
            int n = x + y * 57;
            n = (n << 13) ^ n;
            return ((n * (n * n * 15731 + 789221) + 1376312589) & 0x7fffffff) / 2147483647.0;
        }
    }
}
