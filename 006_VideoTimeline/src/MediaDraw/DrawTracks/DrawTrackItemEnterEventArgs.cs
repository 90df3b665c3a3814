using System;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// The mouse entered the item of a row at Point.
    /// </summary>
    public class DrawTrackItemEnterEventArgs : DrawTrackItemEventArgs
    {
        PointReal _Point;

        public DrawTrackItemEnterEventArgs(DrawTrack track, PointReal point)
            : base(track)
        {
            _Point = point;
        }

        public PointReal Point
        {
            get { return _Point; }
        }
    }
}
