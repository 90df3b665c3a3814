namespace Animator.MediaDrawEditor.GlobalEditors
{
    #region

    using System;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;

    #endregion

    /// <summary>
    ///   Edits a multi-line text in a larger window than the side panel.
    /// </summary>
    public class Frm_TextEditor : XtraForm
    {
        #region Constants and Fields

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private MemoEdit memoText;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///   Initializes a new instance of the <see cref = "Frm_TextEditor" /> class.
        /// </summary>
        public Frm_TextEditor()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        ///   The text as it was when the dialog closed.
        /// </summary>
        public string EditedText
        {
            get { return this.memoText.Text; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///   Shows the text; EditedText holds the result when OK is returned.
        /// </summary>
        public DialogResult EnterDialog(string text)
        {
            this.memoText.Text = text ?? string.Empty;
            return this.ShowDialog();
        }

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.memoText = new MemoEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Root = new LayoutControlGroup();
            this.layoutControl.Root.GroupBordersVisible = false;
            this.layoutControl.Root.TextVisible = false;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Text = Licensing.StringResources.GetString(6387);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Text = Licensing.StringResources.GetString(6363);
            this.layoutControl.Root.AddItem(string.Empty, this.memoText).TextVisible = false;
            this.layoutControl.Root.AddItem(string.Empty, this.btnOk).TextVisible = false;
            this.layoutControl.Root.AddItem(string.Empty, this.btnCancel).TextVisible = false;
            // Enter makes new lines in the memo, so only Escape is bound to a button.
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_TextEditor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Licensing.StringResources.GetString(6006);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
