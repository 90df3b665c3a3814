using System;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;

namespace VideoTimeline.CommanderCore
{
    public delegate void TrackItemEventHandler(object sender, TrackItemEventArgs e);

    public delegate void TrackItemEnterEventHandler(object sender, TrackItemEnterEventArgs e);

    /// <summary>
    /// A track item given by its track and oid.
    /// </summary>
    public class TrackItemEventArgs : EventArgs
    {
        Track _Track;
        int _Oid;

        public TrackItemEventArgs(Track track, int oid)
        {
            _Track = track;
            _Oid = oid;
        }

        public Track Track
        {
            get { return _Track; }
        }

        public int Oid
        {
            get { return _Oid; }
        }
    }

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
