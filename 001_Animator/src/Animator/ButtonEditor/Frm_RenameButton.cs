/*
 * Shows a small fixed dialog with a text box preset to a proposed button name, and returns the
 * name to use.
 */
namespace Animator.ButtonEditor
{
    using System.Windows.Forms;
    using Licensing;

    /// <summary>
    /// Asks for the name of a new library button; the proposed name is preset.
    /// </summary>
    public class Frm_RenameButton : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.TextEdit textName;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        public Frm_RenameButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The trimmed name typed; the proposed name when cancelled or left empty.
        /// </summary>
        public string EnterDialog(string name)
        {
            this.textName.Text = name;
            // Enter and Escape act as OK and Cancel through AcceptButton and CancelButton. A reply
            // of "  Intro " gives "Intro", while a blank reply gives back the proposed name.
            if (this.ShowDialog() != DialogResult.OK || this.textName.Text.Trim().Length == 0)
                return name;
            return this.textName.Text.Trim();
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
            this.buttonOk.Text = StringResources.GetString(6387);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 44);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = StringResources.GetString(6363);
            // 
            // Frm_RenameButton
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
            this.Name = "Frm_RenameButton";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_RenameButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
