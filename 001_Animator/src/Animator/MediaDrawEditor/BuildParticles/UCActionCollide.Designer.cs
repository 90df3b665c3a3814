namespace Animator.MediaDrawEditor.BuildParticles
{
    using System.ComponentModel;

    using Licensing;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;

    partial class UCActionCollide
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SpinEdit bounceSpinEdit;
        private DevExpress.XtraEditors.SpinEdit radiusSpinEdit;
        private DevExpress.XtraEditors.LabelControl infoLabel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem radiusLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem bounceLayoutItem;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCActionCollide));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.bounceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.radiusSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.infoLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.radiusLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bounceLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bounceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiusSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiusLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bounceLayoutItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.bounceSpinEdit);
            this.layoutControl1.Controls.Add(this.radiusSpinEdit);
            this.layoutControl1.Controls.Add(this.infoLabel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.Root = layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(291, 223);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // bounceSpinEdit
            // 
            this.bounceSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bounceSpinEdit.Location = new System.Drawing.Point(58, 183);
            this.bounceSpinEdit.Name = StringResources.GetString(37928);
            this.bounceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bounceSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.bounceSpinEdit.StyleController = this.layoutControl1;
            this.bounceSpinEdit.TabIndex = 9;
            this.bounceSpinEdit.ToolTip = resources.GetString(StringResources.GetString(43043));
            this.bounceSpinEdit.EditValueChanged += new System.EventHandler(this.bounceSpinEdit_EditValueChanged);
            // 
            // radiusSpinEdit
            // 
            this.radiusSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.radiusSpinEdit.Location = new System.Drawing.Point(58, 159);
            this.radiusSpinEdit.Name = StringResources.GetString(38349);
            this.radiusSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.radiusSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.radiusSpinEdit.StyleController = this.layoutControl1;
            this.radiusSpinEdit.TabIndex = 8;
            this.radiusSpinEdit.ToolTip = resources.GetString(StringResources.GetString(43078));
            this.radiusSpinEdit.EditValueChanged += new System.EventHandler(this.radiusSpinEdit_EditValueChanged);
            // 
            // info
            // 
            this.infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.infoLabel.Location = new System.Drawing.Point(12, 12);
            this.infoLabel.Name = StringResources.GetString(38066);
            this.infoLabel.Size = new System.Drawing.Size(267, 143);
            this.infoLabel.StyleController = this.layoutControl1;
            this.infoLabel.TabIndex = 7;
            this.infoLabel.Text = resources.GetString(StringResources.GetString(42672));
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.radiusLayoutItem,
            this.bounceLayoutItem});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new System.Drawing.Size(291, 223);
            this.layoutControlGroup1.Text = StringResources.GetString(5494);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.infoLabel;
            this.layoutControlItem1.CustomizationFormText = StringResources.GetString(5784);
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = StringResources.GetString(5784);
            this.layoutControlItem1.Size = new System.Drawing.Size(271, 147);
            this.layoutControlItem1.Text = StringResources.GetString(5784);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // radiusLayoutItem
            // 
            this.radiusLayoutItem.Control = this.radiusSpinEdit;
            this.radiusLayoutItem.CustomizationFormText = StringResources.GetString(20522);
            this.radiusLayoutItem.Location = new System.Drawing.Point(0, 147);
            this.radiusLayoutItem.Name = StringResources.GetString(5589);
            this.radiusLayoutItem.Size = new System.Drawing.Size(271, 24);
            this.radiusLayoutItem.Text = StringResources.GetString(43113);
            this.radiusLayoutItem.TextSize = new System.Drawing.Size(42, 13);
            // 
            // bounceLayoutItem
            // 
            this.bounceLayoutItem.Control = this.bounceSpinEdit;
            this.bounceLayoutItem.CustomizationFormText = StringResources.GetString(20669);
            this.bounceLayoutItem.Location = new System.Drawing.Point(0, 171);
            this.bounceLayoutItem.Name = StringResources.GetString(5679);
            this.bounceLayoutItem.Size = new System.Drawing.Size(271, 32);
            this.bounceLayoutItem.Text = StringResources.GetString(43130);
            this.bounceLayoutItem.TextSize = new System.Drawing.Size(42, 13);
            // 
            // UCActionCollide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = StringResources.GetString(43147);
            this.Size = new System.Drawing.Size(291, 223);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bounceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiusSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiusLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bounceLayoutItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
