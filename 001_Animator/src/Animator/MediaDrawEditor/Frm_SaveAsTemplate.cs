/*
 * Shows a modal name prompt and returns the typed text, trimmed and stripped of the characters
 * Path.GetInvalidFileNameChars reports, or null when the dialog closes with anything but OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Animator.MediaDrawEditor
{
    /// <summary>
    /// Asks for the name of a new drawing template.
    /// </summary>
    public class Frm_SaveAsTemplate : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.TextEdit textName;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        public Frm_SaveAsTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name typed, without characters a file name cannot hold; null when cancelled.
        /// </summary>
        public string EnterDialog()
        {
            if (ShowDialog() != DialogResult.OK)
                return null;
            string name = textName.Text.Trim();
            // Invalid characters are removed, not replaced, so "a/ b" becomes "a b"; a blank or
            // all-invalid entry returns an empty string, not null.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c.ToString(), string.Empty);
            }
            return name;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.textName = new DevExpress.XtraEditors.TextEdit();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(12, 12);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(260, 20);
            this.textName.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(116, 44);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 44);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // Frm_SaveAsTemplate
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 79);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SaveAsTemplate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_SaveAsTemplate";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
