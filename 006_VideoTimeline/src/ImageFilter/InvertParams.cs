/*
 * Applies the Invert filter to a bitmap and hands back a new bitmap in place of the caller's.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Lorbefen.MediaGis.Core;
using AForge.Imaging.Filters;

namespace VideoTimeline.ImageFilter
{
    public class InvertParams : ImageFilterParams
    {





        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.Invert;
        }

        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            IFilter filter = new Invert();

            PixelFormat pf;
            // An unsupported pixel format returns the input bitmap untouched and not disposed.
            if (!((Invert)filter).FormatTranslations.TryGetValue(image.PixelFormat, out pf)) return image;

            Bitmap im = filter.Apply(image);
            // On success the input is disposed and the ref argument set to null, so callers must
            // use the returned bitmap.
            image.Dispose();
            image = null;
            return im;

            
        }




        
    }
}
