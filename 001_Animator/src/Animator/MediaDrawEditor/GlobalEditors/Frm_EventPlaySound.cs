/*
 * Modal editor for an EventPlaySound: it copies the event's settings into the controls, shows the
 * dialog, and writes the edited values back only when the user confirms with OK. Volume is shown
 * as a percentage, so 0.75 appears as 75 and is divided by 100 on return.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VideoTimeline;
using VideoTimeline.MediaDraw.EventsDef;

namespace Animator.MediaDrawEditor.GlobalEditors {
    /// <summary>
    /// Form for PlaySound event selection
    /// </summary>
    public partial class Frm_EventPlaySound : DevExpress.XtraEditors.XtraForm {
        public Frm_EventPlaySound() {
            InitializeComponent();
        }

        /// <summary>
        /// Select event properties
        /// </summary>
        /// <returns>DialogResult</returns>
        public DialogResult EnterDialog(EventPlaySound eps) {
            // The enum names are added in declaration order, and SelectedIndex is cast directly to
            // and from EventTrigger, so this holds only while its members are numbered from zero
            // without gaps.
            cbTrigger.Properties.Items.AddRange(Enum.GetNames(typeof
                (EventTrigger)));
            cbTrigger.SelectedIndex = (int)eps.Trigger;
            cbTrigger.Enabled = false;
            chkEnabled.Checked = eps.Enabled;
            spDelay.EditValue = eps.Delay;
            buttonFile.EditValue = eps.SoundFile;
            speVolume.Value = Convert.ToDecimal(eps.Volume * 100);
            txtUrlSound.Text = eps.UrlSound;
            spDuration.Value = Convert.ToDecimal(eps.Duration);
            
            DialogResult retVal = ShowDialog();
                
            // On Cancel the event object is left unchanged.
            if (retVal == DialogResult.OK) {
                eps.Enabled = chkEnabled.Checked;
                eps.Delay = Convert.ToInt32(spDelay.EditValue);            
                eps.SoundFile = Convert.ToString(buttonFile.EditValue);
                eps.Volume = (float)(Convert.ToDouble(speVolume.Value) / 100);
                eps.UrlSound = txtUrlSound.Text;
                eps.Duration = Convert.ToDouble(spDuration.Value);
                eps.Trigger = (EventTrigger)cbTrigger.SelectedIndex;                
            }

            return retVal;
        }

        private void OnChooseFile(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if(e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)                                                
                return;                
            
            // Seeding the dialog with the current text lets it open at the existing file.
            openFileDialog.FileName = buttonFile.Text;

            if(openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            buttonFile.Text = openFileDialog.FileName;
        }        
    }
}
