/*
 * Defines two filter parameter types, each applying a fixed AForge filter to a bitmap: one rotates
 * the red, green and blue channels, and the other convolves with a 5x5 kernel. Both first check
 * the filter's supported pixel formats and return the input unchanged if its format is not listed.
 * On success the input bitmap is disposed, the ref argument is set to null and the new bitmap is
 * returned, so callers must use the return value.
 */
using AForge.Imaging.Filters;
using System.Drawing;
using System.Drawing.Imaging;
using AForge.Imaging;

namespace VideoTimeline.ImageFilter
{
    public class RotateChannelsParams : ImageFilterParams
    {
        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.RotateChannels;
        }

        public override System.Drawing.Bitmap ApplyFilter(ref System.Drawing.Bitmap image)
        {
            // The filter is cast to BaseInPlacePartialFilter below because FormatTranslations is
            // not part of IFilter.
            IFilter f = new RotateChannels();

            PixelFormat sourcePixelFormat;

            // check source pixel format
            if (!((BaseInPlacePartialFilter)f).FormatTranslations.TryGetValue(image.PixelFormat, out sourcePixelFormat))
            {
                return image;
            }

            Bitmap newImage = f.Apply(image);
            image.Dispose();
            image = null;
            return newImage;
        }
    }

    public class ConvolutionParams : ImageFilterParams
    {
        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.Convolution;
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            // Weights fall from 6 at the centre to 1 at the corners, so nearer pixels count more.
            IFilter f = new Convolution(new int[,]{
                                            { 1, 2, 3, 2, 1},
                                            { 2, 4, 5, 4, 2},
                                            { 3, 5, 6, 5, 3},
                                            { 2, 4, 5, 4, 2},
                                            { 1, 2, 3, 2, 1}});

            PixelFormat sourcePixelFormat;

            // check source pixel format
            if (!((BaseUsingCopyPartialFilter)f).FormatTranslations.TryGetValue(image.PixelFormat, out sourcePixelFormat))
            {
                return image;
            }

            Bitmap newImage = f.Apply(image);
            image.Dispose();
            image = null;
            return newImage;
        }
    }
}
