/*
 * Lists every filter kind except None and NoFilter, preselects the first one and prefills the
 * identifier with a random string; once the modal dialog closes, the caller reads FilterType and
 * Id. A double click on a kind closes the dialog as OK, the same as the OK button.
 */
using System;
using System.Windows.Forms;

using VideoTimeline.ImageFilter;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// Chooses the kind of a new filter of an image-filters shape, and the identifier the filter
    /// is known by (events address filters by it).
    /// </summary>
    public class Frm_AddImageFilter : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.ListBoxControl listFilters;
        private DevExpress.XtraEditors.TextEdit textId;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        public Frm_AddImageFilter()
        {
            InitializeComponent();
            foreach (ImageFilterType type in Enum.GetValues(typeof(ImageFilterType)))
            {
                if (type != ImageFilterType.None && type != ImageFilterType.NoFilter)
                    listFilters.Items.Add(type);
            }
            // Because the first kind is preselected, pressing OK without a click still yields a
            // filter kind.
            listFilters.SelectedIndex = 0;
            textId.Text = VideoTimeline.Engine.Utils.GetRandomString();
        }

        /// <summary>
        /// The chosen kind; None when nothing is chosen.
        /// </summary>
        public ImageFilterType FilterType
        {
            // The items are boxed enum values, so the type test also covers a null selection.
            get { return listFilters.SelectedItem is ImageFilterType ? (ImageFilterType)listFilters.SelectedItem : ImageFilterType.None; }
        }

        public string Id
        {
            // The identifier can come back empty if the user clears the box.
            get { return textId.Text.Trim(); }
        }

        public DialogResult EnterDialog()
        {
            return ShowDialog();
        }

        private void OnFilterDoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.listFilters = new DevExpress.XtraEditors.ListBoxControl();
            this.textId = new DevExpress.XtraEditors.TextEdit();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listFilters
            // 
            this.listFilters.Location = new System.Drawing.Point(12, 12);
            this.listFilters.Name = "listFilters";
            this.listFilters.Size = new System.Drawing.Size(220, 220);
            this.listFilters.TabIndex = 0;
            this.listFilters.DoubleClick += new System.EventHandler(this.OnFilterDoubleClick);
            // 
            // textId
            // 
            this.textId.Location = new System.Drawing.Point(12, 240);
            this.textId.Name = "textId";
            this.textId.Size = new System.Drawing.Size(220, 20);
            this.textId.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(76, 270);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(157, 270);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // Frm_AddImageFilter
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(244, 305);
            this.Controls.Add(this.listFilters);
            this.Controls.Add(this.textId);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AddImageFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_AddImageFilter";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
