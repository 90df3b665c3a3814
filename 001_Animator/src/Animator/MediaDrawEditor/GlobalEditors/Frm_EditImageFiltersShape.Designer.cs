using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    partial class Frm_EditImageFiltersShape
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDown;
        private DevExpress.XtraEditors.SimpleButton btnUp;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.ListBoxControl lstParameters;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemList;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBottom;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemUp;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceRight;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDown;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceTopRight;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemAdd;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceLeftBottom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceLeftTop;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDel;
        private DevExpress.XtraEditors.PanelControl pnlParameters;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemParameters;
        private DevExpress.XtraEditors.PictureEdit picPreview;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemPreview;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemBtnPreview;
        private DevExpress.Utils.ImageCollection imageCollection1;

        /// <summary>
        /// Создание контролов формы.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EditImageFiltersShape));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.picPreview = new DevExpress.XtraEditors.PictureEdit();
            this.pnlParameters = new DevExpress.XtraEditors.PanelControl();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lstParameters = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemUp = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemDown = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceTopRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemAdd = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceLeftBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceLeftTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemDel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemParameters = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemPreview = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemBtnPreview = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceTopRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeftBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeftTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBtnPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnPreview);
            this.layoutControl1.Controls.Add(this.picPreview);
            this.layoutControl1.Controls.Add(this.pnlParameters);
            this.layoutControl1.Controls.Add(this.btnDel);
            this.layoutControl1.Controls.Add(this.btnAdd);
            this.layoutControl1.Controls.Add(this.btnDown);
            this.layoutControl1.Controls.Add(this.btnUp);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.lstParameters);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(404, 279, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(569, 538);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // btnPreview
            // 
            this.btnPreview.ImageIndex = 2;
            this.btnPreview.ImageList = this.imageCollection1;
            this.btnPreview.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnPreview.Location = new System.Drawing.Point(289, 99);
            this.btnPreview.Name = StringResources.GetString(34317);
            this.btnPreview.Size = new System.Drawing.Size(72, 22);
            this.btnPreview.StyleController = this.layoutControl1;
            this.btnPreview.TabIndex = 26;
            this.btnPreview.Text = StringResources.GetString(52442);
            this.btnPreview.Click += new System.EventHandler(this.BtnPreview_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(29174))));
            this.imageCollection1.Images.SetKeyName(0, StringResources.GetString(52457));
            this.imageCollection1.Images.SetKeyName(1, StringResources.GetString(52476));
            this.imageCollection1.Images.SetKeyName(2, StringResources.GetString(52499));
            this.imageCollection1.Images.SetKeyName(3, StringResources.GetString(52530));
            this.imageCollection1.Images.SetKeyName(4, StringResources.GetString(52553));
            // 
            // picPreview
            // 
            this.picPreview.Location = new System.Drawing.Point(365, 28);
            this.picPreview.Name = StringResources.GetString(52596);
            this.picPreview.Size = new System.Drawing.Size(192, 103);
            this.picPreview.StyleController = this.layoutControl1;
            this.picPreview.TabIndex = 25;
            // 
            // pnlParameters
            // 
            this.pnlParameters.Location = new System.Drawing.Point(12, 151);
            this.pnlParameters.Name = StringResources.GetString(52621);
            this.pnlParameters.Size = new System.Drawing.Size(545, 349);
            this.pnlParameters.TabIndex = 11;
            // 
            // btnDel
            // 
            this.btnDel.ImageIndex = 4;
            this.btnDel.ImageList = this.imageCollection1;
            this.btnDel.Location = new System.Drawing.Point(12, 76);
            this.btnDel.Name = StringResources.GetString(36518);
            this.btnDel.Size = new System.Drawing.Size(71, 22);
            this.btnDel.StyleController = this.layoutControl1;
            this.btnDel.TabIndex = 10;
            this.btnDel.Text = StringResources.GetString(36543);
            this.btnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.ImageIndex = 3;
            this.btnAdd.ImageList = this.imageCollection1;
            this.btnAdd.Location = new System.Drawing.Point(12, 50);
            this.btnAdd.Name = StringResources.GetString(36573);
            this.btnAdd.Size = new System.Drawing.Size(71, 22);
            this.btnAdd.StyleController = this.layoutControl1;
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = StringResources.GetString(36592);
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // btnDown
            // 
            this.btnDown.ImageIndex = 1;
            this.btnDown.ImageList = this.imageCollection1;
            this.btnDown.Location = new System.Drawing.Point(289, 73);
            this.btnDown.Name = StringResources.GetString(52648);
            this.btnDown.Size = new System.Drawing.Size(72, 22);
            this.btnDown.StyleController = this.layoutControl1;
            this.btnDown.TabIndex = 8;
            this.btnDown.Text = StringResources.GetString(52669);
            this.btnDown.Click += new System.EventHandler(this.DownButton_Click);
            // 
            // btnUp
            // 
            this.btnUp.ImageIndex = 0;
            this.btnUp.ImageList = this.imageCollection1;
            this.btnUp.Location = new System.Drawing.Point(289, 47);
            this.btnUp.Name = StringResources.GetString(52680);
            this.btnUp.Size = new System.Drawing.Size(72, 22);
            this.btnUp.StyleController = this.layoutControl1;
            this.btnUp.TabIndex = 7;
            this.btnUp.Text = StringResources.GetString(52697);
            this.btnUp.Click += new System.EventHandler(this.UpButton_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(479, 504);
            this.btnCancel.Name = StringResources.GetString(43370);
            this.btnCancel.Size = new System.Drawing.Size(78, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = StringResources.GetString(6363);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(397, 504);
            this.btnOk.Name = StringResources.GetString(43395);
            this.btnOk.Size = new System.Drawing.Size(78, 22);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = StringResources.GetString(6387);
            // 
            // lstParameters
            // 
            this.lstParameters.Location = new System.Drawing.Point(87, 28);
            this.lstParameters.Name = StringResources.GetString(52704);
            this.lstParameters.Size = new System.Drawing.Size(198, 103);
            this.lstParameters.StyleController = this.layoutControl1;
            this.lstParameters.TabIndex = 4;
            this.lstParameters.SelectedIndexChanged += new System.EventHandler(this.LstParameters_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemList,
            this.layoutItemOk,
            this.layoutItemCancel,
            this.emptySpaceBottom,
            this.layoutItemUp,
            this.emptySpaceRight,
            this.layoutItemDown,
            this.emptySpaceTopRight,
            this.layoutItemAdd,
            this.emptySpaceLeftBottom,
            this.emptySpaceLeftTop,
            this.layoutItemDel,
            this.layoutItemParameters,
            this.layoutItemPreview,
            this.layoutItemBtnPreview});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(569, 538);
            this.layoutControlGroup1.Text = StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutItemList
            // 
            this.layoutItemList.Control = this.lstParameters;
            this.layoutItemList.CustomizationFormText = StringResources.GetString(52723);
            this.layoutItemList.Location = new System.Drawing.Point(75, 0);
            this.layoutItemList.Name = StringResources.GetString(5784);
            this.layoutItemList.Size = new System.Drawing.Size(202, 123);
            this.layoutItemList.Text = StringResources.GetString(52723);
            this.layoutItemList.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemList.TextSize = new System.Drawing.Size(185, 13);
            // 
            // layoutItemOk
            // 
            this.layoutItemOk.Control = this.btnOk;
            this.layoutItemOk.CustomizationFormText = StringResources.GetString(5589);
            this.layoutItemOk.Location = new System.Drawing.Point(385, 492);
            this.layoutItemOk.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutItemOk.MinSize = new System.Drawing.Size(82, 26);
            this.layoutItemOk.Name = StringResources.GetString(5589);
            this.layoutItemOk.Size = new System.Drawing.Size(82, 26);
            this.layoutItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemOk.Text = StringResources.GetString(5589);
            this.layoutItemOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOk.TextToControlDistance = 0;
            this.layoutItemOk.TextVisible = false;
            // 
            // layoutItemCancel
            // 
            this.layoutItemCancel.Control = this.btnCancel;
            this.layoutItemCancel.CustomizationFormText = StringResources.GetString(5679);
            this.layoutItemCancel.Location = new System.Drawing.Point(467, 492);
            this.layoutItemCancel.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutItemCancel.MinSize = new System.Drawing.Size(82, 26);
            this.layoutItemCancel.Name = StringResources.GetString(5679);
            this.layoutItemCancel.Size = new System.Drawing.Size(82, 26);
            this.layoutItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemCancel.Text = StringResources.GetString(5679);
            this.layoutItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCancel.TextToControlDistance = 0;
            this.layoutItemCancel.TextVisible = false;
            // 
            // emptySpaceBottom
            // 
            this.emptySpaceBottom.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceBottom.Location = new System.Drawing.Point(0, 492);
            this.emptySpaceBottom.Name = StringResources.GetString(5753);
            this.emptySpaceBottom.Size = new System.Drawing.Size(385, 26);
            this.emptySpaceBottom.Text = StringResources.GetString(5753);
            this.emptySpaceBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemUp
            // 
            this.layoutItemUp.Control = this.btnUp;
            this.layoutItemUp.CustomizationFormText = StringResources.GetString(5716);
            this.layoutItemUp.Location = new System.Drawing.Point(277, 35);
            this.layoutItemUp.MaxSize = new System.Drawing.Size(76, 26);
            this.layoutItemUp.MinSize = new System.Drawing.Size(76, 26);
            this.layoutItemUp.Name = StringResources.GetString(5716);
            this.layoutItemUp.Size = new System.Drawing.Size(76, 26);
            this.layoutItemUp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemUp.Text = StringResources.GetString(5716);
            this.layoutItemUp.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemUp.TextToControlDistance = 0;
            this.layoutItemUp.TextVisible = false;
            // 
            // emptySpaceRight
            // 
            this.emptySpaceRight.CustomizationFormText = StringResources.GetString(5908);
            this.emptySpaceRight.Location = new System.Drawing.Point(277, 113);
            this.emptySpaceRight.Name = StringResources.GetString(5908);
            this.emptySpaceRight.Size = new System.Drawing.Size(76, 10);
            this.emptySpaceRight.Text = StringResources.GetString(5908);
            this.emptySpaceRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemDown
            // 
            this.layoutItemDown.Control = this.btnDown;
            this.layoutItemDown.CustomizationFormText = StringResources.GetString(5939);
            this.layoutItemDown.Location = new System.Drawing.Point(277, 61);
            this.layoutItemDown.MaxSize = new System.Drawing.Size(76, 26);
            this.layoutItemDown.MinSize = new System.Drawing.Size(76, 26);
            this.layoutItemDown.Name = StringResources.GetString(5939);
            this.layoutItemDown.Size = new System.Drawing.Size(76, 26);
            this.layoutItemDown.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemDown.Text = StringResources.GetString(5939);
            this.layoutItemDown.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemDown.TextToControlDistance = 0;
            this.layoutItemDown.TextVisible = false;
            // 
            // emptySpaceTopRight
            // 
            this.emptySpaceTopRight.CustomizationFormText = StringResources.GetString(6212);
            this.emptySpaceTopRight.Location = new System.Drawing.Point(277, 0);
            this.emptySpaceTopRight.Name = StringResources.GetString(6212);
            this.emptySpaceTopRight.Size = new System.Drawing.Size(76, 35);
            this.emptySpaceTopRight.Text = StringResources.GetString(6212);
            this.emptySpaceTopRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemAdd
            // 
            this.layoutItemAdd.Control = this.btnAdd;
            this.layoutItemAdd.CustomizationFormText = StringResources.GetString(6092);
            this.layoutItemAdd.Location = new System.Drawing.Point(0, 38);
            this.layoutItemAdd.MaxSize = new System.Drawing.Size(75, 26);
            this.layoutItemAdd.MinSize = new System.Drawing.Size(75, 26);
            this.layoutItemAdd.Name = StringResources.GetString(6092);
            this.layoutItemAdd.Size = new System.Drawing.Size(75, 26);
            this.layoutItemAdd.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemAdd.Text = StringResources.GetString(6092);
            this.layoutItemAdd.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemAdd.TextToControlDistance = 0;
            this.layoutItemAdd.TextVisible = false;
            // 
            // emptySpaceLeftBottom
            // 
            this.emptySpaceLeftBottom.CustomizationFormText = StringResources.GetString(52802);
            this.emptySpaceLeftBottom.Location = new System.Drawing.Point(0, 90);
            this.emptySpaceLeftBottom.Name = StringResources.GetString(52802);
            this.emptySpaceLeftBottom.Size = new System.Drawing.Size(75, 33);
            this.emptySpaceLeftBottom.Text = StringResources.GetString(52802);
            this.emptySpaceLeftBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceLeftTop
            // 
            this.emptySpaceLeftTop.CustomizationFormText = StringResources.GetString(52833);
            this.emptySpaceLeftTop.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceLeftTop.Name = StringResources.GetString(52833);
            this.emptySpaceLeftTop.Size = new System.Drawing.Size(75, 38);
            this.emptySpaceLeftTop.Text = StringResources.GetString(52833);
            this.emptySpaceLeftTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemDel
            // 
            this.layoutItemDel.Control = this.btnDel;
            this.layoutItemDel.CustomizationFormText = StringResources.GetString(6175);
            this.layoutItemDel.Location = new System.Drawing.Point(0, 64);
            this.layoutItemDel.MaxSize = new System.Drawing.Size(75, 26);
            this.layoutItemDel.MinSize = new System.Drawing.Size(75, 26);
            this.layoutItemDel.Name = StringResources.GetString(6175);
            this.layoutItemDel.Size = new System.Drawing.Size(75, 26);
            this.layoutItemDel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemDel.Text = StringResources.GetString(6175);
            this.layoutItemDel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemDel.TextToControlDistance = 0;
            this.layoutItemDel.TextVisible = false;
            // 
            // layoutItemParameters
            // 
            this.layoutItemParameters.Control = this.pnlParameters;
            this.layoutItemParameters.CustomizationFormText = StringResources.GetString(52864);
            this.layoutItemParameters.Location = new System.Drawing.Point(0, 123);
            this.layoutItemParameters.Name = StringResources.GetString(35039);
            this.layoutItemParameters.Size = new System.Drawing.Size(549, 369);
            this.layoutItemParameters.Text = StringResources.GetString(52864);
            this.layoutItemParameters.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemParameters.TextSize = new System.Drawing.Size(185, 13);
            // 
            // layoutItemPreview
            // 
            this.layoutItemPreview.Control = this.picPreview;
            this.layoutItemPreview.CustomizationFormText = StringResources.GetString(52921);
            this.layoutItemPreview.Location = new System.Drawing.Point(353, 0);
            this.layoutItemPreview.Name = StringResources.GetString(35526);
            this.layoutItemPreview.Size = new System.Drawing.Size(196, 123);
            this.layoutItemPreview.Text = StringResources.GetString(52921);
            this.layoutItemPreview.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemPreview.TextSize = new System.Drawing.Size(185, 13);
            // 
            // layoutItemBtnPreview
            // 
            this.layoutItemBtnPreview.Control = this.btnPreview;
            this.layoutItemBtnPreview.CustomizationFormText = StringResources.GetString(35448);
            this.layoutItemBtnPreview.Location = new System.Drawing.Point(277, 87);
            this.layoutItemBtnPreview.MaxSize = new System.Drawing.Size(76, 26);
            this.layoutItemBtnPreview.MinSize = new System.Drawing.Size(76, 26);
            this.layoutItemBtnPreview.Name = StringResources.GetString(35448);
            this.layoutItemBtnPreview.Size = new System.Drawing.Size(76, 26);
            this.layoutItemBtnPreview.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemBtnPreview.Text = StringResources.GetString(35448);
            this.layoutItemBtnPreview.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemBtnPreview.TextToControlDistance = 0;
            this.layoutItemBtnPreview.TextVisible = false;
            // 
            // Frm_EditImageFiltersShape
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(569, 538);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(52964);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(53015);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceTopRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeftBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeftTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBtnPreview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
