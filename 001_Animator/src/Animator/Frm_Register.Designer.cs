using Licensing;
namespace Animator
{
    partial class Frm_Register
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.memoEdit_HIN_List = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_CopyHIN = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_LicenzCodeInput = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemBtnLoadFromClipBoard = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.memoEditNoLicenze = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_HIN_List.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_LicenzCodeInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBtnLoadFromClipBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditNoLicenze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEdit2);
            this.layoutControl1.Controls.Add(this.memoEdit1);
            this.layoutControl1.Controls.Add(this.pictureEdit1);
            this.layoutControl1.Controls.Add(this.memoEdit_HIN_List);
            this.layoutControl1.Controls.Add(this.simpleButton_CopyHIN);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.memoEdit_LicenzCodeInput);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(367, 58, 250, 350);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(618, 354);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // memoEdit2
            // 
            this.memoEdit2.Location = new System.Drawing.Point(12, 190);
            this.memoEdit2.Name = StringResources.GetString(156079);
            this.memoEdit2.Properties.ReadOnly = true;
            this.memoEdit2.Size = new System.Drawing.Size(594, 33);
            this.memoEdit2.StyleController = this.layoutControl1;
            this.memoEdit2.TabIndex = 10;
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(12, 28);
            this.memoEdit1.Name = StringResources.GetString(156106);
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Size = new System.Drawing.Size(594, 64);
            this.memoEdit1.StyleController = this.layoutControl1;
            this.memoEdit1.TabIndex = 11;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = ImageResources.unlock2;
            this.pictureEdit1.Location = new System.Drawing.Point(12, 227);
            this.pictureEdit1.Name = StringResources.GetString(52596);
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(69, 89);
            this.pictureEdit1.StyleController = this.layoutControl1;
            this.pictureEdit1.TabIndex = 10;
            // 
            // memoEdit_HIN_List
            // 
            this.memoEdit_HIN_List.Location = new System.Drawing.Point(12, 112);
            this.memoEdit_HIN_List.Name = StringResources.GetString(156137);
            this.memoEdit_HIN_List.Properties.ReadOnly = true;
            this.memoEdit_HIN_List.Size = new System.Drawing.Size(594, 58);
            this.memoEdit_HIN_List.StyleController = this.layoutControl1;
            this.memoEdit_HIN_List.TabIndex = 8;
            // 
            // simpleButton_CopyHIN
            // 
            this.simpleButton_CopyHIN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_CopyHIN.Location = new System.Drawing.Point(528, 320);
            this.simpleButton_CopyHIN.Name = StringResources.GetString(43370);
            this.simpleButton_CopyHIN.Size = new System.Drawing.Size(78, 22);
            this.simpleButton_CopyHIN.StyleController = this.layoutControl1;
            this.simpleButton_CopyHIN.TabIndex = 7;
            this.simpleButton_CopyHIN.Text = StringResources.GetString(6363);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(446, 320);
            this.btnOk.Name = StringResources.GetString(156158);
            this.btnOk.Size = new System.Drawing.Size(78, 22);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = StringResources.GetString(156183);
            this.btnOk.Click += new System.EventHandler(this.simpleButton1_Click_1);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(255, 320);
            this.btnCancel.Name = StringResources.GetString(34317);
            this.btnCancel.Size = new System.Drawing.Size(187, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = StringResources.GetString(156198);
            this.btnCancel.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // memoEdit_LicenzCodeInput
            // 
            this.memoEdit_LicenzCodeInput.Location = new System.Drawing.Point(85, 243);
            this.memoEdit_LicenzCodeInput.Name = StringResources.GetString(156265);
            this.memoEdit_LicenzCodeInput.Size = new System.Drawing.Size(521, 73);
            this.memoEdit_LicenzCodeInput.StyleController = this.layoutControl1;
            this.memoEdit_LicenzCodeInput.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.CustomizationFormText = StringResources.GetString(5494);
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemBtnLoadFromClipBoard,
            this.layoutControlItemBtnOk,
            this.layoutControlItemBtnCancel,
            this.emptySpaceItem1,
            this.memoEditNoLicenze,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem5});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = StringResources.GetString(5533);
            this.Root.Size = new System.Drawing.Size(618, 354);
            this.Root.Text = StringResources.GetString(5533);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemBtnLoadFromClipBoard
            // 
            this.layoutControlItemBtnLoadFromClipBoard.Control = this.btnCancel;
            this.layoutControlItemBtnLoadFromClipBoard.CustomizationFormText = StringResources.GetString(5589);
            this.layoutControlItemBtnLoadFromClipBoard.Location = new System.Drawing.Point(243, 308);
            this.layoutControlItemBtnLoadFromClipBoard.MaxSize = new System.Drawing.Size(191, 26);
            this.layoutControlItemBtnLoadFromClipBoard.MinSize = new System.Drawing.Size(191, 26);
            this.layoutControlItemBtnLoadFromClipBoard.Name = StringResources.GetString(5589);
            this.layoutControlItemBtnLoadFromClipBoard.Size = new System.Drawing.Size(191, 26);
            this.layoutControlItemBtnLoadFromClipBoard.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBtnLoadFromClipBoard.Text = StringResources.GetString(5589);
            this.layoutControlItemBtnLoadFromClipBoard.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBtnLoadFromClipBoard.TextToControlDistance = 0;
            this.layoutControlItemBtnLoadFromClipBoard.TextVisible = false;
            // 
            // layoutControlItemBtnOk
            // 
            this.layoutControlItemBtnOk.Control = this.btnOk;
            this.layoutControlItemBtnOk.CustomizationFormText = StringResources.GetString(5679);
            this.layoutControlItemBtnOk.Location = new System.Drawing.Point(434, 308);
            this.layoutControlItemBtnOk.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutControlItemBtnOk.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItemBtnOk.Name = StringResources.GetString(5679);
            this.layoutControlItemBtnOk.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItemBtnOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBtnOk.Text = StringResources.GetString(5679);
            this.layoutControlItemBtnOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBtnOk.TextToControlDistance = 0;
            this.layoutControlItemBtnOk.TextVisible = false;
            // 
            // layoutControlItemBtnCancel
            // 
            this.layoutControlItemBtnCancel.Control = this.simpleButton_CopyHIN;
            this.layoutControlItemBtnCancel.CustomizationFormText = StringResources.GetString(5716);
            this.layoutControlItemBtnCancel.Location = new System.Drawing.Point(516, 308);
            this.layoutControlItemBtnCancel.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutControlItemBtnCancel.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItemBtnCancel.Name = StringResources.GetString(5716);
            this.layoutControlItemBtnCancel.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItemBtnCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBtnCancel.Text = StringResources.GetString(5716);
            this.layoutControlItemBtnCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBtnCancel.TextToControlDistance = 0;
            this.layoutControlItemBtnCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 308);
            this.emptySpaceItem1.Name = StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(243, 26);
            this.emptySpaceItem1.Text = StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // memoEditNoLicenze
            // 
            this.memoEditNoLicenze.Control = this.pictureEdit1;
            this.memoEditNoLicenze.CustomizationFormText = StringResources.GetString(6006);
            this.memoEditNoLicenze.Location = new System.Drawing.Point(0, 215);
            this.memoEditNoLicenze.Name = StringResources.GetString(6175);
            this.memoEditNoLicenze.Size = new System.Drawing.Size(73, 93);
            this.memoEditNoLicenze.Text = StringResources.GetString(6006);
            this.memoEditNoLicenze.TextSize = new System.Drawing.Size(0, 0);
            this.memoEditNoLicenze.TextToControlDistance = 0;
            this.memoEditNoLicenze.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.memoEdit_LicenzCodeInput;
            this.layoutControlItem4.CustomizationFormText = StringResources.GetString(156284);
            this.layoutControlItem4.Location = new System.Drawing.Point(73, 215);
            this.layoutControlItem4.Name = StringResources.GetString(5784);
            this.layoutControlItem4.Size = new System.Drawing.Size(525, 93);
            this.layoutControlItem4.Text = StringResources.GetString(156284);
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(485, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.memoEdit1;
            this.layoutControlItem3.CustomizationFormText = StringResources.GetString(156401);
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = StringResources.GetString(35039);
            this.layoutControlItem3.Size = new System.Drawing.Size(598, 84);
            this.layoutControlItem3.Text = StringResources.GetString(156401);
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(485, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.memoEdit_HIN_List;
            this.layoutControlItem2.CustomizationFormText = StringResources.GetString(156450);
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem2.Name = StringResources.GetString(5939);
            this.layoutControlItem2.Size = new System.Drawing.Size(598, 78);
            this.layoutControlItem2.Text = StringResources.GetString(156515);
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(485, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.memoEdit2;
            this.layoutControlItem5.CustomizationFormText = StringResources.GetString(156554);
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 162);
            this.layoutControlItem5.Name = StringResources.GetString(6092);
            this.layoutControlItem5.Size = new System.Drawing.Size(598, 53);
            this.layoutControlItem5.Text = StringResources.GetString(156554);
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(485, 13);
            // 
            // Frm_Register
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_CopyHIN;
            this.ClientSize = new System.Drawing.Size(618, 354);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = StringResources.GetString(156756);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(156781);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_HIN_List.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_LicenzCodeInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBtnLoadFromClipBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditNoLicenze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.MemoEdit memoEdit_LicenzCodeInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBtnLoadFromClipBoard;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CopyHIN;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBtnCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_HIN_List;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem memoEditNoLicenze;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
