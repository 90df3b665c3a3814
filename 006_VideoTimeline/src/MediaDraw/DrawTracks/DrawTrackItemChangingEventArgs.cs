using System;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// The item of a row is being (or was) moved or stretched to NewBounds; a null track means
    /// the change ended without one.
    /// </summary>
    public class DrawTrackItemChangingEventArgs : DrawTrackItemEventArgs
    {
        RectReal _NewBounds;

        public DrawTrackItemChangingEventArgs(DrawTrack track, RectReal newBounds)
            : base(track)
        {
            _NewBounds = newBounds;
        }

        public RectReal NewBounds
        {
            get { return _NewBounds; }
        }
    }
}
