/*
 * Wraps a Commander's AccuSnap object as pass-through properties that read and write it on every
 * access without keeping copies. The only conversion is OsnapSetting, which is exposed as a string
 * and turned back into the library enum on assignment.
 */
#region Using directives

using System;
using Lorbefen.MediaGis.WinForms;

#endregion

namespace Animator.MediaDrawEditor.Helpers
{
    public class AccuSnapEditor
    {
        private Commander commander;

        public AccuSnapEditor(Commander commander)
        {
            this.commander = commander;
        }

        public bool Enabled
        {
            get { return commander.AccuSnap.Enabled; }
            set { commander.AccuSnap.Enabled = value; }
        }

        public int Sensitivity
        {
            get { return commander.AccuSnap.Sensitivity; }
            set { commander.AccuSnap.Sensitivity = value; }
        }

        public string OsnapSetting
        {
            // Returns the enum value as produced by ToString, so a string read here can be
            // assigned back to the setter and yields the same setting.
            get { return commander.AccuSnap.OsnapSetting.ToString(); }
            // Enum.Parse with ignoreCase true matches member names regardless of case and also
            // accepts a numeric string. An unknown name throws ArgumentException and null throws
            // ArgumentNullException, so the assignment never happens in either case.
            set { commander.AccuSnap.OsnapSetting = (Lorbefen.MediaGis.Core.OsnapSetting)Enum.Parse(typeof(Lorbefen.MediaGis.Core.OsnapSetting), value, true); }
        }

        public bool HiliteSnapped
        {
            get { return commander.AccuSnap.HiliteSnapped; }
            set { commander.AccuSnap.HiliteSnapped = value; }
        }

        public int SnapDivisor
        {
            get { return commander.AccuSnap.SnapDivisor; }
            set { commander.AccuSnap.SnapDivisor = value; }
        }

        public bool VertexSnapEnabled
        {
            get { return commander.AccuSnap.VertexSnapEnabled; }
            set { commander.AccuSnap.VertexSnapEnabled = value; }
        }

        public bool CtrlShiftSuspend
        {
            get { return commander.AccuSnap.CtrlShiftSuspend; }
            set { commander.AccuSnap.CtrlShiftSuspend = value; }
        }

        public System.Drawing.Color VertexSnapColor
        {
            get { return commander.AccuSnap.VertexSnapColor; }
            set { commander.AccuSnap.VertexSnapColor = value; }
        }

        public bool UseShiftKeyForVertexSnap
        {
            get { return commander.AccuSnap.UseShiftKeyForVertexSnap; }
            set { commander.AccuSnap.UseShiftKeyForVertexSnap = value; }
        }

        public string SnapLayerName
        {
            // The name is passed through as given; this class does not check that a layer of that
            // name exists.
            get { return commander.AccuSnap.SnapLayerName; }
            set { commander.AccuSnap.SnapLayerName = value; }
        }
    }
}
