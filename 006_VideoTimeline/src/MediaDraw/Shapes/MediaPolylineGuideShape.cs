/*
 * A guide polyline that starts hidden and draws as a dashed, 2-pixel WhiteSmoke line; every
 * constructor hands its points to the base and then applies that styling through Init.
 */
using Lorbefen.MediaGis.Core;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaPolylineGuideShape : MediaBasePolylineShape
    {
        private void Init()
        {
            Visible = false;
            PenStyle.Style = LineStyle.UseDashStyle;
            PenStyle.DashStyle = DashStyle.Dash;
            PenStyle.Color = Color.WhiteSmoke;
            PenStyle.Thickness = 2.0f;
        }

        public MediaPolylineGuideShape(int numPts)
        : base(numPts)
        {
            Init();
        }

        public MediaPolylineGuideShape(PointReal[] pts)
        : base(pts)
        {
            Init();
        }

        public MediaPolylineGuideShape(Vector vector)
        : base(vector)
        {
            Init();
        }

        /// <summary>
        /// Copies the other shape's DrawPoints, not its Points.
        /// </summary>
        public MediaPolylineGuideShape(BaseShape shape)
        : base(shape.DrawPoints)
        {
            Init();
        }
    }
}
