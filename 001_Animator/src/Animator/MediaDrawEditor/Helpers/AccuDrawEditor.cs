/*
 * Exposes the settings of a Commander's AccuDraw object as flat get/set properties. Nothing is
 * cached: each getter reads and each setter writes commander.AccuDraw directly. Changes made
 * elsewhere on that object therefore show up here at once, and changes made here reach it
 * immediately.
 */
#region Using directives

using Lorbefen.MediaGis.WinForms;

#endregion

namespace Animator.MediaDrawEditor.Helpers
{
    public class AccuDrawEditor
    {
        /// <summary>
        /// This is where every value comes from. Every property dereferences it on each access, so
        /// it must be non-null before any property is read or set.
        /// </summary>
        private Commander commander;

        public AccuDrawEditor(Commander commander)
        {
            this.commander = commander;
        }

        public bool Enabled
        {
            get { return commander.AccuDraw.Enabled; }
            set { commander.AccuDraw.Enabled = value; }
        }

        public bool CtrlAltSuspend
        {
            get { return commander.AccuDraw.CtrlAltSuspend; }
            set { commander.AccuDraw.CtrlAltSuspend = value; }
        }

        public bool SnapToAxis
        {
            get { return commander.AccuDraw.SnapToAxis; }
            set { commander.AccuDraw.SnapToAxis = value; }
        }

        public bool RotateToSegments
        {
            get { return commander.AccuDraw.RotateToSegments; }
            set { commander.AccuDraw.RotateToSegments = value; }
        }

        /// <summary>
        /// Several names here differ from the AccuDraw member they map to. This one uses
        /// SnapUnRotated, SnapToSameDistance uses SnapSameDistance, and SnappedColor uses
        /// SnapColor.
        /// </summary>
        public bool SnapToUnrotated
        {
            get { return commander.AccuDraw.SnapUnRotated; }
            set { commander.AccuDraw.SnapUnRotated = value; }
        }

        public bool SnapToSameDistance
        {
            get { return commander.AccuDraw.SnapSameDistance; }
            set { commander.AccuDraw.SnapSameDistance = value; }
        }

        /// <summary>
        /// Integer values are passed through without range checks here, so any limit on PenWidth,
        /// FrameWidth or SnapTolerance is left to AccuDraw.
        /// </summary>
        public int PenWidth
        {
            get { return commander.AccuDraw.PenWidth; }
            set { commander.AccuDraw.PenWidth = value; }
        }

        /// <summary>
        /// Maps to AccuDraw.Width, not to a member named FrameWidth; SnapTolerance likewise maps to
        /// Tolerance.
        /// </summary>
        public int FrameWidth
        {
            get { return commander.AccuDraw.Width; }
            set { commander.AccuDraw.Width = value; }
        }
        public int SnapTolerance
        {
            get { return commander.AccuDraw.Tolerance; }
            set { commander.AccuDraw.Tolerance = value; }
        }
        /// <summary>
        /// Backed by AccuDraw.ReshapeAdvance; the value is passed through unchanged in both
        /// directions.
        /// </summary>
        public bool SkipOne
        {
            get { return commander.AccuDraw.ReshapeAdvance; }
            set { commander.AccuDraw.ReshapeAdvance = value; }
        }
        public System.Drawing.Color XAxisColor
        {
            get { return commander.AccuDraw.XAxisColor; }
            set { commander.AccuDraw.XAxisColor = value; }
        }
        public System.Drawing.Color YAxisColor
        {
            get { return commander.AccuDraw.YAxisColor; }
            set { commander.AccuDraw.YAxisColor = value; }
        }
        public System.Drawing.Color HiliteColor
        {
            get { return commander.AccuDraw.HiliteColor; }
            set { commander.AccuDraw.HiliteColor = value; }
        }
        public System.Drawing.Color FrameColor
        {
            get { return commander.AccuDraw.FrameColor; }
            set { commander.AccuDraw.FrameColor = value; }
        }
        public System.Drawing.Color SnappedColor
        {
            get { return commander.AccuDraw.SnapColor; }
            set { commander.AccuDraw.SnapColor = value; }
        }
        public System.Drawing.Color AuxLinesColor
        {
            get { return commander.AccuDraw.AuxLinesColor; }
            set { commander.AccuDraw.AuxLinesColor = value; }
        }
    }
}
