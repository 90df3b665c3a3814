/*
 * A modal dialog edits an EventSphere. EnterDialog copies the event's trigger, enabled flag,
 * delay, duration and easing into the controls, shows the form, and writes the edited values back
 * only when it closes with OK. The global grid display preference is turned off while the dialog
 * is open and restored afterwards. The OK and Cancel buttons carry the dialog results that
 * ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VideoTimeline.MediaDraw.EventsDef;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw;
using Lorbefen.MediaGis.Core;
using Animator.MediaDrawEditor.GlobalEditors.UserControls;
using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
{
  public class Frm_EventSphere : XtraForm
  {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControlMain;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.TextEdit textEditDelay;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
    private DevExpress.XtraEditors.TextEdit textEditDuration;
    private UserControl_Easing userControlEasing;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemDelay;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemDuration;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemEasing;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemOk;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemCancel;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemButtons;
    private DevExpress.XtraEditors.CheckEdit checkEditEnabled;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemEnabled;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTrigger;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemTrigger;

    #region Constructor

    public Frm_EventSphere()
    {
      InitializeComponent();
    }

    #endregion //Constructor

    /// <summary>
    /// Returns the dialog result, so the caller can tell whether ew was changed; on Cancel, ew is
    /// left untouched.
    /// </summary>
    public DialogResult EnterDialog(EventSphere ew)
    {
      // AddRange appends names, so each form instance should be entered only once, or the list
      // will hold duplicates.
      this.comboBoxEditTrigger.Properties.Items.AddRange(System.Enum.GetNames(typeof(EventTrigger)));
      // The index equals the enum value only while EventTrigger values run 0, 1, 2 and so on in
      // order, because GetNames lists names by value.
      this.comboBoxEditTrigger.SelectedIndex = (int)ew.Trigger;
      this.comboBoxEditTrigger.Enabled = false;
      this.checkEditEnabled.Checked = ew.Enabled;
      this.textEditDelay.EditValue = ew.Delay;
      this.textEditDuration.EditValue = ew.Duration;

      // The grid flag is saved before the easing control is entered and put back after the dialog
      // closes, whatever the result.
      bool oldShowGrid = Globals.Preferences.GridInfo.ShowGrid;
      Globals.Preferences.GridInfo.ShowGrid = false;
      userControlEasing.EnterControl(ew);
      DialogResult dres = this.ShowDialog();
      Globals.Preferences.GridInfo.ShowGrid = oldShowGrid;
      if (dres == DialogResult.OK)
      {
        ew.Enabled = this.checkEditEnabled.Checked;
        // A null EditValue converts to 0.
        ew.Delay = System.Convert.ToInt32(this.textEditDelay.EditValue);
        ew.Duration = System.Convert.ToInt32(this.textEditDuration.EditValue);
        ew.EasingFunction = userControlEasing.SelectedEasing;
        // This reverses the index-to-value mapping made above.
        ew.Trigger = (EventTrigger)this.comboBoxEditTrigger.SelectedIndex;
      }

      return dres;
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventSphere));
      this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
      this.checkEditEnabled = new DevExpress.XtraEditors.CheckEdit();
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.textEditDelay = new DevExpress.XtraEditors.TextEdit();
      this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
      this.textEditDuration = new DevExpress.XtraEditors.TextEdit();
      this.userControlEasing = new UserControl_Easing();
      this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutItemDelay = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutItemEasing = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItemButtons = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutItemEnabled = new DevExpress.XtraLayout.LayoutControlItem();
      this.comboBoxEditTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
      this.layoutItemTrigger = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
      this.layoutControlMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditDelay.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditDuration.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemEasing)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemButtons)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemDuration)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemEnabled)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTrigger.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemTrigger)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControlMain
      // 
      this.layoutControlMain.Controls.Add(this.comboBoxEditTrigger);
      this.layoutControlMain.Controls.Add(this.checkEditEnabled);
      this.layoutControlMain.Controls.Add(this.simpleButtonCancel);
      this.layoutControlMain.Controls.Add(this.textEditDelay);
      this.layoutControlMain.Controls.Add(this.simpleButtonOk);
      this.layoutControlMain.Controls.Add(this.textEditDuration);
      this.layoutControlMain.Controls.Add(this.userControlEasing);
      this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
      this.layoutControlMain.Name = StringResources.GetString(5077);
      this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(399, 276, 250, 350);
      this.layoutControlMain.Root = this.layoutControlGroupRoot;
      this.layoutControlMain.Size = new System.Drawing.Size(458, 416);
      this.layoutControlMain.TabIndex = 0;
      this.layoutControlMain.Text = StringResources.GetString(5077);
      // 
      // checkEditEnabled
      // 
      this.checkEditEnabled.Location = new System.Drawing.Point(12, 12);
      this.checkEditEnabled.Name = StringResources.GetString(34396);
      this.checkEditEnabled.Properties.Caption = StringResources.GetString(34429);
      this.checkEditEnabled.Size = new System.Drawing.Size(84, 19);
      this.checkEditEnabled.StyleController = this.layoutControlMain;
      this.checkEditEnabled.TabIndex = 48;
      // 
      // simpleButtonCancel
      // 
      this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.simpleButtonCancel.Location = new System.Drawing.Point(360, 382);
      this.simpleButtonCancel.Name = StringResources.GetString(6344);
      this.simpleButtonCancel.Size = new System.Drawing.Size(86, 22);
      this.simpleButtonCancel.StyleController = this.layoutControlMain;
      this.simpleButtonCancel.TabIndex = 20;
      this.simpleButtonCancel.Text = StringResources.GetString(6363);
      // 
      // textEditDelay
      // 
      this.textEditDelay.Location = new System.Drawing.Point(88, 36);
      this.textEditDelay.Name = StringResources.GetString(51812);
      this.textEditDelay.Properties.Mask.EditMask = StringResources.GetString(34846);
      this.textEditDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.textEditDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.textEditDelay.Size = new System.Drawing.Size(139, 20);
      this.textEditDelay.StyleController = this.layoutControlMain;
      this.textEditDelay.TabIndex = 21;
      // 
      // simpleButtonOk
      // 
      this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.simpleButtonOk.Location = new System.Drawing.Point(280, 382);
      this.simpleButtonOk.Name = StringResources.GetString(6376);
      this.simpleButtonOk.Size = new System.Drawing.Size(76, 22);
      this.simpleButtonOk.StyleController = this.layoutControlMain;
      this.simpleButtonOk.TabIndex = 19;
      this.simpleButtonOk.Text = StringResources.GetString(6387);
      // 
      // textEditDuration
      // 
      this.textEditDuration.Location = new System.Drawing.Point(307, 36);
      this.textEditDuration.Name = StringResources.GetString(51791);
      this.textEditDuration.Properties.Mask.EditMask = StringResources.GetString(34846);
      this.textEditDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.textEditDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.textEditDuration.Size = new System.Drawing.Size(139, 20);
      this.textEditDuration.StyleController = this.layoutControlMain;
      this.textEditDuration.TabIndex = 22;
      // 
      // userControlEasing
      // 
      this.userControlEasing.Location = new System.Drawing.Point(12, 60);
      this.userControlEasing.Name = StringResources.GetString(34870);
      this.userControlEasing.Size = new System.Drawing.Size(434, 318);
      this.userControlEasing.TabIndex = 23;
      // 
      // layoutControlGroupRoot
      // 
      this.layoutControlGroupRoot.CustomizationFormText = StringResources.GetString(5494);
      this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroupRoot.GroupBordersVisible = false;
      this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutItemDelay,
        this.layoutItemEasing,
        this.layoutItemOk,
        this.layoutItemCancel,
        this.emptySpaceItemButtons,
        this.layoutItemDuration,
        this.layoutItemEnabled,
        this.layoutItemTrigger});
      this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroupRoot.Name = StringResources.GetString(5533);
      this.layoutControlGroupRoot.Size = new System.Drawing.Size(458, 416);
      this.layoutControlGroupRoot.Text = StringResources.GetString(5533);
      this.layoutControlGroupRoot.TextVisible = false;
      // 
      // layoutItemDelay
      // 
      this.layoutItemDelay.Control = this.textEditDelay;
      this.layoutItemDelay.CustomizationFormText = StringResources.GetString(34915);
      this.layoutItemDelay.Location = new System.Drawing.Point(0, 24);
      this.layoutItemDelay.Name = StringResources.GetString(5784);
      this.layoutItemDelay.Size = new System.Drawing.Size(219, 24);
      this.layoutItemDelay.Text = StringResources.GetString(34915);
      this.layoutItemDelay.TextSize = new System.Drawing.Size(72, 13);
      // 
      // layoutItemEasing
      // 
      this.layoutItemEasing.Control = this.userControlEasing;
      this.layoutItemEasing.CustomizationFormText = StringResources.GetString(6006);
      this.layoutItemEasing.Location = new System.Drawing.Point(0, 48);
      this.layoutItemEasing.Name = StringResources.GetString(5679);
      this.layoutItemEasing.Size = new System.Drawing.Size(438, 322);
      this.layoutItemEasing.Text = StringResources.GetString(6006);
      this.layoutItemEasing.TextSize = new System.Drawing.Size(0, 0);
      this.layoutItemEasing.TextToControlDistance = 0;
      this.layoutItemEasing.TextVisible = false;
      // 
      // layoutItemOk
      // 
      this.layoutItemOk.Control = this.simpleButtonOk;
      this.layoutItemOk.CustomizationFormText = StringResources.GetString(5716);
      this.layoutItemOk.Location = new System.Drawing.Point(268, 370);
      this.layoutItemOk.MaxSize = new System.Drawing.Size(80, 26);
      this.layoutItemOk.MinSize = new System.Drawing.Size(80, 26);
      this.layoutItemOk.Name = StringResources.GetString(5716);
      this.layoutItemOk.Size = new System.Drawing.Size(80, 26);
      this.layoutItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutItemOk.Text = StringResources.GetString(5716);
      this.layoutItemOk.TextSize = new System.Drawing.Size(0, 0);
      this.layoutItemOk.TextToControlDistance = 0;
      this.layoutItemOk.TextVisible = false;
      // 
      // layoutItemCancel
      // 
      this.layoutItemCancel.Control = this.simpleButtonCancel;
      this.layoutItemCancel.CustomizationFormText = StringResources.GetString(5939);
      this.layoutItemCancel.Location = new System.Drawing.Point(348, 370);
      this.layoutItemCancel.MaxSize = new System.Drawing.Size(90, 26);
      this.layoutItemCancel.MinSize = new System.Drawing.Size(90, 26);
      this.layoutItemCancel.Name = StringResources.GetString(5939);
      this.layoutItemCancel.Size = new System.Drawing.Size(90, 26);
      this.layoutItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutItemCancel.Text = StringResources.GetString(5939);
      this.layoutItemCancel.TextSize = new System.Drawing.Size(0, 0);
      this.layoutItemCancel.TextToControlDistance = 0;
      this.layoutItemCancel.TextVisible = false;
      // 
      // emptySpaceItemButtons
      // 
      this.emptySpaceItemButtons.CustomizationFormText = StringResources.GetString(5753);
      this.emptySpaceItemButtons.Location = new System.Drawing.Point(0, 370);
      this.emptySpaceItemButtons.Name = StringResources.GetString(5753);
      this.emptySpaceItemButtons.Size = new System.Drawing.Size(268, 26);
      this.emptySpaceItemButtons.Text = StringResources.GetString(5753);
      this.emptySpaceItemButtons.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutItemDuration
      // 
      this.layoutItemDuration.Control = this.textEditDuration;
      this.layoutItemDuration.CustomizationFormText = StringResources.GetString(34942);
      this.layoutItemDuration.Location = new System.Drawing.Point(219, 24);
      this.layoutItemDuration.Name = StringResources.GetString(5589);
      this.layoutItemDuration.Size = new System.Drawing.Size(219, 24);
      this.layoutItemDuration.Text = StringResources.GetString(34942);
      this.layoutItemDuration.TextSize = new System.Drawing.Size(72, 13);
      // 
      // layoutItemEnabled
      // 
      this.layoutItemEnabled.Control = this.checkEditEnabled;
      this.layoutItemEnabled.CustomizationFormText = StringResources.GetString(6092);
      this.layoutItemEnabled.Location = new System.Drawing.Point(0, 0);
      this.layoutItemEnabled.Name = StringResources.GetString(6092);
      this.layoutItemEnabled.Size = new System.Drawing.Size(88, 24);
      this.layoutItemEnabled.Text = StringResources.GetString(6092);
      this.layoutItemEnabled.TextSize = new System.Drawing.Size(0, 0);
      this.layoutItemEnabled.TextToControlDistance = 0;
      this.layoutItemEnabled.TextVisible = false;
      // 
      // comboBoxEditTrigger
      // 
      this.comboBoxEditTrigger.Location = new System.Drawing.Point(176, 12);
      this.comboBoxEditTrigger.Name = StringResources.GetString(34154);
      this.comboBoxEditTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.comboBoxEditTrigger.Size = new System.Drawing.Size(270, 20);
      this.comboBoxEditTrigger.StyleController = this.layoutControlMain;
      this.comboBoxEditTrigger.TabIndex = 51;
      // 
      // layoutItemTrigger
      // 
      this.layoutItemTrigger.Control = this.comboBoxEditTrigger;
      this.layoutItemTrigger.CustomizationFormText = StringResources.GetString(36020);
      this.layoutItemTrigger.Location = new System.Drawing.Point(88, 0);
      this.layoutItemTrigger.Name = StringResources.GetString(6175);
      this.layoutItemTrigger.Size = new System.Drawing.Size(350, 24);
      this.layoutItemTrigger.Text = StringResources.GetString(36020);
      this.layoutItemTrigger.TextSize = new System.Drawing.Size(72, 13);
      // 
      // Frm_EventSphere
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(458, 416);
      this.Controls.Add(this.layoutControlMain);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
      this.Name = StringResources.GetString(68422);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = StringResources.GetString(68453);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
      this.layoutControlMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditDelay.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditDuration.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemEasing)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemButtons)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemDuration)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemEnabled)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTrigger.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutItemTrigger)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
