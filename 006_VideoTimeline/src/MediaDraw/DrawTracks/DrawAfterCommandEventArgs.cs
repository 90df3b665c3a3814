/*
 * Carries a finished draw track action and its action ID to event handlers. Both values are set
 * once in the constructor and are read-only afterwards.
 */
using System;

namespace VideoTimeline.MediaDraw.DrawTracks
{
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
