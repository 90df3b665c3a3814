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
    /// Editor of a EventImagePixelate event.
    /// </summary>
    public partial class Frm_EventImagePixelate : XtraForm
    {
        public Frm_EventImagePixelate()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventImagePixelate ep)
        {
            this.Text = ep.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = ep.ShapeName;
            this.ceEnabled.Checked = ep.Enabled;
            this.ceDelay.EditValue = ep.Delay;
            this.ceDuration.EditValue = ep.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(ep);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)ep.Trigger;
            this.cbeTrigger.Enabled = false;
            this.spinStartNumPixels.EditValue = ep.ParamsStart.NumPixels;
            this.spinEndNumPixels.EditValue = ep.ParamsEnd.NumPixels;
            this.ceStartGrid.Checked = ep.ParamsStart.Grid;
            this.ceEndGrid.Checked = ep.ParamsEnd.Grid;
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                ep.Enabled = this.ceEnabled.Checked;
                ep.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                ep.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                ep.EasingFunction = this.userControlEasing.SelectedEasing;
                ep.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                ep.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                ep.ParamsStart.NumPixels = Convert.ToInt32(this.spinStartNumPixels.EditValue);
                ep.ParamsEnd.NumPixels = Convert.ToInt32(this.spinEndNumPixels.EditValue);
                ep.ParamsStart.Grid = this.ceStartGrid.Checked;
                ep.ParamsEnd.Grid = this.ceEndGrid.Checked;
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
