using System;

using VideoTimeline.Engine;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

using Lorbefen.MediaGis.Core;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// The PolylineTrackItem class.
    /// </summary>
    public class PolylineTrackItem : OpenedTrackItem
    {
        /// <summary>
        /// Initializes a new instance of the PolylineTrackItem class.
        /// </summary>
        public PolylineTrackItem() : this(2)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolylineTrackItem class.
        /// </summary>
        /// <param name="numpts">The number of points.</param>
        public PolylineTrackItem(int numpts) : base(numpts, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolylineTrackItem class.
        /// </summary>
        /// <param name="pts">The points of the polyline.</param>
        public PolylineTrackItem(PointReal[] pts) : base(pts, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolylineTrackItem class as a segment.
        /// </summary>
        public PolylineTrackItem(PointReal p1, PointReal p2) : this(new PointReal[] { p1, p2 })
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolylineTrackItem class.
        /// </summary>
        /// <param name="vector">The points of the polyline.</param>
        public PolylineTrackItem(Vector vector) : base(vector, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolylineTrackItem class.
        /// </summary>
        /// <param name="p">The track item whose points are used.</param>
        public PolylineTrackItem(TrackItem p) : base(p.DrawPoints, true)
        {
        }
        
        /// <summary>
        /// Loads the PolylineTrackItem from a stream.
        /// </summary>
        /// <param name="r">The stream to read.</param>
        public override void LoadFromStream(System.IO.BinaryReader r)
        {
            // The bounds are not part of the saved data, so they are recomputed from the points
            // after every load.
            base.LoadFromStream(r);
            // Updates the bounds of the polyline track item.
            this.UpdateBounds();
        }
        
        /// <summary>
        /// Gets the ControlPointType by its given index.
        /// </summary>
        /// <param name="Index">The index associated to retrieve.</param>
        /// <returns>The control point type.</returns>
        public override ControlPointType GetControlPointType(int Index)
        {
            // Indices up to Points.Count+1 go to the base class, which covers the point handles
            // and the extra control points that follow them; anything higher is treated as Route.
            if (Index <= this.Points.Count + 1)
            {
                return base.GetControlPointType(Index);
            }
            else
            {
                return ControlPointType.Route;
            }
        }
        
        /// <summary>
        /// Updates a certain point.
        /// </summary>
        /// <param name="index">The index to be retrieved.</param>
        /// <param name="Value">The point to be updated.</param>
        public override void UpdateControlPoint(int index, PointReal Value)
        {
            // The update runs between BeginUpdate and EndUpdate, so a Move shifts all points as a
            // single change; the finally block makes sure EndUpdate runs even if an exception is
            // thrown.
            Points.BeginUpdate();
            try
            {
                switch (GetControlPointType(index))
                {
                    case ControlPointType.Square:
                        // Updates the point at the given specific index of the polyline track item.
                        Points[index] = Value;
                        break;
                    case ControlPointType.Cross:
                        MatrixReal transform;
                        PointReal rc;
                        MoveControlPoint(out rc);
                        // The translation is the distance from the current move handle to the new
                        // position; for example a handle at (10,10) dragged to (15,12) shifts
                        // every point by (5,2).
                        transform = MatrixReal.Translate2D(Value.X - rc.X, Value.Y - rc.Y);
                        for (int i = 0; i < Points.Count; i++)
                        {
                            Points[i] = MatrixReal.TransformPoint2D(Points[i], transform);
                        }
                        break;
                }
            }
            finally
            {
                Points.EndUpdate();
            }
        }
        
        /// <summary>
        /// Checks whether or not the polyline track item contains valid information.
        /// </summary>
        /// <returns>True if a polyline track item contains more than one points, False otherwise.</returns>
        public override bool ContainsValidInfo()
        {
            // A valid polyline track item contains at least two points.
            return Points.Count > 1;
        }
        
        /// <summary>
        /// Retrieves the updated bound.
        /// </summary>
        public override void UpdateBounds()
        {
            // Converts the points of the polyline track item into a bounding box.
            if (Points == null)
            {
                // Points can be null while a base constructor is still running, so bounds cannot
                // be computed yet at that point.
                return;
            }
            // When a transform is set, the bounds are taken of the transformed box, not the raw
            // points.
            Bounds = (TransformMatrix == null) ? DrawPoints.Bounds :
                MatrixReal.TransformBoundingBox2D(DrawPoints.Bounds, TransformMatrix);
        }
    }
}
