/*
 * Holds the settings for an AForge HSL filter, which keeps pixels inside a hue, saturation and
 * luminance band. It saves those settings to a binary stream after the base class's data and
 * applies them to a bitmap. Each setting is tagged with FilterProperty and a FilterRange that
 * gives its bounds. SaveToStream and LoadFromStream must write and read the same fields in the
 * same order. ApplyFilter builds a new AForge filter from the current values on every call.
 */
using System.IO;

using AForge;

using AForge.Imaging.Filters;

using System.Drawing.Imaging;

using System.Drawing;

namespace VideoTimeline.ImageFilter

{
    public class HSLFilteringParams : ImageFilterParams

    {

        public HSLFilteringParams()
        {

            // By default the hue runs from 330 to 30, so HueLow is above HueHigh; AForge's HSL
            // filter treats such a range as wrapping through 0 degrees.
            this.HueLow = 330;

            this.HueHigh = 30;

            this.SaturationLow = 0.0;

            this.SaturationHigh = 1.0;

            this.LuminanceLow = 0.0;

            this.LuminanceHigh = 1.0;
        }



        protected override ImageFilterType GetFilterType()
        {

            return ImageFilterType.HSLFiltering;
        }



        [FilterProperty()]
        [FilterRange(0, 359, 1, false)]
        public int HueLow
        {

            get;

            set;

        }

        [FilterProperty()]
        [FilterRange(0, 359, 1, false)]
        public int HueHigh
        {

            get;

            set;

        }

        [FilterRange(0.0, 1.0, 0.1, true)]
        [FilterProperty()]
        public double SaturationLow
        {

            get;

            set;

        }

        [FilterRange(0.0, 1.0, 0.1, true)]
        [FilterProperty()]
        public double SaturationHigh
        {

            get;

            set;

        }

        [FilterRange(0.0, 1.0, 0.1, true)]
        [FilterProperty()]
        public double LuminanceLow
        {

            get;

            set;

        }

        [FilterProperty()]
        [FilterRange(0.0, 1.0, 0.1, true)]
        public double LuminanceHigh
        {

            get;

            set;

        }



        public override void LoadFromStream(BinaryReader reader)

        {

            base.LoadFromStream(reader);

            // The version is read only to move past it in the stream; all six fields are read
            // whatever its value.
            short version = reader.ReadInt16();

            this.HueLow = reader.ReadInt32();

            this.HueHigh = reader.ReadInt32();

            this.SaturationLow = reader.ReadDouble();

            this.SaturationHigh = reader.ReadDouble();

            this.LuminanceLow = reader.ReadDouble();

            this.LuminanceHigh = reader.ReadDouble();

        }



        public override void SaveToStream(BinaryWriter writer)
        {

            base.SaveToStream(writer);

            // After the base data, the record is a 2-byte version, two 4-byte ints and four 8-byte
            // doubles, 42 bytes in all.
            short version = 100;

            writer.Write(version);

            writer.Write(this.HueLow);

            writer.Write(this.HueHigh);

            writer.Write(this.SaturationLow);

            writer.Write(this.SaturationHigh);

            writer.Write(this.LuminanceLow);

            writer.Write(this.LuminanceHigh);

        }


        public override Bitmap ApplyFilter(ref Bitmap image)

        {

            IFilter filter = new HSLFiltering(

                new IntRange(this.HueLow, this.HueHigh),

                new DoubleRange(this.SaturationLow, this.SaturationHigh),

                new DoubleRange(this.LuminanceLow, this.LuminanceHigh));



            PixelFormat format;

            // If the filter cannot handle the pixel format, the input bitmap is returned unchanged
            // and is not disposed.
            if (!((HSLFiltering)filter).FormatTranslations.TryGetValue(image.PixelFormat, out format))

            {

                return image;

            }



            var ret = filter.Apply(image);



            // On success the input is disposed and the caller's reference is set to null, so only
            // the returned bitmap is valid afterwards.
            image.Dispose();

            image = null;



            return ret;

        }
    }
}
