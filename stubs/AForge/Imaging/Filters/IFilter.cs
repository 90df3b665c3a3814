// Stands in for AForge.Imaging.Filters.IFilter: a filter that returns a new, filtered bitmap.
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public interface IFilter
    {
        Bitmap Apply(Bitmap image);
    }
}
