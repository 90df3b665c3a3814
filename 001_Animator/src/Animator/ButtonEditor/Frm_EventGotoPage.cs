/*
 * Modal editor for a go-to-page event: EnterDialog copies the event's fields into the controls,
 * shows the form, and writes the edited values back into the same event object only when OK closes
 * it. Cancel leaves the event untouched. The trigger combo is filled and shown but disabled, and
 * its handler decides whether the shape-name combo can be used.
 */
namespace Animator.ButtonEditor
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using VideoTimeline.MediaDraw.EventsDef;
    using VideoTimeline.Pages;

    /// <summary>
    /// Editor of a go-to-page event: the name of the page a click opens.
    /// </summary>
    public partial class Frm_EventGotoPage : XtraForm
    {
        public Frm_EventGotoPage()
        {
            this.InitializeComponent();
        }

        public DialogResult EnterDialog(EventGotoPage eg)
        {
            this.Text = eg.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = eg.ShapeName;
            this.ceEnabled.Checked = eg.Enabled;
            this.ceDelay.EditValue = eg.Delay;
            this.ceDuration.EditValue = eg.Duration;
            this.userControlEasing.EnterControl(eg);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The cast treats each enum value as the position of its name in the list from
            // Enum.GetNames.
            this.cbeTrigger.SelectedIndex = (byte)eg.Trigger;
            this.cbeTrigger.Enabled = false;
            this.cbePageName.EditValue = eg.PageName;
            // Called explicitly so the shape-name state follows the trigger even if setting the
            // index raised no change event.
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            if (result == DialogResult.OK)
            {
                eg.Enabled = this.ceEnabled.Checked;
                // Convert.ToInt32 turns a null EditValue into 0.
                eg.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                eg.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                eg.EasingFunction = this.userControlEasing.SelectedEasing;
                eg.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                // A shape name cleared with the Delete button is null here and is stored as an
                // empty string.
                eg.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                eg.PageName = Convert.ToString(this.cbePageName.EditValue);
            }
            return result;
        }

        private void combo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Delete button clears the value; the Combo button keeps its dropdown
            // behaviour.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                ((ComboBoxEdit)sender).EditValue = null;
        }

        private void cbeTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0, the first trigger name, leaves the shape name disabled.
            this.ceShapeName.Enabled = this.cbeTrigger.SelectedIndex > 0;
        }
    }
}
