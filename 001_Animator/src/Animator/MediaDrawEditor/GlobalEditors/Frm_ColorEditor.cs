/*
 * A modal dialog that wraps a color mixer control with OK and Cancel buttons. EnterDialog loads a
 * starting color into the mixer, shows the form, and returns the mixer's selection only when the
 * user confirms.
 */
namespace Animator.MediaDrawEditor.GlobalEditors
{
    using System.ComponentModel;
    using System.Drawing;

    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;

    using Animator.MediaDrawEditor.GlobalEditors.UserControls;

    public class Frm_ColorEditor : XtraForm
    {
        UserControl_ColorMixer colorMixer;
        SimpleButton okButton;
        SimpleButton cancelButton;
        LayoutControl layoutControl;
        LayoutControlGroup layoutControlGroup;
        LayoutControlItem okLayoutItem;
        LayoutControlItem cancelLayoutItem;
        EmptySpaceItem emptySpaceItem;
        private Container components;

        public Frm_ColorEditor()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) if (components!= null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ColorEditor));
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.okLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.colorMixer = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_ColorMixer();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(385, 13);
            this.cancelButton.Name = Licensing.StringResources.GetString(6344);
            this.cancelButton.Size = new System.Drawing.Size(69, 22);
            this.cancelButton.StyleController = this.layoutControl;
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = Licensing.StringResources.GetString(6363);
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.cancelButton);
            this.layoutControl.Controls.Add(this.okButton);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.layoutControl.Location = new System.Drawing.Point(0, 416);
            this.layoutControl.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(484, 35);
            this.layoutControl.TabIndex = 2;
            this.layoutControl.Text = Licensing.StringResources.GetString(5077);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(311, 13);
            this.okButton.Name = Licensing.StringResources.GetString(6376);
            this.okButton.Size = new System.Drawing.Size(70, 22);
            this.okButton.StyleController = this.layoutControl;
            this.okButton.TabIndex = 0;
            this.okButton.Text = Licensing.StringResources.GetString(6387);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.okLayoutItem,
            this.cancelLayoutItem,
            this.emptySpaceItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup.Size = new System.Drawing.Size(467, 48);
            this.layoutControlGroup.Text = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup.TextVisible = false;
            // 
            // okLayoutItem
            // 
            this.okLayoutItem.Control = this.okButton;
            this.okLayoutItem.CustomizationFormText = Licensing.StringResources.GetString(5784);
            this.okLayoutItem.Location = new System.Drawing.Point(298, 0);
            this.okLayoutItem.Name = Licensing.StringResources.GetString(5784);
            this.okLayoutItem.Size = new System.Drawing.Size(74, 26);
            this.okLayoutItem.Text = Licensing.StringResources.GetString(5784);
            this.okLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.okLayoutItem.TextToControlDistance = 0;
            this.okLayoutItem.TextVisible = false;
            // 
            // cancelLayoutItem
            // 
            this.cancelLayoutItem.Control = this.cancelButton;
            this.cancelLayoutItem.CustomizationFormText = Licensing.StringResources.GetString(5589);
            this.cancelLayoutItem.Location = new System.Drawing.Point(372, 0);
            this.cancelLayoutItem.Name = Licensing.StringResources.GetString(5589);
            this.cancelLayoutItem.Size = new System.Drawing.Size(73, 26);
            this.cancelLayoutItem.Text = Licensing.StringResources.GetString(5589);
            this.cancelLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelLayoutItem.TextToControlDistance = 0;
            this.cancelLayoutItem.TextVisible = false;
            // 
            // emptySpaceItem
            // 
            this.emptySpaceItem.CustomizationFormText = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem.Name = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem.Size = new System.Drawing.Size(298, 26);
            this.emptySpaceItem.Text = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // colorMixer
            // 
            this.colorMixer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorMixer.Location = new System.Drawing.Point(0, 0);
            this.colorMixer.Name = Licensing.StringResources.GetString(143331);
            this.colorMixer.Size = new System.Drawing.Size(484, 416);
            this.colorMixer.TabIndex = 0;
            // 
            // Frm_ColorEditor
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(484, 451);
            this.Controls.Add(this.colorMixer);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = Licensing.StringResources.GetString(143358);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(143389);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            this.ResumeLayout(false);
        }

        public Color EnterDialog(Color color)
        {
            colorMixer.EnterControl(color);
            // Any result other than OK, such as Cancel, Escape through CancelButton or closing the
            // window, yields Color.Empty, so callers test for Empty to detect cancellation.
            return ShowDialog() != System.Windows.Forms.DialogResult.OK ? System.Drawing.Color.Empty : colorMixer.SelectedColor;
        }
    }
}
