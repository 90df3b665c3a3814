using System.Drawing;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.Engine
{
    /// <summary>
    /// A grapher that owns the back-buffer image a control paints into, kept the size of its
    /// viewport.
    /// </summary>
    public class ImageGrapher : Grapher
    {
        Bitmap _Image;

        public ImageGrapher(float dpiX, float dpiY) : base(dpiX, dpiY)
        {
        }

        /// <summary>
        /// The buffer for a client area of size; a new one is made when the size changed.
        /// </summary>
        public Bitmap GetImage(Size size)
        {
            if (_Image == null || _Image.Size != size)
            {
                if (_Image != null)
                    _Image.Dispose();
                _Image = new Bitmap(System.Math.Max(1, size.Width), System.Math.Max(1, size.Height));
            }
            return _Image;
        }
    }
}
