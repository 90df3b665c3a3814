namespace Animator.MediaDrawEditor.GlobalEditors
{
    partial class Frm_EventExplodeObjects
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventExplodeObjects));
            this._dialog_LayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._ccb_Trigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this._checkedBoxEnabled = new DevExpress.XtraEditors.CheckEdit();
            this._textExpansionRate = new DevExpress.XtraEditors.SpinEdit();
            this._btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this._textPower = new DevExpress.XtraEditors.SpinEdit();
            this._btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this._listBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this._dialogButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this._dialog__userControlEasing = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this._dialogButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this._comparisonTimeStart = new DevExpress.XtraEditors.TextEdit();
            this._comparisonTimeDuration = new DevExpress.XtraEditors.TextEdit();
            this._dialog__ItemsRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutControlItemTextStart = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemTextDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemEasing = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItem_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItem_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this._emptySpaceItemButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this._layoutControlItemListBox = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemBtnAdd = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemBtnRemove = new DevExpress.XtraLayout.LayoutControlItem();
            this._emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this._layoutControlItemPower = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemExpansionRate = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItemTrigger = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._dialog_LayoutControl)).BeginInit();
            this._dialog_LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ccb_Trigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkedBoxEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textExpansionRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textPower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._listBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._comparisonTimeStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._comparisonTimeDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dialog__ItemsRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemTextStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemTextDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemEasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItem_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItem_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceItemButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemBtnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemBtnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemExpansionRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemTrigger)).BeginInit();
            this.SuspendLayout();
            // 
            // _dialog_LayoutControl
            // 
            this._dialog_LayoutControl.Controls.Add(this._ccb_Trigger);
            this._dialog_LayoutControl.Controls.Add(this._checkedBoxEnabled);
            this._dialog_LayoutControl.Controls.Add(this._textExpansionRate);
            this._dialog_LayoutControl.Controls.Add(this._btnRemove);
            this._dialog_LayoutControl.Controls.Add(this._textPower);
            this._dialog_LayoutControl.Controls.Add(this._btnAdd);
            this._dialog_LayoutControl.Controls.Add(this._listBoxControl);
            this._dialog_LayoutControl.Controls.Add(this._dialogButton_Cancel);
            this._dialog_LayoutControl.Controls.Add(this._dialog__userControlEasing);
            this._dialog_LayoutControl.Controls.Add(this._dialogButton_OK);
            this._dialog_LayoutControl.Controls.Add(this._comparisonTimeStart);
            this._dialog_LayoutControl.Controls.Add(this._comparisonTimeDuration);
            this._dialog_LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dialog_LayoutControl.Location = new System.Drawing.Point(0, 0);
            this._dialog_LayoutControl.Name = "layoutControl1";
            this._dialog_LayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(518, 260, 250, 350);
            this._dialog_LayoutControl.Root = this._dialog__ItemsRoot;
            this._dialog_LayoutControl.Size = new System.Drawing.Size(413, 413);
            this._dialog_LayoutControl.TabIndex = 0;
            this._dialog_LayoutControl.Text = "layoutControl1";
            // 
            // _ccb_Trigger
            // 
            this._ccb_Trigger.Location = new System.Drawing.Point(180, 12);
            this._ccb_Trigger.Name = "_ccb_Trigger";
            this._ccb_Trigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._ccb_Trigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._ccb_Trigger.Size = new System.Drawing.Size(221, 20);
            this._ccb_Trigger.StyleController = this._dialog_LayoutControl;
            this._ccb_Trigger.TabIndex = 26;
            // 
            // _checkedBoxEnabled
            // 
            this._checkedBoxEnabled.Location = new System.Drawing.Point(12, 12);
            this._checkedBoxEnabled.Name = "_checkedBoxEnabled";
            this._checkedBoxEnabled.Properties.Caption = "Enabled";
            this._checkedBoxEnabled.Size = new System.Drawing.Size(78, 19);
            this._checkedBoxEnabled.StyleController = this._dialog_LayoutControl;
            this._checkedBoxEnabled.TabIndex = 28;
            // 
            // _textExpansionRate
            // 
            this._textExpansionRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._textExpansionRate.Location = new System.Drawing.Point(294, 329);
            this._textExpansionRate.Name = "_textExpansionRate";
            this._textExpansionRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._textExpansionRate.Properties.IsFloatValue = false;
            this._textExpansionRate.Properties.Mask.EditMask = "N00";
            this._textExpansionRate.Size = new System.Drawing.Size(107, 20);
            this._textExpansionRate.StyleController = this._dialog_LayoutControl;
            this._textExpansionRate.TabIndex = 24;
            // 
            // _btnRemove
            // 
            this._btnRemove.Location = new System.Drawing.Point(94, 353);
            this._btnRemove.Name = "_btnRemove";
            this._btnRemove.Size = new System.Drawing.Size(78, 22);
            this._btnRemove.StyleController = this._dialog_LayoutControl;
            this._btnRemove.TabIndex = 23;
            this._btnRemove.Text = "Remove";
            this._btnRemove.Click += new System.EventHandler(this._RemoveClick);
            // 
            // _textPower
            // 
            this._textPower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._textPower.Location = new System.Drawing.Point(98, 329);
            this._textPower.Name = "_textPower";
            this._textPower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._textPower.Properties.IsFloatValue = false;
            this._textPower.Properties.Mask.EditMask = "N00";
            this._textPower.Size = new System.Drawing.Size(106, 20);
            this._textPower.StyleController = this._dialog_LayoutControl;
            this._textPower.TabIndex = 23;
            // 
            // _btnAdd
            // 
            this._btnAdd.Location = new System.Drawing.Point(12, 353);
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Size = new System.Drawing.Size(78, 22);
            this._btnAdd.StyleController = this._dialog_LayoutControl;
            this._btnAdd.TabIndex = 22;
            this._btnAdd.Text = "Add";
            this._btnAdd.Click += new System.EventHandler(this._AddClick);
            // 
            // _listBoxControl
            // 
            this._listBoxControl.Location = new System.Drawing.Point(12, 260);
            this._listBoxControl.Name = "_listBoxControl";
            this._listBoxControl.Size = new System.Drawing.Size(389, 65);
            this._listBoxControl.StyleController = this._dialog_LayoutControl;
            this._listBoxControl.TabIndex = 21;
            // 
            // _dialogButton_Cancel
            // 
            this._dialogButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._dialogButton_Cancel.Location = new System.Drawing.Point(328, 379);
            this._dialogButton_Cancel.Name = "_dialogButton_Cancel";
            this._dialogButton_Cancel.Size = new System.Drawing.Size(73, 22);
            this._dialogButton_Cancel.StyleController = this._dialog_LayoutControl;
            this._dialogButton_Cancel.TabIndex = 19;
            this._dialogButton_Cancel.Text = "&Cancel";
            // 
            // _dialog__userControlEasing
            // 
            this._dialog__userControlEasing.Location = new System.Drawing.Point(12, 60);
            this._dialog__userControlEasing.Name = "_dialog__userControlEasing";
            this._dialog__userControlEasing.Size = new System.Drawing.Size(389, 180);
            this._dialog__userControlEasing.TabIndex = 20;
            // 
            // _dialogButton_OK
            // 
            this._dialogButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._dialogButton_OK.Location = new System.Drawing.Point(259, 379);
            this._dialogButton_OK.Name = "_dialogButton_OK";
            this._dialogButton_OK.Size = new System.Drawing.Size(65, 22);
            this._dialogButton_OK.StyleController = this._dialog_LayoutControl;
            this._dialogButton_OK.TabIndex = 18;
            this._dialogButton_OK.Text = "OK";
            // 
            // _comparisonTimeStart
            // 
            this._comparisonTimeStart.Location = new System.Drawing.Point(98, 36);
            this._comparisonTimeStart.Name = "_comparisonTimeStart";
            this._comparisonTimeStart.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
            this._comparisonTimeStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this._comparisonTimeStart.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._comparisonTimeStart.Size = new System.Drawing.Size(107, 20);
            this._comparisonTimeStart.StyleController = this._dialog_LayoutControl;
            this._comparisonTimeStart.TabIndex = 16;
            // 
            // _comparisonTimeDuration
            // 
            this._comparisonTimeDuration.Location = new System.Drawing.Point(295, 36);
            this._comparisonTimeDuration.Name = "_comparisonTimeDuration";
            this._comparisonTimeDuration.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm:ss";
            this._comparisonTimeDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this._comparisonTimeDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._comparisonTimeDuration.Size = new System.Drawing.Size(106, 20);
            this._comparisonTimeDuration.StyleController = this._dialog_LayoutControl;
            this._comparisonTimeDuration.TabIndex = 17;
            // 
            // _dialog__ItemsRoot
            // 
            this._dialog__ItemsRoot.CustomizationFormText = "Root";
            this._dialog__ItemsRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._dialog__ItemsRoot.GroupBordersVisible = false;
            this._dialog__ItemsRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutControlItemTextStart,
            this._layoutControlItemTextDuration,
            this._layoutControlItemEasing,
            this._layoutControlItem_OK,
            this._layoutControlItem_Cancel,
            this._emptySpaceItemButtons,
            this._layoutControlItemListBox,
            this._layoutControlItemBtnAdd,
            this._layoutControlItemBtnRemove,
            this._emptySpaceItem,
            this._layoutControlItemPower,
            this._layoutControlItemExpansionRate,
            this._layoutControlItemEnabled,
            this._layoutControlItemTrigger});
            this._dialog__ItemsRoot.Location = new System.Drawing.Point(0, 0);
            this._dialog__ItemsRoot.Name = "Root";
            this._dialog__ItemsRoot.Size = new System.Drawing.Size(413, 413);
            this._dialog__ItemsRoot.Text = "Root";
            this._dialog__ItemsRoot.TextVisible = false;
            // 
            // _layoutControlItemTextStart
            // 
            this._layoutControlItemTextStart.Control = this._comparisonTimeStart;
            this._layoutControlItemTextStart.CustomizationFormText = "Time start:";
            this._layoutControlItemTextStart.Location = new System.Drawing.Point(0, 24);
            this._layoutControlItemTextStart.Name = "_layoutItemDateFormat";
            this._layoutControlItemTextStart.Size = new System.Drawing.Size(197, 24);
            this._layoutControlItemTextStart.Text = "Time start:";
            this._layoutControlItemTextStart.TextSize = new System.Drawing.Size(82, 13);
            // 
            // _layoutControlItemTextDuration
            // 
            this._layoutControlItemTextDuration.Control = this._comparisonTimeDuration;
            this._layoutControlItemTextDuration.CustomizationFormText = "Time duration:";
            this._layoutControlItemTextDuration.Location = new System.Drawing.Point(197, 24);
            this._layoutControlItemTextDuration.Name = "layoutControlItemTextTimeFormat";
            this._layoutControlItemTextDuration.Size = new System.Drawing.Size(196, 24);
            this._layoutControlItemTextDuration.Text = "Time duration:";
            this._layoutControlItemTextDuration.TextSize = new System.Drawing.Size(82, 13);
            // 
            // _layoutControlItemEasing
            // 
            this._layoutControlItemEasing.Control = this._dialog__userControlEasing;
            this._layoutControlItemEasing.CustomizationFormText = "_layoutControlItemRectangle";
            this._layoutControlItemEasing.Location = new System.Drawing.Point(0, 48);
            this._layoutControlItemEasing.Name = "layoutControlItem2";
            this._layoutControlItemEasing.Size = new System.Drawing.Size(393, 184);
            this._layoutControlItemEasing.Text = "_layoutControlItemRectangle";
            this._layoutControlItemEasing.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemEasing.TextToControlDistance = 0;
            this._layoutControlItemEasing.TextVisible = false;
            // 
            // _layoutControlItem_OK
            // 
            this._layoutControlItem_OK.Control = this._dialogButton_OK;
            this._layoutControlItem_OK.CustomizationFormText = "layoutControlItem3";
            this._layoutControlItem_OK.Location = new System.Drawing.Point(247, 367);
            this._layoutControlItem_OK.MaxSize = new System.Drawing.Size(69, 26);
            this._layoutControlItem_OK.MinSize = new System.Drawing.Size(69, 26);
            this._layoutControlItem_OK.Name = "layoutControlItem3";
            this._layoutControlItem_OK.Size = new System.Drawing.Size(69, 26);
            this._layoutControlItem_OK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutControlItem_OK.Text = "layoutControlItem3";
            this._layoutControlItem_OK.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItem_OK.TextToControlDistance = 0;
            this._layoutControlItem_OK.TextVisible = false;
            // 
            // _layoutControlItem_Cancel
            // 
            this._layoutControlItem_Cancel.Control = this._dialogButton_Cancel;
            this._layoutControlItem_Cancel.CustomizationFormText = "layoutControlItem4";
            this._layoutControlItem_Cancel.Location = new System.Drawing.Point(316, 367);
            this._layoutControlItem_Cancel.MaxSize = new System.Drawing.Size(77, 26);
            this._layoutControlItem_Cancel.MinSize = new System.Drawing.Size(77, 26);
            this._layoutControlItem_Cancel.Name = "layoutControlItem4";
            this._layoutControlItem_Cancel.Size = new System.Drawing.Size(77, 26);
            this._layoutControlItem_Cancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutControlItem_Cancel.Text = "layoutControlItem4";
            this._layoutControlItem_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItem_Cancel.TextToControlDistance = 0;
            this._layoutControlItem_Cancel.TextVisible = false;
            // 
            // _emptySpaceItemButtons
            // 
            this._emptySpaceItemButtons.CustomizationFormText = "emptySpaceHeader";
            this._emptySpaceItemButtons.Location = new System.Drawing.Point(0, 367);
            this._emptySpaceItemButtons.Name = "emptySpaceHeader";
            this._emptySpaceItemButtons.Size = new System.Drawing.Size(247, 26);
            this._emptySpaceItemButtons.Text = "emptySpaceHeader";
            this._emptySpaceItemButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _layoutControlItemListBox
            // 
            this._layoutControlItemListBox.Control = this._listBoxControl;
            this._layoutControlItemListBox.CustomizationFormText = "Explode shapes:";
            this._layoutControlItemListBox.Location = new System.Drawing.Point(0, 232);
            this._layoutControlItemListBox.Name = "layoutControlItemHorAlign";
            this._layoutControlItemListBox.Size = new System.Drawing.Size(393, 85);
            this._layoutControlItemListBox.Text = "Explode shapes:";
            this._layoutControlItemListBox.TextLocation = DevExpress.Utils.Locations.Top;
            this._layoutControlItemListBox.TextSize = new System.Drawing.Size(82, 13);
            // 
            // _layoutControlItemBtnAdd
            // 
            this._layoutControlItemBtnAdd.Control = this._btnAdd;
            this._layoutControlItemBtnAdd.CustomizationFormText = "layoutControlItem1";
            this._layoutControlItemBtnAdd.Location = new System.Drawing.Point(0, 341);
            this._layoutControlItemBtnAdd.MaxSize = new System.Drawing.Size(82, 26);
            this._layoutControlItemBtnAdd.MinSize = new System.Drawing.Size(82, 26);
            this._layoutControlItemBtnAdd.Name = "layoutControlItem1";
            this._layoutControlItemBtnAdd.Size = new System.Drawing.Size(82, 26);
            this._layoutControlItemBtnAdd.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutControlItemBtnAdd.Text = "layoutControlItem1";
            this._layoutControlItemBtnAdd.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemBtnAdd.TextToControlDistance = 0;
            this._layoutControlItemBtnAdd.TextVisible = false;
            // 
            // _layoutControlItemBtnRemove
            // 
            this._layoutControlItemBtnRemove.Control = this._btnRemove;
            this._layoutControlItemBtnRemove.CustomizationFormText = "layoutControlItem8";
            this._layoutControlItemBtnRemove.Location = new System.Drawing.Point(82, 341);
            this._layoutControlItemBtnRemove.MaxSize = new System.Drawing.Size(82, 26);
            this._layoutControlItemBtnRemove.MinSize = new System.Drawing.Size(82, 26);
            this._layoutControlItemBtnRemove.Name = "layoutControlItem8";
            this._layoutControlItemBtnRemove.Size = new System.Drawing.Size(82, 26);
            this._layoutControlItemBtnRemove.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutControlItemBtnRemove.Text = "layoutControlItem8";
            this._layoutControlItemBtnRemove.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemBtnRemove.TextToControlDistance = 0;
            this._layoutControlItemBtnRemove.TextVisible = false;
            // 
            // _emptySpaceItem
            // 
            this._emptySpaceItem.CustomizationFormText = "_emptySpaceItem";
            this._emptySpaceItem.Location = new System.Drawing.Point(164, 341);
            this._emptySpaceItem.Name = "_emptySpaceItem";
            this._emptySpaceItem.Size = new System.Drawing.Size(229, 26);
            this._emptySpaceItem.Text = "_emptySpaceItem";
            this._emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _layoutControlItemPower
            // 
            this._layoutControlItemPower.Control = this._textPower;
            this._layoutControlItemPower.CustomizationFormText = "Power";
            this._layoutControlItemPower.Location = new System.Drawing.Point(0, 317);
            this._layoutControlItemPower.Name = "layoutControlItemListBox";
            this._layoutControlItemPower.Size = new System.Drawing.Size(196, 24);
            this._layoutControlItemPower.Text = "Power";
            this._layoutControlItemPower.TextSize = new System.Drawing.Size(82, 13);
            // 
            // _layoutControlItemExpansionRate
            // 
            this._layoutControlItemExpansionRate.Control = this._textExpansionRate;
            this._layoutControlItemExpansionRate.CustomizationFormText = "Explosion Level";
            this._layoutControlItemExpansionRate.Location = new System.Drawing.Point(196, 317);
            this._layoutControlItemExpansionRate.Name = "layoutControlItemBtnAdd";
            this._layoutControlItemExpansionRate.Size = new System.Drawing.Size(197, 24);
            this._layoutControlItemExpansionRate.Text = "Explosion Level";
            this._layoutControlItemExpansionRate.TextSize = new System.Drawing.Size(82, 13);
            // 
            // _layoutControlItemEnabled
            // 
            this._layoutControlItemEnabled.Control = this._checkedBoxEnabled;
            this._layoutControlItemEnabled.CustomizationFormText = "Enabled";
            this._layoutControlItemEnabled.Location = new System.Drawing.Point(0, 0);
            this._layoutControlItemEnabled.Name = "Enabled";
            this._layoutControlItemEnabled.Size = new System.Drawing.Size(82, 24);
            this._layoutControlItemEnabled.Text = "Enabled";
            this._layoutControlItemEnabled.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItemEnabled.TextToControlDistance = 0;
            this._layoutControlItemEnabled.TextVisible = false;
            // 
            // _layoutControlItemTrigger
            // 
            this._layoutControlItemTrigger.Control = this._ccb_Trigger;
            this._layoutControlItemTrigger.CustomizationFormText = "layoutControlItem11";
            this._layoutControlItemTrigger.Location = new System.Drawing.Point(82, 0);
            this._layoutControlItemTrigger.Name = "layoutControlItemBtnRemove";
            this._layoutControlItemTrigger.Size = new System.Drawing.Size(311, 24);
            this._layoutControlItemTrigger.Text = "layoutControlItem11";
            this._layoutControlItemTrigger.TextSize = new System.Drawing.Size(82, 13);
            // 
            // Frm_EventExplodeObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 413);
            this.Controls.Add(this._dialog_LayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_EventExplodeObjects";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Global parameters";
            ((System.ComponentModel.ISupportInitialize)(this._dialog_LayoutControl)).EndInit();
            this._dialog_LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ccb_Trigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkedBoxEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textExpansionRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textPower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._listBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._comparisonTimeStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._comparisonTimeDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dialog__ItemsRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemTextStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemTextDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemEasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItem_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItem_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceItemButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemBtnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemBtnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemExpansionRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItemTrigger)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl _dialog_LayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _dialog__ItemsRoot;
        private DevExpress.XtraEditors.SimpleButton _dialogButton_OK;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing _dialog__userControlEasing;
        private DevExpress.XtraEditors.SimpleButton _dialogButton_Cancel;
        private DevExpress.XtraEditors.TextEdit _comparisonTimeStart;
        private DevExpress.XtraEditors.TextEdit _comparisonTimeDuration;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemTextStart;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemTextDuration;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemEasing;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemListBox;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemBtnAdd; 
        private DevExpress.XtraLayout.EmptySpaceItem _emptySpaceItem;
        private DevExpress.XtraEditors.ListBoxControl _listBoxControl;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemPower; 
        private DevExpress.XtraEditors.SimpleButton _btnRemove;
        private DevExpress.XtraEditors.SimpleButton _btnAdd;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemExpansionRate;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemTrigger;
        private DevExpress.XtraEditors.SpinEdit _textPower;
        private DevExpress.XtraEditors.SpinEdit _textExpansionRate;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemBtnRemove;
        private DevExpress.XtraLayout.EmptySpaceItem _emptySpaceItemButtons;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItem_OK;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItem_Cancel;
        private DevExpress.XtraEditors.CheckEdit _checkedBoxEnabled;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItemEnabled;
        private DevExpress.XtraEditors.ComboBoxEdit _ccb_Trigger;
    }
}
