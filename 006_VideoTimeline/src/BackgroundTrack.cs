using Lorbefen.MediaGis.Core;

namespace VideoTimeline
{
    /// <summary>
    /// The band a track (or an event row) takes on a timeline: from time 0 to the end of the
    /// visible or used time, between the row's Y limits.
    /// </summary>
    public class BackgroundTrack
    {
        RectReal _Bounds;

        public BackgroundTrack(RectReal bounds)
        {
            _Bounds = bounds;
        }

        public RectReal Bounds
        {
            get { return _Bounds; }
        }
    }
}
