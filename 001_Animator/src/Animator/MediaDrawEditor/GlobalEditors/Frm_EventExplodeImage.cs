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
    /// Editor of a EventExplodeImage event.
    /// </summary>
    public partial class Frm_EventExplodeImage : XtraForm
    {
        public Frm_EventExplodeImage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventExplodeImage ee)
        {
            this.Text = ee.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = ee.ShapeName;
            this.ceEnabled.Checked = ee.Enabled;
            this.ceDelay.EditValue = ee.Delay;
            this.ceDuration.EditValue = ee.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(ee);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)ee.Trigger;
            this.cbeTrigger.Enabled = false;
            DataSource source = ee.Layer.Layers.DataSource;
            this.cbeOriginAreaGuide.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(source, this.cbeOriginAreaGuide.Properties, ee.OriginAreaGuide, typeof(MediaAreaGuideShape));
            this.cbeDeathZoneAreaGuide.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(source, this.cbeDeathZoneAreaGuide.Properties, ee.DeathZoneAreaGuide, typeof(MediaAreaGuideShape));
            this.spinParticleSize.EditValue = ee.ParticleSize;
            this.spinPower.EditValue = ee.Power;
            this.spinExpansionRate.EditValue = ee.ExpansionRate;
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                ee.Enabled = this.ceEnabled.Checked;
                ee.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                ee.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                ee.EasingFunction = this.userControlEasing.SelectedEasing;
                ee.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                ee.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                ee.OriginAreaGuide = Convert.ToString(this.cbeOriginAreaGuide.SelectedItem);
                ee.DeathZoneAreaGuide = Convert.ToString(this.cbeDeathZoneAreaGuide.SelectedItem);
                ee.ParticleSize = Convert.ToInt32(this.spinParticleSize.EditValue);
                ee.Power = Convert.ToSingle(this.spinPower.EditValue);
                ee.ExpansionRate = Convert.ToSingle(this.spinExpansionRate.EditValue);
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
