/*
 * Runs named drawing commands against a track commander and reports whether a command can run.
 * Both public methods go through DoExecute: Execute passes a commander, and QueryCanExecute passes
 * test mode with no commander.
 */
using System;
using System.Windows.Forms;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    public static class DrawCommandExecutorDef
    {

        public static bool QueryCanExecute(string command)
        {
            return DoExecute(null, command, null, true); // test mode
        }
        static bool CanRun(DrawTrackCommander commander)
        {
            return true;
        }
        /// <summary>
        /// Returns true only when a track action was built and pushed to the commander; every other
        /// path returns false.
        /// </summary>
        static bool DoExecute(DrawTrackCommander commander, string command, string actionID, bool test)
        {

            //---------------------------
            if (!test)
            {
                // Test mode skips this check, which is why QueryCanExecute can pass a null
                // commander.
                if ((commander == null) || (commander.TrackControl == null))
                {
                    return false;
                }
                //-------------------
            }
            DrawTrackAction trackAction = null;

            if (command.Equals("SCROLL"))
            {
            }
            else if (command.Equals("RESHAPE"))
            {
            }
            else
            {
                // An unrecognized command returns false at once in test mode; outside test mode it
                // goes on to the null-action check below.
                if (test)
                    return false;
            }
            //---------------------------
            if (trackAction != null)
            {
                commander.Push(trackAction, true, command, actionID);
                return true;
            }
            // trackAction is null;
            return false;
        }
        public static bool Execute(DrawTrackCommander commander, string command, string actionID)
        {
            return DoExecute(commander, command, actionID, false);
        }
        //----------------------------

    }


}
