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
    /// Editor of a EventParticleSnow event.
    /// </summary>
    public partial class Frm_EventParticleSnow : XtraForm
    {
        public Frm_EventParticleSnow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventParticleSnow es)
        {
            this.Text = es.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = es.ShapeName;
            this.ceEnabled.Checked = es.Enabled;
            this.ceDelay.EditValue = es.Delay;
            this.ceDuration.EditValue = es.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(es);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)es.Trigger;
            this.cbeTrigger.Enabled = false;
            DialogHelpers.PopulateComboItems(this.cbeCompositeOperation.Properties);
            // A stored operation not in the list falls back to the first entry.
            this.cbeCompositeOperation.SelectedIndex = this.cbeCompositeOperation.Properties.Items.IndexOf(es.CompositeOperation);
            if (this.cbeCompositeOperation.SelectedIndex < 0)
                this.cbeCompositeOperation.SelectedIndex = 0;
            this.cbeParticleType.Properties.Items.AddRange(Enum.GetNames(typeof(ParticleType)));
            this.cbeParticleType.SelectedIndex = (int)es.ParticleType;
            this.cbeZoneAreaGuide.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(es.Layer.Layers.DataSource, this.cbeZoneAreaGuide.Properties, es.ZoneAreaGuide, typeof(MediaAreaGuideShape));
            this.spinRunAhead.EditValue = es.RunAhead;
            this.clrColorInit1.Color = es.ColorInit1;
            this.clrColorInit2.Color = es.ColorInit2;
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                es.Enabled = this.ceEnabled.Checked;
                es.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                es.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                es.EasingFunction = this.userControlEasing.SelectedEasing;
                es.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                es.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                es.CompositeOperation = this.cbeCompositeOperation.SelectedItem.ToString();
                es.ParticleType = (ParticleType)this.cbeParticleType.SelectedIndex;
                es.ZoneAreaGuide = Convert.ToString(this.cbeZoneAreaGuide.SelectedItem);
                es.RunAhead = Convert.ToInt32(this.spinRunAhead.EditValue);
                es.ColorInit1 = this.clrColorInit1.Color;
                es.ColorInit2 = this.clrColorInit2.Color;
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
