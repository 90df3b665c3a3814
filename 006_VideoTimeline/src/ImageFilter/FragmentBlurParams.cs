/*
 * Fragment blur filter. ApplyFilter first computes one pixel offset per fragment from Distance and
 * evenly spaced angles. It then sets each pixel to the average of the source pixels at those
 * offsets, using FilterPixels.Index and Average. The three settings are stored after the base data
 * and a version number.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Fragment blur: the average of Fragments copies of the image, each moved Distance pixels in
    /// directions spread evenly around the circle, the first at Rotation degrees.
    /// </summary>
    public class FragmentBlurParams : ImageFilterParams
    {
        public FragmentBlurParams()
        {
            this.Fragments = 4;
            this.Distance = 8;
            this.Rotation = 45;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.FragmentBlur;
        }

        [FilterProperty, FilterRange(1, 50, 1, false)]
        public int Fragments { get; set; }

        [FilterProperty, FilterRange(0, 100, 1, false)]
        public int Distance { get; set; }

        [FilterProperty, FilterRange(0, 360, 1, true)]
        public double Rotation { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            Fragments = reader.ReadInt32();
            Distance = reader.ReadInt32();
            Rotation = reader.ReadDouble();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(Fragments);
            writer.Write(Distance);
            writer.Write(Rotation);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            // At least one fragment is used, so zero or negative Fragments still averages one
            // sample rather than dividing by zero.
            int n = Math.Max(1, Fragments);
            Point[] offsets = new Point[n];
            for (int k = 0; k < n; k++)
            {
                // Angles are spaced 360 / n degrees apart starting at Rotation; the defaults of 4,
                // 8 and 45 give offsets (6, 6), (-6, 6), (-6, -6) and (6, -6), since 8 * cos 45° ≈
                // 5.66 rounds to 6.
                double a = (Rotation + 360.0 * k / n) * Math.PI / 180;
                offsets[k] = new Point((int)Math.Round(Distance * Math.Cos(a)), (int)Math.Round(Distance * Math.Sin(a)));
            }

            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                // Samples are read from a copy, so averages written into p do not feed into later
                // pixels.
                byte[] s = (byte[])p.Clone();
                int[] indices = new int[n];
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        for (int k = 0; k < n; k++)
                            indices[k] = FilterPixels.Index(w, h, x + offsets[k].X, y + offsets[k].Y);
                        // All four bytes are averaged, alpha included.
                        FilterPixels.Average(s, indices, n, p, (y * w + x) * 4);
                    }
                }
            });
        }
    }
}
