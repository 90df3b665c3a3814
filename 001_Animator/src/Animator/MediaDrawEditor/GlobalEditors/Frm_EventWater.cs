/*
 * A modal editor for an EventWater object. EnterDialog copies the object's values into the
 * controls, hides the global grid while the form is shown, then restores the grid setting. Only
 * when the dialog returns OK does it write the edited values back; on Cancel the object is left as
 * it was. InitializeComponent builds the layout before any of this can run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.MediaDraw.EventsDef;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    public class Frm_EventWater : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit spinEditNumWavesEnd;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing userControl_Easing1;
        private DevExpress.XtraEditors.SpinEdit spinEditNumWavesStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasing;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumWavesStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumWavesEnd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.TextEdit textEditDelay;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.TextEdit textEditDuration;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOk;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDuration;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDelay;
        private DevExpress.XtraEditors.CheckEdit checkEditEnabled;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEnabled;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTrigger;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTrigger;

        public Frm_EventWater()
            : base()
        {
            InitializeComponent();
        }

        public System.Windows.Forms.DialogResult EnterDialog(EventWater ew)
        {

            // The combo lists the enum names in declaration order. The selected index is then used
            // as the enum value, both when loading and when saving.
            comboBoxEditTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));

            comboBoxEditTrigger.SelectedIndex = (byte)ew.Trigger;
            // Because the trigger combo is read-only, the Trigger value written back on OK is the
            // same index that was loaded.
            comboBoxEditTrigger.Enabled = false;
            checkEditEnabled.Checked = ew.Enabled;
            textEditDelay.EditValue = ew.Delay;
            textEditDuration.EditValue = ew.Duration;
            spinEditNumWavesStart.EditValue = ew.NumWavesStart;
            spinEditNumWavesEnd.EditValue = ew.NumWavesEnd;

            bool oldShowGrid = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid;
            // The grid is hidden before EnterControl runs, so the easing control is set up with
            // ShowGrid false. The caller's setting is restored once ShowDialog returns.
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = false;
            userControl_Easing1.EnterControl(ew);
            // The OK and Cancel buttons carry DialogResult values, so clicking either one closes
            // the form and sets the result returned here.
            DialogResult dr = ShowDialog();
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = oldShowGrid;


            if (dr == DialogResult.OK)
            {
                ew.Enabled = checkEditEnabled.Checked;

                ew.Delay = Convert.ToInt32(textEditDelay.EditValue);
                ew.Duration = Convert.ToInt32(textEditDuration.EditValue);
                ew.EasingFunction = userControl_Easing1.SelectedEasing;

                // The spin edits accept only integers with a maximum of 100, so this conversion
                // yields whole numbers in that range.
                ew.NumWavesStart = Convert.ToInt32(spinEditNumWavesStart.EditValue);
                ew.NumWavesEnd = Convert.ToInt32(spinEditNumWavesEnd.EditValue);

                ew.Trigger = (EventTrigger)comboBoxEditTrigger.SelectedIndex;

            }
            return dr;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout come before the properties are set, and EndInit and
        /// ResumeLayout come after. This lets the layout control arrange all items in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventWater));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.textEditDelay = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDuration = new DevExpress.XtraEditors.TextEdit();
            this.spinEditNumWavesEnd = new DevExpress.XtraEditors.SpinEdit();
            this.userControl_Easing1 = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditNumWavesStart = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemEasing = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNumWavesStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNumWavesEnd = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEditTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItemTrigger = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumWavesEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumWavesStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumWavesStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumWavesEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrigger)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEditTrigger);
            this.layoutControl1.Controls.Add(this.checkEditEnabled);
            this.layoutControl1.Controls.Add(this.textEditDelay);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.textEditDuration);
            this.layoutControl1.Controls.Add(this.spinEditNumWavesEnd);
            this.layoutControl1.Controls.Add(this.userControl_Easing1);
            this.layoutControl1.Controls.Add(this.simpleButtonOk);
            this.layoutControl1.Controls.Add(this.spinEditNumWavesStart);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(363, 322, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(519, 355);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
            // 
            // checkEditEnabled
            // 
            this.checkEditEnabled.Location = new System.Drawing.Point(12, 12);
            this.checkEditEnabled.Name = Licensing.StringResources.GetString(34396);
            this.checkEditEnabled.Properties.Caption = Licensing.StringResources.GetString(34429);
            this.checkEditEnabled.Size = new System.Drawing.Size(86, 19);
            this.checkEditEnabled.StyleController = this.layoutControl1;
            this.checkEditEnabled.TabIndex = 53;
            // 
            // textEditDelay
            // 
            this.textEditDelay.Location = new System.Drawing.Point(88, 36);
            this.textEditDelay.Name = Licensing.StringResources.GetString(51812);
            this.textEditDelay.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.textEditDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditDelay.Size = new System.Drawing.Size(170, 20);
            this.textEditDelay.StyleController = this.layoutControl1;
            this.textEditDelay.TabIndex = 33;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(407, 321);
            this.simpleButtonCancel.Name = Licensing.StringResources.GetString(6344);
            this.simpleButtonCancel.Size = new System.Drawing.Size(100, 22);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 32;
            this.simpleButtonCancel.Text = Licensing.StringResources.GetString(6363);
            // 
            // textEditDuration
            // 
            this.textEditDuration.Location = new System.Drawing.Point(338, 36);
            this.textEditDuration.Name = Licensing.StringResources.GetString(51791);
            this.textEditDuration.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.textEditDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditDuration.Size = new System.Drawing.Size(169, 20);
            this.textEditDuration.StyleController = this.layoutControl1;
            this.textEditDuration.TabIndex = 34;
            // 
            // spinEditNumWavesEnd
            // 
            this.spinEditNumWavesEnd.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditNumWavesEnd.Location = new System.Drawing.Point(337, 297);
            this.spinEditNumWavesEnd.Name = Licensing.StringResources.GetString(37928);
            this.spinEditNumWavesEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditNumWavesEnd.Properties.IsFloatValue = false;
            this.spinEditNumWavesEnd.Properties.Mask.EditMask = Licensing.StringResources.GetString(5430);
            this.spinEditNumWavesEnd.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditNumWavesEnd.Size = new System.Drawing.Size(170, 20);
            this.spinEditNumWavesEnd.StyleController = this.layoutControl1;
            this.spinEditNumWavesEnd.TabIndex = 37;
            // 
            // userControl_Easing1
            // 
            this.userControl_Easing1.Location = new System.Drawing.Point(12, 60);
            this.userControl_Easing1.Name = Licensing.StringResources.GetString(34870);
            this.userControl_Easing1.Size = new System.Drawing.Size(495, 233);
            this.userControl_Easing1.TabIndex = 35;
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Location = new System.Drawing.Point(317, 321);
            this.simpleButtonOk.Name = Licensing.StringResources.GetString(6376);
            this.simpleButtonOk.Size = new System.Drawing.Size(86, 22);
            this.simpleButtonOk.StyleController = this.layoutControl1;
            this.simpleButtonOk.TabIndex = 31;
            this.simpleButtonOk.Text = Licensing.StringResources.GetString(6387);
            // 
            // spinEditNumWavesStart
            // 
            this.spinEditNumWavesStart.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditNumWavesStart.Location = new System.Drawing.Point(88, 297);
            this.spinEditNumWavesStart.Name = Licensing.StringResources.GetString(38349);
            this.spinEditNumWavesStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditNumWavesStart.Properties.IsFloatValue = false;
            this.spinEditNumWavesStart.Properties.Mask.EditMask = Licensing.StringResources.GetString(5430);
            this.spinEditNumWavesStart.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditNumWavesStart.Size = new System.Drawing.Size(169, 20);
            this.spinEditNumWavesStart.StyleController = this.layoutControl1;
            this.spinEditNumWavesStart.TabIndex = 36;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEasing,
            this.layoutControlItemNumWavesStart,
            this.layoutControlItemNumWavesEnd,
            this.layoutControlItemCancel,
            this.layoutControlItemOk,
            this.emptySpaceItem1,
            this.layoutControlItemDuration,
            this.layoutControlItemDelay,
            this.layoutControlItemEnabled,
            this.layoutControlItemTrigger});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(519, 355);
            this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemEasing
            // 
            this.layoutControlItemEasing.Control = this.userControl_Easing1;
            this.layoutControlItemEasing.CustomizationFormText = Licensing.StringResources.GetString(6006);
            this.layoutControlItemEasing.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemEasing.Name = Licensing.StringResources.GetString(5784);
            this.layoutControlItemEasing.Size = new System.Drawing.Size(499, 237);
            this.layoutControlItemEasing.Text = Licensing.StringResources.GetString(6006);
            this.layoutControlItemEasing.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEasing.TextToControlDistance = 0;
            this.layoutControlItemEasing.TextVisible = false;
            // 
            // layoutControlItemNumWavesStart
            // 
            this.layoutControlItemNumWavesStart.Control = this.spinEditNumWavesStart;
            this.layoutControlItemNumWavesStart.CustomizationFormText = Licensing.StringResources.GetString(88141);
            this.layoutControlItemNumWavesStart.Location = new System.Drawing.Point(0, 285);
            this.layoutControlItemNumWavesStart.Name = Licensing.StringResources.GetString(5589);
            this.layoutControlItemNumWavesStart.Size = new System.Drawing.Size(249, 24);
            this.layoutControlItemNumWavesStart.Text = Licensing.StringResources.GetString(88141);
            this.layoutControlItemNumWavesStart.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItemNumWavesEnd
            // 
            this.layoutControlItemNumWavesEnd.Control = this.spinEditNumWavesEnd;
            this.layoutControlItemNumWavesEnd.CustomizationFormText = Licensing.StringResources.GetString(88168);
            this.layoutControlItemNumWavesEnd.Location = new System.Drawing.Point(249, 285);
            this.layoutControlItemNumWavesEnd.Name = Licensing.StringResources.GetString(5679);
            this.layoutControlItemNumWavesEnd.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItemNumWavesEnd.Text = Licensing.StringResources.GetString(88168);
            this.layoutControlItemNumWavesEnd.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.simpleButtonCancel;
            this.layoutControlItemCancel.CustomizationFormText = Licensing.StringResources.GetString(5939);
            this.layoutControlItemCancel.Location = new System.Drawing.Point(395, 309);
            this.layoutControlItemCancel.MaxSize = new System.Drawing.Size(104, 26);
            this.layoutControlItemCancel.MinSize = new System.Drawing.Size(104, 26);
            this.layoutControlItemCancel.Name = Licensing.StringResources.GetString(5939);
            this.layoutControlItemCancel.Size = new System.Drawing.Size(104, 26);
            this.layoutControlItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCancel.Text = Licensing.StringResources.GetString(5939);
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextToControlDistance = 0;
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // layoutControlItemOk
            // 
            this.layoutControlItemOk.Control = this.simpleButtonOk;
            this.layoutControlItemOk.CustomizationFormText = Licensing.StringResources.GetString(5716);
            this.layoutControlItemOk.Location = new System.Drawing.Point(305, 309);
            this.layoutControlItemOk.MaxSize = new System.Drawing.Size(90, 26);
            this.layoutControlItemOk.MinSize = new System.Drawing.Size(90, 26);
            this.layoutControlItemOk.Name = Licensing.StringResources.GetString(5716);
            this.layoutControlItemOk.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOk.Text = Licensing.StringResources.GetString(5716);
            this.layoutControlItemOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOk.TextToControlDistance = 0;
            this.layoutControlItemOk.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 309);
            this.emptySpaceItem1.Name = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(305, 26);
            this.emptySpaceItem1.Text = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemDuration
            // 
            this.layoutControlItemDuration.Control = this.textEditDuration;
            this.layoutControlItemDuration.CustomizationFormText = Licensing.StringResources.GetString(34942);
            this.layoutControlItemDuration.Location = new System.Drawing.Point(250, 24);
            this.layoutControlItemDuration.Name = Licensing.StringResources.GetString(6092);
            this.layoutControlItemDuration.Size = new System.Drawing.Size(249, 24);
            this.layoutControlItemDuration.Text = Licensing.StringResources.GetString(34942);
            this.layoutControlItemDuration.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItemDelay
            // 
            this.layoutControlItemDelay.Control = this.textEditDelay;
            this.layoutControlItemDelay.CustomizationFormText = Licensing.StringResources.GetString(34915);
            this.layoutControlItemDelay.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemDelay.Name = Licensing.StringResources.GetString(6175);
            this.layoutControlItemDelay.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItemDelay.Text = Licensing.StringResources.GetString(34915);
            this.layoutControlItemDelay.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItemEnabled
            // 
            this.layoutControlItemEnabled.Control = this.checkEditEnabled;
            this.layoutControlItemEnabled.CustomizationFormText = Licensing.StringResources.GetString(35039);
            this.layoutControlItemEnabled.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEnabled.Name = Licensing.StringResources.GetString(35039);
            this.layoutControlItemEnabled.Size = new System.Drawing.Size(90, 24);
            this.layoutControlItemEnabled.Text = Licensing.StringResources.GetString(35039);
            this.layoutControlItemEnabled.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEnabled.TextToControlDistance = 0;
            this.layoutControlItemEnabled.TextVisible = false;
            // 
            // comboBoxEditTrigger
            // 
            this.comboBoxEditTrigger.Location = new System.Drawing.Point(178, 12);
            this.comboBoxEditTrigger.Name = Licensing.StringResources.GetString(34154);
            this.comboBoxEditTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditTrigger.Size = new System.Drawing.Size(329, 20);
            this.comboBoxEditTrigger.StyleController = this.layoutControl1;
            this.comboBoxEditTrigger.TabIndex = 56;
            // 
            // layoutControlItemTrigger
            // 
            this.layoutControlItemTrigger.Control = this.comboBoxEditTrigger;
            this.layoutControlItemTrigger.CustomizationFormText = Licensing.StringResources.GetString(36020);
            this.layoutControlItemTrigger.Location = new System.Drawing.Point(90, 0);
            this.layoutControlItemTrigger.Name = Licensing.StringResources.GetString(35526);
            this.layoutControlItemTrigger.Size = new System.Drawing.Size(409, 24);
            this.layoutControlItemTrigger.Text = Licensing.StringResources.GetString(36020);
            this.layoutControlItemTrigger.TextSize = new System.Drawing.Size(72, 13);
            // 
            // Frm_EventWater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 355);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = Licensing.StringResources.GetString(88191);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(88220);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumWavesEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumWavesStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumWavesStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumWavesEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrigger)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
