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
    /// Editor of a EventBlurAreaGuide event.
    /// </summary>
    public partial class Frm_EventBlurAreaGuide : XtraForm
    {
        public Frm_EventBlurAreaGuide()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventBlurAreaGuide eb)
        {
            this.Text = eb.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = eb.ShapeName;
            this.ceEnabled.Checked = eb.Enabled;
            this.ceDelay.EditValue = eb.Delay;
            this.ceDuration.EditValue = eb.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(eb);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)eb.Trigger;
            this.cbeTrigger.Enabled = false;
            this.spinRadiusStart.EditValue = eb.RadiusStart;
            this.spinRadiusEnd.EditValue = eb.RadiusEnd;
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                eb.Enabled = this.ceEnabled.Checked;
                eb.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                eb.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                eb.EasingFunction = this.userControlEasing.SelectedEasing;
                eb.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                eb.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                eb.RadiusStart = Convert.ToInt32(this.spinRadiusStart.EditValue);
                eb.RadiusEnd = Convert.ToInt32(this.spinRadiusEnd.EditValue);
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
