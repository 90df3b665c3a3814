/*
 * Shows a modal dialog that edits an EventWaterDrops object in place. InitializeComponent builds
 * the layout, and its control names and captions come from Licensing.StringResources. EnterDialog
 * copies the event's values into the editors and hides the global grid while the dialog is open.
 * It writes the edited values back only when the dialog closes with OK.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    public class Frm_EventWaterDrops : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroupRoot;
        private TextEdit textEditDuration;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing userControlEasing;
        private TextEdit textEditDelay;
        private LayoutControlItem layoutItemEasing;
        private LayoutControlItem layoutItemDelay;
        private LayoutControlItem layoutItemDuration;
        private SpinEdit spinEditScale;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private LayoutControlItem layoutItemOk;
        private LayoutControlItem layoutItemCancel;
        private EmptySpaceItem emptySpaceItem;
        private LayoutControlItem layoutItemScale;
        private SpinEdit spinEditRadius;
        private LayoutControlItem layoutItemRadius;
        private SpinEdit spinEditWaterDropHeight;
        private LayoutControlItem layoutItemWaterDropHeight;
        private TextEdit textEditMoveAlongPathDuration;
        private LayoutControlItem layoutItemMoveAlongPathDuration;
        private CheckEdit checkEditEnabled;
        private LayoutControlItem layoutItemEnabled;
        private ComboBoxEdit comboBoxEditTrigger;
        private LayoutControlItem layoutItemTrigger;

        /// <summary>
        /// InitializeComponent creates every editor, so it must run before EnterDialog touches any
        /// of them.
        /// </summary>
        public Frm_EventWaterDrops()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventWaterDrops));
            this.layoutControl = new LayoutControl();
            this.checkEditEnabled = new CheckEdit();
            this.textEditMoveAlongPathDuration = new TextEdit();
            this.spinEditWaterDropHeight = new SpinEdit();
            this.spinEditRadius = new SpinEdit();
            this.spinEditScale = new SpinEdit();
            this.btnCancel = new SimpleButton();
            this.textEditDuration = new TextEdit();
            this.btnOk = new SimpleButton();
            this.userControlEasing = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.textEditDelay = new TextEdit();
            this.layoutControlGroupRoot = new LayoutControlGroup();
            this.layoutItemEasing = new LayoutControlItem();
            this.layoutItemDelay = new LayoutControlItem();
            this.layoutItemOk = new LayoutControlItem();
            this.layoutItemCancel = new LayoutControlItem();
            this.emptySpaceItem = new EmptySpaceItem();
            this.layoutItemScale = new LayoutControlItem();
            this.layoutItemWaterDropHeight = new LayoutControlItem();
            this.layoutItemMoveAlongPathDuration = new LayoutControlItem();
            this.layoutItemDuration = new LayoutControlItem();
            this.layoutItemRadius = new LayoutControlItem();
            this.layoutItemEnabled = new LayoutControlItem();
            this.comboBoxEditTrigger = new ComboBoxEdit();
            this.layoutItemTrigger = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMoveAlongPathDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWaterDropHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemWaterDropHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMoveAlongPathDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTrigger)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.comboBoxEditTrigger);
            this.layoutControl.Controls.Add(this.checkEditEnabled);
            this.layoutControl.Controls.Add(this.textEditMoveAlongPathDuration);
            this.layoutControl.Controls.Add(this.spinEditWaterDropHeight);
            this.layoutControl.Controls.Add(this.spinEditRadius);
            this.layoutControl.Controls.Add(this.spinEditScale);
            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Controls.Add(this.textEditDuration);
            this.layoutControl.Controls.Add(this.btnOk);
            this.layoutControl.Controls.Add(this.userControlEasing);
            this.layoutControl.Controls.Add(this.textEditDelay);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(330, 328, 250, 350);
            this.layoutControl.Root = this.layoutControlGroupRoot;
            this.layoutControl.Size = new Size(420, 389);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = Licensing.StringResources.GetString(5077);
            // 
            // checkEditEnabled
            // 
            this.checkEditEnabled.Location = new Point(12, 12);
            this.checkEditEnabled.Name = Licensing.StringResources.GetString(34396);
            this.checkEditEnabled.Properties.Caption = Licensing.StringResources.GetString(34429);
            this.checkEditEnabled.Size = new Size(70, 19);
            this.checkEditEnabled.StyleController = this.layoutControl;
            this.checkEditEnabled.TabIndex = 54;
            // 
            // textEditMoveAlongPathDuration
            // 
            this.textEditMoveAlongPathDuration.Location = new Point(172, 84);
            this.textEditMoveAlongPathDuration.Name = Licensing.StringResources.GetString(51733);
            this.textEditMoveAlongPathDuration.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.textEditMoveAlongPathDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditMoveAlongPathDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditMoveAlongPathDuration.Size = new Size(236, 20);
            this.textEditMoveAlongPathDuration.StyleController = this.layoutControl;
            this.textEditMoveAlongPathDuration.TabIndex = 18;
            // 
            // spinEditWaterDropHeight
            // 
            this.spinEditWaterDropHeight.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditWaterDropHeight.Location = new Point(172, 331);
            this.spinEditWaterDropHeight.Name = Licensing.StringResources.GetString(51772);
            this.spinEditWaterDropHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditWaterDropHeight.Properties.IsFloatValue = false;
            this.spinEditWaterDropHeight.Properties.Mask.EditMask = Licensing.StringResources.GetString(5430);
            this.spinEditWaterDropHeight.Size = new Size(236, 20);
            this.spinEditWaterDropHeight.StyleController = this.layoutControl;
            this.spinEditWaterDropHeight.TabIndex = 21;
            // 
            // spinEditRadius
            // 
            this.spinEditRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditRadius.Location = new Point(172, 307);
            this.spinEditRadius.Name = Licensing.StringResources.GetString(37928);
            this.spinEditRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRadius.Properties.IsFloatValue = false;
            this.spinEditRadius.Properties.Mask.EditMask = Licensing.StringResources.GetString(5430);
            this.spinEditRadius.Size = new Size(236, 20);
            this.spinEditRadius.StyleController = this.layoutControl;
            this.spinEditRadius.TabIndex = 20;
            // 
            // spinEditScale
            // 
            this.spinEditScale.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditScale.Location = new Point(172, 283);
            this.spinEditScale.Name = Licensing.StringResources.GetString(38349);
            this.spinEditScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditScale.Properties.IsFloatValue = false;
            this.spinEditScale.Properties.Mask.EditMask = Licensing.StringResources.GetString(5430);
            this.spinEditScale.Size = new Size(236, 20);
            this.spinEditScale.StyleController = this.layoutControl;
            this.spinEditScale.TabIndex = 19;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new Point(319, 355);
            this.btnCancel.Name = Licensing.StringResources.GetString(6344);
            this.btnCancel.Size = new Size(89, 22);
            this.btnCancel.StyleController = this.layoutControl;
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = Licensing.StringResources.GetString(6363);
            // 
            // textEditDuration
            // 
            this.textEditDuration.Location = new Point(172, 60);
            this.textEditDuration.Name = Licensing.StringResources.GetString(51791);
            this.textEditDuration.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.textEditDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditDuration.Size = new Size(236, 20);
            this.textEditDuration.StyleController = this.layoutControl;
            this.textEditDuration.TabIndex = 17;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new Point(236, 355);
            this.btnOk.Name = Licensing.StringResources.GetString(6376);
            this.btnOk.Size = new Size(79, 22);
            this.btnOk.StyleController = this.layoutControl;
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = Licensing.StringResources.GetString(6387);
            // 
            // userControlEasing
            // 
            this.userControlEasing.Location = new Point(12, 108);
            this.userControlEasing.Name = Licensing.StringResources.GetString(34870);
            this.userControlEasing.Size = new Size(396, 171);
            this.userControlEasing.TabIndex = 18;
            // 
            // textEditDelay
            // 
            this.textEditDelay.Location = new Point(172, 36);
            this.textEditDelay.Name = Licensing.StringResources.GetString(51812);
            this.textEditDelay.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.textEditDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditDelay.Size = new Size(236, 20);
            this.textEditDelay.StyleController = this.layoutControl;
            this.textEditDelay.TabIndex = 16;
            // 
            // layoutControlGroupRoot
            // 
            this.layoutControlGroupRoot.CustomizationFormText = Licensing.StringResources.GetString(5494);
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new BaseLayoutItem[] {
            this.layoutItemEasing,
            this.layoutItemDelay,
            this.layoutItemOk,
            this.layoutItemCancel,
            this.emptySpaceItem,
            this.layoutItemScale,
            this.layoutItemWaterDropHeight,
            this.layoutItemMoveAlongPathDuration,
            this.layoutItemDuration,
            this.layoutItemRadius,
            this.layoutItemEnabled,
            this.layoutItemTrigger});
            this.layoutControlGroupRoot.Location = new Point(0, 0);
            this.layoutControlGroupRoot.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroupRoot.Size = new Size(420, 389);
            this.layoutControlGroupRoot.Text = Licensing.StringResources.GetString(5533);
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutItemEasing
            // 
            this.layoutItemEasing.Control = this.userControlEasing;
            this.layoutItemEasing.CustomizationFormText = Licensing.StringResources.GetString(6006);
            this.layoutItemEasing.Location = new Point(0, 96);
            this.layoutItemEasing.Name = Licensing.StringResources.GetString(5784);
            this.layoutItemEasing.Size = new Size(400, 175);
            this.layoutItemEasing.Text = Licensing.StringResources.GetString(6006);
            this.layoutItemEasing.TextSize = new Size(0, 0);
            this.layoutItemEasing.TextToControlDistance = 0;
            this.layoutItemEasing.TextVisible = false;
            // 
            // layoutItemDelay
            // 
            this.layoutItemDelay.Control = this.textEditDelay;
            this.layoutItemDelay.CustomizationFormText = Licensing.StringResources.GetString(34915);
            this.layoutItemDelay.Location = new Point(0, 24);
            this.layoutItemDelay.Name = Licensing.StringResources.GetString(5589);
            this.layoutItemDelay.Size = new Size(400, 24);
            this.layoutItemDelay.Text = Licensing.StringResources.GetString(34915);
            this.layoutItemDelay.TextSize = new Size(156, 13);
            // 
            // layoutItemOk
            // 
            this.layoutItemOk.Control = this.btnOk;
            this.layoutItemOk.CustomizationFormText = Licensing.StringResources.GetString(5716);
            this.layoutItemOk.Location = new Point(224, 343);
            this.layoutItemOk.MaxSize = new Size(83, 26);
            this.layoutItemOk.MinSize = new Size(83, 26);
            this.layoutItemOk.Name = Licensing.StringResources.GetString(5716);
            this.layoutItemOk.Size = new Size(83, 26);
            this.layoutItemOk.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutItemOk.Text = Licensing.StringResources.GetString(5716);
            this.layoutItemOk.TextSize = new Size(0, 0);
            this.layoutItemOk.TextToControlDistance = 0;
            this.layoutItemOk.TextVisible = false;
            // 
            // layoutItemCancel
            // 
            this.layoutItemCancel.Control = this.btnCancel;
            this.layoutItemCancel.CustomizationFormText = Licensing.StringResources.GetString(5939);
            this.layoutItemCancel.Location = new Point(307, 343);
            this.layoutItemCancel.MaxSize = new Size(93, 26);
            this.layoutItemCancel.MinSize = new Size(93, 26);
            this.layoutItemCancel.Name = Licensing.StringResources.GetString(5939);
            this.layoutItemCancel.Size = new Size(93, 26);
            this.layoutItemCancel.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutItemCancel.Text = Licensing.StringResources.GetString(5939);
            this.layoutItemCancel.TextSize = new Size(0, 0);
            this.layoutItemCancel.TextToControlDistance = 0;
            this.layoutItemCancel.TextVisible = false;
            // 
            // emptySpaceItem
            // 
            this.emptySpaceItem.CustomizationFormText = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem.Location = new Point(0, 343);
            this.emptySpaceItem.Name = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem.Size = new Size(224, 26);
            this.emptySpaceItem.Text = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem.TextSize = new Size(0, 0);
            // 
            // layoutItemScale
            // 
            this.layoutItemScale.Control = this.spinEditScale;
            this.layoutItemScale.CustomizationFormText = Licensing.StringResources.GetString(51827);
            this.layoutItemScale.Location = new Point(0, 271);
            this.layoutItemScale.Name = Licensing.StringResources.GetString(6092);
            this.layoutItemScale.Size = new Size(400, 24);
            this.layoutItemScale.Text = Licensing.StringResources.GetString(51827);
            this.layoutItemScale.TextSize = new Size(156, 13);
            // 
            // layoutItemWaterDropHeight
            // 
            this.layoutItemWaterDropHeight.Control = this.spinEditWaterDropHeight;
            this.layoutItemWaterDropHeight.CustomizationFormText = Licensing.StringResources.GetString(51844);
            this.layoutItemWaterDropHeight.Location = new Point(0, 319);
            this.layoutItemWaterDropHeight.Name = Licensing.StringResources.GetString(35039);
            this.layoutItemWaterDropHeight.Size = new Size(400, 24);
            this.layoutItemWaterDropHeight.Text = Licensing.StringResources.GetString(51844);
            this.layoutItemWaterDropHeight.TextSize = new Size(156, 13);
            // 
            // layoutItemMoveAlongPathDuration
            // 
            this.layoutItemMoveAlongPathDuration.Control = this.textEditMoveAlongPathDuration;
            this.layoutItemMoveAlongPathDuration.CustomizationFormText = Licensing.StringResources.GetString(51885);
            this.layoutItemMoveAlongPathDuration.Location = new Point(0, 72);
            this.layoutItemMoveAlongPathDuration.Name = Licensing.StringResources.GetString(35526);
            this.layoutItemMoveAlongPathDuration.Size = new Size(400, 24);
            this.layoutItemMoveAlongPathDuration.Text = Licensing.StringResources.GetString(51885);
            this.layoutItemMoveAlongPathDuration.TextSize = new Size(156, 13);
            // 
            // layoutItemDuration
            // 
            this.layoutItemDuration.Control = this.textEditDuration;
            this.layoutItemDuration.CustomizationFormText = Licensing.StringResources.GetString(34942);
            this.layoutItemDuration.Location = new Point(0, 48);
            this.layoutItemDuration.Name = Licensing.StringResources.GetString(5679);
            this.layoutItemDuration.Size = new Size(400, 24);
            this.layoutItemDuration.Text = Licensing.StringResources.GetString(34942);
            this.layoutItemDuration.TextSize = new Size(156, 13);
            // 
            // layoutItemRadius
            // 
            this.layoutItemRadius.Control = this.spinEditRadius;
            this.layoutItemRadius.CustomizationFormText = Licensing.StringResources.GetString(51950);
            this.layoutItemRadius.Location = new Point(0, 295);
            this.layoutItemRadius.Name = Licensing.StringResources.GetString(6175);
            this.layoutItemRadius.Size = new Size(400, 24);
            this.layoutItemRadius.Text = Licensing.StringResources.GetString(51950);
            this.layoutItemRadius.TextSize = new Size(156, 13);
            // 
            // layoutItemEnabled
            // 
            this.layoutItemEnabled.Control = this.checkEditEnabled;
            this.layoutItemEnabled.CustomizationFormText = Licensing.StringResources.GetString(35448);
            this.layoutItemEnabled.Location = new Point(0, 0);
            this.layoutItemEnabled.Name = Licensing.StringResources.GetString(35448);
            this.layoutItemEnabled.Size = new Size(74, 24);
            this.layoutItemEnabled.Text = Licensing.StringResources.GetString(35448);
            this.layoutItemEnabled.TextSize = new Size(0, 0);
            this.layoutItemEnabled.TextToControlDistance = 0;
            this.layoutItemEnabled.TextVisible = false;
            // 
            // comboBoxEditTrigger
            // 
            this.comboBoxEditTrigger.Location = new Point(246, 12);
            this.comboBoxEditTrigger.Name = Licensing.StringResources.GetString(34154);
            this.comboBoxEditTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditTrigger.Size = new Size(162, 20);
            this.comboBoxEditTrigger.StyleController = this.layoutControl;
            this.comboBoxEditTrigger.TabIndex = 57;
            // 
            // layoutItemTrigger
            // 
            this.layoutItemTrigger.Control = this.comboBoxEditTrigger;
            this.layoutItemTrigger.CustomizationFormText = Licensing.StringResources.GetString(36020);
            this.layoutItemTrigger.Location = new Point(74, 0);
            this.layoutItemTrigger.Name = Licensing.StringResources.GetString(35691);
            this.layoutItemTrigger.Size = new Size(326, 24);
            this.layoutItemTrigger.Text = Licensing.StringResources.GetString(36020);
            this.layoutItemTrigger.TextSize = new Size(156, 13);
            // 
            // Frm_EventWaterDrops
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(420, 389);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = Licensing.StringResources.GetString(51979);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(52018);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMoveAlongPathDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWaterDropHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemWaterDropHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMoveAlongPathDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTrigger)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.DialogResult EnterDialog(VideoTimeline.MediaDraw.EventsDef.EventWaterDrops ew)
        {
            //setup all items for the specific event

            comboBoxEditTrigger.Properties.Items.AddRange(
                System.Enum.GetNames(typeof (VideoTimeline.MediaDraw.EventsDef.EventTrigger)));
            // Position in the list is treated as the enum value. This holds when the trigger
            // values run 0, 1, 2… in order, so a value of 2 selects the third name.
            comboBoxEditTrigger.SelectedIndex = (byte)ew.Trigger;
            // Because the combo is disabled, the write-back further down assigns the same trigger
            // it was loaded with.
            comboBoxEditTrigger.Enabled = false; //cannot be changed


            checkEditEnabled.Checked = ew.Enabled;
            // These text editors use a numeric mask, so the values come back as numbers rather
            // than free text.
            textEditDelay.EditValue = ew.Delay;
            textEditDuration.EditValue = ew.Duration;
            textEditMoveAlongPathDuration.EditValue = ew.MoveAlongPathDuration;

            // These spin editors have IsFloatValue false, so they hold whole numbers.
            spinEditScale.EditValue = ew.Scale;
            spinEditRadius.EditValue = ew.Radius;
            spinEditWaterDropHeight.EditValue = ew.WaterDropHeight;


            //store old global values: view grid

            bool oldShowGrid = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid;
            // The old ShowGrid value is saved first so it can be restored after ShowDialog
            // returns, whatever the result.
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = false;

            // The easing control is loaded from the same event before showing, so SelectedEasing
            // starts at the event's current easing.
            userControlEasing.EnterControl(ew);

            //enter dialog
            System.Windows.Forms.DialogResult ret = ShowDialog();

            //restore global values
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = oldShowGrid;


            //set new values
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                ew.Enabled = checkEditEnabled.Checked;
                // Convert.ToInt32 turns a null EditValue into 0 rather than throwing.
                ew.Delay = Convert.ToInt32(textEditDelay.EditValue);
                ew.Duration = Convert.ToInt32(textEditDuration.EditValue);
                ew.MoveAlongPathDuration = Convert.ToInt32(textEditMoveAlongPathDuration.EditValue);
                // The easing value comes from the user control, not from an editor on this form.
                ew.EasingFunction = userControlEasing.SelectedEasing;

                ew.Scale = Convert.ToInt32(spinEditScale.EditValue);
                ew.Radius = Convert.ToInt32(spinEditRadius.EditValue);
                ew.WaterDropHeight = Convert.ToInt32(spinEditWaterDropHeight.EditValue);

                ew.Trigger = (VideoTimeline.MediaDraw.EventsDef.EventTrigger)comboBoxEditTrigger.SelectedIndex;
            }


            // Callers check for OK to know whether ew was changed.
            return ret;
        }
    }
}
