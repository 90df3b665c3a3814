using System;
using VideoTimeline.TracksCore;

namespace VideoTimeline.CommanderCore
{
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
}
