namespace Animator.MediaDrawEditor.LayerControl
{
    partial class Frm_NewLayer
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_NewLayer));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.edtLayerName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemLayerName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLayerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Controls.Add(this.btnOk);
            this.layoutControl.Controls.Add(this.edtLayerName);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl.OptionsView.AllowHotTrack = true;
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(347, 81);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = Licensing.StringResources.GetString(5077);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(263, 37);
            this.btnCancel.Name = Licensing.StringResources.GetString(6344);
            this.btnCancel.Size = new System.Drawing.Size(71, 22);
            this.btnCancel.StyleController = this.layoutControl;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = Licensing.StringResources.GetString(6363);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(184, 37);
            this.btnOk.Name = Licensing.StringResources.GetString(6376);
            this.btnOk.Size = new System.Drawing.Size(75, 22);
            this.btnOk.StyleController = this.layoutControl;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = Licensing.StringResources.GetString(6387);
            // 
            // edtLayerName
            // 
            this.edtLayerName.Location = new System.Drawing.Point(81, 13);
            this.edtLayerName.Name = Licensing.StringResources.GetString(6294);
            this.edtLayerName.Size = new System.Drawing.Size(253, 20);
            this.edtLayerName.StyleController = this.layoutControl;
            this.edtLayerName.TabIndex = 4;
            this.edtLayerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemLayerName,
            this.layoutItemCancel,
            this.layoutItemOk,
            this.labelItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup.Size = new System.Drawing.Size(347, 81);
            this.layoutControlGroup.Text = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutItemLayerName
            // 
            this.layoutItemLayerName.Control = this.edtLayerName;
            this.layoutItemLayerName.CustomizationFormText = Licensing.StringResources.GetString(93510);
            this.layoutItemLayerName.Location = new System.Drawing.Point(0, 0);
            this.layoutItemLayerName.Name = Licensing.StringResources.GetString(5784);
            this.layoutItemLayerName.Size = new System.Drawing.Size(325, 24);
            this.layoutItemLayerName.Text = Licensing.StringResources.GetString(93729);
            this.layoutItemLayerName.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutItemCancel
            // 
            this.layoutItemCancel.Control = this.btnCancel;
            this.layoutItemCancel.CustomizationFormText = Licensing.StringResources.GetString(5679);
            this.layoutItemCancel.Location = new System.Drawing.Point(250, 24);
            this.layoutItemCancel.MaxSize = new System.Drawing.Size(75, 26);
            this.layoutItemCancel.MinSize = new System.Drawing.Size(75, 26);
            this.layoutItemCancel.Name = Licensing.StringResources.GetString(5679);
            this.layoutItemCancel.Size = new System.Drawing.Size(75, 35);
            this.layoutItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemCancel.Text = Licensing.StringResources.GetString(5679);
            this.layoutItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCancel.TextToControlDistance = 0;
            this.layoutItemCancel.TextVisible = false;
            // 
            // layoutItemOk
            // 
            this.layoutItemOk.Control = this.btnOk;
            this.layoutItemOk.CustomizationFormText = Licensing.StringResources.GetString(5589);
            this.layoutItemOk.Location = new System.Drawing.Point(171, 24);
            this.layoutItemOk.MaxSize = new System.Drawing.Size(79, 26);
            this.layoutItemOk.MinSize = new System.Drawing.Size(79, 26);
            this.layoutItemOk.Name = Licensing.StringResources.GetString(5589);
            this.layoutItemOk.Size = new System.Drawing.Size(79, 35);
            this.layoutItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemOk.Text = Licensing.StringResources.GetString(5589);
            this.layoutItemOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOk.TextToControlDistance = 0;
            this.layoutItemOk.TextVisible = false;
            // 
            // labelItem
            // 
            this.labelItem.CustomizationFormText = Licensing.StringResources.GetString(6006);
            this.labelItem.Location = new System.Drawing.Point(0, 24);
            this.labelItem.Name = Licensing.StringResources.GetString(70501);
            this.labelItem.Size = new System.Drawing.Size(171, 35);
            this.labelItem.Text = Licensing.StringResources.GetString(6006);
            this.labelItem.TextSize = new System.Drawing.Size(64, 13);
            // 
            // Frm_NewLayer
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(347, 81);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = Licensing.StringResources.GetString(93756);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(93781);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtLayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLayerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.TextEdit edtLayerName;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemLayerName;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCancel;
        private DevExpress.XtraLayout.SimpleLabelItem labelItem;
    }
}
