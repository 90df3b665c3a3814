/*
 * Lets the user pick a kind of activity from the names of the ActivityId enum and edit the name it
 * will be listed under. EnterDialog fills the list, selects the first entry and shows the form
 * modally. Each selection copies the entry's name into the text box, so the name starts as the
 * kind's name until the user types over it. OK, Enter or a double click accepts, and the caller
 * then reads ActivityId and ActivityText.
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
    /// Picks the kind of a new activity and the name it is listed under.
    /// </summary>
    public class Frm_AddActivity : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.TextEdit activityTextEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.ListBoxControl activityListBox;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem activityListItem;
        private DevExpress.XtraLayout.LayoutControlItem activityTextItem;
        private DevExpress.XtraLayout.LayoutControlItem okButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonItem;

        /// <summary>
        /// Parses the selected entry back into the enum, ignoring case; the entries are the enum's
        /// own names, so they always match.
        /// </summary>
        public ActivityId ActivityId => (ActivityId)Enum.Parse(typeof(ActivityId), this.activityListBox.SelectedItem.ToString(), true);

        public string ActivityText => this.activityTextEdit.Text;

        public Frm_AddActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the form modally; ActivityId and ActivityText are meaningful only when it returns OK.
        /// </summary>
        public DialogResult EnterDialog()
        {
            activityListBox.Items.AddRange(Enum.GetNames(typeof(ActivityId)));
            // Setting index 0 raises SelectedIndexChanged, which seeds the text box with the first
            // kind's name.
            activityListBox.SelectedIndex = 0;
            return ShowDialog();
        }

        /// <summary>
        /// The name of a new activity starts as the name of its kind.
        /// </summary>
        private void ActivityListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and SelectedItem is then null.
            if (activityListBox.SelectedIndex >= 0)
                activityTextEdit.Text = activityListBox.SelectedItem.ToString();
        }

        private void ActivityListBox_DoubleClick(object sender, EventArgs e)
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
            var componentResourceManager = new ComponentResourceManager(typeof(Frm_AddActivity));
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            activityTextEdit = new DevExpress.XtraEditors.TextEdit();
            okButton = new DevExpress.XtraEditors.SimpleButton();
            activityListBox = new DevExpress.XtraEditors.ListBoxControl();
            layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            activityListItem = new DevExpress.XtraLayout.LayoutControlItem();
            activityTextItem = new DevExpress.XtraLayout.LayoutControlItem();
            okButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            cancelButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            SuspendLayout();
            layoutControl.Controls.Add(cancelButton);
            layoutControl.Controls.Add(activityTextEdit);
            layoutControl.Controls.Add(okButton);
            layoutControl.Controls.Add(activityListBox);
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
            activityTextEdit.Size = new Size(214, 20);
            activityTextEdit.StyleController = layoutControl;
            activityTextEdit.TabIndex = 11;
            okButton.DialogResult = DialogResult.OK;
            okButton.Size = new Size(101, 22);
            okButton.StyleController = layoutControl;
            okButton.TabIndex = 9;
            okButton.Text = StringResources.GetString(6387);
            activityListBox.Size = new Size(260, 250);
            activityListBox.StyleController = layoutControl;
            activityListBox.TabIndex = 8;
            activityListBox.SelectedIndexChanged += ActivityListBox_SelectedIndexChanged;
            activityListBox.DoubleClick += ActivityListBox_DoubleClick;
            layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                activityListItem,
                activityTextItem,
                okButtonItem,
                cancelButtonItem
            });
            layoutControlGroup.Location = new Point(0, 0);
            layoutControlGroup.Name = StringResources.GetString(5533);
            layoutControlGroup.Size = new Size(284, 340);
            layoutControlGroup.TextVisible = false;
            activityListItem.Control = activityListBox;
            activityListItem.Location = new Point(0, 0);
            activityListItem.Size = new Size(264, 270);
            activityListItem.TextVisible = false;
            activityTextItem.Control = activityTextEdit;
            activityTextItem.Location = new Point(0, 270);
            activityTextItem.Size = new Size(264, 24);
            activityTextItem.TextVisible = false;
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
            Name = "Frm_AddActivity";
            StartPosition = FormStartPosition.CenterScreen;
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
