namespace Animator.MediaDrawEditor.Miscel
{
    partial class Frm_SimpifyPolygon
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit xTolerancePixel_TextEdit;
        private DevExpress.XtraLayout.LayoutControlItem xTolerancePixel_LayoutControlItem;
        private Lorbefen.MediaGis.WinForms.MapControl mapControl1;
        private DevExpress.XtraLayout.LayoutControlItem mapControl1_LayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton xGo_SimpleButton;
        private DevExpress.XtraEditors.SimpleButton xClose_SimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem xGo_LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem xClose_LayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton xZoom_SimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem xZoom_LayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem xCount_SimpleLabelItem;
        private DevExpress.XtraEditors.TextEdit xToleranceDistance_TextEdit;
        private DevExpress.XtraLayout.LayoutControlItem xToleranceDistance_LayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton xPrevButton;
        private DevExpress.XtraEditors.SimpleButton xNextButton;
        private DevExpress.XtraLayout.LayoutControlItem xPrevControlItem;
        private DevExpress.XtraLayout.LayoutControlItem xNextControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private Lorbefen.MediaGis.Core.Cad drawing;
        private Lorbefen.MediaGis.Core.Layer drawingLayer;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SimpifyPolygon));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xPrevButton = new DevExpress.XtraEditors.SimpleButton();
            this.xNextButton = new DevExpress.XtraEditors.SimpleButton();
            this.xToleranceDistance_TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.xZoom_SimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.xClose_SimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.xGo_SimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mapControl1 = new Lorbefen.MediaGis.WinForms.MapControl();
            this.xTolerancePixel_TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.xTolerancePixel_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mapControl1_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.xClose_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.xGo_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.xZoom_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.xCount_SimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.xToleranceDistance_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.xPrevControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.xNextControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xToleranceDistance_TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTolerancePixel_TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTolerancePixel_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mapControl1_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xClose_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGo_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xZoom_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xCount_SimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xToleranceDistance_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPrevControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xNextControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xPrevButton);
            this.layoutControl1.Controls.Add(this.xNextButton);
            this.layoutControl1.Controls.Add(this.xToleranceDistance_TextEdit);
            this.layoutControl1.Controls.Add(this.xZoom_SimpleButton);
            this.layoutControl1.Controls.Add(this.xClose_SimpleButton);
            this.layoutControl1.Controls.Add(this.xGo_SimpleButton);
            this.layoutControl1.Controls.Add(this.mapControl1);
            this.layoutControl1.Controls.Add(this.xTolerancePixel_TextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(468, 554);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xPrevButton
            // 
            this.xPrevButton.Location = new System.Drawing.Point(277, 61);
            this.xPrevButton.Name = "xPrevButton";
            this.xPrevButton.Size = new System.Drawing.Size(87, 29);
            this.xPrevButton.StyleController = this.layoutControl1;
            this.xPrevButton.TabIndex = 10;
            this.xPrevButton.Text = "이전(&&P)";
            this.xPrevButton.Click += new System.EventHandler(this.xPrevButton_Click);
            // 
            // xNextButton
            // 
            this.xNextButton.Location = new System.Drawing.Point(368, 61);
            this.xNextButton.Name = "xNextButton";
            this.xNextButton.Size = new System.Drawing.Size(87, 29);
            this.xNextButton.StyleController = this.layoutControl1;
            this.xNextButton.TabIndex = 11;
            this.xNextButton.Text = "다음(&&N)";
            this.xNextButton.Click += new System.EventHandler(this.xNextButton_Click);
            // 
            // xToleranceDistance_TextEdit
            // 
            this.xToleranceDistance_TextEdit.Location = new System.Drawing.Point(332, 37);
            this.xToleranceDistance_TextEdit.Name = "xToleranceDistance_TextEdit";
            this.xToleranceDistance_TextEdit.Size = new System.Drawing.Size(123, 20);
            this.xToleranceDistance_TextEdit.StyleController = this.layoutControl1;
            this.xToleranceDistance_TextEdit.TabIndex = 9;
            this.xToleranceDistance_TextEdit.EditValueChanged += new System.EventHandler(this.xToleranceDistance_TextEdit_EditValueChanged);
            // 
            // xZoom_SimpleButton
            // 
            this.xZoom_SimpleButton.Location = new System.Drawing.Point(135, 512);
            this.xZoom_SimpleButton.Name = "xZoom_SimpleButton";
            this.xZoom_SimpleButton.Size = new System.Drawing.Size(110, 29);
            this.xZoom_SimpleButton.StyleController = this.layoutControl1;
            this.xZoom_SimpleButton.TabIndex = 8;
            this.xZoom_SimpleButton.Text = "전체화면(&Z)";
            this.xZoom_SimpleButton.Click += new System.EventHandler(this.xZoom_SimpleButton_Click);
            // 
            // xClose_SimpleButton
            // 
            this.xClose_SimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.xClose_SimpleButton.Location = new System.Drawing.Point(348, 512);
            this.xClose_SimpleButton.Name = "xClose_SimpleButton";
            this.xClose_SimpleButton.Size = new System.Drawing.Size(107, 29);
            this.xClose_SimpleButton.StyleController = this.layoutControl1;
            this.xClose_SimpleButton.TabIndex = 7;
            this.xClose_SimpleButton.Text = "닫기 (&ESC)";
            // 
            // xGo_SimpleButton
            // 
            this.xGo_SimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.xGo_SimpleButton.Location = new System.Drawing.Point(249, 512);
            this.xGo_SimpleButton.Name = "xGo_SimpleButton";
            this.xGo_SimpleButton.Size = new System.Drawing.Size(95, 29);
            this.xGo_SimpleButton.StyleController = this.layoutControl1;
            this.xGo_SimpleButton.TabIndex = 6;
            this.xGo_SimpleButton.Text = "&Enter";
            // 
            // mapControl1
            // 
            this.mapControl1.DoubleBufferPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
            this.mapControl1.Location = new System.Drawing.Point(13, 110);
            this.mapControl1.Name = "mapControl1";
            this.mapControl1.Size = new System.Drawing.Size(442, 381);
            this.mapControl1.TabIndex = 5;
            this.mapControl1.Text = "mapControl1";
            this.mapControl1.ZoomOnMouseWheel = true;
            // 
            // xTolerancePixel_TextEdit
            // 
            this.xTolerancePixel_TextEdit.EditValue = "1";
            this.xTolerancePixel_TextEdit.Location = new System.Drawing.Point(332, 13);
            this.xTolerancePixel_TextEdit.Name = "xTolerancePixel_TextEdit";
            this.xTolerancePixel_TextEdit.Size = new System.Drawing.Size(123, 20);
            this.xTolerancePixel_TextEdit.StyleController = this.layoutControl1;
            this.xTolerancePixel_TextEdit.TabIndex = 4;
            this.xTolerancePixel_TextEdit.EditValueChanged += new System.EventHandler(this.xTolerancePixel_TextEdit_EditValueChanged);
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "레이아웃 설정";
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.xTolerancePixel_LayoutControlItem,
            this.mapControl1_LayoutControlItem,
            this.xClose_LayoutControlItem,
            this.xGo_LayoutControlItem,
            this.xZoom_LayoutControlItem,
            this.xCount_SimpleLabelItem,
            this.xToleranceDistance_LayoutControlItem,
            this.emptySpaceItem1,
            this.xPrevControlItem,
            this.xNextControlItem,
            this.emptySpaceItem2});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(468, 554);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // xTolerancePixel_LayoutControlItem
            // 
            this.xTolerancePixel_LayoutControlItem.Control = this.xTolerancePixel_TextEdit;
            this.xTolerancePixel_LayoutControlItem.CustomizationFormText = "허용 오차 픽셀:";
            this.xTolerancePixel_LayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.xTolerancePixel_LayoutControlItem.Name = "xTolerancePixel_LayoutControlItem";
            this.xTolerancePixel_LayoutControlItem.Size = new System.Drawing.Size(446, 24);
            this.xTolerancePixel_LayoutControlItem.Text = "허용 오차 픽셀:";
            this.xTolerancePixel_LayoutControlItem.TextSize = new System.Drawing.Size(315, 13);
            // 
            // mapControl1_LayoutControlItem
            // 
            this.mapControl1_LayoutControlItem.Control = this.mapControl1;
            this.mapControl1_LayoutControlItem.CustomizationFormText = "경로선 표시:";
            this.mapControl1_LayoutControlItem.Location = new System.Drawing.Point(0, 81);
            this.mapControl1_LayoutControlItem.Name = "mapControl1_LayoutControlItem";
            this.mapControl1_LayoutControlItem.Size = new System.Drawing.Size(446, 401);
            this.mapControl1_LayoutControlItem.Text = "경로선 표시:";
            this.mapControl1_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.mapControl1_LayoutControlItem.TextSize = new System.Drawing.Size(315, 13);
            // 
            // xClose_LayoutControlItem
            // 
            this.xClose_LayoutControlItem.Control = this.xClose_SimpleButton;
            this.xClose_LayoutControlItem.CustomizationFormText = "xClose_LayoutControlItem";
            this.xClose_LayoutControlItem.Location = new System.Drawing.Point(335, 499);
            this.xClose_LayoutControlItem.MaxSize = new System.Drawing.Size(111, 33);
            this.xClose_LayoutControlItem.MinSize = new System.Drawing.Size(111, 33);
            this.xClose_LayoutControlItem.Name = "xClose_LayoutControlItem";
            this.xClose_LayoutControlItem.Size = new System.Drawing.Size(111, 33);
            this.xClose_LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.xClose_LayoutControlItem.Text = "xClose_LayoutControlItem";
            this.xClose_LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.xClose_LayoutControlItem.TextToControlDistance = 0;
            this.xClose_LayoutControlItem.TextVisible = false;
            // 
            // xGo_LayoutControlItem
            // 
            this.xGo_LayoutControlItem.Control = this.xGo_SimpleButton;
            this.xGo_LayoutControlItem.CustomizationFormText = "xGo_LayoutControlItem";
            this.xGo_LayoutControlItem.Location = new System.Drawing.Point(236, 499);
            this.xGo_LayoutControlItem.MaxSize = new System.Drawing.Size(99, 33);
            this.xGo_LayoutControlItem.MinSize = new System.Drawing.Size(99, 33);
            this.xGo_LayoutControlItem.Name = "xGo_LayoutControlItem";
            this.xGo_LayoutControlItem.Size = new System.Drawing.Size(99, 33);
            this.xGo_LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.xGo_LayoutControlItem.Text = "xGo_LayoutControlItem";
            this.xGo_LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.xGo_LayoutControlItem.TextToControlDistance = 0;
            this.xGo_LayoutControlItem.TextVisible = false;
            // 
            // xZoom_LayoutControlItem
            // 
            this.xZoom_LayoutControlItem.Control = this.xZoom_SimpleButton;
            this.xZoom_LayoutControlItem.CustomizationFormText = "xZoom_LayoutControlItem";
            this.xZoom_LayoutControlItem.Location = new System.Drawing.Point(122, 499);
            this.xZoom_LayoutControlItem.MaxSize = new System.Drawing.Size(114, 33);
            this.xZoom_LayoutControlItem.MinSize = new System.Drawing.Size(114, 33);
            this.xZoom_LayoutControlItem.Name = "xZoom_LayoutControlItem";
            this.xZoom_LayoutControlItem.Size = new System.Drawing.Size(114, 33);
            this.xZoom_LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.xZoom_LayoutControlItem.Text = "xZoom_LayoutControlItem";
            this.xZoom_LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.xZoom_LayoutControlItem.TextToControlDistance = 0;
            this.xZoom_LayoutControlItem.TextVisible = false;
            // 
            // xCount_SimpleLabelItem
            // 
            this.xCount_SimpleLabelItem.CustomizationFormText = "Count";
            this.xCount_SimpleLabelItem.Location = new System.Drawing.Point(0, 482);
            this.xCount_SimpleLabelItem.Name = "xCount_SimpleLabelItem";
            this.xCount_SimpleLabelItem.Size = new System.Drawing.Size(446, 17);
            this.xCount_SimpleLabelItem.Text = "Count";
            this.xCount_SimpleLabelItem.TextSize = new System.Drawing.Size(315, 13);
            // 
            // xToleranceDistance_LayoutControlItem
            // 
            this.xToleranceDistance_LayoutControlItem.Control = this.xToleranceDistance_TextEdit;
            this.xToleranceDistance_LayoutControlItem.CustomizationFormText = "허용 오차 거리:";
            this.xToleranceDistance_LayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.xToleranceDistance_LayoutControlItem.Name = "xToleranceDistance_LayoutControlItem";
            this.xToleranceDistance_LayoutControlItem.Size = new System.Drawing.Size(446, 24);
            this.xToleranceDistance_LayoutControlItem.Text = "허용 오차 거리:";
            this.xToleranceDistance_LayoutControlItem.TextSize = new System.Drawing.Size(315, 13);
            // 
            // xPrevControlItem
            // 
            this.xPrevControlItem.Control = this.xPrevButton;
            this.xPrevControlItem.CustomizationFormText = "xPrevControlItem";
            this.xPrevControlItem.Location = new System.Drawing.Point(264, 48);
            this.xPrevControlItem.MaxSize = new System.Drawing.Size(91, 33);
            this.xPrevControlItem.MinSize = new System.Drawing.Size(91, 33);
            this.xPrevControlItem.Name = "xPrevControlItem";
            this.xPrevControlItem.Size = new System.Drawing.Size(91, 33);
            this.xPrevControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.xPrevControlItem.Text = "xPrevControlItem";
            this.xPrevControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.xPrevControlItem.TextToControlDistance = 0;
            this.xPrevControlItem.TextVisible = false;
            // 
            // xNextControlItem
            // 
            this.xNextControlItem.Control = this.xNextButton;
            this.xNextControlItem.CustomizationFormText = "xNextControlItem";
            this.xNextControlItem.Location = new System.Drawing.Point(355, 48);
            this.xNextControlItem.MaxSize = new System.Drawing.Size(91, 33);
            this.xNextControlItem.MinSize = new System.Drawing.Size(91, 33);
            this.xNextControlItem.Name = "xNextControlItem";
            this.xNextControlItem.Size = new System.Drawing.Size(91, 33);
            this.xNextControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.xNextControlItem.Text = "xNextControlItem";
            this.xNextControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.xNextControlItem.TextToControlDistance = 0;
            this.xNextControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(264, 33);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 499);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(122, 33);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // Frm_SimpifyPolygon
            // 
            this.AcceptButton = this.xGo_SimpleButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.xClose_SimpleButton;
            this.ClientSize = new System.Drawing.Size(468, 554);
            this.Controls.Add(this.layoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_SimpifyPolygon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "다각형 단순화";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_SimpifyPolygon_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.Frm_SimpifyPolygon_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xToleranceDistance_TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTolerancePixel_TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTolerancePixel_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mapControl1_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xClose_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGo_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xZoom_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xCount_SimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xToleranceDistance_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPrevControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xNextControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
