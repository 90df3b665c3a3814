/*
 * Polygon shape that adds nothing of its own; each constructor passes a shape to copy, a point
 * count, a point array or a vector straight to MediaBasePolygonShape.
 */
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaPolygonShape : MediaBasePolygonShape
    {
        public MediaPolygonShape(BaseShape shape) : base(shape)
        {
        }


        public MediaPolygonShape(int numPoints) : base(numPoints)
        {
        }

        public MediaPolygonShape(PointReal[] pts) : base(pts)
        {
        }

        public MediaPolygonShape(Vector vector) : base(vector)
        {
        }
    }
}
