/*
 * Edits an EventRotate in a modal DevExpress dialog: EnterDialog copies the event's trigger,
 * enabled flag, delay, duration, easing, rotation angle, area-guide shape and target shape name
 * into the controls, shows the form, and writes the values back only when it closes with OK. The
 * grid preference is switched off while the dialog is open and restored once it closes. The
 * area-guide list is filled by scanning every layer of the host drawing for non-deleted
 * MediaAreaGuideShape entries, each listed as "layer>shape". The trigger combo's index follows
 * EventTrigger's name order, and the object combo is enabled only when that index is above zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Lorbefen.MediaGis.Core;
using Licensing;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw.EventsDef;


namespace Animator.MediaDrawEditor.GlobalEditors
{
    public class Frm_EventRotate : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds designer-created components, which are released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtRotationAngle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRotationAngle;
        private DevExpress.XtraEditors.TextEdit txtDuration;
        private DevExpress.XtraEditors.TextEdit txtDelay;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDelay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDuration;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing userControl_Easing1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasing;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAreaGuideShape;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAreaGuideShape;
        private DevExpress.XtraEditors.CheckEdit chkEnableEvent;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEnableEvent;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTrigger;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTrigger;
        private DevExpress.XtraEditors.ComboBoxEdit cmbObject;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemObject;

        public Frm_EventRotate()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventRotate));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cmbObject = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkEnableEvent = new DevExpress.XtraEditors.CheckEdit();
            this.cmbAreaGuideShape = new DevExpress.XtraEditors.ComboBoxEdit();
            this.userControl_Easing1 = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.txtDuration = new DevExpress.XtraEditors.TextEdit();
            this.txtDelay = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.txtRotationAngle = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRotationAngle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEasing = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemAreaGuideShape = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEnableEvent = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTrigger = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemObject = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbObject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableEvent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAreaGuideShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRotationAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRotationAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAreaGuideShape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnableEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemObject)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cmbObject);
            this.layoutControl1.Controls.Add(this.cmbTrigger);
            this.layoutControl1.Controls.Add(this.chkEnableEvent);
            this.layoutControl1.Controls.Add(this.cmbAreaGuideShape);
            this.layoutControl1.Controls.Add(this.userControl_Easing1);
            this.layoutControl1.Controls.Add(this.txtDuration);
            this.layoutControl1.Controls.Add(this.txtDelay);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.txtRotationAngle);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.OptionsView.AllowHotTrack = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(441, 399);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // cmbObject
            // 
            this.cmbObject.Location = new System.Drawing.Point(143, 60);
            this.cmbObject.Name = StringResources.GetString(34092);
            this.cmbObject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, StringResources.GetString(34125), null, null, true)});
            this.cmbObject.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbObject.Size = new System.Drawing.Size(286, 20);
            this.cmbObject.StyleController = this.layoutControl1;
            this.cmbObject.TabIndex = 45;
            this.cmbObject.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbObject_ButtonClick);
            // 
            // cmbTrigger
            // 
            this.cmbTrigger.Location = new System.Drawing.Point(223, 12);
            this.cmbTrigger.Name = StringResources.GetString(34154);
            this.cmbTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTrigger.Size = new System.Drawing.Size(206, 20);
            this.cmbTrigger.StyleController = this.layoutControl1;
            this.cmbTrigger.TabIndex = 47;
            this.cmbTrigger.SelectedIndexChanged += new System.EventHandler(this.cmbTrigger_SelectedIndexChanged);
            // 
            // chkEnableEvent
            // 
            this.chkEnableEvent.Location = new System.Drawing.Point(12, 12);
            this.chkEnableEvent.Name = StringResources.GetString(34396);
            this.chkEnableEvent.Properties.Caption = StringResources.GetString(34429);
            this.chkEnableEvent.Size = new System.Drawing.Size(76, 19);
            this.chkEnableEvent.StyleController = this.layoutControl1;
            this.chkEnableEvent.TabIndex = 44;
            // 
            // cmbAreaGuideShape
            // 
            this.cmbAreaGuideShape.Location = new System.Drawing.Point(143, 317);
            this.cmbAreaGuideShape.Name = StringResources.GetString(132982);
            this.cmbAreaGuideShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, StringResources.GetString(67458), null, null, true)});
            this.cmbAreaGuideShape.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAreaGuideShape.Size = new System.Drawing.Size(286, 20);
            this.cmbAreaGuideShape.StyleController = this.layoutControl1;
            this.cmbAreaGuideShape.TabIndex = 6;
            this.cmbAreaGuideShape.ToolTip = StringResources.GetString(67493);
            this.cmbAreaGuideShape.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbAreaGuideShape_ButtonClick);
            // 
            // userControl_Easing1
            // 
            this.userControl_Easing1.Location = new System.Drawing.Point(12, 84);
            this.userControl_Easing1.Name = StringResources.GetString(34870);
            this.userControl_Easing1.Size = new System.Drawing.Size(417, 229);
            this.userControl_Easing1.TabIndex = 19;
            // 
            // txtDuration
            // 
            this.txtDuration.Location = new System.Drawing.Point(354, 36);
            this.txtDuration.Name = StringResources.GetString(67348);
            this.txtDuration.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.txtDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDuration.Size = new System.Drawing.Size(75, 20);
            this.txtDuration.StyleController = this.layoutControl1;
            this.txtDuration.TabIndex = 14;
            // 
            // txtDelay
            // 
            this.txtDelay.Location = new System.Drawing.Point(143, 36);
            this.txtDelay.Name = StringResources.GetString(67367);
            this.txtDelay.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.txtDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDelay.Size = new System.Drawing.Size(76, 20);
            this.txtDelay.StyleController = this.layoutControl1;
            this.txtDelay.TabIndex = 13;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(361, 365);
            this.btnCancel.Name = StringResources.GetString(6344);
            this.btnCancel.Size = new System.Drawing.Size(68, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = StringResources.GetString(6363);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(275, 365);
            this.btnOk.Name = StringResources.GetString(6376);
            this.btnOk.Size = new System.Drawing.Size(82, 22);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = StringResources.GetString(6387);
            // 
            // txtRotationAngle
            // 
            this.txtRotationAngle.Location = new System.Drawing.Point(143, 341);
            this.txtRotationAngle.Name = StringResources.GetString(6294);
            this.txtRotationAngle.Size = new System.Drawing.Size(286, 20);
            this.txtRotationAngle.StyleController = this.layoutControl1;
            this.txtRotationAngle.TabIndex = 6;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItemOk,
                this.layoutControlItemCancel,
                this.layoutControlItemDelay,
                this.layoutControlItemDuration,
                this.layoutControlItemRotationAngle,
                this.layoutControlItemEasing,
                this.emptySpaceItem1,
                this.layoutControlItemAreaGuideShape,
                this.layoutControlItemEnableEvent,
                this.layoutControlItemTrigger,
                this.layoutControlItemObject});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(441, 399);
            this.layoutControlGroup1.Text = StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemOk
            // 
            this.layoutControlItemOk.Control = this.btnOk;
            this.layoutControlItemOk.CustomizationFormText = StringResources.GetString(35039);
            this.layoutControlItemOk.Location = new System.Drawing.Point(263, 353);
            this.layoutControlItemOk.MaxSize = new System.Drawing.Size(86, 26);
            this.layoutControlItemOk.MinSize = new System.Drawing.Size(86, 26);
            this.layoutControlItemOk.Name = StringResources.GetString(35039);
            this.layoutControlItemOk.Size = new System.Drawing.Size(86, 26);
            this.layoutControlItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOk.Text = StringResources.GetString(35039);
            this.layoutControlItemOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOk.TextToControlDistance = 0;
            this.layoutControlItemOk.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.btnCancel;
            this.layoutControlItemCancel.CustomizationFormText = StringResources.GetString(35526);
            this.layoutControlItemCancel.Location = new System.Drawing.Point(349, 353);
            this.layoutControlItemCancel.MaxSize = new System.Drawing.Size(72, 26);
            this.layoutControlItemCancel.MinSize = new System.Drawing.Size(72, 26);
            this.layoutControlItemCancel.Name = StringResources.GetString(35526);
            this.layoutControlItemCancel.Size = new System.Drawing.Size(72, 26);
            this.layoutControlItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCancel.Text = StringResources.GetString(35526);
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextToControlDistance = 0;
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // layoutControlItemDelay
            // 
            this.layoutControlItemDelay.Control = this.txtDelay;
            this.layoutControlItemDelay.CustomizationFormText = StringResources.GetString(34915);
            this.layoutControlItemDelay.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemDelay.Name = StringResources.GetString(35448);
            this.layoutControlItemDelay.Size = new System.Drawing.Size(211, 24);
            this.layoutControlItemDelay.Text = StringResources.GetString(34915);
            this.layoutControlItemDelay.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItemDuration
            // 
            this.layoutControlItemDuration.Control = this.txtDuration;
            this.layoutControlItemDuration.CustomizationFormText = StringResources.GetString(67779);
            this.layoutControlItemDuration.Location = new System.Drawing.Point(211, 24);
            this.layoutControlItemDuration.Name = StringResources.GetString(35691);
            this.layoutControlItemDuration.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItemDuration.Text = StringResources.GetString(34942);
            this.layoutControlItemDuration.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItemRotationAngle
            // 
            this.layoutControlItemRotationAngle.Control = this.txtRotationAngle;
            this.layoutControlItemRotationAngle.CustomizationFormText = StringResources.GetString(133031);
            this.layoutControlItemRotationAngle.Location = new System.Drawing.Point(0, 329);
            this.layoutControlItemRotationAngle.Name = StringResources.GetString(5679);
            this.layoutControlItemRotationAngle.Size = new System.Drawing.Size(421, 24);
            this.layoutControlItemRotationAngle.Text = StringResources.GetString(133072);
            this.layoutControlItemRotationAngle.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItemEasing
            // 
            this.layoutControlItemEasing.Control = this.userControl_Easing1;
            this.layoutControlItemEasing.CustomizationFormText = StringResources.GetString(6006);
            this.layoutControlItemEasing.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemEasing.Name = StringResources.GetString(35167);
            this.layoutControlItemEasing.Size = new System.Drawing.Size(421, 233);
            this.layoutControlItemEasing.Text = StringResources.GetString(6006);
            this.layoutControlItemEasing.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEasing.TextToControlDistance = 0;
            this.layoutControlItemEasing.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 353);
            this.emptySpaceItem1.Name = StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(263, 26);
            this.emptySpaceItem1.Text = StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemAreaGuideShape
            // 
            this.layoutControlItemAreaGuideShape.Control = this.cmbAreaGuideShape;
            this.layoutControlItemAreaGuideShape.CustomizationFormText = StringResources.GetString(133119);
            this.layoutControlItemAreaGuideShape.Location = new System.Drawing.Point(0, 305);
            this.layoutControlItemAreaGuideShape.Name = StringResources.GetString(5784);
            this.layoutControlItemAreaGuideShape.Size = new System.Drawing.Size(421, 24);
            this.layoutControlItemAreaGuideShape.Text = StringResources.GetString(133119);
            this.layoutControlItemAreaGuideShape.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItemEnableEvent
            // 
            this.layoutControlItemEnableEvent.Control = this.chkEnableEvent;
            this.layoutControlItemEnableEvent.CustomizationFormText = StringResources.GetString(5589);
            this.layoutControlItemEnableEvent.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEnableEvent.Name = StringResources.GetString(5589);
            this.layoutControlItemEnableEvent.Size = new System.Drawing.Size(80, 24);
            this.layoutControlItemEnableEvent.Text = StringResources.GetString(5589);
            this.layoutControlItemEnableEvent.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEnableEvent.TextToControlDistance = 0;
            this.layoutControlItemEnableEvent.TextVisible = false;
            // 
            // layoutControlItemTrigger
            // 
            this.layoutControlItemTrigger.Control = this.cmbTrigger;
            this.layoutControlItemTrigger.CustomizationFormText = StringResources.GetString(36020);
            this.layoutControlItemTrigger.Location = new System.Drawing.Point(80, 0);
            this.layoutControlItemTrigger.Name = StringResources.GetString(5716);
            this.layoutControlItemTrigger.Size = new System.Drawing.Size(341, 24);
            this.layoutControlItemTrigger.Text = StringResources.GetString(36020);
            this.layoutControlItemTrigger.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItemObject
            // 
            this.layoutControlItemObject.Control = this.cmbObject;
            this.layoutControlItemObject.CustomizationFormText = StringResources.GetString(36090);
            this.layoutControlItemObject.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemObject.Name = StringResources.GetString(5939);
            this.layoutControlItemObject.Size = new System.Drawing.Size(421, 24);
            this.layoutControlItemObject.Text = StringResources.GetString(36090);
            this.layoutControlItemObject.TextSize = new System.Drawing.Size(127, 13);
            // 
            // Frm_EventRotate
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(441, 399);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(133172);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(16948);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbObject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableEvent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAreaGuideShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRotationAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRotationAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAreaGuideShape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnableEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemObject)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns ShowDialog's result; er is changed only when that result is OK.
        /// </summary>
        public DialogResult EnterDialog(EventRotate er)
        {
            this.cmbObject.Enabled = false;
            // Item positions follow the enum's name order, so setting the index from the enum
            // value here, and casting the index back on OK, only round-trip when the enum values
            // run 0, 1, 2… in that order.
            this.cmbTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            this.cmbTrigger.SelectedIndex = (int)er.Trigger;
            this.cmbTrigger.Enabled = false;
            this.chkEnableEvent.Checked = er.Enabled;
            this.txtDelay.EditValue = er.Delay;
            this.txtDuration.EditValue = er.Duration;
            bool showGrid = Globals.Preferences.GridInfo.ShowGrid;
            // The previous value is kept in showGrid and restored right after ShowDialog returns,
            // whether or not the user pressed OK.
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControl_Easing1.EnterControl(er);
            this.txtRotationAngle.EditValue = er.RotationAngle;
            foreach (Layer pLayer in EditorSession.Host.SourceCad.Layers)
            {
                IShapeEnumerator enumerator = pLayer.GetEnumerator();
                enumerator.Reset();
                while (enumerator.MoveNext())
                {
                    if (!enumerator.IsDeleted)
                    {
                        BaseShape baseShape = enumerator.LoadShape();
                        if (baseShape is MediaAreaGuideShape)
                        {
                            this.cmbAreaGuideShape.Properties.Items.Add(string.Format("{0}>{1}", pLayer.Name, baseShape.Name));
                        }
                    }
                }
                // Called on each layer once its shapes have been enumerated.
                pLayer.CancelFilter();
            }
            // IndexOf gives -1 when the stored name is not in the rebuilt list, leaving no
            // selection, so saving then writes an empty name.
            this.cmbAreaGuideShape.SelectedIndex = this.cmbAreaGuideShape.Properties.Items.IndexOf(er.AreaGuideShapeName);
            // Called directly so the object combo's enabled state matches the loaded trigger
            // before the form is shown.
            this.cmbTrigger_SelectedIndexChanged(this.cmbTrigger, new EventArgs());
            if (!string.IsNullOrEmpty(er.ShapeName))
                this.cmbObject.SelectedIndex = this.cmbObject.Properties.Items.Add(er.ShapeName);
            DialogResult dialogResult = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = showGrid;
            if (dialogResult != DialogResult.OK)
                return dialogResult;
            er.Enabled = this.chkEnableEvent.Checked;
            // If the edit value is null, Convert.ToInt32 gives 0.
            er.Delay = Convert.ToInt32(this.txtDelay.EditValue);
            er.Duration = Convert.ToInt32(this.txtDuration.EditValue);
            er.EasingFunction = this.userControl_Easing1.SelectedEasing;
            // Reads Text rather than EditValue; an empty or non-numeric entry keeps the previous
            // angle.
            double parsedAngle;
            if (double.TryParse(this.txtRotationAngle.Text, out parsedAngle))
                er.RotationAngle = parsedAngle;
            // A cleared selection is null, which Convert.ToString turns into an empty string.
            er.AreaGuideShapeName = Convert.ToString(this.cmbAreaGuideShape.SelectedItem);
            er.Trigger = (EventTrigger)this.cmbTrigger.SelectedIndex;
            // Disabling the combo does not clear it, so a previously selected name is still
            // written back.
            er.ShapeName = Convert.ToString(this.cmbObject.SelectedItem);
            return dialogResult;
        }

        private void cmbAreaGuideShape_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the delete button acts; the dropdown button keeps its default behaviour.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                return;
            this.cmbAreaGuideShape.SelectedIndex = -1;
        }

        private void cmbObject_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                return;
            this.cmbObject.EditValue = null;
        }

        private void cmbTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the enum's first name. The object is selectable only for later triggers.
            this.cmbObject.Enabled = this.cmbTrigger.SelectedIndex > 0;
        }
    }
}
