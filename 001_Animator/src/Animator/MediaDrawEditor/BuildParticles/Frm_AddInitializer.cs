/*
 * Lets the user pick a kind of initializer from the names of the InitializerId enum and edit the
 * name it will be listed under. EnterDialog fills the list, selects the first entry and shows the
 * form modally. Each selection copies the entry's name into the text box, so the name begins as
 * the kind's name and the user may change it. OK, Enter or a double click in the list accepts, and
 * the caller then reads InitializerId and InitializerText.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Licensing;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// Picks the kind of a new initializer and the name it is listed under.
    /// </summary>
    public class Frm_AddInitializer : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.TextEdit initializerTextEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.ListBoxControl initializerListBox;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem initializerListItem;
        private DevExpress.XtraLayout.LayoutControlItem initializerTextItem;
        private DevExpress.XtraLayout.LayoutControlItem okButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonItem;

        /// <summary>
        /// Parses the selected entry back into the enum, ignoring case; the entries come from
        /// Enum.GetNames, so they always match.
        /// </summary>
        public InitializerId InitializerId => (InitializerId)Enum.Parse(typeof(InitializerId), this.initializerListBox.SelectedItem.ToString(), true);

        public string InitializerText => this.initializerTextEdit.Text;

        public Frm_AddInitializer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the form modally; InitializerId and InitializerText are meaningful only when it returns OK.
        /// </summary>
        public DialogResult EnterDialog()
        {
            initializerListBox.Items.AddRange(Enum.GetNames(typeof(InitializerId)));
            // Setting index 0 raises SelectedIndexChanged, which fills the text box with the first
            // kind's name.
            initializerListBox.SelectedIndex = 0;
            return ShowDialog();
        }

        /// <summary>
        /// The name of a new initializer starts as the name of its kind.
        /// </summary>
        private void InitializerListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no entry is selected, and SelectedItem is then null.
            if (initializerListBox.SelectedIndex >= 0)
                initializerTextEdit.Text = initializerListBox.SelectedItem.ToString();
        }

        private void InitializerListBox_DoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form, so a double click accepts the entry just
            // like OK.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list sits on top, the text box below it, and OK and Cancel share the bottom row;
        /// their DialogResult values together with AcceptButton and CancelButton make Enter and
        /// Escape close the form.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(Frm_AddInitializer));
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            initializerTextEdit = new DevExpress.XtraEditors.TextEdit();
            okButton = new DevExpress.XtraEditors.SimpleButton();
            initializerListBox = new DevExpress.XtraEditors.ListBoxControl();
            layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            initializerListItem = new DevExpress.XtraLayout.LayoutControlItem();
            initializerTextItem = new DevExpress.XtraLayout.LayoutControlItem();
            okButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            cancelButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            SuspendLayout();
            layoutControl.Controls.Add(cancelButton);
            layoutControl.Controls.Add(initializerTextEdit);
            layoutControl.Controls.Add(okButton);
            layoutControl.Controls.Add(initializerListBox);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new Point(0, 0);
            layoutControl.Name = StringResources.GetString(5077);
            layoutControl.Root = layoutControlGroup;
            layoutControl.Size = new Size(284, 340);
            layoutControl.TabIndex = 1;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Size = new Size(98, 22);
            cancelButton.StyleController = layoutControl;
            cancelButton.TabIndex = 10;
            cancelButton.Text = StringResources.GetString(6363);
            initializerTextEdit.Size = new Size(214, 20);
            initializerTextEdit.StyleController = layoutControl;
            initializerTextEdit.TabIndex = 11;
            okButton.DialogResult = DialogResult.OK;
            okButton.Size = new Size(101, 22);
            okButton.StyleController = layoutControl;
            okButton.TabIndex = 9;
            okButton.Text = StringResources.GetString(6387);
            initializerListBox.Size = new Size(260, 250);
            initializerListBox.StyleController = layoutControl;
            initializerListBox.TabIndex = 8;
            initializerListBox.SelectedIndexChanged += InitializerListBox_SelectedIndexChanged;
            initializerListBox.DoubleClick += InitializerListBox_DoubleClick;
            layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                initializerListItem,
                initializerTextItem,
                okButtonItem,
                cancelButtonItem
            });
            layoutControlGroup.Location = new Point(0, 0);
            layoutControlGroup.Name = StringResources.GetString(5533);
            layoutControlGroup.Size = new Size(284, 340);
            layoutControlGroup.TextVisible = false;
            initializerListItem.Control = initializerListBox;
            initializerListItem.Location = new Point(0, 0);
            initializerListItem.Size = new Size(264, 270);
            initializerListItem.TextVisible = false;
            initializerTextItem.Control = initializerTextEdit;
            initializerTextItem.Location = new Point(0, 270);
            initializerTextItem.Size = new Size(264, 24);
            initializerTextItem.TextVisible = false;
            okButtonItem.Control = okButton;
            okButtonItem.Location = new Point(57, 294);
            okButtonItem.Size = new Size(105, 26);
            okButtonItem.TextVisible = false;
            cancelButtonItem.Control = cancelButton;
            cancelButtonItem.Location = new Point(162, 294);
            cancelButtonItem.Size = new Size(102, 26);
            cancelButtonItem.TextVisible = false;
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(284, 340);
            Controls.Add(layoutControl);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Icon = (Icon)componentResourceManager.GetObject(StringResources.GetString(6435));
            Name = "Frm_AddInitializer";
            StartPosition = FormStartPosition.CenterScreen;
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
