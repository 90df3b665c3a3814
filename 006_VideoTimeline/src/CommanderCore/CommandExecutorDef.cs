/*
 * Maps command strings to track actions and pushes them onto a TrackCommander. A single DoExecute
 * routine serves two callers: QueryCanExecute runs it in test mode with no commander, where it
 * only answers whether the string is known, and Execute runs it for real, building the action and
 * pushing it. Only "SCROLL" and "RESHAPE" are recognised, compared with case-sensitive Equals.
 */
using System;

namespace VideoTimeline.CommanderCore
{
	public static class CommandExecutorDef
    {
        public static bool QueryCanExecute(string command)
        {
            return DoExecute(null, command, null, true);
        }

        private static bool CanRun(TrackCommander commander)
        {
            return true;
        }

        /// <summary>
        /// In test mode the commander is never touched, so QueryCanExecute can pass null. A null
        /// command throws at the first Equals call in either mode.
        /// </summary>
        private static bool DoExecute(TrackCommander commander, string command, string actionID, bool test)
        {
            // A real run needs both a commander and its TrackControl; without them it returns
            // false before any action is built.
            if (!test)
            {
                if (commander == null || commander.TrackControl == null)
                    return false;
            }

            TrackAction action = null;

            if (command.Equals("SCROLL"))
            {
                // Test mode answers as soon as a known command matches, so no action object is
                // created.
                if (test) return true;
                action = new ScrollAction();
            }

            if (command.Equals("RESHAPE"))
            {
                if (test) return true;
                action = new ReshapeTrackItemAction();
            }

            else if (test)
                return false;

            // An unknown command leaves action null and yields false. A known one is pushed with
            // the command string and actionID passed through.
            if (action != null)
            {
                commander.Push(action, true, command, actionID);
                return true;
            }

            return false;
        }

        public static bool Execute(TrackCommander commander, string command, string actionID)
        {
            return DoExecute(commander, command, actionID, false);
        }
	}
}
