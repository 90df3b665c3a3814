/*
 * Zoom blur filter settings: Amount is saved after the base filter settings behind a 16-bit
 * version, and ApplyFilter passes FilterPixels.Apply a routine that averages 16 points on the
 * segment from each pixel toward the zoom centre.
 */
using System;
using System.Drawing;
using System.IO;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Zoom blur: each pixel becomes the average of 16 samples on the line from it toward the zoom
    /// centre, covering Amount percent of that distance. The centre is the image centre moved by
    /// Position (pixels).
    /// </summary>
    public class ZoomBlurParams : ImageFilterParams
    {
        private const int Samples = 16;

        public ZoomBlurParams()
        {
            this.Amount = 10;
        }

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.ZoomBlur;
        }

        [FilterProperty, FilterRange(0, 100, 1, false)]
        public int Amount { get; set; }

        public override void LoadFromStream(BinaryReader reader)
        {
            // Read order mirrors SaveToStream: base settings, then the 16-bit version, then
            // Amount.
            base.LoadFromStream(reader);
            Int16 version = reader.ReadInt16();
            Amount = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            Int16 version = 100;
            writer.Write(version);
            writer.Write(Amount);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            return FilterPixels.Apply(ref image, (p, w, h) =>
            {
                // Samples come from the copy s, made before any pixel is processed.
                byte[] s = (byte[])p.Clone();
                int[] indices = new int[Samples];
                // With w = 640 and Position.X = 20, cx = 340.
                double cx = w / 2.0 + Position.X, cy = h / 2.0 + Position.Y;
                // Sample k lies k * step of the way to the centre: with Amount 100, x = 0 and cx =
                // 50, k = 15 gives 46.875, rounded to 47, while k = 0 is the pixel itself.
                double step = Amount / 100.0 / Samples;
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        for (int k = 0; k < Samples; k++)
                            indices[k] = FilterPixels.Index(w, h,
                                (int)Math.Round(x + (cx - x) * step * k), (int)Math.Round(y + (cy - y) * step * k));
                        // (y * w + x) * 4 is the pixel's byte offset at four bytes per pixel.
                        FilterPixels.Average(s, indices, Samples, p, (y * w + x) * 4);
                    }
                }
            });
        }
    }
}
