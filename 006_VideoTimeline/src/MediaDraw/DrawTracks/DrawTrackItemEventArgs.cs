using System;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// An event row of the draw track control.
    /// </summary>
    public class DrawTrackItemEventArgs : EventArgs
    {
        DrawTrack _Track;

        public DrawTrackItemEventArgs(DrawTrack track)
        {
            _Track = track;
        }

        public DrawTrack Track
        {
            get { return _Track; }
        }
    }
}
