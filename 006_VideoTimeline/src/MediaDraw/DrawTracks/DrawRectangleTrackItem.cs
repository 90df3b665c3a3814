/*
 * Keeps an axis-aligned rectangle as two corner points and derives everything else from their
 * bounds. Drawing uses a five-point closed outline. The only handles are two points at mid-height
 * on the left and right edges, both of type Downright.
 */
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// The sizer of the event timeline: a rectangle whose left (0) and right (1) edge handles
    /// stretch the selected items in time.
    /// </summary>
    public class DrawRectangleTrackItem : DrawTrackItem
    {
        PenStyle _PenStyle = new PenStyle();

        public DrawRectangleTrackItem() : this(PointReal.Empty, PointReal.Empty)
        {
        }

        /// <summary>
        /// The corners go through Normalize before they are stored as the item's only two points.
        /// CanGrow is then locked so no further points can be added.
        /// </summary>
        public DrawRectangleTrackItem(PointReal p1, PointReal p2) : base(2, true)
        {
            RectReal r;
            r.Emin = p1;
            r.Emax = p2;
            r.Normalize();
            Points.BeginUpdate();
            Points.Add(r.Emin);
            Points.Add(r.Emax);
            Points.EndUpdate();
            Points.CanGrow = false;
            UpdateBounds();
        }

        protected override PenStyle GetPenStyle()
        {
            return _PenStyle;
        }

        protected override void SetPenStyle(PenStyle value)
        {
            _PenStyle = value;
        }

        protected override Vector GetDrawPoints()
        {
            // The fifth point repeats the first so that the outline closes.
            RectReal r = Globals.ReorderRect2D(Points.Bounds);
            Vector v = new Vector(5);
            v.Add(r.Emin);
            v.Add(r.Xmax, r.Ymin);
            v.Add(r.Emax);
            v.Add(r.Xmin, r.Ymax);
            v.Add(r.Emin);
            return v;
        }

        public override bool IsClosed()
        {
            return true;
        }

        public override Vector GetControlPoints()
        {
            RectReal r = Globals.ReorderRect2D(Points.Bounds);
            Vector v = new Vector(2);
            // The handles sit at mid-height. For X from 100 to 400 and Y from 10 to 30, they are
            // (100,20) and (400,20).
            v.Add(r.Xmin, (r.Ymin + r.Ymax) / 2);
            v.Add(r.Xmax, (r.Ymin + r.Ymax) / 2);
            return v;
        }

        public override ControlPointType GetControlPointType(int index)
        {
            // Indices 0 and 1 are the only visible handles; every other index is hidden.
            return (index == 0 || index == 1) ? ControlPointType.Downright : ControlPointType.Hidden;
        }

        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            DrawPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, mode);
        }
    }
}
