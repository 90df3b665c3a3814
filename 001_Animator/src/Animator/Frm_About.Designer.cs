namespace Animator
{
    partial class Frm_About
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl Panel_main;
        private DevExpress.XtraLayout.LayoutControlGroup root;
        private DevExpress.XtraEditors.PictureEdit Ed_Logo;
        private DevExpress.XtraLayout.LayoutControlItem LayoutItem_logo;
        private DevExpress.XtraEditors.LabelControl LabelControlVersion;
        private DevExpress.XtraLayout.LayoutControlItem LabelVersionItem;
        private DevExpress.XtraEditors.SimpleButton BtnClose;
        private DevExpress.XtraEditors.MemoEdit EdDetail;
        private DevExpress.XtraEditors.MemoEdit EdLicense;
        private DevExpress.XtraLayout.LayoutControlItem EdItemDetail;
        private DevExpress.XtraLayout.LayoutControlItem EdItemLicense;
        private DevExpress.XtraLayout.LayoutControlItem LogoItemBtn;
        private DevExpress.XtraLayout.EmptySpaceItem ItemEngPhone;
        private DevExpress.XtraEditors.MemoEdit EdWhatIsIt;
        private DevExpress.XtraLayout.LayoutControlItem ItemWhatIsIt;
        private DevExpress.XtraEditors.MemoEdit EdCompany;
        private DevExpress.XtraLayout.LayoutControlItem ItemCompany;
        private DevExpress.XtraEditors.TextEdit EdComputer;
        private DevExpress.XtraLayout.LayoutControlItem ItemComputer;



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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_About));
            this.Panel_main = new DevExpress.XtraLayout.LayoutControl();
            this.EdComputer = new DevExpress.XtraEditors.TextEdit();
            this.EdCompany = new DevExpress.XtraEditors.MemoEdit();
            this.EdWhatIsIt = new DevExpress.XtraEditors.MemoEdit();
            this.BtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.EdDetail = new DevExpress.XtraEditors.MemoEdit();
            this.EdLicense = new DevExpress.XtraEditors.MemoEdit();
            this.LabelControlVersion = new DevExpress.XtraEditors.LabelControl();
            this.Ed_Logo = new DevExpress.XtraEditors.PictureEdit();
            this.root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LayoutItem_logo = new DevExpress.XtraLayout.LayoutControlItem();
            this.LabelVersionItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.EdItemDetail = new DevExpress.XtraLayout.LayoutControlItem();
            this.EdItemLicense = new DevExpress.XtraLayout.LayoutControlItem();
            this.LogoItemBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemEngPhone = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ItemWhatIsIt = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemCompany = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemComputer = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_main)).BeginInit();
            this.Panel_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EdComputer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdWhatIsIt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdLicense.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ed_Logo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutItem_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelVersionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdItemDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdItemLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoItemBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemEngPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemWhatIsIt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemComputer)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_main
            // 
            this.Panel_main.Controls.Add(this.EdComputer);
            this.Panel_main.Controls.Add(this.EdCompany);
            this.Panel_main.Controls.Add(this.EdWhatIsIt);
            this.Panel_main.Controls.Add(this.BtnClose);
            this.Panel_main.Controls.Add(this.EdDetail);
            this.Panel_main.Controls.Add(this.EdLicense);
            this.Panel_main.Controls.Add(this.LabelControlVersion);
            this.Panel_main.Controls.Add(this.Ed_Logo);
            this.Panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_main.Location = new System.Drawing.Point(0, 0);
            this.Panel_main.Name = "Panel_main";
            this.Panel_main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(305, 175, 250, 350);
            this.Panel_main.Root = this.root;
            this.Panel_main.Size = new System.Drawing.Size(404, 496);
            this.Panel_main.TabIndex = 0;
            this.Panel_main.Text = "Panel_main";
            // 
            // EdComputer
            // 
            this.EdComputer.Location = new System.Drawing.Point(12, 345);
            this.EdComputer.Name = "EdComputer";
            this.EdComputer.Properties.ReadOnly = true;
            this.EdComputer.Size = new System.Drawing.Size(380, 20);
            this.EdComputer.StyleController = this.Panel_main;
            this.EdComputer.TabIndex = 11;
            // 
            // EdCompany
            // 
            this.EdCompany.Location = new System.Drawing.Point(12, 293);
            this.EdCompany.Name = "EdCompany";
            this.EdCompany.Properties.ReadOnly = true;
            this.EdCompany.Size = new System.Drawing.Size(380, 32);
            this.EdCompany.StyleController = this.Panel_main;
            this.EdCompany.TabIndex = 10;
            // 
            // EdWhatIsIt
            // 
            this.EdWhatIsIt.Location = new System.Drawing.Point(12, 232);
            this.EdWhatIsIt.Name = "EdWhatIsIt";
            this.EdWhatIsIt.Properties.ReadOnly = true;
            this.EdWhatIsIt.Size = new System.Drawing.Size(380, 41);
            this.EdWhatIsIt.StyleController = this.Panel_main;
            this.EdWhatIsIt.TabIndex = 9;
            // 
            // BtnClose
            // 
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(314, 462);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(78, 22);
            this.BtnClose.StyleController = this.Panel_main;
            this.BtnClose.TabIndex = 8;
            this.BtnClose.Text = "Закрыть";
            // 
            // EdDetail
            // 
            this.EdDetail.EditValue = "• Текст (HTML-код)\r\n• Заголовок/подвал раздела\r\n• Поздравления с праздниками\r\n•" +
    " Поздравления дирекции\r\n• Каталог товаров\r\n• Новости";
            this.EdDetail.Location = new System.Drawing.Point(12, 150);
            this.EdDetail.Name = "EdDetail";
            this.EdDetail.Properties.ReadOnly = true;
            this.EdDetail.Size = new System.Drawing.Size(380, 62);
            this.EdDetail.StyleController = this.Panel_main;
            this.EdDetail.TabIndex = 7;
            // 
            // EdLicense
            // 
            this.EdLicense.EditValue = resources.GetString("EdLicense.EditValue");
            this.EdLicense.Location = new System.Drawing.Point(12, 369);
            this.EdLicense.Name = "EdLicense";
            this.EdLicense.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.EdLicense.Properties.Appearance.Options.UseForeColor = true;
            this.EdLicense.Properties.ReadOnly = true;
            this.EdLicense.Size = new System.Drawing.Size(380, 89);
            this.EdLicense.StyleController = this.Panel_main;
            this.EdLicense.TabIndex = 6;
            // 
            // LabelControlVersion
            // 
            this.LabelControlVersion.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.LabelControlVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LabelControlVersion.Location = new System.Drawing.Point(12, 117);
            this.LabelControlVersion.Name = "LabelControlVersion";
            this.LabelControlVersion.Size = new System.Drawing.Size(380, 13);
            this.LabelControlVersion.StyleController = this.Panel_main;
            this.LabelControlVersion.TabIndex = 5;
            this.LabelControlVersion.Text = "Версия 2.0.0.18";
            // 
            // Ed_Logo
            // 
            this.Ed_Logo.EditValue = global::Licensing.ImageResources.AnimatorLogo;
            this.Ed_Logo.Location = new System.Drawing.Point(12, 12);
            this.Ed_Logo.Name = "Ed_Logo";
            this.Ed_Logo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.Ed_Logo.Size = new System.Drawing.Size(380, 101);
            this.Ed_Logo.StyleController = this.Panel_main;
            this.Ed_Logo.TabIndex = 4;
            // 
            // root
            // 
            this.root.CustomizationFormText = "root";
            this.root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.root.GroupBordersVisible = false;
            this.root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LayoutItem_logo,
            this.LabelVersionItem,
            this.EdItemDetail,
            this.EdItemLicense,
            this.LogoItemBtn,
            this.ItemEngPhone,
            this.ItemWhatIsIt,
            this.ItemCompany,
            this.ItemComputer});
            this.root.Location = new System.Drawing.Point(0, 0);
            this.root.Name = "root";
            this.root.Size = new System.Drawing.Size(404, 496);
            this.root.Text = "root";
            this.root.TextVisible = false;
            // 
            // LayoutItem_logo
            // 
            this.LayoutItem_logo.Control = this.Ed_Logo;
            this.LayoutItem_logo.CustomizationFormText = "LayoutItem_logo";
            this.LayoutItem_logo.Location = new System.Drawing.Point(0, 0);
            this.LayoutItem_logo.Name = "LayoutItem_logo";
            this.LayoutItem_logo.Size = new System.Drawing.Size(384, 105);
            this.LayoutItem_logo.Text = "LayoutItem_logo";
            this.LayoutItem_logo.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutItem_logo.TextToControlDistance = 0;
            this.LayoutItem_logo.TextVisible = false;
            // 
            // LabelVersionItem
            // 
            this.LabelVersionItem.Control = this.LabelControlVersion;
            this.LabelVersionItem.CustomizationFormText = "LabelVersionItem";
            this.LabelVersionItem.Location = new System.Drawing.Point(0, 105);
            this.LabelVersionItem.Name = "LabelVersionItem";
            this.LabelVersionItem.Size = new System.Drawing.Size(384, 17);
            this.LabelVersionItem.Text = "LabelVersionItem";
            this.LabelVersionItem.TextSize = new System.Drawing.Size(0, 0);
            this.LabelVersionItem.TextToControlDistance = 0;
            this.LabelVersionItem.TextVisible = false;
            // 
            // EdItemDetail
            // 
            this.EdItemDetail.Control = this.EdLicense;
            this.EdItemDetail.CustomizationFormText = "EdItemDetail";
            this.EdItemDetail.Location = new System.Drawing.Point(0, 357);
            this.EdItemDetail.Name = "EdItemDetail";
            this.EdItemDetail.Size = new System.Drawing.Size(384, 93);
            this.EdItemDetail.Text = "EdItemDetail";
            this.EdItemDetail.TextSize = new System.Drawing.Size(0, 0);
            this.EdItemDetail.TextToControlDistance = 0;
            this.EdItemDetail.TextVisible = false;
            // 
            // EdItemLicense
            // 
            this.EdItemLicense.AppearanceItemCaption.ForeColor = System.Drawing.Color.RoyalBlue;
            this.EdItemLicense.AppearanceItemCaption.Options.UseForeColor = true;
            this.EdItemLicense.Control = this.EdDetail;
            this.EdItemLicense.CustomizationFormText = "ACD-консультации по:";
            this.EdItemLicense.Location = new System.Drawing.Point(0, 122);
            this.EdItemLicense.Name = "EdItemLicense";
            this.EdItemLicense.Size = new System.Drawing.Size(384, 82);
            this.EdItemLicense.Text = "ACD-консультации по:";
            this.EdItemLicense.TextLocation = DevExpress.Utils.Locations.Top;
            this.EdItemLicense.TextSize = new System.Drawing.Size(101, 13);
            // 
            // LogoItemBtn
            // 
            this.LogoItemBtn.Control = this.BtnClose;
            this.LogoItemBtn.CustomizationFormText = "LogoItemBtn";
            this.LogoItemBtn.Location = new System.Drawing.Point(302, 450);
            this.LogoItemBtn.MaxSize = new System.Drawing.Size(82, 26);
            this.LogoItemBtn.MinSize = new System.Drawing.Size(82, 26);
            this.LogoItemBtn.Name = "LogoItemBtn";
            this.LogoItemBtn.Size = new System.Drawing.Size(82, 26);
            this.LogoItemBtn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.LogoItemBtn.Text = "LogoItemBtn";
            this.LogoItemBtn.TextSize = new System.Drawing.Size(0, 0);
            this.LogoItemBtn.TextToControlDistance = 0;
            this.LogoItemBtn.TextVisible = false;
            // 
            // ItemEngPhone
            // 
            this.ItemEngPhone.AllowHotTrack = false;
            this.ItemEngPhone.CustomizationFormText = "ItemEngPhone";
            this.ItemEngPhone.Location = new System.Drawing.Point(0, 450);
            this.ItemEngPhone.Name = "ItemEngPhone";
            this.ItemEngPhone.Size = new System.Drawing.Size(302, 26);
            this.ItemEngPhone.Text = "ItemEngPhone";
            this.ItemEngPhone.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ItemWhatIsIt
            // 
            this.ItemWhatIsIt.AppearanceItemCaption.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ItemWhatIsIt.AppearanceItemCaption.Options.UseForeColor = true;
            this.ItemWhatIsIt.Control = this.EdWhatIsIt;
            this.ItemWhatIsIt.CustomizationFormText = "Система ACD-консультаций AnimatorCenter";
            this.ItemWhatIsIt.Location = new System.Drawing.Point(0, 204);
            this.ItemWhatIsIt.Name = "ItemWhatIsIt";
            this.ItemWhatIsIt.Size = new System.Drawing.Size(384, 61);
            this.ItemWhatIsIt.Text = "Система ACD-консультаций AnimatorCenter";
            this.ItemWhatIsIt.TextLocation = DevExpress.Utils.Locations.Top;
            this.ItemWhatIsIt.TextSize = new System.Drawing.Size(101, 13);
            // 
            // ItemCompany
            // 
            this.ItemCompany.Control = this.EdCompany;
            this.ItemCompany.CustomizationFormText = "ItemCompany";
            this.ItemCompany.Location = new System.Drawing.Point(0, 265);
            this.ItemCompany.Name = "ItemCompany";
            this.ItemCompany.Size = new System.Drawing.Size(384, 52);
            this.ItemCompany.Text = "ItemCompany";
            this.ItemCompany.TextLocation = DevExpress.Utils.Locations.Top;
            this.ItemCompany.TextSize = new System.Drawing.Size(101, 13);
            // 
            // ItemComputer
            // 
            this.ItemComputer.AppearanceItemCaption.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ItemComputer.AppearanceItemCaption.Options.UseForeColor = true;
            this.ItemComputer.Control = this.EdComputer;
            this.ItemComputer.CustomizationFormText = "Компьютер";
            this.ItemComputer.Location = new System.Drawing.Point(0, 317);
            this.ItemComputer.Name = "ItemComputer";
            this.ItemComputer.Size = new System.Drawing.Size(384, 40);
            this.ItemComputer.Text = "Компьютер";
            this.ItemComputer.TextLocation = DevExpress.Utils.Locations.Top;
            this.ItemComputer.TextSize = new System.Drawing.Size(101, 13);
            // 
            // Frm_About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(404, 496);
            this.Controls.Add(this.Panel_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "О программе Animator";
            ((System.ComponentModel.ISupportInitialize)(this.Panel_main)).EndInit();
            this.Panel_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EdComputer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdWhatIsIt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdLicense.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ed_Logo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutItem_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelVersionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdItemDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdItemLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoItemBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemEngPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemWhatIsIt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemComputer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
