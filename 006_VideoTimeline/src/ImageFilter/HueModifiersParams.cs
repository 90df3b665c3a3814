/*
 * Sets every pixel to the fixed hue Hue while keeping that pixel's own saturation and luminance,
 * working in place on the 4-byte-per-pixel buffer that FilterPixels.Apply passes to the lambda.
 * Hue is stored after the base data as an Int16 version and one Int32, and LoadFromStream reads
 * them back in that order.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Gives every pixel the hue Hue (degrees) and keeps its saturation and luminance.
    /// </summary>
    public class HueModifiersParams : ImageFilterParams
    {
        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.HueModifiers;
        }

        [FilterProperty, FilterRange(0, 359, 1, false)]
        public int Hue { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            Hue = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(Hue);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                for (int i = 0; i < p.Length; i += 4)
                {
                    double hue, sat, lum;
                    // The hue that comes out of this conversion is not used; only sat and lum are
                    // passed on.
                    FilterPixels.RgbToHsl(p, i, out hue, out sat, out lum);
                    FilterPixels.HslToRgb(Hue, sat, lum, p, i);
                }
            });
        }
    }
}
