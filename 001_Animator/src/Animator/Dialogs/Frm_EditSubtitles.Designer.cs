namespace Animator.Dialogs
{
    using Licensing;

    partial class Frm_EditSubtitles
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colStart;
        private DevExpress.XtraGrid.Columns.GridColumn colEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colDialog;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton btnSort;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.BindingSource subtitleBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.DataNavigator nav1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            btnImport = new DevExpress.XtraEditors.SimpleButton();
            nav1 = new DevExpress.XtraEditors.DataNavigator();
            subtitleBindingSource = new System.Windows.Forms.BindingSource(components);
            btnSort = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOk = new DevExpress.XtraEditors.SimpleButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colStart = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            colDialog = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)subtitleBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(btnImport);
            layoutControl1.Controls.Add(nav1);
            layoutControl1.Controls.Add(btnSort);
            layoutControl1.Controls.Add(btnCancel);
            layoutControl1.Controls.Add(btnOk);
            layoutControl1.Controls.Add(gridControl1);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = StringResources.GetString(5077);
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(385, 220, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(639, 378);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = StringResources.GetString(5077);
            // 
            // btnImport
            // 
            btnImport.Location = new System.Drawing.Point(280, 344);
            btnImport.Name = StringResources.GetString(134447);
            btnImport.Size = new System.Drawing.Size(78, 22);
            btnImport.StyleController = layoutControl1;
            btnImport.TabIndex = 9;
            btnImport.Text = StringResources.GetString(134472);
            btnImport.Click += new System.EventHandler(OnImportClick);
            // 
            // nav1
            // 
            nav1.DataSource = subtitleBindingSource;
            nav1.Location = new System.Drawing.Point(12, 12);
            nav1.Name = StringResources.GetString(134493);
            nav1.Size = new System.Drawing.Size(258, 19);
            nav1.StyleController = layoutControl1;
            nav1.TabIndex = 8;
            nav1.Text = StringResources.GetString(134493);
            nav1.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(nav1_ButtonClick);
            // 
            // btnSort
            // 
            btnSort.Location = new System.Drawing.Point(362, 344);
            btnSort.Name = StringResources.GetString(134522);
            btnSort.Size = new System.Drawing.Size(101, 22);
            btnSort.StyleController = layoutControl1;
            btnSort.TabIndex = 7;
            btnSort.Text = StringResources.GetString(134545);
            btnSort.Click += new System.EventHandler(OnSortClick);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(549, 344);
            btnCancel.Name = StringResources.GetString(43370);
            btnCancel.Size = new System.Drawing.Size(78, 22);
            btnCancel.StyleController = layoutControl1;
            btnCancel.TabIndex = 6;
            btnCancel.Text = StringResources.GetString(6363);
            // 
            // btnOk
            // 
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(467, 344);
            btnOk.Name = StringResources.GetString(43395);
            btnOk.Size = new System.Drawing.Size(78, 22);
            btnOk.StyleController = layoutControl1;
            btnOk.TabIndex = 5;
            btnOk.Text = StringResources.GetString(6387);
            // 
            // gridControl1
            // 
            gridControl1.DataSource = subtitleBindingSource;
            gridControl1.Location = new System.Drawing.Point(12, 35);
            gridControl1.MainView = gridView1;
            gridControl1.Name = StringResources.GetString(107090);
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                repositoryItemTextEdit1,
                repositoryItemMemoEdit1});
            gridControl1.Size = new System.Drawing.Size(615, 305);
            gridControl1.TabIndex = 4;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gridView1,
                gridView2});
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colNumber,
                colStart,
                colEnd,
                colDialog});
            gridView1.GridControl = gridControl1;
            gridView1.Name = StringResources.GetString(107115);
            gridView1.OptionsCustomization.AllowColumnMoving = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView1.OptionsView.ShowDetailButtons = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.RowHeight = 60;
            gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(OngridView1CustomUnboundColumnData);
            // 
            // colNumber
            // 
            colNumber.AppearanceHeader.Options.UseTextOptions = true;
            colNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colNumber.Caption = StringResources.GetString(134558);
            colNumber.FieldName = "Number";
            colNumber.Name = StringResources.GetString(107134);
            colNumber.OptionsColumn.AllowEdit = false;
            colNumber.OptionsColumn.AllowFocus = false;
            colNumber.OptionsColumn.ReadOnly = true;
            colNumber.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            colNumber.Visible = true;
            colNumber.VisibleIndex = 0;
            colNumber.Width = 43;
            // 
            // colStart
            // 
            colStart.AppearanceHeader.Options.UseTextOptions = true;
            colStart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colStart.Caption = StringResources.GetString(134565);
            colStart.ColumnEdit = repositoryItemTextEdit1;
            colStart.FieldName = StringResources.GetString(134565);
            colStart.Name = StringResources.GetString(107157);
            colStart.Visible = true;
            colStart.VisibleIndex = 1;
            colStart.Width = 110;
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Mask.EditMask = StringResources.GetString(111159);
            repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = true;
            repositoryItemTextEdit1.Name = StringResources.GetString(31986);
            // 
            // colEnd
            // 
            colEnd.AppearanceHeader.Options.UseTextOptions = true;
            colEnd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colEnd.Caption = StringResources.GetString(134576);
            colEnd.ColumnEdit = repositoryItemTextEdit1;
            colEnd.FieldName = StringResources.GetString(134576);
            colEnd.Name = StringResources.GetString(107180);
            colEnd.Visible = true;
            colEnd.VisibleIndex = 2;
            colEnd.Width = 98;
            // 
            // colDialog
            // 
            colDialog.AppearanceHeader.Options.UseTextOptions = true;
            colDialog.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colDialog.Caption = StringResources.GetString(134583);
            colDialog.ColumnEdit = repositoryItemMemoEdit1;
            colDialog.FieldName = StringResources.GetString(134583);
            colDialog.Name = StringResources.GetString(107412);
            colDialog.Visible = true;
            colDialog.VisibleIndex = 3;
            colDialog.Width = 343;
            // 
            // repositoryItemMemoEdit1
            // 
            repositoryItemMemoEdit1.Name = StringResources.GetString(134596);
            // 
            // gridView2
            // 
            gridView2.GridControl = gridControl1;
            gridView2.Name = StringResources.GetString(134643);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1,
                layoutControlItem2,
                layoutControlItem3,
                emptySpaceItem1,
                layoutControlItem4,
                layoutControlItem5,
                layoutControlItem6});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = StringResources.GetString(5533);
            layoutControlGroup1.Size = new System.Drawing.Size(639, 378);
            layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Text = StringResources.GetString(5533);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl1;
            layoutControlItem1.CustomizationFormText = StringResources.GetString(6006);
            layoutControlItem1.Location = new System.Drawing.Point(0, 23);
            layoutControlItem1.Name = StringResources.GetString(5784);
            layoutControlItem1.Size = new System.Drawing.Size(619, 309);
            layoutControlItem1.Text = StringResources.GetString(6006);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = btnOk;
            layoutControlItem2.CustomizationFormText = StringResources.GetString(5589);
            layoutControlItem2.Location = new System.Drawing.Point(455, 332);
            layoutControlItem2.MaxSize = new System.Drawing.Size(82, 26);
            layoutControlItem2.MinSize = new System.Drawing.Size(82, 26);
            layoutControlItem2.Name = StringResources.GetString(5589);
            layoutControlItem2.Size = new System.Drawing.Size(82, 26);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = StringResources.GetString(5589);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = btnCancel;
            layoutControlItem3.CustomizationFormText = StringResources.GetString(5679);
            layoutControlItem3.Location = new System.Drawing.Point(537, 332);
            layoutControlItem3.MaxSize = new System.Drawing.Size(82, 26);
            layoutControlItem3.MinSize = new System.Drawing.Size(82, 26);
            layoutControlItem3.Name = StringResources.GetString(5679);
            layoutControlItem3.Size = new System.Drawing.Size(82, 26);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = StringResources.GetString(5679);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            emptySpaceItem1.Location = new System.Drawing.Point(0, 332);
            emptySpaceItem1.Name = StringResources.GetString(5753);
            emptySpaceItem1.Size = new System.Drawing.Size(268, 26);
            emptySpaceItem1.Text = StringResources.GetString(5753);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = btnSort;
            layoutControlItem4.CustomizationFormText = StringResources.GetString(6006);
            layoutControlItem4.Location = new System.Drawing.Point(350, 332);
            layoutControlItem4.MaxSize = new System.Drawing.Size(105, 26);
            layoutControlItem4.MinSize = new System.Drawing.Size(105, 26);
            layoutControlItem4.Name = StringResources.GetString(5716);
            layoutControlItem4.Size = new System.Drawing.Size(105, 26);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = StringResources.GetString(6006);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = nav1;
            layoutControlItem5.CustomizationFormText = StringResources.GetString(5939);
            layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            layoutControlItem5.Name = StringResources.GetString(5939);
            layoutControlItem5.Size = new System.Drawing.Size(619, 23);
            layoutControlItem5.Text = StringResources.GetString(5939);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextToControlDistance = 0;
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = btnImport;
            layoutControlItem6.CustomizationFormText = StringResources.GetString(6092);
            layoutControlItem6.Location = new System.Drawing.Point(268, 332);
            layoutControlItem6.MaxSize = new System.Drawing.Size(82, 26);
            layoutControlItem6.MinSize = new System.Drawing.Size(82, 26);
            layoutControlItem6.Name = StringResources.GetString(6092);
            layoutControlItem6.Size = new System.Drawing.Size(82, 26);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = StringResources.GetString(6092);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextToControlDistance = 0;
            layoutControlItem6.TextVisible = false;
            // 
            // openFileDialog1
            // 
            openFileDialog1.DefaultExt = StringResources.GetString(134662);
            openFileDialog1.Filter = StringResources.GetString(134669);
            openFileDialog1.Title = StringResources.GetString(134712);
            // 
            // Frm_EditSubtitles
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(639, 378);
            Controls.Add(layoutControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Name = StringResources.GetString(134745);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = StringResources.GetString(134780);
            Shown += new System.EventHandler(OnSubtitlesFormShown);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)subtitleBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ResumeLayout(false);
        }
    }
}
