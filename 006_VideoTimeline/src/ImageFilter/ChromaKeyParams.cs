using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Chroma key: for a green key, d = G - max(R, B) (for a blue key, B - max(R, G)). A pixel with d
    /// at or below AlphaFunction_LowBound stays opaque, at or above AlphaFunction_UpperBound turns
    /// fully transparent, and in between fades linearly. SoftenGreen (0..255) takes that share of d
    /// off the key channel, so green (or blue) spill on the kept pixels is toned down.
    /// </summary>
    public class ChromaKeyParams : ImageFilterParams
    {
        public ChromaKeyParams()
        {
            this.ChromaType = ChromaKeyType.KeyGreen;
            this.AlphaFunction_LowBound = 20;
            this.AlphaFunction_UpperBound = 80;
            this.SoftenGreen = 128;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.ChromaKey;
        }

        public ChromaKeyType ChromaType { get; set; }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public int AlphaFunction_LowBound { get; set; }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public int AlphaFunction_UpperBound { get; set; }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public byte SoftenGreen { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            ChromaType = (ChromaKeyType)reader.ReadByte();
            AlphaFunction_LowBound = reader.ReadInt32();
            AlphaFunction_UpperBound = reader.ReadInt32();
            SoftenGreen = reader.ReadByte();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write((byte)ChromaType);
            writer.Write(AlphaFunction_LowBound);
            writer.Write(AlphaFunction_UpperBound);
            writer.Write(SoftenGreen);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            if (ChromaType == ChromaKeyType.None)
                return image;

            // Byte offset of the key channel in B, G, R order, and of the two others.
            int key = (ChromaType == ChromaKeyType.KeyGreen) ? 1 : 0;
            int other = (ChromaType == ChromaKeyType.KeyGreen) ? 0 : 1;
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                for (int i = 0; i < p.Length; i += 4)
                {
                    int d = p[i + key] - Math.Max(p[i + other], p[i + 2]);
                    if (d <= 0)
                        continue;

                    p[i + key] = (byte)(p[i + key] - d * SoftenGreen / 255);
                    if (d <= AlphaFunction_LowBound)
                        continue;
                    int alpha = (d >= AlphaFunction_UpperBound) ? 0
                        : 255 * (AlphaFunction_UpperBound - d) / (AlphaFunction_UpperBound - AlphaFunction_LowBound);
                    p[i + 3] = (byte)Math.Min(p[i + 3], alpha);
                }
            });
        }
    }
}
