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
    /// Editor of a EventParticleTweenToZone event.
    /// </summary>
    public partial class Frm_EventTweenToZone : XtraForm
    {
        public Frm_EventTweenToZone()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventParticleTweenToZone et)
        {
            this.Text = et.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = et.ShapeName;
            this.ceEnabled.Checked = et.Enabled;
            this.ceDelay.EditValue = et.Delay;
            this.ceDuration.EditValue = et.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(et);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)et.Trigger;
            this.cbeTrigger.Enabled = false;
            DataSource source = et.Layer.Layers.DataSource;
            DialogHelpers.PopulateComboItems(this.cbeCompositeOperation.Properties);
            // A stored operation not in the list falls back to the first entry.
            this.cbeCompositeOperation.SelectedIndex = this.cbeCompositeOperation.Properties.Items.IndexOf(et.CompositeOperation);
            if (this.cbeCompositeOperation.SelectedIndex < 0)
                this.cbeCompositeOperation.SelectedIndex = 0;
            this.cbeParticleType.Properties.Items.AddRange(Enum.GetNames(typeof(ParticleType)));
            this.cbeParticleType.SelectedIndex = (int)et.ParticleType;
            // The zones are the bitmaps of image or text shapes the particles gather on.
            this.cbeBitmapZone1.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(source, this.cbeBitmapZone1.Properties, et.BitmapZone1, typeof(MediaImageShape), typeof(MediaTextExShape));
            this.cbeBitmapZone2.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(source, this.cbeBitmapZone2.Properties, et.BitmapZone2, typeof(MediaImageShape), typeof(MediaTextExShape));
            this.clrColorInit1.Color = et.ColorInit1;
            this.clrColorInit2.Color = et.ColorInit2;
            this.spinParticleCount.EditValue = et.ParticleCount;
            this.spinLifetime.EditValue = et.Lifetime;
            this.spinScaleInitMin.EditValue = et.ScaleInitMin;
            this.spinScaleInitMax.EditValue = et.ScaleInitMax;
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                et.Enabled = this.ceEnabled.Checked;
                et.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                et.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                et.EasingFunction = this.userControlEasing.SelectedEasing;
                et.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                et.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                et.CompositeOperation = this.cbeCompositeOperation.SelectedItem.ToString();
                et.ParticleType = (ParticleType)this.cbeParticleType.SelectedIndex;
                et.BitmapZone1 = Convert.ToString(this.cbeBitmapZone1.SelectedItem);
                et.BitmapZone2 = Convert.ToString(this.cbeBitmapZone2.SelectedItem);
                et.ColorInit1 = this.clrColorInit1.Color;
                et.ColorInit2 = this.clrColorInit2.Color;
                et.ParticleCount = Convert.ToInt32(this.spinParticleCount.EditValue);
                et.Lifetime = Convert.ToSingle(this.spinLifetime.EditValue);
                et.ScaleInitMin = Convert.ToSingle(this.spinScaleInitMin.EditValue);
                et.ScaleInitMax = Convert.ToSingle(this.spinScaleInitMax.EditValue);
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
