/*
 * Edits a web-link event in a modal dialog. EnterDialog copies the event's fields into the
 * controls and shows the form, and only on OK writes the edited values back into the same event
 * object, so a cancel leaves it untouched. The trigger combo and the shape-name box start
 * disabled, and the trigger handler then enables the shape name for any trigger but the first.
 */
namespace Animator.ButtonEditor
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using VideoTimeline.MediaDraw.EventsDef;
    using VideoTimeline.Pages;

    /// <summary>
    /// Editor of a web-link event: the address a click opens and the browser target it opens in.
    /// </summary>
    public partial class Frm_EventWebLink : XtraForm
    {
        public Frm_EventWebLink()
        {
            this.InitializeComponent();
        }

        public DialogResult EnterDialog(EventWebLink ew)
        {
            this.Text = ew.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = ew.ShapeName;
            this.ceEnabled.Checked = ew.Enabled;
            this.ceDelay.EditValue = ew.Delay;
            this.ceDuration.EditValue = ew.Duration;
            this.userControlEasing.EnterControl(ew);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The selected index stands for the enum value, so it matches the names from
            // Enum.GetNames only while the trigger values run from zero without gaps; the
            // write-back casts the index back the same way.
            this.cbeTrigger.SelectedIndex = (byte)ew.Trigger;
            this.cbeTrigger.Enabled = false;
            this.teUrl.EditValue = ew.Url;
            // The HTML target names of a link; another name can be typed.
            this.cbeTarget.Properties.Items.AddRange(new string[] { "_blank", "_self", "_parent", "_top" });
            this.cbeTarget.EditValue = ew.Target;
            // Called here so the shape-name box matches the starting trigger: index 0 keeps it
            // disabled, index 2 enables it.
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            if (result == DialogResult.OK)
            {
                ew.Enabled = this.ceEnabled.Checked;
                ew.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                ew.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                ew.EasingFunction = this.userControlEasing.SelectedEasing;
                ew.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                ew.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                ew.Url = Convert.ToString(this.teUrl.EditValue);
                // A target cleared with the combo's delete button is null here and is stored as an
                // empty string.
                ew.Target = Convert.ToString(this.cbeTarget.EditValue);
            }
            return result;
        }

        private void combo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                ((ComboBoxEdit)sender).EditValue = null;
        }

        private void cbeTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ceShapeName.Enabled = this.cbeTrigger.SelectedIndex > 0;
        }
    }
}
