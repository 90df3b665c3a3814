namespace Animator.MediaDrawEditor.BuildParticles {
    partial class UCActionDeathZone {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(listBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(checkEdit1);
            layoutControl1.Controls.Add(panelControl1);
            layoutControl1.Controls.Add(listBoxControl1);
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = Licensing.StringResources.GetString(5077);
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(303, 161, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(286, 242);
            layoutControl1.TabIndex = 2;
            layoutControl1.Text = Licensing.StringResources.GetString(5077);
            // 
            // checkEdit1
            // 
            checkEdit1.Location = new System.Drawing.Point(12, 211);
            checkEdit1.Name = Licensing.StringResources.GetString(37700);
            checkEdit1.Properties.Caption = Licensing.StringResources.GetString(56906);
            checkEdit1.Size = new System.Drawing.Size(262, 19);
            checkEdit1.StyleController = layoutControl1;
            checkEdit1.TabIndex = 8;
            checkEdit1.ToolTip = Licensing.StringResources.GetString(90983);
            checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // panelControl1
            // 
            panelControl1.Location = new System.Drawing.Point(117, 58);
            panelControl1.Name = Licensing.StringResources.GetString(54978);
            panelControl1.Size = new System.Drawing.Size(157, 149);
            panelControl1.TabIndex = 7;
            // 
            // listBoxControl1
            // 
            listBoxControl1.Location = new System.Drawing.Point(12, 58);
            listBoxControl1.Name = Licensing.StringResources.GetString(54997);
            listBoxControl1.Size = new System.Drawing.Size(95, 149);
            listBoxControl1.StyleController = layoutControl1;
            listBoxControl1.TabIndex = 6;
            listBoxControl1.ToolTip = Licensing.StringResources.GetString(91191);
            listBoxControl1.SelectedIndexChanged += new System.EventHandler(this.listBoxControl1_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl1.Location = new System.Drawing.Point(12, 12);
            labelControl1.Name = Licensing.StringResources.GetString(38066);
            labelControl1.Size = new System.Drawing.Size(262, 26);
            labelControl1.StyleController = layoutControl1;
            labelControl1.TabIndex = 5;
            labelControl1.Text = Licensing.StringResources.GetString(91302);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5494);
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1,
                layoutControlItem2,
                layoutControlItem3,
                splitterItem1,
                layoutControlItem4});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = Licensing.StringResources.GetString(5533);
            layoutControlGroup1.Size = new System.Drawing.Size(286, 242);
            layoutControlGroup1.Text = Licensing.StringResources.GetString(5533);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = labelControl1;
            layoutControlItem1.CustomizationFormText = Licensing.StringResources.GetString(5784);
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = Licensing.StringResources.GetString(5784);
            layoutControlItem1.Size = new System.Drawing.Size(266, 30);
            layoutControlItem1.Text = Licensing.StringResources.GetString(5784);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = listBoxControl1;
            layoutControlItem2.CustomizationFormText = Licensing.StringResources.GetString(55085);
            layoutControlItem2.Location = new System.Drawing.Point(0, 30);
            layoutControlItem2.Name = Licensing.StringResources.GetString(5589);
            layoutControlItem2.Size = new System.Drawing.Size(99, 169);
            layoutControlItem2.Text = Licensing.StringResources.GetString(55085);
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = panelControl1;
            layoutControlItem3.CustomizationFormText = Licensing.StringResources.GetString(55122);
            layoutControlItem3.Location = new System.Drawing.Point(105, 30);
            layoutControlItem3.Name = Licensing.StringResources.GetString(5679);
            layoutControlItem3.Size = new System.Drawing.Size(161, 169);
            layoutControlItem3.Text = Licensing.StringResources.GetString(55122);
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new System.Drawing.Size(95, 13);
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.CustomizationFormText = Licensing.StringResources.GetString(53175);
            splitterItem1.Location = new System.Drawing.Point(99, 30);
            splitterItem1.Name = Licensing.StringResources.GetString(53175);
            splitterItem1.Size = new System.Drawing.Size(6, 169);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = checkEdit1;
            layoutControlItem4.CustomizationFormText = Licensing.StringResources.GetString(5716);
            layoutControlItem4.Location = new System.Drawing.Point(0, 199);
            layoutControlItem4.Name = Licensing.StringResources.GetString(5716);
            layoutControlItem4.Size = new System.Drawing.Size(266, 23);
            layoutControlItem4.Text = Licensing.StringResources.GetString(5716);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            // 
            // UCActionDeathZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(layoutControl1);
            this.Name = Licensing.StringResources.GetString(91446);
            this.Size = new System.Drawing.Size(286, 242);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(listBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
