/*
 * A modal editor for a particle-fountain event: EnterDialog copies the event's settings into the
 * controls, shows the form, and writes them back only when it closes with OK. The shape, trigger,
 * composite-operation, area and particle-type combos are filled from enum names or helper lists.
 * The image list holds bare file names, which are added through a file dialog with an optional
 * copy and drawn as thumbnails. The trigger combo decides whether the shape combo is enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VideoTimeline.Engine;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;

namespace Animator.MediaDrawEditor.GlobalEditors
{
	public class Frm_EventParticleFountain: DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl _DE;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.ComboBoxEdit cbCompOp;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.CheckEdit _Enabled;
		private DevExpress.XtraEditors.TextEdit _Delay;
		private DevExpress.XtraEditors.TextEdit _Duration;
		private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing _UCEasing_EventMove;
		private DevExpress.XtraLayout.LayoutControlItem _Enabled_;
		private DevExpress.XtraLayout.LayoutControlItem _Delay_;
		private DevExpress.XtraLayout.LayoutControlItem _Duration_;
		private DevExpress.XtraLayout.LayoutControlItem _UCEasing_EventMove_;
		private DevExpress.XtraLayout.LayoutControlItem _cbCompOp_;
		private DevExpress.XtraLayout.LayoutControlItem _btnOk_;
		private DevExpress.XtraLayout.LayoutControlItem _btnCancel_;
		private DevExpress.XtraLayout.EmptySpaceItem _EmptySpaceItem_;
		private DevExpress.XtraEditors.ComboBoxEdit cbShape;
		private DevExpress.XtraLayout.LayoutControlItem _cbShape_;

		private DevExpress.XtraEditors.ListBoxControl cbImages;
		private DevExpress.XtraEditors.ColorEdit ceColInit2;
		private DevExpress.XtraEditors.ColorEdit ceColInit1;
		private DevExpress.XtraLayout.LayoutControlItem _btnRemoveImage_;
		private DevExpress.XtraLayout.LayoutControlItem _ceColInit2_;
		private DevExpress.XtraLayout.LayoutControlItem _ceColInit1_;
		private DevExpress.XtraEditors.SimpleButton _btnRemoveImage;
		private DevExpress.XtraLayout.LayoutControlItem _btnLoadImage_;
		private DevExpress.XtraEditors.SimpleButton _btnLoadImage;
		private DevExpress.XtraLayout.LayoutControlItem _cbImages_;
        private DevExpress.XtraEditors.ComboBoxEdit cbTrigger;
        private DevExpress.XtraLayout.LayoutControlItem _cbTrigger_;
        private DevExpress.XtraEditors.ComboBoxEdit cbParticleType;
        private DevExpress.XtraLayout.LayoutControlItem _cbParticleType;
        private DevExpress.XtraLayout.SplitterItem _CBSplitter;
        private DevExpress.XtraEditors.ComboBoxEdit cbDeathZone;
        private DevExpress.XtraLayout.LayoutControlItem _cbDeathZone;
        private DevExpress.XtraEditors.ComboBoxEdit cbEmitterArea;
        private DevExpress.XtraLayout.LayoutControlItem _cbEmitterArea;
		
		/// <summary>
		/// The layout is fully built in InitializeComponent, so the controls exist before
		/// EnterDialog fills them.
		/// </summary>
		public Frm_EventParticleFountain()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Only the designer container is disposed here; the layout control and editors are
		/// released as child controls by the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Places every editor inside the _DE layout control and wires the event handlers. Delay
		/// and Duration use a numeric mask with up to eight digits, and the two colour editors
		/// start disabled.
		/// </summary>
		void InitializeComponent()
		{
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventParticleFountain));
			this._DE = new DevExpress.XtraLayout.LayoutControl();
			this.cbShape = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbCompOp = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbParticleType = new DevExpress.XtraEditors.ComboBoxEdit();
			this._btnRemoveImage = new DevExpress.XtraEditors.SimpleButton();
			this._btnLoadImage = new DevExpress.XtraEditors.SimpleButton();
			this.cbImages = new DevExpress.XtraEditors.ListBoxControl();
			this.ceColInit2 = new DevExpress.XtraEditors.ColorEdit();
			this.cbEmitterArea = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ceColInit1 = new DevExpress.XtraEditors.ColorEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.cbDeathZone = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this._Enabled = new DevExpress.XtraEditors.CheckEdit();
			this._Delay = new DevExpress.XtraEditors.TextEdit();
			this._Duration = new DevExpress.XtraEditors.TextEdit();
			this._UCEasing_EventMove = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this._Enabled_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._Delay_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._Duration_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._UCEasing_EventMove_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._cbCompOp_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._btnOk_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._btnCancel_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._EmptySpaceItem_ = new DevExpress.XtraLayout.EmptySpaceItem();
			this._btnRemoveImage_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._ceColInit2_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._ceColInit1_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._btnLoadImage_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._cbImages_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._cbShape_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._cbTrigger_ = new DevExpress.XtraLayout.LayoutControlItem();
			this._cbParticleType = new DevExpress.XtraLayout.LayoutControlItem();
			this._cbDeathZone = new DevExpress.XtraLayout.LayoutControlItem();
			this._cbEmitterArea = new DevExpress.XtraLayout.LayoutControlItem();
			this._CBSplitter = new DevExpress.XtraLayout.SplitterItem();
			((System.ComponentModel.ISupportInitialize)(this._DE)).BeginInit();
			this._DE.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbShape.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTrigger.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbCompOp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbParticleType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceColInit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEmitterArea.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceColInit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDeathZone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._Enabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._Delay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._Duration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._Enabled_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._Delay_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._Duration_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._UCEasing_EventMove_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbCompOp_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnOk_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnCancel_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._EmptySpaceItem_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnRemoveImage_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ceColInit2_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ceColInit1_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._btnLoadImage_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbImages_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbShape_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbTrigger_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbParticleType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbDeathZone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEmitterArea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._CBSplitter)).BeginInit();
			this.SuspendLayout();
			// 
			// _DE
			// 
			this._DE.Controls.Add(this.cbShape);
			this._DE.Controls.Add(this.cbTrigger);
			this._DE.Controls.Add(this.cbCompOp);
			this._DE.Controls.Add(this.cbParticleType);
			this._DE.Controls.Add(this._btnRemoveImage);
			this._DE.Controls.Add(this._btnLoadImage);
			this._DE.Controls.Add(this.cbImages);
			this._DE.Controls.Add(this.ceColInit2);
			this._DE.Controls.Add(this.cbEmitterArea);
			this._DE.Controls.Add(this.ceColInit1);
			this._DE.Controls.Add(this.btnCancel);
			this._DE.Controls.Add(this.cbDeathZone);
			this._DE.Controls.Add(this.btnOk);
			this._DE.Controls.Add(this._Enabled);
			this._DE.Controls.Add(this._Delay);
			this._DE.Controls.Add(this._Duration);
			this._DE.Controls.Add(this._UCEasing_EventMove);
			this._DE.Dock = System.Windows.Forms.DockStyle.Fill;
			this._DE.Location = new System.Drawing.Point(0, 0);
			this._DE.Name = "_DE";
			this._DE.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(397, 302, 250, 350);
			this._DE.Root = this.layoutControlGroup1;
			this._DE.Size = new System.Drawing.Size(518, 481);
			this._DE.TabIndex = 0;
			this._DE.Text = "layoutControl1";
			// 
			// cbShape
			// 
			this.cbShape.Location = new System.Drawing.Point(141, 60);
			this.cbShape.Name = "cbShape";
			this.cbShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
			this.cbShape.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbShape.Size = new System.Drawing.Size(365, 20);
			this.cbShape.StyleController = this._DE;
			this.cbShape.TabIndex = 41;
			this.cbShape.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbShape_ButtonClick);
			// 
			// cbTrigger
			// 
			this.cbTrigger.Location = new System.Drawing.Point(225, 12);
			this.cbTrigger.Name = "cbTrigger";
			this.cbTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbTrigger.Size = new System.Drawing.Size(281, 20);
			this.cbTrigger.StyleController = this._DE;
			this.cbTrigger.TabIndex = 41;
			this.cbTrigger.SelectedIndexChanged += new System.EventHandler(this.cbTrigger_SelectedIndexChanged);
			// 
			// cbCompOp
			// 
			this.cbCompOp.Location = new System.Drawing.Point(141, 210);
			this.cbCompOp.Name = "cbCompOp";
			this.cbCompOp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
			this.cbCompOp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbCompOp.Size = new System.Drawing.Size(365, 20);
			this.cbCompOp.StyleController = this._DE;
			this.cbCompOp.TabIndex = 21;
			this.cbCompOp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbCompOp_ButtonClick);
			// 
			// cbParticleType
			// 
			this.cbParticleType.Location = new System.Drawing.Point(141, 234);
			this.cbParticleType.Name = "cbParticleType";
			this.cbParticleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbParticleType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbParticleType.Size = new System.Drawing.Size(365, 20);
			this.cbParticleType.StyleController = this._DE;
			this.cbParticleType.TabIndex = 45;
			// 
			// _btnRemoveImage
			// 
			this._btnRemoveImage.Location = new System.Drawing.Point(113, 447);
			this._btnRemoveImage.Name = "_btnRemoveImage";
			this._btnRemoveImage.Size = new System.Drawing.Size(104, 22);
			this._btnRemoveImage.StyleController = this._DE;
			this._btnRemoveImage.TabIndex = 54;
			this._btnRemoveImage.Text = "Remove Current";
			this._btnRemoveImage.Click += new System.EventHandler(this.btnRemoveImage_Click);
			// 
			// _btnLoadImage
			// 
			this._btnLoadImage.Location = new System.Drawing.Point(12, 447);
			this._btnLoadImage.Name = "_btnLoadImage";
			this._btnLoadImage.Size = new System.Drawing.Size(97, 22);
			this._btnLoadImage.StyleController = this._DE;
			this._btnLoadImage.TabIndex = 53;
			this._btnLoadImage.Text = "Load image";
			this._btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
			// 
			// cbImages
			// 
			this.cbImages.ItemHeight = 48;
			this.cbImages.Location = new System.Drawing.Point(12, 346);
			this.cbImages.Name = "cbImages";
			this.cbImages.Size = new System.Drawing.Size(494, 97);
			this.cbImages.StyleController = this._DE;
			this.cbImages.TabIndex = 52;
			this.cbImages.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.lbImages_DrawItem);
			// 
			// ceColInit2
			// 
			this.ceColInit2.EditValue = System.Drawing.Color.Empty;
			this.ceColInit2.Enabled = false;
			this.ceColInit2.Location = new System.Drawing.Point(390, 306);
			this.ceColInit2.Name = "ceColInit2";
			this.ceColInit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.ceColInit2.Size = new System.Drawing.Size(116, 20);
			this.ceColInit2.StyleController = this._DE;
			this.ceColInit2.TabIndex = 27;
			// 
			// cbEmitterArea
			// 
			this.cbEmitterArea.Location = new System.Drawing.Point(141, 282);
			this.cbEmitterArea.Name = "cbEmitterArea";
			this.cbEmitterArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbEmitterArea.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbEmitterArea.Size = new System.Drawing.Size(365, 20);
			this.cbEmitterArea.StyleController = this._DE;
			this.cbEmitterArea.TabIndex = 51;
			// 
			// ceColInit1
			// 
			this.ceColInit1.EditValue = System.Drawing.Color.Empty;
			this.ceColInit1.Enabled = false;
			this.ceColInit1.Location = new System.Drawing.Point(141, 306);
			this.ceColInit1.Name = "ceColInit1";
			this.ceColInit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.ceColInit1.Size = new System.Drawing.Size(116, 20);
			this.ceColInit1.StyleController = this._DE;
			this.ceColInit1.TabIndex = 26;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(424, 447);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(82, 22);
			this.btnCancel.StyleController = this._DE;
			this.btnCancel.TabIndex = 45;
			this.btnCancel.Text = "&Cancel";
			// 
			// cbDeathZone
			// 
			this.cbDeathZone.Location = new System.Drawing.Point(141, 258);
			this.cbDeathZone.Name = "cbDeathZone";
			this.cbDeathZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbDeathZone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbDeathZone.Size = new System.Drawing.Size(365, 20);
			this.cbDeathZone.StyleController = this._DE;
			this.cbDeathZone.TabIndex = 50;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(344, 447);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 22);
			this.btnOk.StyleController = this._DE;
			this.btnOk.TabIndex = 44;
			this.btnOk.Text = "&Ok";
			// 
			// _Enabled
			// 
			this._Enabled.Location = new System.Drawing.Point(12, 12);
			this._Enabled.Name = "_Enabled";
			this._Enabled.Properties.Caption = "Enabled";
			this._Enabled.Size = new System.Drawing.Size(80, 19);
			this._Enabled.StyleController = this._DE;
			this._Enabled.TabIndex = 49;
			// 
			// _Delay
			// 
			this._Delay.Location = new System.Drawing.Point(141, 36);
			this._Delay.Name = "_Delay";
			this._Delay.Properties.Mask.EditMask = @"[0-9]?[0-9 ]?[0-9 ]?[0-9 ]?[0-9.,]?[0-9 ]?[0-9 ]?[0-9]?;";
			this._Delay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this._Delay.Properties.Mask.UseMaskAsDisplayFormat = true;
			this._Delay.Size = new System.Drawing.Size(116, 20);
			this._Delay.StyleController = this._DE;
			this._Delay.TabIndex = 46;
			// 
			// _Duration
			// 
			this._Duration.Location = new System.Drawing.Point(390, 36);
			this._Duration.Name = "_Duration";
			this._Duration.Properties.Mask.EditMask = @"[0-9]?[0-9 ]?[0-9 ]?[0-9 ]?[0-9.,]?[0-9 ]?[0-9 ]?[0-9]?;";
			this._Duration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this._Duration.Properties.Mask.UseMaskAsDisplayFormat = true;
			this._Duration.Size = new System.Drawing.Size(116, 20);
			this._Duration.StyleController = this._DE;
			this._Duration.TabIndex = 47;
			// 
			// _UCEasing_EventMove
			// 
			this._UCEasing_EventMove.Location = new System.Drawing.Point(12, 84);
			this._UCEasing_EventMove.Name = "_UCEasing_EventMove";
			this._UCEasing_EventMove.Size = new System.Drawing.Size(494, 117);
			this._UCEasing_EventMove.TabIndex = 48;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
						this._Enabled_,
						this._Delay_,
						this._Duration_,
						this._EmptySpaceItem_,
						this._UCEasing_EventMove_,
						this._cbShape_,
						this._cbTrigger_,
						this._cbCompOp_,
						this._cbDeathZone,
						this._cbParticleType,
						this._cbEmitterArea,
						this._btnRemoveImage_,
						this._ceColInit1_,
						this._ceColInit2_,
						this._btnOk_,
						this._btnCancel_,
						this._btnLoadImage_,
						this._cbImages_,
						this._CBSplitter});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(518, 481);
			this.layoutControlGroup1.Text = "layoutControlGroup1";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// _Enabled_
			// 
			this._Enabled_.Control = this._Enabled;
			this._Enabled_.CustomizationFormText = "_Enabled_";
			this._Enabled_.Location = new System.Drawing.Point(0, 0);
			this._Enabled_.Name = "_Enabled_";
			this._Enabled_.Size = new System.Drawing.Size(84, 24);
			this._Enabled_.Text = "_Enabled_";
			this._Enabled_.TextSize = new System.Drawing.Size(0, 0);
			this._Enabled_.TextToControlDistance = 0;
			this._Enabled_.TextVisible = false;
			// 
			// _Delay_
			// 
			this._Delay_.Control = this._Delay;
			this._Delay_.CustomizationFormText = "_Delay_ (milliseconds)";
			this._Delay_.Location = new System.Drawing.Point(0, 24);
			this._Delay_.Name = "_Delay_";
			this._Delay_.Size = new System.Drawing.Size(249, 24);
			this._Delay_.Text = "_Delay_ (milliseconds)";
			this._Delay_.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _Duration_
			// 
			this._Duration_.Control = this._Duration;
			this._Duration_.CustomizationFormText = "_Duration_ (milliseconds)";
			this._Duration_.Location = new System.Drawing.Point(249, 24);
			this._Duration_.Name = "_Duration_";
			this._Duration_.Size = new System.Drawing.Size(249, 24);
			this._Duration_.Text = "_Duration_ (milliseconds)";
			this._Duration_.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _UCEasing_EventMove_
			// 
			this._UCEasing_EventMove_.Control = this._UCEasing_EventMove;
			this._UCEasing_EventMove_.CustomizationFormText = " ";
			this._UCEasing_EventMove_.Location = new System.Drawing.Point(0, 72);
			this._UCEasing_EventMove_.Name = "_UCEasing_EventMove_";
			this._UCEasing_EventMove_.Size = new System.Drawing.Size(498, 121);
			this._UCEasing_EventMove_.Text = " ";
			this._UCEasing_EventMove_.TextSize = new System.Drawing.Size(0, 0);
			this._UCEasing_EventMove_.TextToControlDistance = 0;
			this._UCEasing_EventMove_.TextVisible = false;
			// 
			// _cbCompOp_
			// 
			this._cbCompOp_.Control = this.cbCompOp;
			this._cbCompOp_.CustomizationFormText = "Composite Operation";
			this._cbCompOp_.Location = new System.Drawing.Point(0, 198);
			this._cbCompOp_.Name = "_cbCompOp_";
			this._cbCompOp_.Size = new System.Drawing.Size(498, 24);
			this._cbCompOp_.Text = "Composite Operation";
			this._cbCompOp_.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _btnOk_
			// 
			this._btnOk_.Control = this.btnOk;
			this._btnOk_.CustomizationFormText = "_btnOk_";
			this._btnOk_.Location = new System.Drawing.Point(332, 435);
			this._btnOk_.MaxSize = new System.Drawing.Size(80, 26);
			this._btnOk_.MinSize = new System.Drawing.Size(80, 26);
			this._btnOk_.Name = "_btnOk_";
			this._btnOk_.Size = new System.Drawing.Size(80, 26);
			this._btnOk_.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._btnOk_.Text = "_btnOk_";
			this._btnOk_.TextSize = new System.Drawing.Size(0, 0);
			this._btnOk_.TextToControlDistance = 0;
			this._btnOk_.TextVisible = false;
			// 
			// _btnCancel_
			// 
			this._btnCancel_.Control = this.btnCancel;
			this._btnCancel_.CustomizationFormText = "_btnCancel_";
			this._btnCancel_.Location = new System.Drawing.Point(412, 435);
			this._btnCancel_.MaxSize = new System.Drawing.Size(86, 26);
			this._btnCancel_.MinSize = new System.Drawing.Size(86, 26);
			this._btnCancel_.Name = "_btnCancel_";
			this._btnCancel_.Size = new System.Drawing.Size(86, 26);
			this._btnCancel_.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._btnCancel_.Text = "_btnCancel_";
			this._btnCancel_.TextSize = new System.Drawing.Size(0, 0);
			this._btnCancel_.TextToControlDistance = 0;
			this._btnCancel_.TextVisible = false;
			// 
			// _EmptySpaceItem_
			// 
			this._EmptySpaceItem_.CustomizationFormText = "_EmptySpaceItem_";
			this._EmptySpaceItem_.Location = new System.Drawing.Point(209, 435);
			this._EmptySpaceItem_.Name = "_EmptySpaceItem_";
			this._EmptySpaceItem_.Size = new System.Drawing.Size(123, 26);
			this._EmptySpaceItem_.Text = "_EmptySpaceItem_";
			this._EmptySpaceItem_.TextSize = new System.Drawing.Size(0, 0);
			// 
			// _btnRemoveImage_
			// 
			this._btnRemoveImage_.Control = this._btnRemoveImage;
			this._btnRemoveImage_.CustomizationFormText = "_cbImages_";
			this._btnRemoveImage_.Location = new System.Drawing.Point(101, 435);
			this._btnRemoveImage_.Name = "_cbImages_";
			this._btnRemoveImage_.Size = new System.Drawing.Size(108, 26);
			this._btnRemoveImage_.Text = "_cbImages_";
			this._btnRemoveImage_.TextSize = new System.Drawing.Size(0, 0);
			this._btnRemoveImage_.TextToControlDistance = 0;
			this._btnRemoveImage_.TextVisible = false;
			// 
			// _ceColInit2_
			// 
			this._ceColInit2_.Control = this.ceColInit2;
			this._ceColInit2_.CustomizationFormText = "Color (Init)";
			this._ceColInit2_.Location = new System.Drawing.Point(249, 294);
			this._ceColInit2_.Name = "_ceColInit2_";
			this._ceColInit2_.Size = new System.Drawing.Size(249, 24);
			this._ceColInit2_.Text = "Color (Init)";
			this._ceColInit2_.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _ceColInit1_
			// 
			this._ceColInit1_.Control = this.ceColInit1;
			this._ceColInit1_.CustomizationFormText = "Color (Init)";
			this._ceColInit1_.Location = new System.Drawing.Point(0, 294);
			this._ceColInit1_.Name = "_ceColInit1_";
			this._ceColInit1_.Size = new System.Drawing.Size(249, 24);
			this._ceColInit1_.Text = "Color (Init)";
			this._ceColInit1_.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _btnLoadImage_
			// 
			this._btnLoadImage_.Control = this._btnLoadImage;
			this._btnLoadImage_.CustomizationFormText = "_btnRemoveImage_";
			this._btnLoadImage_.Location = new System.Drawing.Point(0, 435);
			this._btnLoadImage_.MaxSize = new System.Drawing.Size(101, 26);
			this._btnLoadImage_.MinSize = new System.Drawing.Size(101, 26);
			this._btnLoadImage_.Name = "_btnRemoveImage_";
			this._btnLoadImage_.Size = new System.Drawing.Size(101, 26);
			this._btnLoadImage_.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._btnLoadImage_.Text = "_btnRemoveImage_";
			this._btnLoadImage_.TextSize = new System.Drawing.Size(0, 0);
			this._btnLoadImage_.TextToControlDistance = 0;
			this._btnLoadImage_.TextVisible = false;
			// 
			// _cbImages_
			// 
			this._cbImages_.Control = this.cbImages;
			this._cbImages_.CustomizationFormText = "_btnLoadImage_";
			this._cbImages_.Location = new System.Drawing.Point(0, 318);
			this._cbImages_.Name = "_btnLoadImage_";
			this._cbImages_.Size = new System.Drawing.Size(498, 117);
			this._cbImages_.Text = "_btnLoadImage_";
			this._cbImages_.TextLocation = DevExpress.Utils.Locations.Left;
			this._cbImages_.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _cbShape_
			// 
			this._cbShape_.Control = this.cbShape;
			this._cbShape_.CustomizationFormText = "Event Graphic Shape";
			this._cbShape_.Location = new System.Drawing.Point(0, 48);
			this._cbShape_.Name = "_cbShape_";
			this._cbShape_.Size = new System.Drawing.Size(498, 24);
			this._cbShape_.Text = "Event Graphic Shape";
			this._cbShape_.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _cbTrigger_
			// 
			this._cbTrigger_.Control = this.cbTrigger;
			this._cbTrigger_.CustomizationFormText = "_cbTrigger_";
			this._cbTrigger_.Location = new System.Drawing.Point(84, 0);
			this._cbTrigger_.Name = "_cbTrigger_";
			this._cbTrigger_.Size = new System.Drawing.Size(414, 24);
			this._cbTrigger_.Text = "_cbTrigger_";
			this._cbTrigger_.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _cbParticleType
			// 
			this._cbParticleType.Control = this.cbParticleType;
			this._cbParticleType.CustomizationFormText = "Particle Type";
			this._cbParticleType.Location = new System.Drawing.Point(0, 222);
			this._cbParticleType.Name = "_cbParticleType";
			this._cbParticleType.Size = new System.Drawing.Size(498, 24);
			this._cbParticleType.Text = "Particle Type";
			this._cbParticleType.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _cbDeathZone
			// 
			this._cbDeathZone.Control = this.cbDeathZone;
			this._cbDeathZone.CustomizationFormText = "Death Zone Area";
			this._cbDeathZone.Location = new System.Drawing.Point(0, 246);
			this._cbDeathZone.Name = "_cbDeathZone";
			this._cbDeathZone.Size = new System.Drawing.Size(498, 24);
			this._cbDeathZone.Text = "Death Zone Area";
			this._cbDeathZone.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _cbEmitterArea
			// 
			this._cbEmitterArea.Control = this.cbEmitterArea;
			this._cbEmitterArea.CustomizationFormText = "Emitter Area";
			this._cbEmitterArea.Location = new System.Drawing.Point(0, 270);
			this._cbEmitterArea.Name = "_cbEmitterArea";
			this._cbEmitterArea.Size = new System.Drawing.Size(498, 24);
			this._cbEmitterArea.Text = "Emitter Area";
			this._cbEmitterArea.TextSize = new System.Drawing.Size(125, 13);
			// 
			// _CBSplitter
			// 
			this._CBSplitter.AllowHotTrack = true;
			this._CBSplitter.CustomizationFormText = "_CBSplitter";
			this._CBSplitter.Location = new System.Drawing.Point(0, 193);
			this._CBSplitter.Name = "_CBSplitter";
			this._CBSplitter.Size = new System.Drawing.Size(498, 5);
			// 
			// Frm_EventParticleFountain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(518, 481);
			this.Controls.Add(this._DE);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Frm_EventParticleFountain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Frm_EventParticleFountain";
			((System.ComponentModel.ISupportInitialize)(this._DE)).EndInit();
			this._DE.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbShape.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTrigger.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbCompOp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbParticleType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceColInit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEmitterArea.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceColInit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDeathZone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._Enabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._Delay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._Duration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._Enabled_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._Delay_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._Duration_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._UCEasing_EventMove_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbCompOp_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnOk_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnCancel_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._EmptySpaceItem_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnRemoveImage_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ceColInit2_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ceColInit1_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._btnLoadImage_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbImages_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbShape_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbTrigger_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbParticleType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbDeathZone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEmitterArea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._CBSplitter)).EndInit();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Changes to es happen only on OK; on Cancel the event is left as it was, and the dialog
		/// result is returned either way.
		/// </summary>
		public DialogResult EnterDialog(EventParticleFountain es)
		{
			// The shape combo starts disabled and holds at most the event's current shape name;
			// the call to cbTrigger_SelectedIndexChanged further down decides whether it becomes
			// usable.
			cbShape.Enabled = false;
			if (!string.IsNullOrEmpty(es.ShapeName))
			{
				cbShape.Properties.Items.Add(es.ShapeName);
				cbShape.SelectedIndex = 0;
			}
			cbTrigger.Properties.Items.AddRange(System.Enum.GetNames(typeof(EventTrigger)));
			// This assumes each EventTrigger value equals its position in GetNames, so that value
			// 2 selects the third name; the combo is then locked so the trigger cannot change.
			cbTrigger.SelectedIndex = (byte)es.Trigger;
			cbTrigger.Enabled = false;
			
			Licensing.DialogHelpers.PopulateComboItems(cbCompOp.Properties);
			// IndexOf returns -1 when the stored operation is not among the helper's items, and
			// then the first item is used.
			cbCompOp.SelectedIndex = cbCompOp.Properties.Items.IndexOf(es.CompositeOperation);
			if (cbCompOp.SelectedIndex < 0)
				cbCompOp.SelectedIndex = 0;
			
			_Enabled.Checked = es.Enabled;
			_Delay.EditValue = es.Delay;
			_Duration.EditValue = es.Duration;
			// The global grid preference is saved and switched off while the dialog is open, and
			// it is restored after ShowDialog returns, whatever the result.
			bool bOldVal = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid;
			Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = false;
			
			_UCEasing_EventMove.EnterControl(es);
			
			ceColInit1.Color = es.ColorInit1;
			ceColInit2.Color = es.ColorInit2;
			
			Lorbefen.MediaGis.Core.DataSource ds = es.Layer.Layers.DataSource;
			// The helper fills the combo with area-guide shapes from the layer's data source and
			// returns the index to select for the stored guide name.
			cbDeathZone.SelectedIndex = Licensing.ShapeEditHelpers.FillComboWithShapes(ds, cbDeathZone.Properties, es.DeathZoneAreaGuide, new System.Type[] { typeof(MediaAreaGuideShape) });
			
			cbEmitterArea.SelectedIndex = Licensing.ShapeEditHelpers.FillComboWithShapes(ds, cbEmitterArea.Properties, es.EmitterAreaGuide, new System.Type[] { typeof(MediaAreaGuideShape) });
            cbParticleType.Properties.Items.AddRange(System.Enum.GetNames(typeof(ParticleType)));
			// Like the trigger, this relies on ParticleType values matching their name order.
			cbParticleType.SelectedIndex = ((int)es.ParticleType);
			
			foreach(string sFreezeImage in es.Images)
			{
				cbImages.Items.Add(sFreezeImage);
			}
			
			// This is called by hand so the shape combo's enabled state matches the trigger that
			// was just loaded.
			cbTrigger_SelectedIndexChanged(cbTrigger, EventArgs.Empty);
			
			DialogResult dlgRes = ShowDialog();
			
			Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = bOldVal;
			
			if (dlgRes == System.Windows.Forms.DialogResult.OK) {
				es.Enabled = _Enabled.Checked;
				// Convert.ToInt32 turns the masked editor's value into whole milliseconds.
				es.Delay = System.Convert.ToInt32(_Delay.EditValue);
				es.Duration = System.Convert.ToInt32(_Duration.EditValue);
				es.EasingFunction = _UCEasing_EventMove.SelectedEasing;
				
				es.ColorInit1 = ceColInit1.Color;
				es.ColorInit2 = ceColInit2.Color;
				// Convert.ToString of a null selection gives an empty string, so an area with
				// nothing selected is stored as "".
				es.DeathZoneAreaGuide = System.Convert.ToString(cbDeathZone.SelectedItem);
				es.EmitterAreaGuide = System.Convert.ToString(cbEmitterArea.SelectedItem);
				es.ParticleType = (ParticleType)cbParticleType.SelectedIndex;
				es.CompositeOperation = cbCompOp.SelectedItem.ToString();
				// The image list is replaced as a whole, in the order shown in the list box.
				es.Images.Clear();
				foreach(string sFileImg in cbImages.Items)
				{
					es.Images.Add(sFileImg);
				}
				es.Trigger = (EventTrigger)cbTrigger.SelectedIndex;
				// If the Plus button cleared the shape combo, this stores an empty shape name.
				es.ShapeName = System.Convert.ToString(cbShape.SelectedItem);
				
			}
			return dlgRes;
		}
		
		/// <summary>
		/// Only the file name is added to the list. A file already in the images folder is used as
		/// it is; otherwise the user is asked to copy it there, and answering No adds nothing.
		/// </summary>
		void btnLoadImage_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
			openFileDialog.DefaultExt = "*.gif";
			openFileDialog.Filter = "GIF Images (*.gif)|*.gif|All files (*.*)|*.*";
			openFileDialog.Title= "Load Particle GIF Image";
		
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			
			string sFileName = System.IO.Path.GetFileName(openFileDialog.FileName);
			string sNewFile = System.IO.Path.Combine(Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath,sFileName);
			if (!System.IO.File.Exists(sNewFile))
			{
				if (DevExpress.XtraEditors.XtraMessageBox.Show(
					string.Format("Do you want to copy new image to your current image directory?\n\n{0}", Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath),
					"Load Image",
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Question,
					System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
				{
					System.IO.File.Copy(openFileDialog.FileName, sNewFile);
				} else {
					return;
				}
			}
			
			cbImages.Items.Add(System.IO.Path.GetFileName(sFileName));
		}
		/// <summary>
		/// This draws the item background first. When the image file is missing under the media
		/// path, it returns before e.Handled is set.
		/// </summary>
		void lbImages_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
		{
			if (e.Index<0){
				return;
			}
			string sFreeze = System.Convert.ToString(cbImages.Items[e.Index]);
			
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected){
				using (System.Drawing.Brush brushForeSelect = new SolidBrush(Color.FromKnownColor(KnownColor.Highlight)))
				{
					e.Graphics.FillRectangle(brushForeSelect, e.Bounds);
				}
			} else {
				using (System.Drawing.Brush brushFore = new SolidBrush(Color.FromKnownColor(KnownColor.ControlLight)))
				{
					e.Graphics.FillRectangle(brushFore, e.Bounds);
				}
			}
			
			string sFileName = System.IO.Path.Combine(TimelineGlobals.Preferences.MediaPath, sFreeze);			
			
			if (!System.IO.File.Exists(sFileName))
			{
				return;
			}
			using(Image img = Image.FromFile(sFileName)) {
				// The thumbnail is a square the size of the item height, shrunk by 2 px on each
				// side: with ItemHeight 48 it is 44×44 at (2,2).
				Rectangle rectImg = new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
				rectImg.Inflate(-2, -2);
				e.Graphics.DrawImage(img, rectImg);
				Brush brush = null;
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					brush = new SolidBrush (Color.FromKnownColor(KnownColor.HighlightText));
				} else {
					brush = new SolidBrush (Color.FromKnownColor(KnownColor.ControlText));
				}
				Rectangle  rectLabel = e.Bounds;
				// The label starts at item height + 2 px, which is 50 px for 48-px items, so it
				// sits just right of the thumbnail.
				rectLabel.Offset(e.Bounds.Height + 2, 0);
				e.Graphics.DrawString(sFreeze , cbImages.Font, brush, rectLabel);
				brush.Dispose();
			}
			
			e.Handled = true;
		}
		
		void btnRemoveImage_Click(object sender, EventArgs e)
		{
			// With no selected item, there is nothing to remove.
			if (cbImages.SelectedIndex < 0)
				return;
			
			cbImages.Items.RemoveAt(cbImages.SelectedIndex);
		}
		
		/// <summary>
		/// Only the Close-style button reacts. It hands a fixed web address to the system's default
		/// handler, and the Combo button keeps its normal drop-down.
		/// </summary>
		void cbCompOp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
				return;
			System.Diagnostics.Process.Start("http://www.w3.org/TR/SVG/masking.html#Introdu#CompositingAndBlendingLevels");
		}
		/// <summary>
		/// The Plus button clears the chosen shape, and that empty value is saved as an empty
		/// ShapeName on OK.
		/// </summary>
		void cbShape_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
			{
				cbShape.EditValue = null;
			}
		}
		/// <summary>
		/// A shape can be picked only when the trigger is not the first EventTrigger name, that is,
		/// when the index is greater than 0.
		/// </summary>
		void cbTrigger_SelectedIndexChanged(object sender, EventArgs e)
		{
			cbShape.Enabled = (cbTrigger.SelectedIndex > 0);
		}
	}
}
