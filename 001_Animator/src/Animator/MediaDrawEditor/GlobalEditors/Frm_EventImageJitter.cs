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
    /// Editor of a EventImageJitter event.
    /// </summary>
    public partial class Frm_EventImageJitter : XtraForm
    {
        public Frm_EventImageJitter()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventImageJitter ej)
        {
            this.Text = ej.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = ej.ShapeName;
            this.ceEnabled.Checked = ej.Enabled;
            this.ceDelay.EditValue = ej.Delay;
            this.ceDuration.EditValue = ej.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(ej);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)ej.Trigger;
            this.cbeTrigger.Enabled = false;
            this.spinStartDegree.EditValue = ej.ParamsStart.Degree;
            this.spinEndDegree.EditValue = ej.ParamsEnd.Degree;
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                ej.Enabled = this.ceEnabled.Checked;
                ej.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                ej.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                ej.EasingFunction = this.userControlEasing.SelectedEasing;
                ej.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                ej.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                ej.ParamsStart.Degree = Convert.ToInt32(this.spinStartDegree.EditValue);
                ej.ParamsEnd.Degree = Convert.ToInt32(this.spinEndDegree.EditValue);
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
