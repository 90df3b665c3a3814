using System;
using System.Windows.Forms;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// MouseEventArgs including reference to the original PointReal at the MouseEvent
    /// </summary>
    public class MouseEventArgs2D : MouseEventArgs
    {
        /// <summary>
        ///  The pixel Location at the MouseEvent converted to a PointReal
        /// </summary>
        public PointReal PointReal;

        /// <summary>
        /// constructor
        /// </summary>
        public MouseEventArgs2D()
            : base(MouseButtons.None, 0, 0, 0, 0)
        {
            // Gives PointReal a new object here, so args built with this constructor never start
            // with a null point.
            PointReal = new PointReal();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="button"></param>
        /// <param name="clicks"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="delta"></param>
        /// <param name="pointReal"></param>
        public MouseEventArgs2D(MouseButtons button, int clicks, int x, int y, int delta, PointReal pointReal)
            : base(button, clicks, x, y, delta)
        {
            // Stores the caller's reference, so the caller and this event share the same point
            // object.
            this.PointReal = pointReal;
        }

    }

    /// <summary>
    /// Description about ZoomEventArgs
    /// </summary>
    public class ZoomChangeEventArgs : EventArgs
    {
        /// <summary>
        /// new rectangle for Map's view
        /// </summary>
        public RectReal newViewPortArea;

        /// <summary>
        /// constructor
        /// </summary>
        public ZoomChangeEventArgs()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="viewPortArea"></param>
        public ZoomChangeEventArgs(RectReal viewPortArea)
        {
            // Passes the incoming rectangle to a RectReal constructor instead of keeping the
            // caller's reference.
            this.newViewPortArea = new RectReal(viewPortArea);
        }

    }
}
