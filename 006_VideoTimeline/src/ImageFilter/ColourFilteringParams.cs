/*
 * Colour range filter: a pixel is kept only if its red, green and blue each lie inside their
 * inclusive Low..High bounds, and every other pixel has its colour channels set to zero. The six
 * bounds are saved and loaded in a fixed order after the base data and a version number. The pixel
 * work runs through FilterPixels.Apply, which returns a new bitmap and disposes the input.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Keeps the pixels whose red, green and blue values all lie in their ranges and paints every
    /// other pixel black; alpha is left alone.
    /// </summary>
    public class ColourFilteringParams : ImageFilterParams
    {
        /// <summary>
        /// The defaults keep the reds, like HSLFilteringParams.
        /// </summary>
        public ColourFilteringParams()
        {
            // Red 100..255 with green and blue 0..75 keeps only strong reds; (200, 50, 40) stays
            // and (200, 90, 40) turns black.
            this.RedLow = 100;
            this.RedHigh = 255;
            this.GreenLow = 0;
            this.GreenHigh = 75;
            this.BlueLow = 0;
            this.BlueHigh = 75;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.ColourFiltering;
        }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public int RedLow { get; set; }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public int RedHigh { get; set; }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public int GreenLow { get; set; }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public int GreenHigh { get; set; }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public int BlueLow { get; set; }

        [FilterProperty, FilterRange(0, 255, 1, false)]
        public int BlueHigh { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            // The read order must match the write order in SaveToStream exactly, because the
            // values are stored without tags.
            RedLow = reader.ReadInt32();
            RedHigh = reader.ReadInt32();
            GreenLow = reader.ReadInt32();
            GreenHigh = reader.ReadInt32();
            BlueLow = reader.ReadInt32();
            BlueHigh = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(RedLow);
            writer.Write(RedHigh);
            writer.Write(GreenLow);
            writer.Write(GreenHigh);
            writer.Write(BlueLow);
            writer.Write(BlueHigh);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                for (int i = 0; i < p.Length; i += 4)
                {
                    // Byte offsets are B at i, G at i + 1 and R at i + 2. If any Low bound is
                    // above its High bound, no pixel can pass and the whole image turns black.
                    if (p[i + 2] >= RedLow && p[i + 2] <= RedHigh
                        && p[i + 1] >= GreenLow && p[i + 1] <= GreenHigh
                        && p[i] >= BlueLow && p[i] <= BlueHigh)
                        continue;
                    // Alpha at i + 3 is not touched, so removed pixels keep their opacity.
                    p[i] = p[i + 1] = p[i + 2] = 0;
                }
            });
        }
    }
}
