using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Each pixel takes the colour of a random pixel at most Degree pixels away in x and in y. The
    /// random sequence starts the same every time, so one image always jitters the same way.
    /// </summary>
    public class JitterParams : ImageFilterParams
    {
        public JitterParams()
        {
            this.Degree = 4;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.Jitter;
        }

        [FilterProperty, FilterRange(0, 50, 1, false)]
        public int Degree { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            Degree = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(Degree);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                byte[] s = (byte[])p.Clone();
                Random rnd = new Random(0);
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        int src = FilterPixels.Index(w, h, x + rnd.Next(-Degree, Degree + 1), y + rnd.Next(-Degree, Degree + 1));
                        Array.Copy(s, src, p, (y * w + x) * 4, 4);
                    }
                }
            });
        }
    }
}
