namespace Animator.MediaDrawEditor.GlobalEditors
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Licensing;
    using Lorbefen.MediaGis.Core;
    using VideoTimeline.MediaDraw.EventsDef;
    using VideoTimeline.MediaDraw.Shapes;

    /// <summary>
    /// Editor of a EventImplodeImage event.
    /// </summary>
    public partial class Frm_EventImplodeImage : XtraForm
    {
        public Frm_EventImplodeImage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventImplodeImage ei)
        {
            this.Text = ei.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = ei.ShapeName;
            this.ceEnabled.Checked = ei.Enabled;
            this.ceDelay.EditValue = ei.Delay;
            this.ceDuration.EditValue = ei.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(ei);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)ei.Trigger;
            this.cbeTrigger.Enabled = false;
            this.spinTurns.EditValue = ei.Turns;
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                ei.Enabled = this.ceEnabled.Checked;
                ei.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                ei.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                ei.EasingFunction = this.userControlEasing.SelectedEasing;
                ei.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                ei.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                ei.Turns = Convert.ToDouble(this.spinTurns.EditValue);
            }
            return result;
        }

        /// <summary>
        /// The delete button of a combo clears its selection.
        /// </summary>
        private void combo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                ((ComboBoxEdit)sender).EditValue = null;
        }

        private void cbeTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only triggers past the first one act on another shape.
            this.ceShapeName.Enabled = this.cbeTrigger.SelectedIndex > 0;
        }
    }
}
