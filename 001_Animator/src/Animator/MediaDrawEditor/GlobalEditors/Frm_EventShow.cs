/*
 * Edits an EventShow in a modal dialog: EnterDialog fills the controls from the event, shows the
 * form, and writes the values back only on OK. The trigger list shows the EventTrigger names and
 * is locked, and its selected index decides whether the shape combo is enabled. The grid
 * preference is turned off while the dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using VideoTimeline.MediaDraw.EventsDef;
using Lorbefen.MediaGis.Core;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    public partial class Frm_EventShow : XtraForm
    {
        public Frm_EventShow()
        {
            InitializeComponent();
        }

        public DialogResult EnterDialog(EventShow es)
        {
            comboBoxEditShape.Enabled = false;

            comboBoxEditTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            comboBoxEditTrigger.SelectedIndex = (byte)es.Trigger;
            comboBoxEditTrigger.Enabled = false;

            checkEditEnabled.Checked = es.Enabled;
            textEditDelay.EditValue = es.Delay;
            textEditDurarion.EditValue = es.Duration;
            comboBoxEditShape.EditValue = es.ShapeName;

            // Keeps the current grid setting so it can be restored after the dialog closes,
            // whatever the result.
            bool pgi = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            userControl_Easing1.EnterControl(es);
            // Called directly so the shape combo's enabled state matches the trigger that was just
            // loaded.
            comboBoxEditTrigger_SelectedIndexChanged(comboBoxEditTrigger, EventArgs.Empty);

            DialogResult dr = ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = pgi;
            if (dr == DialogResult.OK)
            {
                es.Enabled = checkEditEnabled.Checked;
                es.Delay = Convert.ToInt32(textEditDelay.EditValue);
                es.Duration = Convert.ToInt32(textEditDurarion.EditValue);
                es.EasingFunction = userControl_Easing1.SelectedEasing;
                // Turns the list index back into the enum, the reverse of the cast used when
                // loading.
                es.Trigger = (EventTrigger)comboBoxEditTrigger.SelectedIndex;
                es.ShapeName = Convert.ToString(comboBoxEditShape.EditValue);
            }

            return dr;
        }

        private void comboBoxEditShape_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                comboBoxEditShape.EditValue = null;
            }
        }

        private void comboBoxEditTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The shape can be chosen only for a trigger index above 0. For example, index 2
            // enables it and index 0 disables it.
            comboBoxEditShape.Enabled = comboBoxEditTrigger.SelectedIndex > 0;
        }
    }
}
