using System;

namespace VideoTimeline.CommanderCore
{
    public delegate void TrackActionDoCommandEventHandler(object sender, TrackActionDoCommandEventArgs e);

    /// <summary>
    /// A command typed or handed back to a timeline action; a handler sets Handled when it used it.
    /// </summary>
    public class TrackActionDoCommandEventArgs : EventArgs
    {
        string _Command;
        bool _Handled;

        public TrackActionDoCommandEventArgs(string command, bool handled)
        {
            _Command = command;
            _Handled = handled;
        }

        public string Command
        {
            get { return _Command; }
        }

        public bool Handled
        {
            get { return _Handled; }
            set { _Handled = value; }
        }
    }
}
