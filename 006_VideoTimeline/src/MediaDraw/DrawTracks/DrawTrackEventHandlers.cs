using System;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    public delegate void DrawTrackItemEventHandler(object sender, DrawTrackItemEventArgs e);

    public delegate void DrawTrackItemEnterEventHandler(object sender, DrawTrackItemEnterEventArgs e);

    public delegate void DrawTrackItemChangingEventHandler(object sender, DrawTrackItemChangingEventArgs e);

    public delegate void DrawAfterCommandEventHandler(object sender, DrawAfterCommandEventArgs e);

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

    /// <summary>
    /// An action of the draw track commander has finished.
    /// </summary>
    public class DrawAfterCommandEventArgs : EventArgs
    {
        DrawTrackAction _Action;
        string _ActionID;

        public DrawAfterCommandEventArgs(DrawTrackAction action, string actionID)
        {
            _Action = action;
            _ActionID = actionID;
        }

        public DrawTrackAction Action
        {
            get { return _Action; }
        }

        public string ActionID
        {
            get { return _ActionID; }
        }
    }
}
