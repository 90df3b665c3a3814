// Stands in for AForge.Imaging.Filters.BaseInPlacePartialFilter: a filter that works on the pixel bytes
// themselves; Apply leaves the source alone and returns the result as a new bitmap of the same format.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public abstract class BaseInPlacePartialFilter : IFilter
    {
        /// <summary>
        /// Source pixel formats the filter accepts, each mapped to the format of its result.
        /// </summary>
        public abstract Dictionary<PixelFormat, PixelFormat> FormatTranslations { get; }

        /// <summary>
        /// Throws UnsupportedImageFormatException for a format not in FormatTranslations.
        /// </summary>
        public Bitmap Apply(Bitmap image)
        {
            PixelData data = PixelData.Read(image, FormatTranslations);
            ProcessFilter(data);
            return data.ToBitmap();
        }

        internal abstract void ProcessFilter(PixelData data);
    }
}
