using Lorbefen.MediaGis.Core;
using System.Drawing;
using System.Drawing.Drawing2D;
using VideoTimeline.MediaDraw.Shapes.MoreShapes;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// A guide rectangle, rotatable, that marks an area for events (targets of move, scale and
    /// rotate, zones of particles, areas to blur or pixelate). Created hidden, unfilled, with a
    /// dashed light pen.
    /// </summary>
    public class MediaAreaGuideShape : MediaBaseRectShape
    {
        public MediaAreaGuideShape()
            : base()
        {
            Init();
        }

        public MediaAreaGuideShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        {
            Init();
        }

        void Init()
        {
            Visible = false;
            BrushStyle.Style = FillStyle.None;
            PenStyle.Style = LineStyle.UseDashStyle;
            PenStyle.DashStyle = DashStyle.Dash;
            PenStyle.Color = Color.WhiteSmoke;
            PenStyle.Thickness = 2;
        }
    }
}
