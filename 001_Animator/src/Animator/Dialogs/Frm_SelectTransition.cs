/*
 * Hosts a transition-selection user control in a modal dialog and applies the chosen transition to
 * a track item only when the user confirms with OK.
 */
using System.Windows.Forms;
using Animator.UserControls;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace Animator.Dialogs
{
    public partial class Frm_SelectTransition : DevExpress.XtraEditors.XtraForm
    {
        public Frm_SelectTransition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The control is added and set up with EnterControl before ShowDialog, because ShowDialog
        /// blocks until OK or Cancel closes the form.
        /// </summary>
        public void EnterDialog(BaseTrackItem trackItem, Track track, int oid, double fps, bool isStart)
        {
            UserControl_SelectTransition control = new UserControl_SelectTransition
                {
                    Dock = DockStyle.Fill
                };

            panelControl_Content.Controls.Add(control);

            control.EnterControl(trackItem, track, oid, fps, isStart);

            DialogResult result = ShowDialog();

            // Cancel, Escape or closing the window skip both UpdateTrackItem and CloseControl.
            if (result != DialogResult.OK)
            {
                return;
            }

            control.UpdateTrackItem();

            control.CloseControl();
        }
    }
}
