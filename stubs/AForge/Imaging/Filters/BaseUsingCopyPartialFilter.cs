// Stands in for AForge.Imaging.Filters.BaseUsingCopyPartialFilter: a filter that reads only the source
// pixels and writes every result pixel into a separate destination, returned as a new bitmap.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    public abstract class BaseUsingCopyPartialFilter : IFilter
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
            PixelData source = PixelData.Read(image, FormatTranslations);
            PixelData destination = source.CloneEmpty();
            ProcessFilter(source, destination);
            return destination.ToBitmap();
        }

        internal abstract void ProcessFilter(PixelData source, PixelData destination);
    }
}
