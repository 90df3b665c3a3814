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
    /// Editor of a EventHideLayer event.
    /// </summary>
    public partial class Frm_EventHideLayer : XtraForm
    {
        public Frm_EventHideLayer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventHideLayer el)
        {
            this.Text = el.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = el.ShapeName;
            this.ceEnabled.Checked = el.Enabled;
            this.ceDelay.EditValue = el.Delay;
            this.ceDuration.EditValue = el.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(el);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)el.Trigger;
            this.cbeTrigger.Enabled = false;
            // Every layer of the drawing is offered by name.
            foreach (Layer layer in el.Layer.Layers)
            {
                this.cbeLayerName.Properties.Items.Add(layer.Name);
            }
            this.cbeLayerName.SelectedIndex = this.cbeLayerName.Properties.Items.IndexOf(el.LayerName);
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                el.Enabled = this.ceEnabled.Checked;
                el.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                el.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                el.EasingFunction = this.userControlEasing.SelectedEasing;
                el.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                el.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                el.LayerName = Convert.ToString(this.cbeLayerName.SelectedItem);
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
