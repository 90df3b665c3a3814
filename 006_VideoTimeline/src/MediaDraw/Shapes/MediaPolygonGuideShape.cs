using Lorbefen.MediaGis.Core;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// A guide polygon (a clipping region or a target outline for events) that is created hidden,
    /// unfilled, with a dashed light pen.
    /// </summary>
    public class MediaPolygonGuideShape : MediaBasePolygonShape
    {
        private void Init()
        {
            Visible = false;
            BrushStyle.Style = FillStyle.None;
            PenStyle.Style = LineStyle.UseDashStyle;
            PenStyle.DashStyle = DashStyle.Dash;
            PenStyle.Color = Color.WhiteSmoke;
            PenStyle.Thickness = 2.0f;
        }

        public MediaPolygonGuideShape(int numPts)
        : base(numPts)
        {
            Init();
        }

        public MediaPolygonGuideShape(PointReal[] pts)
        : base(pts)
        {
            Init();
        }

        public MediaPolygonGuideShape(Vector vector)
        : base(vector)
        {
            Init();
        }

        /// <summary>
        /// Copies only the other shape's draw points, not its styles.
        /// </summary>
        public MediaPolygonGuideShape(BaseShape shape)
        : base(shape.DrawPoints)
        {
            Init();
        }
    }
}
