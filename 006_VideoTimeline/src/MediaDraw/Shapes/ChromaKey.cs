using System.Drawing;
using System.Drawing.Drawing2D;
using VideoTimeline.ImageFilter;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// The chroma key of an image or video shape: ChromaKeyParams' settings and keying, applied
    /// in place to the frame or picture about to be drawn.
    /// </summary>
    public class ChromaKey : ChromaKeyParams
    {
        public ChromaKey()
        {
            ChromaType = ChromaKeyType.None;
        }

        /// <summary>
        /// Keys bitmap in place: its key-coloured pixels turn transparent.
        /// </summary>
        public void Render(Bitmap bitmap)
        {
            if (bitmap == null || ChromaType == ChromaKeyType.None)
                return;
            Bitmap copy = new Bitmap(bitmap);
            Bitmap keyed = ApplyFilter(ref copy);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.DrawImage(keyed, 0, 0, bitmap.Width, bitmap.Height);
            }
            keyed.Dispose();
        }
    }
}
