using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Wet floor reflection inside the image: below the lowest row that holds a pixel with alpha
    /// above Ignore, and Distance rows further down, the picture is mirrored upside down, starting at
    /// opacity Alpha (0..1) and fading to nothing over TransparentArea rows (percent of the picture's
    /// height when PcTrans is set). Quality is the radius in pixels that softens the reflection
    /// across (0 keeps it sharp). The reflection is drawn over what lies below the picture.
    /// </summary>
    public class WetFloorParams : ImageFilterParams
    {
        public WetFloorParams()
        {
            this.TransparentArea = 50;
            this.PcTrans = true;
            this.Distance = 0;
            this.Alpha = 0.5;
            this.Ignore = 10;
            this.Quality = 0;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.WetFloor;
        }

        [FilterProperty, FilterRange(0, 100, 1, true)]
        public double TransparentArea { get; set; }

        [FilterProperty, FilterRange(0, 100, 1, true)]
        public double Distance { get; set; }

        [FilterProperty, FilterRange(0, 1, 0.1, true)]
        public double Alpha { get; set; }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public int Ignore { get; set; }

        [FilterProperty]
        public bool PcTrans { get; set; }

        [FilterProperty, FilterRange(0, 10, 1, false)]
        public int Quality { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            TransparentArea = reader.ReadDouble();
            Distance = reader.ReadDouble();
            Alpha = reader.ReadDouble();
            Ignore = reader.ReadInt32();
            PcTrans = reader.ReadByte() != 0;
            Quality = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(TransparentArea);
            writer.Write(Distance);
            writer.Write(Alpha);
            writer.Write(Ignore);
            writer.Write((byte)(PcTrans ? 1 : 0));
            writer.Write(Quality);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                int top = -1, bottom = -1;
                for (int i = 3; i < p.Length; i += 4)
                {
                    if (p[i] <= Ignore)
                        continue;
                    if (top < 0)
                        top = i / 4 / w;
                    bottom = i / 4 / w;
                }
                if (top < 0)
                    return;

                int height = bottom - top + 1;
                double fade = PcTrans ? height * TransparentArea / 100 : TransparentArea;
                int q = Math.Max(0, Quality);
                int[] indices = new int[2 * q + 1];
                byte[] c = new byte[4];
                for (int k = 0; k < height && k < fade; k++)
                {
                    int yd = bottom + 1 + (int)Distance + k;
                    if (yd >= h)
                        break;
                    double opacity = Alpha * (1 - k / fade);
                    for (int x = 0; x < w; x++)
                    {
                        for (int t = -q; t <= q; t++)
                            indices[t + q] = FilterPixels.Index(w, h, x + t, bottom - k);
                        FilterPixels.Average(p, indices, indices.Length, c, 0);

                        // Source-over: the reflection pixel with alpha a over the pixel below.
                        int d = (yd * w + x) * 4;
                        double a = c[3] / 255.0 * opacity, under = p[d + 3] / 255.0 * (1 - a);
                        double outA = a + under;
                        for (int ch = 0; ch < 3; ch++)
                            p[d + ch] = outA > 0 ? FilterPixels.ToByte((c[ch] * a + p[d + ch] * under) / outA) : (byte)0;
                        p[d + 3] = FilterPixels.ToByte(outA * 255);
                    }
                }
            });
        }
    }
}
