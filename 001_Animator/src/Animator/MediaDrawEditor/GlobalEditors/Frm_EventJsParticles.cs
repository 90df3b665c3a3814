/*
 * Edits an EventJsParticles object in a modal dialog: EnterDialog copies its fields into the
 * controls, hides the global grid while the dialog is open, and writes the values back only when
 * the user confirms with OK. The trigger combo, filled from the EventTrigger names, decides
 * whether the shape combo is enabled, and the shape combo's delete button clears its selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VideoTimeline.MediaDraw.EventsDef;
using DevExpress.XtraEditors.Controls;
using Lorbefen.MediaGis.Core;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    public partial class Frm_EventJsParticles : DevExpress.XtraEditors.XtraForm
    {
        public Frm_EventJsParticles()
        {
            InitializeComponent();
        }

        public DialogResult EnterDialog(EventJsParticles evjsp)
        {

            // Starts disabled; the trigger handler call below enables it only for a trigger index
            // above zero.
            this.cbeJsShape.Enabled = false;
            if (!string.IsNullOrEmpty(evjsp.ShapeName))
            {
                // A saved shape name missing from the list is added first so it can still be
                // selected.
                if (!this.cbeJsShape.Properties.Items.Contains(evjsp.ShapeName))
                    this.cbeJsShape.Properties.Items.Add(evjsp.ShapeName);
                this.cbeJsShape.SelectedItem = evjsp.ShapeName;
            }

            this.chbEnabled.Checked = evjsp.Enabled;
            this.txtbDelay.EditValue = evjsp.Delay;
            this.txtbDuration.EditValue = evjsp.Duration;
            this.txtEventName.Text = evjsp.Name;


            // ShowGrid is a global setting, so its value is saved here and restored after the
            // dialog closes, whatever the result.
            bool isvisible = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid;
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = false;

            this.userControl_Easing1.EnterControl(evjsp);
            string[] names = System.Enum.GetNames(typeof(EventTrigger));
            cbeTriger.Properties.Items.AddRange(names);
            // The index is the trigger's numeric enum value, and the OK branch casts the index
            // back the same way.
            cbeTriger.SelectedIndex = (int)evjsp.Trigger;
            this.cbeTriger.Enabled = false;
           
            // Applies the shape enable rule for the loaded trigger, even if setting the index
            // raised no change event.
            this.cbeTriger_SelectedIndexChanged(this.cbeTriger, EventArgs.Empty);

            

            DialogResult res = this.ShowDialog();

            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = isvisible;

            if (res == DialogResult.OK)
            {
                
                evjsp.Enabled=this.chbEnabled.Checked;
                evjsp.Delay = Convert.ToInt32(this.txtbDelay.EditValue);
                evjsp.Duration =Convert.ToInt32( this.txtbDuration.EditValue);
                evjsp.EasingFunction = this.userControl_Easing1.SelectedEasing;
                evjsp.Name = this.txtEventName.Text;
                evjsp.Trigger = (EventTrigger)this.cbeTriger.SelectedIndex;
                
                // A cleared selection is null, which Convert.ToString turns into an empty string.
                evjsp.ShapeName = Convert.ToString(this.cbeJsShape.SelectedItem);
            }

            return res;
        }

        private void cbeJsShape_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                this.cbeJsShape.EditValue = null;
        }

        private void cbeTriger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the first EventTrigger name; any later trigger enables the shape choice.
            this.cbeJsShape.Enabled = ((DevExpress.XtraEditors.ComboBoxEdit)sender).SelectedIndex > 0;
        }

        


    }
}
