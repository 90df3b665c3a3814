namespace Animator.MediaDrawEditor.BuildParticles {
	partial class UCActionLinearDrag {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.spinEditDrag = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemLabel = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDrag = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDrag.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDrag)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.spinEditDrag);
			this.layoutControl1.Controls.Add(this.labelControlInfo);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(227, 112);
			this.layoutControl1.TabIndex = 3;
			this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
			// 
			// spinEditDrag
			// 
			this.spinEditDrag.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditDrag.Location = new System.Drawing.Point(86, 68);
			this.spinEditDrag.Name = Licensing.StringResources.GetString(38349);
			this.spinEditDrag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditDrag.Size = new System.Drawing.Size(129, 20);
			this.spinEditDrag.StyleController = this.layoutControl1;
			this.spinEditDrag.TabIndex = 8;
			this.spinEditDrag.ToolTip = Licensing.StringResources.GetString(41281);
			this.spinEditDrag.EditValueChanged += new System.EventHandler(this.spinEditDrag_EditValueChanged);
			// 
			// labelControlInfo
			// 
			this.labelControlInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlInfo.Location = new System.Drawing.Point(12, 12);
			this.labelControlInfo.Name = Licensing.StringResources.GetString(38066);
			this.labelControlInfo.Size = new System.Drawing.Size(203, 52);
			this.labelControlInfo.StyleController = this.layoutControl1;
			this.labelControlInfo.TabIndex = 7;
			this.labelControlInfo.Text = Licensing.StringResources.GetString(140362);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5494);
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemLabel,
            this.layoutControlItemDrag});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
			this.layoutControlGroup1.Size = new System.Drawing.Size(227, 112);
			this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5494);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItemLabel
			// 
			this.layoutControlItemLabel.Control = this.labelControlInfo;
			this.layoutControlItemLabel.CustomizationFormText = Licensing.StringResources.GetString(5784);
			this.layoutControlItemLabel.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemLabel.Name = Licensing.StringResources.GetString(5784);
			this.layoutControlItemLabel.Size = new System.Drawing.Size(207, 56);
			this.layoutControlItemLabel.Text = Licensing.StringResources.GetString(5784);
			this.layoutControlItemLabel.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemLabel.TextToControlDistance = 0;
			this.layoutControlItemLabel.TextVisible = false;
			// 
			// layoutControlItemDrag
			// 
			this.layoutControlItemDrag.Control = this.spinEditDrag;
			this.layoutControlItemDrag.CustomizationFormText = Licensing.StringResources.GetString(20522);
			this.layoutControlItemDrag.Location = new System.Drawing.Point(0, 56);
			this.layoutControlItemDrag.Name = Licensing.StringResources.GetString(5589);
			this.layoutControlItemDrag.Size = new System.Drawing.Size(207, 36);
			this.layoutControlItemDrag.Text = Licensing.StringResources.GetString(41755);
			this.layoutControlItemDrag.TextSize = new System.Drawing.Size(70, 13);
			// 
			// UCActionLinearDrag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = Licensing.StringResources.GetString(140660);
			this.Size = new System.Drawing.Size(227, 112);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinEditDrag.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDrag)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.SpinEdit spinEditDrag;
		private DevExpress.XtraEditors.LabelControl labelControlInfo;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLabel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDrag;

	}
}
