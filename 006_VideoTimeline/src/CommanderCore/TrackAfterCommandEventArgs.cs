using Lorbefen.MediaGis.WinForms;

namespace VideoTimeline.CommanderCore
{
    /// <summary>
    /// AfterCommand arguments of the track commander: the finished action is a TrackAction,
    /// not a map Action, so it is carried in TrackAction.
    /// </summary>
    public class TrackAfterCommandEventArgs : AfterCommandEventArgs
    {
        TrackAction _TrackAction;

        public TrackAfterCommandEventArgs(TrackAction action, string actionID)
            : base(null, actionID)
        {
            _TrackAction = action;
        }

        public TrackAction TrackAction
        {
            get { return _TrackAction; }
        }
    }
}
