/*
 * Wraps one text editor as the value editor for an event property. EnterControl puts a string in,
 * and Value reads the editor's current content back as a string.
 */
namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Edits the value of an event property as text.
    /// </summary>
    public class UserControl_Text : XtraUserControl
    {
        private IContainer components;
        private TextEdit textEdit;

        public UserControl_Text()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text in the editor.
        /// </summary>
        public virtual string Value
        {
            // Convert.ToString turns a null EditValue into an empty string, so Value never returns
            // null.
            get { return Convert.ToString(textEdit.EditValue); }
        }

        /// <summary>
        /// Virtual, like Value, so a derived editor can replace both the loading and the reading of
        /// the text.
        /// </summary>
        public virtual void EnterControl(string value)
        {
            textEdit.EditValue = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textEdit = new TextEdit();
            this.SuspendLayout();
            // 
            // textEdit
            // 
            this.textEdit.Dock = DockStyle.Top;
            this.textEdit.Name = Licensing.StringResources.GetString(34851);
            this.textEdit.Size = new Size(240, 20);
            this.textEdit.TabIndex = 0;
            // 
            // UserControl_Text
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textEdit);
            this.Padding = new Padding(4);
            this.Size = new Size(248, 60);
            this.ResumeLayout(false);
        }
    }
}
