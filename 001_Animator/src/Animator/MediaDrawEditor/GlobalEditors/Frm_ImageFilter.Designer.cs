using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
	{
	partial class Frm_ImageFilter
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ImageFilter));
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.plMain = new DevExpress.XtraEditors.PanelControl();
			this.btApply = new DevExpress.XtraEditors.SimpleButton();
			this.cbImageParams = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciImageParams = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciApply = new DevExpress.XtraLayout.LayoutControlItem();
			this.litLayerAndObject = new DevExpress.XtraLayout.SimpleLabelItem();
			this.lciMain = new DevExpress.XtraLayout.LayoutControlItem();
			this.actionSelectImage = new Lorbefen.MediaGis.WinForms.Actions.ShapeClickAction(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbImageParams.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciImageParams)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciApply)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.litLayerAndObject)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMain)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.plMain);
			this.layoutControl.Controls.Add(this.btApply);
			this.layoutControl.Controls.Add(this.cbImageParams);
			this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControl.Name = StringResources.GetString(5077);
			this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(485, 226, 250, 350);
			this.layoutControl.Root = this.layoutControlGroupRoot;
			this.layoutControl.Size = new System.Drawing.Size(388, 425);
			this.layoutControl.TabIndex = 0;
			this.layoutControl.Text = StringResources.GetString(5077);
			// 
			// plMain
			// 
			this.plMain.Location = new System.Drawing.Point(12, 36);
			this.plMain.Name = StringResources.GetString(52621);
			this.plMain.Size = new System.Drawing.Size(364, 351);
			this.plMain.TabIndex = 14;
			// 
			// btApply
			// 
			this.btApply.Location = new System.Drawing.Point(283, 391);
			this.btApply.Name = StringResources.GetString(67074);
			this.btApply.Size = new System.Drawing.Size(93, 22);
			this.btApply.StyleController = this.layoutControl;
			this.btApply.TabIndex = 10;
			this.btApply.Text = StringResources.GetString(67089);
			this.btApply.Click += new System.EventHandler(this.btApply_Click);
			// 
			// cbImageParams
			// 
			this.cbImageParams.Location = new System.Drawing.Point(79, 12);
			this.cbImageParams.Name = StringResources.GetString(137375);
			this.cbImageParams.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbImageParams.Properties.DropDownRows = 15;
			this.cbImageParams.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.cbImageParams.Size = new System.Drawing.Size(297, 20);
			this.cbImageParams.StyleController = this.layoutControl;
			this.cbImageParams.TabIndex = 12;
			this.cbImageParams.SelectedIndexChanged += new System.EventHandler(this.cbImageParams_SelectedIndexChanged);
			// 
			// layoutControlGroupRoot
			// 
			this.layoutControlGroupRoot.CustomizationFormText = StringResources.GetString(5494);
			this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroupRoot.GroupBordersVisible = false;
			this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.lciImageParams,
				this.lciApply,
				this.litLayerAndObject,
				this.lciMain});
			this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupRoot.Name = StringResources.GetString(5533);
			this.layoutControlGroupRoot.Size = new System.Drawing.Size(388, 425);
			this.layoutControlGroupRoot.Text = StringResources.GetString(5533);
			this.layoutControlGroupRoot.TextVisible = false;
			// 
			// lciImageParams
			// 
			this.lciImageParams.Control = this.cbImageParams;
			this.lciImageParams.CustomizationFormText = StringResources.GetString(88538);
			this.lciImageParams.Location = new System.Drawing.Point(0, 0);
			this.lciImageParams.Name = StringResources.GetString(5784);
			this.lciImageParams.Size = new System.Drawing.Size(368, 24);
			this.lciImageParams.Text = StringResources.GetString(88538);
			this.lciImageParams.TextSize = new System.Drawing.Size(63, 13);
			// 
			// lciApply
			// 
			this.lciApply.Control = this.btApply;
			this.lciApply.CustomizationFormText = StringResources.GetString(5679);
			this.lciApply.Location = new System.Drawing.Point(271, 379);
			this.lciApply.MaxSize = new System.Drawing.Size(97, 26);
			this.lciApply.MinSize = new System.Drawing.Size(97, 26);
			this.lciApply.Name = StringResources.GetString(5679);
			this.lciApply.Size = new System.Drawing.Size(97, 26);
			this.lciApply.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciApply.Text = StringResources.GetString(5679);
			this.lciApply.TextSize = new System.Drawing.Size(0, 0);
			this.lciApply.TextToControlDistance = 0;
			this.lciApply.TextVisible = false;
			// 
			// litLayerAndObject
			// 
			this.litLayerAndObject.CustomizationFormText = StringResources.GetString(6006);
			this.litLayerAndObject.Location = new System.Drawing.Point(0, 379);
			this.litLayerAndObject.Name = StringResources.GetString(70501);
			this.litLayerAndObject.Size = new System.Drawing.Size(271, 26);
			this.litLayerAndObject.Text = StringResources.GetString(6006);
			this.litLayerAndObject.TextSize = new System.Drawing.Size(63, 13);
			// 
			// lciMain
			// 
			this.lciMain.Control = this.plMain;
			this.lciMain.CustomizationFormText = StringResources.GetString(6006);
			this.lciMain.Location = new System.Drawing.Point(0, 24);
			this.lciMain.Name = StringResources.GetString(5716);
			this.lciMain.Size = new System.Drawing.Size(368, 355);
			this.lciMain.Text = StringResources.GetString(6006);
			this.lciMain.TextSize = new System.Drawing.Size(0, 0);
			this.lciMain.TextToControlDistance = 0;
			this.lciMain.TextVisible = false;
			// 
			// actionSelectImage
			// 
			this.actionSelectImage.ActionID = "";
			this.actionSelectImage.AllowHighlight = true;
			this.actionSelectImage.CanBeSuspended = true;
			this.actionSelectImage.Caption = "";
			this.actionSelectImage.ChainedTo = null;
			this.actionSelectImage.Commander = null;
			this.actionSelectImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.actionSelectImage.DefaultKeyboardInput = "";
			this.actionSelectImage.InfoForPrevious = null;
			this.actionSelectImage.Oid = 0;
			this.actionSelectImage.SearchLayerName = "";
			this.actionSelectImage.ShowClickedShape = true;
			this.actionSelectImage.TrackedShapeClick += new Lorbefen.MediaGis.WinForms.TrackedShapeClickEventHandler(this.ActionSelectImage_TrackedShapeClick);
			this.actionSelectImage.Finalized += new System.EventHandler(this.actionSelectImage_Finalized);
			// 
			// Frm_ImageFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(388, 425);
			this.Controls.Add(this.layoutControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
			this.KeyPreview = true;
			this.Name = StringResources.GetString(177724);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringResources.GetString(177755);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_ImageFilter_FormClosing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Frm_ImageFilter_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.plMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbImageParams.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciImageParams)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciApply)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.litLayerAndObject)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciMain)).EndInit();
			this.ResumeLayout(false);
			}
		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
		private Lorbefen.MediaGis.WinForms.Actions.ShapeClickAction actionSelectImage;
		private DevExpress.XtraEditors.ComboBoxEdit cbImageParams;
		private DevExpress.XtraLayout.LayoutControlItem lciImageParams;
		private DevExpress.XtraEditors.SimpleButton btApply;
		private DevExpress.XtraLayout.LayoutControlItem lciApply;
		private DevExpress.XtraLayout.SimpleLabelItem litLayerAndObject;
		private DevExpress.XtraEditors.PanelControl plMain;
		private DevExpress.XtraLayout.LayoutControlItem lciMain;
		}
	}
