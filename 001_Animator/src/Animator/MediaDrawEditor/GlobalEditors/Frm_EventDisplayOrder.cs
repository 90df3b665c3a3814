/*
 * Edits the common settings of bring-to-front and send-to-back events. Both public EnterDialog
 * overloads pass their event to EnterEvent, which fills the editors, hides the global grid, shows
 * the modal form, restores the grid and copies the values back only on OK. The trigger combo is
 * locked, and its change handler decides whether the shape combo can be edited.
 */
namespace Animator.MediaDrawEditor.GlobalEditors
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Lorbefen.MediaGis.Core;
    using VideoTimeline.MediaDraw.EventsDef;

    /// <summary>
    /// Editor of the display-order events (bring to front, send to back). They have no settings
    /// beyond the common ones.
    /// </summary>
    public partial class Frm_EventDisplayOrder : XtraForm
    {
        public Frm_EventDisplayOrder()
        {
            this.InitializeComponent();
        }

        public DialogResult EnterDialog(EventBringToFront ev)
        {
            return this.EnterEvent(ev);
        }

        public DialogResult EnterDialog(EventSendToBack ev)
        {
            return this.EnterEvent(ev);
        }

        /// <summary>
        /// Loads the common settings, shows the dialog and writes them back on OK.
        /// </summary>
        private DialogResult EnterEvent(EventBase ev)
        {
            this.Text = ev.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = ev.ShapeName;
            this.ceEnabled.Checked = ev.Enabled;
            this.ceDelay.EditValue = ev.Delay;
            this.ceDuration.EditValue = ev.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(ev);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The enum value is used as the list index and the OK branch casts the index back, so
            // the names' order must match the values.
            this.cbeTrigger.SelectedIndex = (byte)ev.Trigger;
            this.cbeTrigger.Enabled = false;
            // Called directly so the shape combo follows the trigger even if setting the index
            // raised no change event.
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                ev.Enabled = this.ceEnabled.Checked;
                // Convert.ToInt32 turns a null EditValue into 0.
                ev.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                ev.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                ev.EasingFunction = this.userControlEasing.SelectedEasing;
                ev.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                // A shape cleared with the delete button is null here, and Convert.ToString stores
                // it as an empty string.
                ev.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
            }
            return result;
        }

        private void combo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Other buttons, such as the drop-down, are left to the editor.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                ((ComboBoxEdit)sender).EditValue = null;
        }

        private void cbeTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 or 0 keeps the shape combo disabled.
            this.ceShapeName.Enabled = this.cbeTrigger.SelectedIndex > 0;
        }
    }
}
