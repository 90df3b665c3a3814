/*
 * A modal dialog with a property grid filling the space above one close button. EnterDialog wraps
 * the host session's commander in an AccuSnapEditor, binds it to the grid, then blocks in
 * ShowDialog until the button or Escape closes the dialog with a Cancel result.
 */
namespace Animator.MediaDrawEditor
{
    using System;
    using System.Windows.Forms;
    using Licensing;
    using Animator.MediaDrawEditor.Helpers;
    using DevExpress.XtraEditors;
    using DevExpress.XtraVerticalGrid;

    /// <summary>
    /// <para>Dialog to configure the AccuSnap settings of the current editor.</para>
    /// </summary>
    public class FormAccuSnapConfig : XtraForm
    {
        private System.ComponentModel.Container components = null;
        private PropertyGridControl propertyGridSnap;
        private SimpleButton simpleButtonClose;

        public FormAccuSnapConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the settings of the host's commander; every change goes straight to its AccuSnap.
        /// </summary>
        public void EnterDialog()
        {
            // A new wrapper is built on every call and bound before ShowDialog, so the grid is
            // already filled when the dialog first appears.
            propertyGridSnap.SelectedObject = new AccuSnapEditor(EditorSession.Host.Commander);
            ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so it can be null here; this check
                // keeps Dispose from dereferencing it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.propertyGridSnap = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridSnap)).BeginInit();
            this.SuspendLayout();
            // 
            // propertyGridSnap
            // 
            this.propertyGridSnap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridSnap.Name = "propertyGridSnap";
            this.propertyGridSnap.RowHeaderWidth = 147;
            this.propertyGridSnap.TabIndex = 0;
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.TabIndex = 1;
            this.simpleButtonClose.Text = "OK";
            // 
            // FormAccuSnapConfig
            // 
            this.CancelButton = this.simpleButtonClose;
            this.ClientSize = new System.Drawing.Size(296, 320);
            this.Controls.Add(this.propertyGridSnap);
            this.Controls.Add(this.simpleButtonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormAccuSnapConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AccuSnap";
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridSnap)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
