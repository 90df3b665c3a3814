/*
 * Holds the input levels for an AForge linear levels filter on the red, green and blue channels.
 * It saves them to a binary stream after the base class's data and applies them to a bitmap. Each
 * bound carries FilterProperty and a FilterRange, and the constructor's defaults match the limits
 * of those ranges. SaveToStream and LoadFromStream use one shared field order. ApplyFilter checks
 * the pixel format, works on a clone of the image and returns a new bitmap in place of the input.
 */
using System.IO;

using AForge.Imaging.Filters;

using System.Drawing.Imaging;

using System.Drawing;

using AForge.Imaging;

using AForge;



namespace VideoTimeline.ImageFilter

{
    public class LevelsLinearParams : ImageFilterParams

    {

        public LevelsLinearParams()

        {

            // Each channel starts at the full span its FilterRange allows; for example, red runs
            // from 30 to 230.
            this.InRedLow = 30;

            this.InRedHigh = 230;

            this.InGreenLow = 50;

            this.InGreenHigh = 240;

            this.InBlueLow = 10;

            this.InBlueHigh = 210;
        }



        protected override ImageFilterType GetFilterType()

        {

            return ImageFilterType.LevelsLinear;

        }



        [FilterRange(30, 230, 1, false)]

        [FilterProperty()]

        public int InRedLow
        {

            get;

            set;

        }



        [FilterRange(30, 230, 1, false)]

        [FilterProperty()]

        public int InRedHigh
        {

            get;

            set;

        }



        [FilterProperty()]

        [FilterRange(50, 240, 1, false)]

        public int InGreenLow
        {

            get;

            set;

        }



        [FilterRange(50, 240, 1, false)]

        [FilterProperty()]

        public int InGreenHigh
        {

            get;

            set;

        }



        [FilterRange(10, 210, 1, false)]

        [FilterProperty()]

        public int InBlueLow
        {

            get;

            set;

        }



        [FilterRange(10, 210, 1, false)]

        [FilterProperty()]

        public int InBlueHigh
        {

            get;

            set;

        }



        public override void LoadFromStream(BinaryReader reader)

        {

            base.LoadFromStream(reader);

            // The version is read only to move past it in the stream; the six ints are read
            // whatever its value.
            short version = reader.ReadInt16();

            this.InRedLow = reader.ReadInt32();

            this.InRedHigh = reader.ReadInt32();

            this.InGreenLow = reader.ReadInt32();

            this.InGreenHigh = reader.ReadInt32();

            this.InBlueLow = reader.ReadInt32();

            this.InBlueHigh = reader.ReadInt32();

        }



        public override void SaveToStream(BinaryWriter writer)

        {

            base.SaveToStream(writer);

            // After the base data, the record is a 2-byte version and six 4-byte ints, 26 bytes in
            // all.
            short version = 100;

            writer.Write(version);

            writer.Write(this.InRedLow);

            writer.Write(this.InRedHigh);

            writer.Write(this.InGreenLow);

            writer.Write(this.InGreenHigh);

            writer.Write(this.InBlueLow);

            writer.Write(this.InBlueHigh);
        }

        public override Bitmap ApplyFilter(ref Bitmap image)

        {

            LevelsLinear filter = new LevelsLinear();



            PixelFormat format;

            // The check runs on a filter that still has default levels, which is enough because
            // only the pixel format is tested. An unsupported format returns the input unchanged
            // and not disposed.
            if (!filter.FormatTranslations.TryGetValue(image.PixelFormat, out format))

            {

                return image;

            }



            // The format check above tests the original image, and the levels are applied to
            // this copy of it.
            Bitmap imgSource = (Bitmap)image.Clone();



            // AForge stretches each input range linearly onto the output range, which is 0 to 255
            // by default. With red set to 30 to 230, a value of 130 becomes about 127, values at
            // or below 30 become 0, and values at or above 230 become 255.
            filter.InRed = new IntRange(this.InRedLow, this.InRedHigh);

            filter.InGreen = new IntRange(this.InGreenLow, this.InGreenHigh);

            filter.InBlue = new IntRange(this.InBlueLow, this.InBlueHigh);

            var imgDest = filter.Apply(imgSource);



            // On success both the input and the intermediate copy are disposed, and the
            // caller's reference is set to null. Only the returned bitmap may be used afterwards.
            image.Dispose();

            image = null;



            imgSource.Dispose();

            imgSource = null;



            return imgDest;

        }
    }
}
