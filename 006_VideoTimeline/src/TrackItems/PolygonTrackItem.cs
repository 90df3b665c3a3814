/*
 * A closed outline of any number of points. It draws itself through DrawPoints.DrawClosed with its
 * pen, brush and transform, and stores its pen and brush styles after the base point record.
 */
using System;
using System.Drawing;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// A closed polygon on the timeline (the selection frame).
    /// </summary>
    public class PolygonTrackItem : TrackItem
    {
        /// <summary>
        /// Own pen style, because the base class keeps no pen and returns null for it.
        /// </summary>
        PenStyle _PenStyle = new PenStyle();

        public PolygonTrackItem() : base(0, true)
        {
        }

        public PolygonTrackItem(int numPoints) : base(numPoints, true)
        {
        }

        /// <summary>
        /// The array's length sizes the vector before the points are added in one update; a null
        /// array fails at points.Length.
        /// </summary>
        public PolygonTrackItem(PointReal[] points) : base(points.Length, true)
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

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            _PenStyle.LoadFromStream(reader);
            BrushStyle.LoadFromStream(reader);
        }

        /// <summary>
        /// The order base record, pen, brush must match LoadFromStream.
        /// </summary>
        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            _PenStyle.SaveToStream(writer);
            BrushStyle.SaveToStream(writer);
        }
    }
}
