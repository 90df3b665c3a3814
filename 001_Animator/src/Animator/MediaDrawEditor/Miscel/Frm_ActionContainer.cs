using System;
using System.Windows.Forms;

namespace Animator.MediaDrawEditor.Miscel
{
    /// <summary>
    /// Tool window beside the editor that holds the option panel of the running action. It is
    /// created once per session (EditorSession.ActionContainerForm); closing it only hides it.
    /// </summary>
    public class Frm_ActionContainer : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.PanelControl panelAction;
        private System.ComponentModel.IContainer components = null;

        public Frm_ActionContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the window to the editor form it floats over.
        /// </summary>
        public void EnterDialog(Form owner)
        {
            Owner = owner;
            Licensing.DialogHelpers.CenterFormOnOwner(owner, this);
        }

        /// <summary>
        /// Shows control as the only content of the window.
        /// </summary>
        public void ShowControl(Control control, string caption)
        {
            foreach (Control old in panelAction.Controls)
            {
                old.Dispose();
            }
            panelAction.Controls.Clear();
            control.Dock = DockStyle.Fill;
            panelAction.Controls.Add(control);
            Text = caption;
            if (!Visible)
                Show(Owner);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.panelAction = new DevExpress.XtraEditors.PanelControl();
            this.SuspendLayout();
            // 
            // panelAction
            // 
            this.panelAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAction.Name = "panelAction";
            this.panelAction.TabIndex = 0;
            // 
            // Frm_ActionContainer
            // 
            this.ClientSize = new System.Drawing.Size(240, 260);
            this.Controls.Add(this.panelAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_ActionContainer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
