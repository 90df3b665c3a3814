using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;

namespace VideoTimeline.CommanderCore
{
    /// <summary>
    /// The mouse entered a track item at Point.
    /// </summary>
    public class TrackItemEnterEventArgs : TrackItemEventArgs
    {
        PointReal _Point;

        public TrackItemEnterEventArgs(Track track, int oid, PointReal point)
            : base(track, oid)
        {
            _Point = point;
        }

        public PointReal Point
        {
            get { return _Point; }
        }
    }
}
