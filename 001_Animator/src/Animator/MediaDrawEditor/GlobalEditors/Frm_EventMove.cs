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
    /// Editor of a EventMove event.
    /// </summary>
    public partial class Frm_EventMove : XtraForm
    {
        public Frm_EventMove()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventMove em)
        {
            this.Text = em.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = em.ShapeName;
            this.ceEnabled.Checked = em.Enabled;
            this.ceDelay.EditValue = em.Delay;
            this.ceDuration.EditValue = em.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(em);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)em.Trigger;
            this.cbeTrigger.Enabled = false;
            this.spinX.EditValue = em.X;
            this.spinY.EditValue = em.Y;
            this.cbePositionMode.Properties.Items.AddRange(Enum.GetNames(typeof(PositionMode)));
            this.cbePositionMode.SelectedIndex = (int)em.PositionMode;
            this.cbeAreaGuide.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(em.Layer.Layers.DataSource, this.cbeAreaGuide.Properties, em.AreaGuideShapeName, typeof(MediaAreaGuideShape));
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                em.Enabled = this.ceEnabled.Checked;
                em.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                em.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                em.EasingFunction = this.userControlEasing.SelectedEasing;
                em.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                em.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                em.X = Convert.ToDouble(this.spinX.EditValue);
                em.Y = Convert.ToDouble(this.spinY.EditValue);
                em.PositionMode = (PositionMode)this.cbePositionMode.SelectedIndex;
                // No guide chosen stores an empty name: the X/Y values are used then.
                em.AreaGuideShapeName = Convert.ToString(this.cbeAreaGuide.SelectedItem);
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
