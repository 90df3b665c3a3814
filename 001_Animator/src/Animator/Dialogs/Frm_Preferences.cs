/*
 * Shows a modal preferences dialog in which a property grid edits a PreferencesEditor object, and
 * writes Globals.Preferences as XML only when the user confirms with OK. The grid, a description
 * panel bound to that grid, a splitter and the OK and Cancel buttons sit inside one layout
 * control. The buttons' DialogResult values are what close the dialog.
 */
namespace Animator.Dialogs
{
    using Licensing;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraVerticalGrid;
    using Lorbefen.MediaGis.Core;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class Frm_Preferences : XtraForm
    {
        private Licensing.PreferencesEditor preferencesEditor;
        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup rootGroup;
        private SimpleButton cancelButton;
        private SimpleButton okButton;
        private PropertyDescriptionControl propertyDescriptionControl;
        private PropertyGridControl propertyGridControl;
        private LayoutControlItem propertyGridItem;
        private LayoutControlItem propertyDescriptionItem;
        private SplitterItem splitterItem;
        private LayoutControlItem okButtonItem;
        private LayoutControlItem cancelButtonItem;
        private EmptySpaceItem emptySpaceItem;

        public Frm_Preferences()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A new editor is created and bound to the grid on every call, so each opening starts from
        /// a fresh editor object.
        /// </summary>
        public void EnterDialog()
        {
            this.preferencesEditor = new Licensing.PreferencesEditor();
            this.preferencesEditor.PopulateGrid(this.propertyGridControl);
            this.propertyGridControl.SelectedObject = this.preferencesEditor;
            // Any result other than OK returns without writing the file, including Escape, which
            // the form maps to the Cancel button.
            DialogResult result = this.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            Globals.Preferences.WriteXml(Path.Combine(Licensing.EditorSession.LastMessage, Licensing.StringResources.GetString(0xcf46)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every property is set between the BeginInit/SuspendLayout and EndInit/ResumeLayout
        /// calls, so layout is computed once after the whole control tree is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.rootGroup = new LayoutControlGroup();
            this.propertyDescriptionControl = new PropertyDescriptionControl();
            this.propertyGridControl = new PropertyGridControl();
            this.propertyGridItem = new LayoutControlItem();
            this.propertyDescriptionItem = new LayoutControlItem();
            this.splitterItem = new SplitterItem();
            this.okButton = new SimpleButton();
            this.okButtonItem = new LayoutControlItem();
            this.cancelButton = new SimpleButton();
            this.cancelButtonItem = new LayoutControlItem();
            this.emptySpaceItem = new EmptySpaceItem();
            this.layoutControl.BeginInit();
            this.layoutControl.SuspendLayout();
            this.rootGroup.BeginInit();
            this.propertyGridControl.BeginInit();
            this.propertyGridItem.BeginInit();
            this.propertyDescriptionItem.BeginInit();
            this.splitterItem.BeginInit();
            this.okButtonItem.BeginInit();
            this.cancelButtonItem.BeginInit();
            this.emptySpaceItem.BeginInit();
            base.SuspendLayout();
            this.layoutControl.Controls.Add(this.cancelButton);
            this.layoutControl.Controls.Add(this.okButton);
            this.layoutControl.Controls.Add(this.propertyDescriptionControl);
            this.layoutControl.Controls.Add(this.propertyGridControl);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = Licensing.StringResources.GetString(0x13d5);
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle?(new Rectangle(0x177, 0x101, 250, 350));
            this.layoutControl.Root = this.rootGroup;
            this.layoutControl.Size = new Size(0x180, 0x1b9);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = Licensing.StringResources.GetString(0x13d5);
            this.rootGroup.CustomizationFormText = Licensing.StringResources.GetString(0x1576);
            this.rootGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.rootGroup.GroupBordersVisible = false;
            BaseLayoutItem[] items = new BaseLayoutItem[] { this.propertyGridItem, this.propertyDescriptionItem, this.splitterItem, this.okButtonItem, this.cancelButtonItem, this.emptySpaceItem };
            this.rootGroup.Items.AddRange(items);
            this.rootGroup.Location = new Point(0, 0);
            this.rootGroup.Name = Licensing.StringResources.GetString(0x159d);
            this.rootGroup.Size = new Size(0x180, 0x1b9);
            this.rootGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.rootGroup.Text = Licensing.StringResources.GetString(0x159d);
            this.rootGroup.TextVisible = false;
            this.propertyDescriptionControl.Location = new Point(12, 330);
            this.propertyDescriptionControl.Name = Licensing.StringResources.GetString(0xcf57);
            this.propertyDescriptionControl.PropertyGrid = this.propertyGridControl;
            this.propertyDescriptionControl.Size = new Size(360, 0x49);
            this.propertyDescriptionControl.TabIndex = 7;
            this.propertyDescriptionControl.TabStop = false;
            this.propertyGridControl.Location = new Point(12, 12);
            this.propertyGridControl.Name = Licensing.StringResources.GetString(0xcf8e);
            this.propertyGridControl.Size = new Size(360, 0x134);
            this.propertyGridControl.TabIndex = 6;
            this.propertyGridItem.Control = this.propertyGridControl;
            this.propertyGridItem.CustomizationFormText = Licensing.StringResources.GetString(0x1776);
            this.propertyGridItem.Location = new Point(0, 0);
            this.propertyGridItem.Name = Licensing.StringResources.GetString(0x1698);
            this.propertyGridItem.Size = new Size(0x16c, 0x138);
            this.propertyGridItem.Text = Licensing.StringResources.GetString(0x1776);
            this.propertyGridItem.TextSize = new Size(0, 0);
            this.propertyGridItem.TextToControlDistance = 0;
            this.propertyGridItem.TextVisible = false;
            this.propertyDescriptionItem.Control = this.propertyDescriptionControl;
            this.propertyDescriptionItem.CustomizationFormText = Licensing.StringResources.GetString(0x1776);
            this.propertyDescriptionItem.Location = new Point(0, 0x13e);
            this.propertyDescriptionItem.Name = Licensing.StringResources.GetString(0x15d5);
            this.propertyDescriptionItem.Size = new Size(0x16c, 0x4d);
            this.propertyDescriptionItem.Text = Licensing.StringResources.GetString(0x1776);
            this.propertyDescriptionItem.TextSize = new Size(0, 0);
            this.propertyDescriptionItem.TextToControlDistance = 0;
            this.propertyDescriptionItem.TextVisible = false;
            this.splitterItem.AllowHotTrack = true;
            this.splitterItem.CustomizationFormText = Licensing.StringResources.GetString(0xcfb7);
            this.splitterItem.Location = new Point(0, 0x138);
            this.splitterItem.Name = Licensing.StringResources.GetString(0xcfb7);
            this.splitterItem.Size = new Size(0x16c, 6);
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(0xd4, 0x197);
            this.okButton.Name = Licensing.StringResources.GetString(0xa983);
            this.okButton.Size = new Size(0x4e, 0x16);
            this.okButton.StyleController = this.layoutControl;
            this.okButton.TabIndex = 8;
            this.okButton.Text = Licensing.StringResources.GetString(0x18f3);
            this.okButtonItem.Control = this.okButton;
            this.okButtonItem.CustomizationFormText = Licensing.StringResources.GetString(0x162f);
            this.okButtonItem.Location = new Point(200, 0x18b);
            this.okButtonItem.MaxSize = new Size(0x52, 0x1a);
            this.okButtonItem.MinSize = new Size(0x52, 0x1a);
            this.okButtonItem.Name = Licensing.StringResources.GetString(0x162f);
            this.okButtonItem.Size = new Size(0x52, 0x1a);
            this.okButtonItem.SizeConstraintsType = SizeConstraintsType.Custom;
            this.okButtonItem.Text = Licensing.StringResources.GetString(0x162f);
            this.okButtonItem.TextSize = new Size(0, 0);
            this.okButtonItem.TextToControlDistance = 0;
            this.okButtonItem.TextVisible = false;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(0x126, 0x197);
            this.cancelButton.Name = Licensing.StringResources.GetString(0xa96a);
            this.cancelButton.Size = new Size(0x4e, 0x16);
            this.cancelButton.StyleController = this.layoutControl;
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = Licensing.StringResources.GetString(0x18db);
            this.cancelButtonItem.Control = this.cancelButton;
            this.cancelButtonItem.CustomizationFormText = Licensing.StringResources.GetString(0x1654);
            this.cancelButtonItem.Location = new Point(0x11a, 0x18b);
            this.cancelButtonItem.MaxSize = new Size(0x52, 0x1a);
            this.cancelButtonItem.MinSize = new Size(0x52, 0x1a);
            this.cancelButtonItem.Name = Licensing.StringResources.GetString(0x1654);
            this.cancelButtonItem.Size = new Size(0x52, 0x1a);
            this.cancelButtonItem.SizeConstraintsType = SizeConstraintsType.Custom;
            this.cancelButtonItem.Text = Licensing.StringResources.GetString(0x1654);
            this.cancelButtonItem.TextSize = new Size(0, 0);
            this.cancelButtonItem.TextToControlDistance = 0;
            this.cancelButtonItem.TextVisible = false;
            this.emptySpaceItem.CustomizationFormText = Licensing.StringResources.GetString(0x1679);
            this.emptySpaceItem.Location = new Point(0, 0x18b);
            this.emptySpaceItem.Name = Licensing.StringResources.GetString(0x1679);
            this.emptySpaceItem.Size = new Size(200, 0x1a);
            this.emptySpaceItem.Text = Licensing.StringResources.GetString(0x1679);
            this.emptySpaceItem.TextSize = new Size(0, 0);
            base.AcceptButton = this.okButton;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.cancelButton;
            base.ClientSize = new Size(0x180, 0x1b9);
            base.Controls.Add(this.layoutControl);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = Licensing.StringResources.GetString(0xcfd2);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(0x5c98);
            this.layoutControl.EndInit();
            this.layoutControl.ResumeLayout(false);
            this.rootGroup.EndInit();
            this.propertyGridControl.EndInit();
            this.propertyGridItem.EndInit();
            this.propertyDescriptionItem.EndInit();
            this.splitterItem.EndInit();
            this.okButtonItem.EndInit();
            this.cancelButtonItem.EndInit();
            this.emptySpaceItem.EndInit();
            base.ResumeLayout(false);
        }
    }
}
