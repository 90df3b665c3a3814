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
    /// Editor of a EventImageGaussianBlur event.
    /// </summary>
    public partial class Frm_EventImageGaussianBlur : XtraForm
    {
        public Frm_EventImageGaussianBlur()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventImageGaussianBlur eg)
        {
            this.Text = eg.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = eg.ShapeName;
            this.ceEnabled.Checked = eg.Enabled;
            this.ceDelay.EditValue = eg.Delay;
            this.ceDuration.EditValue = eg.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(eg);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)eg.Trigger;
            this.cbeTrigger.Enabled = false;
            this.spinStartRadius.EditValue = eg.ParamsStart.Radius;
            this.spinEndRadius.EditValue = eg.ParamsEnd.Radius;
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                eg.Enabled = this.ceEnabled.Checked;
                eg.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                eg.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                eg.EasingFunction = this.userControlEasing.SelectedEasing;
                eg.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                eg.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                eg.ParamsStart.Radius = Convert.ToInt32(this.spinStartRadius.EditValue);
                eg.ParamsEnd.Radius = Convert.ToInt32(this.spinEndRadius.EditValue);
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
