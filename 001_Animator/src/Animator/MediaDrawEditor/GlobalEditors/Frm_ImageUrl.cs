/*
 * A modal dialog that shows an image URL in one text box and returns the edited value. EnterDialog
 * fills the box, blocks in ShowDialog, and reads the box again only when OK closed the form.
 */
namespace Animator.MediaDrawEditor.GlobalEditors
{
    #region

    using System;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;

    #endregion

    /// <summary>
    ///   Asks for the URL an image is loaded from in the exported page.
    /// </summary>
    public class Frm_ImageUrl : XtraForm
    {
        #region Constants and Fields

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private TextEdit edtUrl;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///   Initializes a new instance of the <see cref = "Frm_ImageUrl" /> class.
        /// </summary>
        public Frm_ImageUrl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///   Shows the URL; returns the entered one on OK and null on Cancel.
        /// </summary>
        public string EnterDialog(string url)
        {
            this.edtUrl.Text = url ?? string.Empty;
            // Enter presses btnOk and Escape presses btnCancel, through AcceptButton and
            // CancelButton. Closing the window any other way also gives a result other than OK, so
            // the method returns null.
            if (this.ShowDialog() != DialogResult.OK)
                return null;
            // The value is trimmed, so "  a.png " comes back as "a.png". An emptied box returns an
            // empty string rather than null, so a caller can tell it apart from Cancel.
            return this.edtUrl.Text.Trim();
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
            this.edtUrl = new TextEdit();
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
            this.layoutControl.Root.AddItem("Image Url:", this.edtUrl);
            this.layoutControl.Root.AddItem(string.Empty, this.btnOk).TextVisible = false;
            this.layoutControl.Root.AddItem(string.Empty, this.btnCancel).TextVisible = false;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 130);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_ImageUrl";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Image Url";
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
