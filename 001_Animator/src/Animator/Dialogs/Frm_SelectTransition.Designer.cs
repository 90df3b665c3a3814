namespace Animator.Dialogs
{
    partial class Frm_SelectTransition
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Content = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Ok = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_OkBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CancelBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Right1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Preview = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OkBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CancelBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Right1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Content)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preview)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.panelControl_Content);
            this.layoutControl.Controls.Add(this.simpleButton_Cancel);
            this.layoutControl.Controls.Add(this.simpleButton_Ok);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(557, 393);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_OkBtn,
            this.layoutControlItem_CancelBtn,
            this.emptySpaceItem_Right1,
            this.layoutControlItem_Preview});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(557, 393);
            this.Root.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // simpleButton_Ok
            // 
            this.simpleButton_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_Ok.Location = new System.Drawing.Point(385, 359);
            this.simpleButton_Ok.Name = "simpleButton_Ok";
            this.simpleButton_Ok.Size = new System.Drawing.Size(78, 22);
            this.simpleButton_Ok.StyleController = this.layoutControl;
            this.simpleButton_Ok.TabIndex = 4;
            this.simpleButton_Ok.Text = "Ок";
            // 
            // layoutControlItem_OkBtn
            // 
            this.layoutControlItem_OkBtn.Control = this.simpleButton_Ok;
            this.layoutControlItem_OkBtn.CustomizationFormText = "layoutControlItem_OkBtn";
            this.layoutControlItem_OkBtn.Location = new System.Drawing.Point(373, 347);
            this.layoutControlItem_OkBtn.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem_OkBtn.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem_OkBtn.Name = "layoutControlItem_OkBtn";
            this.layoutControlItem_OkBtn.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItem_OkBtn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_OkBtn.Text = "layoutControlItem_OkBtn";
            this.layoutControlItem_OkBtn.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_OkBtn.TextToControlDistance = 0;
            this.layoutControlItem_OkBtn.TextVisible = false;
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Location = new System.Drawing.Point(467, 359);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(78, 22);
            this.simpleButton_Cancel.StyleController = this.layoutControl;
            this.simpleButton_Cancel.TabIndex = 5;
            this.simpleButton_Cancel.Text = "Отмена";
            // 
            // layoutControlItem_CancelBtn
            // 
            this.layoutControlItem_CancelBtn.Control = this.simpleButton_Cancel;
            this.layoutControlItem_CancelBtn.CustomizationFormText = "layoutControlItem_CancelBtn";
            this.layoutControlItem_CancelBtn.Location = new System.Drawing.Point(455, 347);
            this.layoutControlItem_CancelBtn.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem_CancelBtn.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem_CancelBtn.Name = "layoutControlItem_CancelBtn";
            this.layoutControlItem_CancelBtn.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItem_CancelBtn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_CancelBtn.Text = "layoutControlItem_CancelBtn";
            this.layoutControlItem_CancelBtn.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_CancelBtn.TextToControlDistance = 0;
            this.layoutControlItem_CancelBtn.TextVisible = false;
            // 
            // emptySpaceItem_Right1
            // 
            this.emptySpaceItem_Right1.CustomizationFormText = "emptySpaceItem_Right1";
            this.emptySpaceItem_Right1.Location = new System.Drawing.Point(0, 347);
            this.emptySpaceItem_Right1.Name = "emptySpaceItem_Right1";
            this.emptySpaceItem_Right1.Size = new System.Drawing.Size(373, 26);
            this.emptySpaceItem_Right1.Text = "emptySpaceItem_Right1";
            this.emptySpaceItem_Right1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // panelControl_Content
            // 
            this.panelControl_Content.Location = new System.Drawing.Point(12, 12);
            this.panelControl_Content.Name = "panelControl_Content";
            this.panelControl_Content.Size = new System.Drawing.Size(533, 343);
            this.panelControl_Content.TabIndex = 6;
            // 
            // layoutControlItem_Preview
            // 
            this.layoutControlItem_Preview.Control = this.panelControl_Content;
            this.layoutControlItem_Preview.CustomizationFormText = "layoutControlItem_Preview";
            this.layoutControlItem_Preview.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Preview.Name = "layoutControlItem_Preview";
            this.layoutControlItem_Preview.Size = new System.Drawing.Size(537, 347);
            this.layoutControlItem_Preview.Text = "layoutControlItem_Preview";
            this.layoutControlItem_Preview.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Preview.TextToControlDistance = 0;
            this.layoutControlItem_Preview.TextVisible = false;
            // 
            // SelectTransitionForm
            // 
            this.AcceptButton = this.simpleButton_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.ClientSize = new System.Drawing.Size(557, 393);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "SelectTransitionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tip Tranzicije";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OkBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CancelBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Right1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Content)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.PanelControl panelControl_Content;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ok;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_OkBtn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CancelBtn;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Right1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preview;
    }
}
