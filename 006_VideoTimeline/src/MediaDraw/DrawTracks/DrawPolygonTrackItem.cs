/*
 * Draws a closed polygon from the given points, filled with BrushStyle and outlined with its own
 * PenStyle, and reports itself as closed to the shared item code.
 */
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// A closed polygon of the event timeline (the selection frame).
    /// </summary>
    public class DrawPolygonTrackItem : DrawTrackItem
    {
        PenStyle _PenStyle = new PenStyle();

        /// <summary>
        /// Capacity equals the point count, and all points are added in one BeginUpdate/EndUpdate
        /// batch.
        /// </summary>
        public DrawPolygonTrackItem(PointReal[] points) : base(points.Length, true)
        {
            Points.BeginUpdate();
            Points.AddPoints(points);
            Points.EndUpdate();
        }

        protected override PenStyle GetPenStyle()
        {
            return _PenStyle;
        }

        protected override void SetPenStyle(PenStyle value)
        {
            _PenStyle = value;
        }

        public override bool IsClosed()
        {
            return true;
        }

        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            DrawPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, mode);
        }
    }
}
