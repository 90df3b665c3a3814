/*
 * Modal editor for an EventImageMotionBlur: EnterDialog copies the event's enabled flag, delay,
 * duration, easing, start and end angle, distance, centered flags and trigger into the controls,
 * then shows the form. The edited values are written back into the same object only when the
 * dialog returns OK.
 */
using System;
using System.Windows.Forms;
using VideoTimeline.MediaDraw.EventsDef;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    public partial class Frm_EventImageMotionBlur : DevExpress.XtraEditors.XtraForm
    {
        public Frm_EventImageMotionBlur()
        {
            InitializeComponent();
        }

        public DialogResult EnterDialog(EventImageMotionBlur ea)
        {
            checkEdit_Enabled.Checked = ea.Enabled;

            textEdit_Delay.EditValue = ea.Delay;
            textEdit_Duration.EditValue = ea.Duration;

            userControl_Easing1.EnterControl(ea);

            spinEdit_Start_Angle.EditValue = ea.ParamsStart.Angle;
            spinEdit_End_Angle.EditValue = ea.ParamsEnd.Angle;

            spinEdit_Start_Distance.EditValue = ea.ParamsStart.Distance;
            spinEdit_End_Distance.EditValue = ea.ParamsEnd.Distance;

            checkEdit_StartCentered.Checked = ea.ParamsStart.Centered;
            checkEdit_EndCetered.Checked = ea.ParamsEnd.Centered;

             comboBoxEdit1.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));

            // The combo index comes from the enum's numeric value, which matches the sorted name
            // list when the values run consecutively from zero.
            comboBoxEdit1.SelectedIndex = (byte)ea.Trigger;
            comboBoxEdit1.Enabled = false;

            userControl_Easing1.EnterControl(ea);

            DialogResult result = this.ShowDialog();
            // Cancel, or closing the form, returns here before any write, so the event keeps its
            // original values.
            if (result != DialogResult.OK) return result;

            ea.Enabled = checkEdit_Enabled.Checked;

            ea.EasingFunction = userControl_Easing1.SelectedEasing;

            // Convert.ToInt32 turns a null edit value into 0.
            ea.Delay = Convert.ToInt32(textEdit_Delay.EditValue);
            ea.Duration = Convert.ToInt32(textEdit_Duration.EditValue);

            ea.ParamsStart.Angle = Convert.ToDouble(spinEdit_Start_Angle.EditValue);
            ea.ParamsEnd.Angle = Convert.ToDouble(spinEdit_End_Angle.EditValue);

            ea.ParamsStart.Distance = Convert.ToInt32(spinEdit_Start_Distance.EditValue);
            ea.ParamsEnd.Distance = Convert.ToInt32(spinEdit_End_Distance.EditValue);

            ea.ParamsStart.Centered = checkEdit_StartCentered.Checked;
            ea.ParamsEnd.Centered = checkEdit_EndCetered.Checked;
            // The combo is disabled, so this writes back the trigger that was loaded.
            ea.Trigger = (EventTrigger)comboBoxEdit1.SelectedIndex;
            return result;
        }
    }
}
