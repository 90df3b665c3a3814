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
    /// Editor of a EventAnimate event.
    /// </summary>
    public partial class Frm_EventAnimate : XtraForm
    {
        public Frm_EventAnimate()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the event into the editors, shows the dialog and writes the values back only
        /// when it closes with OK.
        /// </summary>
        public DialogResult EnterDialog(EventAnimate ea)
        {
            this.Text = ea.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = ea.ShapeName;
            this.ceEnabled.Checked = ea.Enabled;
            this.ceDelay.EditValue = ea.Delay;
            this.ceDuration.EditValue = ea.Duration;
            // The grid is hidden while the dialog is open and restored whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(ea);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The index is the enum value, as in the other event editors.
            this.cbeTrigger.SelectedIndex = (byte)ea.Trigger;
            this.cbeTrigger.Enabled = false;
            this.cbeAnimationType.Properties.Items.AddRange(Enum.GetNames(typeof(AnimationType)));
            this.cbeAnimationType.SelectedIndex = (int)ea.AnimationType;
            this.cbeAnimationPath.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(ea.Layer.Layers.DataSource, this.cbeAnimationPath.Properties, ea.AnimationPath, typeof(MediaAnimationPathShape));
            this.ceAutoShowObject.Checked = ea.AutoShowObject;
            this.ceFollowPathAngle.Checked = ea.FollowPathAngle;
            this.ceReverse.Checked = ea.Reverse;
            this.spinT1.EditValue = ea.t1;
            this.spinT2.EditValue = ea.t2;
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                ea.Enabled = this.ceEnabled.Checked;
                ea.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                ea.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                ea.EasingFunction = this.userControlEasing.SelectedEasing;
                ea.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                ea.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                ea.AnimationType = (AnimationType)this.cbeAnimationType.SelectedIndex;
                ea.AnimationPath = Convert.ToString(this.cbeAnimationPath.SelectedItem);
                ea.AutoShowObject = this.ceAutoShowObject.Checked;
                ea.FollowPathAngle = this.ceFollowPathAngle.Checked;
                ea.Reverse = this.ceReverse.Checked;
                ea.t1 = Convert.ToDouble(this.spinT1.EditValue);
                ea.t2 = Convert.ToDouble(this.spinT2.EditValue);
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
