using Lorbefen.MediaGis.Core;
using VideoTimeline.TrackItems;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// An item of the per-shape event timeline: the same geometry as a track item, plus control
    /// point updates that know the kind of point dragged.
    /// </summary>
    public abstract class DrawTrackItem : TrackItem
    {
        public DrawTrackItem(int numPoints, bool canGrow)
            : base(numPoints, canGrow)
        {
        }

        /// <summary>
        /// Moves control point index to value; the base ignores the kind.
        /// </summary>
        public virtual void UpdateControlPoint(int index, ControlPointType type, PointReal value)
        {
            UpdateControlPoint(index, value);
        }
    }
}
