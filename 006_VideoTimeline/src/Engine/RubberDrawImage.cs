/*
 * Draws a fixed image as an overlay at a pixel position. The draw is skipped when the image's
 * area, converted through the grapher to real coordinates, falls outside the view area. Both
 * equality checks always return false.
 */
using System.Drawing;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.Engine
{
    public class RubberDrawImage : IRubberDraw
    {
        Image _Image;
        /// <summary>
        /// _X and _Y are device pixels: they build the Rectangle passed to RectToReal and are also
        /// the point the image is drawn at.
        /// </summary>
        int _X;
        int _Y;

        #region public Image Image
        public Image Image
        {
            get
            {
                return _Image;
            }
        }
        #endregion

        #region public int X
        public int X
        {
            get
            {
                return _X;
            }
        }
        #endregion

        #region public int Y
        public int Y
        {
            get
            {
                return _Y;
            }
        }
        #endregion

        #region Constructor
        public RubberDrawImage(Image image, int x, int y)
        {
            _Image = image;
            _X = x;
            _Y = y;
        }
        #endregion

        #region public void RubberDraw
        public void RubberDraw(Grapher grapher, Graphics graphics, RectReal viewArea)
        {
            // The visibility test works in real units, so the pixel rectangle, sized from the
            // image's own width and height, is converted first.
            RectReal viewRectReal = grapher.RectToReal(new Rectangle(_X,_Y,_Image.Width,_Image.Height));
            bool intersect = Globals.IsRectVisible(viewRectReal, viewArea);
            if (!intersect)
            {
                return;
            }

            // The image is drawn at its native size with no scaling.
            graphics.DrawImageUnscaled(_Image, _X, _Y);
        }
        #endregion

        #region public bool TrackItemEquals
        /// <summary>
        /// Returns false for every track item; TagEquals below likewise returns false for every
        /// tag.
        /// </summary>
        public bool TrackItemEquals(VideoTimeline.TrackItems.TrackItem shape)
        {
            return false;
        }
        #endregion

        #region public bool TagEquals
        public bool TagEquals(int tag)
        {
            return false;
        }
        #endregion
    }
}
