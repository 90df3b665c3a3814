/*
 * Replaces colour components of chosen pixels in YCbCr space: each pixel's blue, green and red are
 * converted to Y, Cb and Cr and tested against the three ranges. A selected pixel gets the flagged
 * components from the fill colour before converting back in place. FillOutsideRange decides
 * whether pixels outside or inside the ranges are selected. Settings follow the base data as an
 * Int16 version, nine doubles, three Int16 index values and four one-byte flags, read back in the
 * order SaveToStream writes them.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Filters in YCbCr colour space (Y 0..1, Cb and Cr -0.5..0.5): pixels outside the Y, Cb and Cr
    /// ranges (inside them when FillOutsideRange is false) get the fill colour's Y, Cb and Cr, each
    /// only where its Update flag is set. Alpha is kept.
    /// </summary>
    public class YCbCrFilteringParams : ImageFilterParams
    {
        public YCbCrFilteringParams()
        {
            this.YLow = 0;
            this.YHigh = 1;
            this.CbLow = -0.2;
            this.CbHigh = 0.2;
            this.CrLow = -0.2;
            this.CrHigh = 0.2;
            this.FillOutsideRange = true;
            this.UpdateY = true;
            this.UpdateCb = true;
            this.UpdateCr = true;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.YCbCrFiltering;
        }

        [FilterProperty, FilterRange(0, 1, 0.1, true)]
        public double YLow { get; set; }

        [FilterProperty, FilterRange(0, 1, 0.1, true)]
        public double YHigh { get; set; }

        [FilterProperty, FilterRange(-0.5, 0.5, 0.1, true)]
        public double CbLow { get; set; }

        [FilterProperty, FilterRange(-0.5, 0.5, 0.1, true)]
        public double CbHigh { get; set; }

        [FilterProperty, FilterRange(-0.5, 0.5, 0.1, true)]
        public double CrLow { get; set; }

        [FilterProperty, FilterRange(-0.5, 0.5, 0.1, true)]
        public double CrHigh { get; set; }

        [FilterProperty, FilterRange(0, 1, 0.1, true)]
        public double FillColorY { get; set; }

        [FilterProperty, FilterRange(-0.5, 0.5, 0.1, true)]
        public double FillColorCb { get; set; }

        [FilterProperty, FilterRange(-0.5, 0.5, 0.1, true)]
        public double FillColorCr { get; set; }

        /// <summary>
        /// The three index values are kept and saved for the editor; the fill uses FillColorY, Cb and Cr.
        /// </summary>
        public short FillColorYIndex { get; set; }

        public short FillColorCbIndex { get; set; }

        public short FillColorCrIndex { get; set; }

        [FilterProperty]
        public bool FillOutsideRange { get; set; }

        [FilterProperty]
        public bool UpdateY { get; set; }

        [FilterProperty]
        public bool UpdateCb { get; set; }

        [FilterProperty]
        public bool UpdateCr { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            YLow = reader.ReadDouble();
            YHigh = reader.ReadDouble();
            CbLow = reader.ReadDouble();
            CbHigh = reader.ReadDouble();
            CrLow = reader.ReadDouble();
            CrHigh = reader.ReadDouble();
            FillColorY = reader.ReadDouble();
            FillColorCb = reader.ReadDouble();
            FillColorCr = reader.ReadDouble();
            // The three index values sit between the fill colour doubles and the flags, so their
            // position must match SaveToStream.
            FillColorYIndex = reader.ReadInt16();
            FillColorCbIndex = reader.ReadInt16();
            FillColorCrIndex = reader.ReadInt16();
            // Each bool takes one byte, nonzero meaning true.
            FillOutsideRange = reader.ReadByte() != 0;
            UpdateY = reader.ReadByte() != 0;
            UpdateCb = reader.ReadByte() != 0;
            UpdateCr = reader.ReadByte() != 0;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(YLow);
            writer.Write(YHigh);
            writer.Write(CbLow);
            writer.Write(CbHigh);
            writer.Write(CrLow);
            writer.Write(CrHigh);
            writer.Write(FillColorY);
            writer.Write(FillColorCb);
            writer.Write(FillColorCr);
            writer.Write(FillColorYIndex);
            writer.Write(FillColorCbIndex);
            writer.Write(FillColorCrIndex);
            writer.Write((byte)(FillOutsideRange ? 1 : 0));
            writer.Write((byte)(UpdateY ? 1 : 0));
            writer.Write((byte)(UpdateCb ? 1 : 0));
            writer.Write((byte)(UpdateCr ? 1 : 0));
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                for (int i = 0; i < p.Length; i += 4)
                {
                    // The buffer keeps blue at i, green at i + 1 and red at i + 2, each scaled
                    // here to 0..1.
                    double r = p[i + 2] / 255.0, g = p[i + 1] / 255.0, b = p[i] / 255.0;
                    // Full-range BT.601 coefficients as used by JPEG: pure red (1, 0, 0) gives Y
                    // 0.299, Cb -0.169 and Cr 0.5.
                    double y = 0.299 * r + 0.587 * g + 0.114 * b;
                    double cb = -0.168736 * r - 0.331264 * g + 0.5 * b;
                    double cr = 0.5 * r - 0.418688 * g - 0.081312 * b;

                    // All six bounds are inclusive; with the defaults, pure red fails because its
                    // Cr of 0.5 is above CrHigh 0.2, while mid gray (Cb = Cr = 0) passes.
                    bool inside = y >= YLow && y <= YHigh && cb >= CbLow && cb <= CbHigh && cr >= CrLow && cr <= CrHigh;
                    // A pixel is left untouched when its inside flag equals FillOutsideRange: with
                    // the flag true, inside pixels are skipped and outside ones filled; with it
                    // false, the reverse.
                    if (inside == FillOutsideRange)
                        continue;

                    // Components whose flag is off keep the pixel's own value, so setting only
                    // UpdateY changes brightness and keeps the tint.
                    if (UpdateY) y = FillColorY;
                    if (UpdateCb) cb = FillColorCb;
                    if (UpdateCr) cr = FillColorCr;
                    // Inverse of the conversion above; a fill colour far outside the gamut can
                    // push a channel below 0 or above 1 before ToByte.
                    p[i + 2] = FilterPixels.ToByte(255 * (y + 1.402 * cr));
                    p[i + 1] = FilterPixels.ToByte(255 * (y - 0.344136 * cb - 0.714136 * cr));
                    p[i] = FilterPixels.ToByte(255 * (y + 1.772 * cb));
                }
            });
        }
    }
}
