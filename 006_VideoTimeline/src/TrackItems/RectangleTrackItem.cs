/*
 * Stores a rectangle as exactly two corner points and builds its closed five-point outline on
 * demand for drawing. Only two handles are exposed, at the middle of the left and right edges.
 * Dragging one changes only the x of that edge, so the height stays fixed. Pen and brush styles
 * follow the base point record in the stream.
 */
using System;
using System.Drawing;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.TracksCore;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// A rectangle given by two corners (the sizer and frames of the timeline). Its handles are the
    /// middles of the left (0) and right (1) edges: time can only be stretched horizontally.
    /// </summary>
    public class RectangleTrackItem : TrackItem
    {
        #region Fields -------------------------------------------------------------------------------

        /// <summary>
        /// Own pen style; the base class returns null for pens.
        /// </summary>
        PenStyle _PenStyle = new PenStyle();

        #endregion

        #region Construction/Destruction -------------------------------------------------------------

        public RectangleTrackItem() : this(PointReal.Empty, PointReal.Empty)
        {
        }

        public RectangleTrackItem(PointReal p1, PointReal p2) : base(2, true)
        {
            RectReal r;
            r.Emin = p1;
            r.Emax = p2;
            // The corners pass through Normalize before they are stored, so the order in which p1
            // and p2 were given does not carry over into Points.
            r.Normalize();
            Points.BeginUpdate();
            Points.Add(r.Emin);
            Points.Add(r.Emax);
            Points.EndUpdate();
            // Growth is switched off only after both corners are in, which fixes the item at two
            // points.
            Points.CanGrow = false;
            UpdateBounds();
        }

        #endregion

        #region Methods ------------------------------------------------------------------------------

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
            RectReal r;
            r.Emin = Points[0];
            r.Emax = Points[1];
            r.Normalize();
            // Five points with the first repeated last close the outline: corners (0,-1) and
            // (1000,0) give (0,-1), (1000,-1), (1000,0), (0,0), (0,-1).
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
            // Both handles sit at mid height: bounds x 0..1000, y -1..0 give (0,-0.5) and
            // (1000,-0.5).
            v.Add(r.Xmin, (r.Ymin + r.Ymax) / 2);
            v.Add(r.Xmax, (r.Ymin + r.Ymax) / 2);
            return v;
        }

        public override ControlPointType GetControlPointType(int index)
        {
            return (index == 0 || index == 1) ? ControlPointType.Scale : ControlPointType.Hidden;
        }

        /// <summary>
        /// Moving a handle moves that edge only.
        /// </summary>
        public override void UpdateControlPoint(int index, PointReal value)
        {
            // Indexes other than the two handles are ignored.
            if (index < 0 || index > 1)
                return;
            RectReal r = Globals.ReorderRect2D(Points.Bounds);
            Points.BeginUpdate();
            // Only value.X is used, so dragging a handle up or down leaves the rectangle's height
            // unchanged.
            if (index == 0)
                r.Xmin = value.X;
            else
                r.Xmax = value.X;
            Points[0] = r.Emin;
            Points[1] = r.Emax;
            Points.EndUpdate();
        }

        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            DrawPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, mode);
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            _PenStyle.LoadFromStream(reader);
            BrushStyle.LoadFromStream(reader);
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            _PenStyle.SaveToStream(writer);
            BrushStyle.SaveToStream(writer);
        }

        #endregion
    }
}
