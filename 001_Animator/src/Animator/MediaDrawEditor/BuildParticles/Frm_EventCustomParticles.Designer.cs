using Animator.MediaDrawEditor.GlobalEditors.UserControls;
using Licensing;

namespace Animator.MediaDrawEditor.BuildParticles
{
    partial class Frm_EventCustomParticles
    {

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventCustomParticles));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.emitterAreaGuideCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.emitterRotationEdit = new DevExpress.XtraEditors.SpinEdit();
            this.activityEditHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.removeActionButton = new DevExpress.XtraEditors.SimpleButton();
            this.addActionButton = new DevExpress.XtraEditors.SimpleButton();
            this.actionList = new DevExpress.XtraEditors.ListBoxControl();
            this.activityEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.removeInitializerButton = new DevExpress.XtraEditors.SimpleButton();
            this.addInitializerButton = new DevExpress.XtraEditors.SimpleButton();
            this.initializerList = new DevExpress.XtraEditors.ListBoxControl();
            this.activityTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.removeActivityButton = new DevExpress.XtraEditors.SimpleButton();
            this.addActivityButton = new DevExpress.XtraEditors.SimpleButton();
            this.activityList = new DevExpress.XtraEditors.ListBoxControl();
            this.counterTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.counterHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.counterList = new DevExpress.XtraEditors.ListBoxControl();
            this.removeImageButton = new DevExpress.XtraEditors.SimpleButton();
            this.imageFilesListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.addImageButton = new DevExpress.XtraEditors.SimpleButton();
            this.particleTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.compositeOperationCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.runAheadEdit = new DevExpress.XtraEditors.SpinEdit();
            this.enabledCheck = new DevExpress.XtraEditors.CheckEdit();
            this.counterEditorPanel = new DevExpress.XtraEditors.PanelControl();
            this.actionPanel = new DevExpress.XtraEditors.PanelControl();
            this.activityEditorPanel = new DevExpress.XtraEditors.PanelControl();
            this.initializerEditorPanel = new DevExpress.XtraEditors.PanelControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.easingEditor = new global::Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.durationEdit = new DevExpress.XtraEditors.TextEdit();
            this.delayEdit = new DevExpress.XtraEditors.TextEdit();
            this.rootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.delayItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.durationItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.imagesSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabsGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.activityGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.counterSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.counterListItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterPanelItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterButtonsItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterHeaderItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterFooterItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterAddItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterRemoveItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterSettingsItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.counterSplitItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterLabelItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emitterGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emitterItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emitterSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emitterRotationItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emitterAreaGuideItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterListGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.counterEditorItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterEditorSpaceItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterEditorSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.counterHintItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.counterTitleItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityListItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityEditorItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityButtonsItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityHeaderItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activitySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.activityPreviewSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.initializerGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.activityTitleItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityPreviewItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityPreviewButtonsItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityPreviewHeaderItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityPreviewFooterItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityPreviewSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.activitySplitter = new DevExpress.XtraLayout.SplitterItem();
            this.actionGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.activityEditListItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityEditButtonsItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityEditLabelItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityEditSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.activityEditAddItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityEditRemoveItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityEditSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.modeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.triggerItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dependentEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.emitterTypeItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emitterAreaGuideCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterRotationEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageFilesListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleTypeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compositeOperationCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runAheadEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditorPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerEditorPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterListItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterPanelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterButtonsItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterHeaderItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterFooterItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterAddItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterRemoveItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterSettingsItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterSplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterSplitItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterRotationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterAreaGuideItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterListGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorSplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterHintItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterTitleItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityListItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditorItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityButtonsItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityHeaderItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activitySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewSplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityTitleItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewButtonsItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewHeaderItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewFooterItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activitySplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditListItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditButtonsItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditAddItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditRemoveItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditSplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triggerItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dependentEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterTypeItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.dependentEdit);
            this.layoutControl.Controls.Add(this.modeComboBox);
            this.layoutControl.Controls.Add(this.emitterAreaGuideCombo);
            this.layoutControl.Controls.Add(this.emitterRotationEdit);
            this.layoutControl.Controls.Add(this.activityEditHintLabel);
            this.layoutControl.Controls.Add(this.removeActionButton);
            this.layoutControl.Controls.Add(this.addActionButton);
            this.layoutControl.Controls.Add(this.actionList);
            this.layoutControl.Controls.Add(this.activityEditLabel);
            this.layoutControl.Controls.Add(this.removeInitializerButton);
            this.layoutControl.Controls.Add(this.addInitializerButton);
            this.layoutControl.Controls.Add(this.initializerList);
            this.layoutControl.Controls.Add(this.activityTitleLabel);
            this.layoutControl.Controls.Add(this.removeActivityButton);
            this.layoutControl.Controls.Add(this.addActivityButton);
            this.layoutControl.Controls.Add(this.activityList);
            this.layoutControl.Controls.Add(this.counterTitleLabel);
            this.layoutControl.Controls.Add(this.counterHintLabel);
            this.layoutControl.Controls.Add(this.counterList);
            this.layoutControl.Controls.Add(this.removeImageButton);
            this.layoutControl.Controls.Add(this.imageFilesListBox);
            this.layoutControl.Controls.Add(this.addImageButton);
            this.layoutControl.Controls.Add(this.particleTypeCombo);
            this.layoutControl.Controls.Add(this.compositeOperationCombo);
            this.layoutControl.Controls.Add(this.runAheadEdit);
            this.layoutControl.Controls.Add(this.enabledCheck);
            this.layoutControl.Controls.Add(this.counterEditorPanel);
            this.layoutControl.Controls.Add(this.activityEditorPanel);
            this.layoutControl.Controls.Add(this.initializerEditorPanel);
            this.layoutControl.Controls.Add(this.actionPanel);
            this.layoutControl.Controls.Add(this.cancelButton);
            this.layoutControl.Controls.Add(this.easingEditor);
            this.layoutControl.Controls.Add(this.okButton);
            this.layoutControl.Controls.Add(this.durationEdit);
            this.layoutControl.Controls.Add(this.delayEdit);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl1";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(330, 237, 250, 350);
            this.layoutControl.Root = this.rootGroup;
            this.layoutControl.Size = new System.Drawing.Size(694, 525);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // emitterAreaGuideCombo
            // 
            this.emitterAreaGuideCombo.Location = new System.Drawing.Point(241, 126);
            this.emitterAreaGuideCombo.Name = "CbSelectImageIdWhenDelete";
            this.emitterAreaGuideCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK)});
            this.emitterAreaGuideCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.emitterAreaGuideCombo.Size = new System.Drawing.Size(429, 20);
            this.emitterAreaGuideCombo.StyleController = this.layoutControl;
            this.emitterAreaGuideCombo.TabIndex = 73;
            this.emitterAreaGuideCombo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ClearSourceClick);
            // 
            // emitterRotationEdit
            // 
            this.emitterRotationEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.emitterRotationEdit.Location = new System.Drawing.Point(241, 150);
            this.emitterRotationEdit.Name = "EditMaxParticlesOnScreen";
            this.emitterRotationEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.emitterRotationEdit.Size = new System.Drawing.Size(429, 20);
            this.emitterRotationEdit.StyleController = this.layoutControl;
            this.emitterRotationEdit.TabIndex = 72;
            // 
            // activityEditHintLabel
            // 
            this.activityEditHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.activityEditHintLabel.Location = new System.Drawing.Point(24, 44);
            this.activityEditHintLabel.Name = "labelControl11";
            this.activityEditHintLabel.Size = new System.Drawing.Size(646, 78);
            this.activityEditHintLabel.StyleController = this.layoutControl;
            this.activityEditHintLabel.TabIndex = 8;
            this.activityEditHintLabel.Text = @"<b><u>Add</u></b> - новые состояния. В этом списке порядок его следования не имеет точного, строго определенного смысла. Этот порядок, используется чтобы пересчитывать начальные позиции/координаты. Когда начальное состояние не инициализировано, состояния с начала списка <b>""Add""</b> определяют стартовую позицию.";
            // 
            // removeActionButton
            // 
            this.removeActionButton.Location = new System.Drawing.Point(103, 453);
            this.removeActionButton.Name = "SimpleButton_Remove";
            this.removeActionButton.Size = new System.Drawing.Size(83, 22);
            this.removeActionButton.StyleController = this.layoutControl;
            this.removeActionButton.TabIndex = 68;
            this.removeActionButton.Text = "<<";
            this.removeActionButton.Click += new System.EventHandler(this.RemoveSelectedAction);
            // 
            // addActionButton
            // 
            this.addActionButton.Location = new System.Drawing.Point(24, 453);
            this.addActionButton.Name = "SimpleButton_Add";
            this.addActionButton.Size = new System.Drawing.Size(75, 22);
            this.addActionButton.StyleController = this.layoutControl;
            this.addActionButton.TabIndex = 67;
            this.addActionButton.Text = ">> Add";
            this.addActionButton.Click += new System.EventHandler(this.AddActionClick);
            // 
            // actionList
            // 
            this.actionList.Location = new System.Drawing.Point(24, 61);
            this.actionList.Name = "ListBoxControl_Add";
            this.actionList.Size = new System.Drawing.Size(181, 388);
            this.actionList.StyleController = this.layoutControl;
            this.actionList.TabIndex = 64;
            this.actionList.SelectedIndexChanged += new System.EventHandler(this.HandleActionSelectionChanged);
            // 
            // activityEditLabel
            // 
            this.activityEditLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.activityEditLabel.Location = new System.Drawing.Point(24, 44);
            this.activityEditLabel.Name = "labelControl10";
            this.activityEditLabel.Size = new System.Drawing.Size(646, 13);
            this.activityEditLabel.StyleController = this.layoutControl;
            this.activityEditLabel.TabIndex = 10;
            this.activityEditLabel.Text = "labelControl3";
            // 
            // removeInitializerButton
            // 
            this.removeInitializerButton.Location = new System.Drawing.Point(116, 453);
            this.removeInitializerButton.Name = "SimpleButton_LeftInactive";
            this.removeInitializerButton.Size = new System.Drawing.Size(96, 22);
            this.removeInitializerButton.StyleController = this.layoutControl;
            this.removeInitializerButton.TabIndex = 66;
            this.removeInitializerButton.Text = ">> Remove All";
            this.removeInitializerButton.Click += new System.EventHandler(this.OnRemoveInitializerClick);
            // 
            // addInitializerButton
            // 
            this.addInitializerButton.Location = new System.Drawing.Point(24, 453);
            this.addInitializerButton.Name = "SimpleButton_AddActive";
            this.addInitializerButton.Size = new System.Drawing.Size(88, 22);
            this.addInitializerButton.StyleController = this.layoutControl;
            this.addInitializerButton.TabIndex = 65;
            this.addInitializerButton.Text = "<< Add All";
            this.addInitializerButton.Click += new System.EventHandler(this.OnAddInitializerClick);
            // 
            // initializerList
            // 
            this.initializerList.Location = new System.Drawing.Point(24, 77);
            this.initializerList.Name = "ListBoxControl_Active";
            this.initializerList.Size = new System.Drawing.Size(213, 372);
            this.initializerList.StyleController = this.layoutControl;
            this.initializerList.TabIndex = 63;
            this.initializerList.SelectedIndexChanged += new System.EventHandler(this.OnRefreshInitializerEditor);
            // 
            // activityTitleLabel
            // 
            this.activityTitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.activityTitleLabel.Location = new System.Drawing.Point(24, 44);
            this.activityTitleLabel.Name = "labelControl8";
            this.activityTitleLabel.Size = new System.Drawing.Size(646, 13);
            this.activityTitleLabel.StyleController = this.layoutControl;
            this.activityTitleLabel.TabIndex = 9;
            this.activityTitleLabel.Text = "labelControl3";
            // 
            // removeActivityButton
            // 
            this.removeActivityButton.Location = new System.Drawing.Point(120, 453);
            this.removeActivityButton.Name = "SimpleButton_RightInactive";
            this.removeActivityButton.Size = new System.Drawing.Size(89, 22);
            this.removeActivityButton.StyleController = this.layoutControl;
            this.removeActivityButton.TabIndex = 62;
            this.removeActivityButton.Text = ">> Remove All";
            this.removeActivityButton.Click += new System.EventHandler(this.OnRemoveActivityClick);
            // 
            // addActivityButton
            // 
            this.addActivityButton.Location = new System.Drawing.Point(24, 453);
            this.addActivityButton.Name = "SimpleButton_AddInactiveCells";
            this.addActivityButton.Size = new System.Drawing.Size(92, 22);
            this.addActivityButton.StyleController = this.layoutControl;
            this.addActivityButton.TabIndex = 61;
            this.addActivityButton.Text = "<< Add All";
            this.addActivityButton.Click += new System.EventHandler(this.OnAddActivityClick);
            // 
            // activityList
            // 
            this.activityList.Location = new System.Drawing.Point(24, 77);
            this.activityList.Name = "ListBoxControl_Deleted";
            this.activityList.Size = new System.Drawing.Size(213, 372);
            this.activityList.StyleController = this.layoutControl;
            this.activityList.TabIndex = 59;
            this.activityList.SelectedIndexChanged += new System.EventHandler(this.OnActivitySelectionChanged);
            // 
            // counterTitleLabel
            // 
            this.counterTitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.counterTitleLabel.Location = new System.Drawing.Point(24, 44);
            this.counterTitleLabel.Name = "labelControl7";
            this.counterTitleLabel.Size = new System.Drawing.Size(646, 13);
            this.counterTitleLabel.StyleController = this.layoutControl;
            this.counterTitleLabel.TabIndex = 8;
            this.counterTitleLabel.Text = "labelControl3";
            // 
            // counterHintLabel
            // 
            this.counterHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.counterHintLabel.Location = new System.Drawing.Point(24, 44);
            this.counterHintLabel.Name = "labelControl9";
            this.counterHintLabel.Size = new System.Drawing.Size(646, 13);
            this.counterHintLabel.StyleController = this.layoutControl;
            this.counterHintLabel.TabIndex = 7;
            this.counterHintLabel.Text = "labelControl3";
            // 
            // counterList
            // 
            this.counterList.Location = new System.Drawing.Point(24, 77);
            this.counterList.Name = "CbSelectAnimations";
            this.counterList.Size = new System.Drawing.Size(215, 398);
            this.counterList.StyleController = this.layoutControl;
            this.counterList.TabIndex = 0;
            this.counterList.SelectedIndexChanged += new System.EventHandler(this.OnCounterSelectionChanged);
            // 
            // removeImageButton
            // 
            this.removeImageButton.Location = new System.Drawing.Point(122, 453);
            this.removeImageButton.Name = "simpleButton6";
            this.removeImageButton.Size = new System.Drawing.Size(98, 22);
            this.removeImageButton.StyleController = this.layoutControl;
            this.removeImageButton.TabIndex = 56;
            this.removeImageButton.Text = "Remove >>";
            this.removeImageButton.Click += new System.EventHandler(this.RemoveImageClick);
            // 
            // imageFilesListBox
            // 
            this.imageFilesListBox.ItemHeight = 48;
            this.imageFilesListBox.Location = new System.Drawing.Point(24, 366);
            this.imageFilesListBox.Name = "ListBox_Animations";
            this.imageFilesListBox.Size = new System.Drawing.Size(646, 83);
            this.imageFilesListBox.StyleController = this.layoutControl;
            this.imageFilesListBox.TabIndex = 53;
            this.imageFilesListBox.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.DrawImageItem);
            // 
            // addImageButton
            // 
            this.addImageButton.Location = new System.Drawing.Point(24, 453);
            this.addImageButton.Name = "simpleButton5";
            this.addImageButton.Size = new System.Drawing.Size(94, 22);
            this.addImageButton.StyleController = this.layoutControl;
            this.addImageButton.TabIndex = 55;
            this.addImageButton.Text = "<< Add";
            this.addImageButton.Click += new System.EventHandler(this.BrowseImageClick);
            // 
            // particleTypeCombo
            // 
            this.particleTypeCombo.Location = new System.Drawing.Point(241, 302);
            this.particleTypeCombo.Name = "CbSelectAnimDrawTypes";
            this.particleTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.particleTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.particleTypeCombo.Size = new System.Drawing.Size(429, 20);
            this.particleTypeCombo.StyleController = this.layoutControl;
            this.particleTypeCombo.TabIndex = 46;
            // 
            // compositeOperationCombo
            // 
            this.compositeOperationCombo.Location = new System.Drawing.Point(241, 278);
            this.compositeOperationCombo.Name = "CbSelectCells";
            this.compositeOperationCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Add Custom", null, null, true)});
            this.compositeOperationCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.compositeOperationCombo.Size = new System.Drawing.Size(429, 20);
            this.compositeOperationCombo.StyleController = this.layoutControl;
            this.compositeOperationCombo.TabIndex = 22;
            this.compositeOperationCombo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OpenHelpClick);
            // 
            // runAheadEdit
            // 
            this.runAheadEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.runAheadEdit.Location = new System.Drawing.Point(241, 326);
            this.runAheadEdit.Name = "EditDelay";
            this.runAheadEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.runAheadEdit.Properties.IsFloatValue = false;
            this.runAheadEdit.Properties.Mask.EditMask = "N00";
            this.runAheadEdit.Size = new System.Drawing.Size(429, 20);
            this.runAheadEdit.StyleController = this.layoutControl;
            this.runAheadEdit.TabIndex = 47;
            this.runAheadEdit.ToolTip = "Не используется";
            // 
            // enabledCheck
            // 
            this.enabledCheck.Location = new System.Drawing.Point(24, 44);
            this.enabledCheck.Name = "CheckBox_LScale";
            this.enabledCheck.Properties.Caption = "checkEdit1";
            this.enabledCheck.Size = new System.Drawing.Size(104, 19);
            this.enabledCheck.StyleController = this.layoutControl;
            this.enabledCheck.TabIndex = 40;
            // 
            // counterEditorPanel
            // 
            this.counterEditorPanel.Location = new System.Drawing.Point(249, 77);
            this.counterEditorPanel.Name = "panelControl1";
            this.counterEditorPanel.Size = new System.Drawing.Size(421, 398);
            this.counterEditorPanel.TabIndex = 58;
            // 
            // actionPanel
            // 
            this.actionPanel.Location = new System.Drawing.Point(215, 77);
            this.actionPanel.Name = "panelControl2";
            this.actionPanel.Size = new System.Drawing.Size(455, 398);
            this.actionPanel.TabIndex = 69;
            // 
            // activityEditorPanel
            // 
            this.activityEditorPanel.Location = new System.Drawing.Point(247, 77);
            this.activityEditorPanel.Name = "panelControl3";
            this.activityEditorPanel.Size = new System.Drawing.Size(423, 398);
            this.activityEditorPanel.TabIndex = 60;
            // 
            // initializerEditorPanel
            // 
            this.initializerEditorPanel.Location = new System.Drawing.Point(247, 77);
            this.initializerEditorPanel.Name = "panelControl4";
            this.initializerEditorPanel.Size = new System.Drawing.Size(423, 398);
            this.initializerEditorPanel.TabIndex = 64;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(599, 491);
            this.cancelButton.Name = "SimpleButton_Cancel";
            this.cancelButton.Size = new System.Drawing.Size(83, 22);
            this.cancelButton.StyleController = this.layoutControl;
            this.cancelButton.TabIndex = 42;
            this.cancelButton.Text = "Отмена";
            // 
            // easingEditor
            // 
            this.easingEditor.Location = new System.Drawing.Point(24, 116);
            this.easingEditor.Name = "userControl_Easing1";
            this.easingEditor.Size = new System.Drawing.Size(646, 152);
            this.easingEditor.TabIndex = 45;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(516, 491);
            this.okButton.Name = "SimpleButton_Ok";
            this.okButton.Size = new System.Drawing.Size(79, 22);
            this.okButton.StyleController = this.layoutControl;
            this.okButton.TabIndex = 41;
            this.okButton.Text = "OK";
            // 
            // durationEdit
            // 
            this.durationEdit.Location = new System.Drawing.Point(601, 68);
            this.durationEdit.Name = "SparkScaleX";
            this.durationEdit.Properties.Mask.EditMask = "n4";
            this.durationEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.durationEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.durationEdit.Size = new System.Drawing.Size(69, 20);
            this.durationEdit.StyleController = this.layoutControl;
            this.durationEdit.TabIndex = 44;
            // 
            // delayEdit
            // 
            this.delayEdit.Location = new System.Drawing.Point(241, 68);
            this.delayEdit.Name = "SparkScaleY";
            this.delayEdit.Properties.Mask.EditMask = "n4";
            this.delayEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.delayEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.delayEdit.Size = new System.Drawing.Size(139, 20);
            this.delayEdit.StyleController = this.layoutControl;
            this.delayEdit.TabIndex = 43;
            // 
            // rootGroup
            // 
            this.rootGroup.CustomizationFormText = "Root";
            this.rootGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.rootGroup.GroupBordersVisible = false;
            this.rootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.delayItem,
            this.durationItem,
            this.imagesSpaceItem,
            this.tabsGroup});
            this.rootGroup.Location = new System.Drawing.Point(0, 0);
            this.rootGroup.Name = "Root";
            this.rootGroup.Size = new System.Drawing.Size(694, 525);
            this.rootGroup.Text = "Root";
            this.rootGroup.TextVisible = false;
            // 
            // delayItem
            // 
            this.delayItem.Control = this.okButton;
            this.delayItem.CustomizationFormText = "layoutControlItem1";
            this.delayItem.Location = new System.Drawing.Point(504, 479);
            this.delayItem.MaxSize = new System.Drawing.Size(83, 26);
            this.delayItem.MinSize = new System.Drawing.Size(83, 26);
            this.delayItem.Name = "layoutControlItem1";
            this.delayItem.Size = new System.Drawing.Size(83, 26);
            this.delayItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.delayItem.Text = "layoutControlItem1";
            this.delayItem.TextSize = new System.Drawing.Size(0, 0);
            this.delayItem.TextToControlDistance = 0;
            this.delayItem.TextVisible = false;
            // 
            // durationItem
            // 
            this.durationItem.Control = this.cancelButton;
            this.durationItem.CustomizationFormText = "layoutControlItem23";
            this.durationItem.Location = new System.Drawing.Point(587, 479);
            this.durationItem.MaxSize = new System.Drawing.Size(87, 26);
            this.durationItem.MinSize = new System.Drawing.Size(87, 26);
            this.durationItem.Name = "layoutControlItem23";
            this.durationItem.Size = new System.Drawing.Size(87, 26);
            this.durationItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.durationItem.Text = "layoutControlItem23";
            this.durationItem.TextSize = new System.Drawing.Size(0, 0);
            this.durationItem.TextToControlDistance = 0;
            this.durationItem.TextVisible = false;
            // 
            // imagesSpaceItem
            // 
            this.imagesSpaceItem.CustomizationFormText = "EmptySpaceItem3";
            this.imagesSpaceItem.Location = new System.Drawing.Point(0, 479);
            this.imagesSpaceItem.Name = "EmptySpaceItem3";
            this.imagesSpaceItem.Size = new System.Drawing.Size(504, 26);
            this.imagesSpaceItem.Text = "EmptySpaceItem3";
            this.imagesSpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabsGroup
            // 
            this.tabsGroup.CustomizationFormText = "tabbedControlGroup1";
            this.tabsGroup.Location = new System.Drawing.Point(0, 0);
            this.tabsGroup.Name = "tabbedControlGroup1";
            this.tabsGroup.SelectedTabPage = this.activityGroup;
            this.tabsGroup.SelectedTabPageIndex = 0;
            this.tabsGroup.Size = new System.Drawing.Size(674, 479);
            this.tabsGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.activityGroup,
            this.emitterGroup,
            this.counterListGroup,
            this.counterGroup,
            this.initializerGroup,
            this.actionGroup});
            this.tabsGroup.Text = "tabbedControlGroup1";
            // 
            // activityGroup
            // 
            this.activityGroup.CustomizationFormText = "Выбор анимации";
            this.activityGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.counterSpaceItem,
            this.counterListItem,
            this.counterPanelItem,
            this.counterButtonsItem,
            this.counterHeaderItem,
            this.counterFooterItem,
            this.counterAddItem,
            this.counterRemoveItem,
            this.counterSettingsItem,
            this.counterSplitter,
            this.counterSplitItem,
            this.counterLabelItem,
            this.triggerItem,
            this.emitterTypeItem});
            this.activityGroup.Location = new System.Drawing.Point(0, 0);
            this.activityGroup.Name = "layoutControlGroup7";
            this.activityGroup.Size = new System.Drawing.Size(650, 435);
            this.activityGroup.Text = "Выбор анимации";
            // 
            // counterSpaceItem
            // 
            this.counterSpaceItem.CustomizationFormText = "EmptySpaceItem11";
            this.counterSpaceItem.Location = new System.Drawing.Point(200, 409);
            this.counterSpaceItem.Name = "EmptySpaceItem11";
            this.counterSpaceItem.Size = new System.Drawing.Size(450, 26);
            this.counterSpaceItem.Text = "EmptySpaceItem11";
            this.counterSpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // counterListItem
            // 
            this.counterListItem.Control = this.removeImageButton;
            this.counterListItem.CustomizationFormText = "layoutControlItem8";
            this.counterListItem.Location = new System.Drawing.Point(98, 409);
            this.counterListItem.MaxSize = new System.Drawing.Size(102, 26);
            this.counterListItem.MinSize = new System.Drawing.Size(102, 26);
            this.counterListItem.Name = "layoutControlItem8";
            this.counterListItem.Size = new System.Drawing.Size(102, 26);
            this.counterListItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.counterListItem.Text = "layoutControlItem8";
            this.counterListItem.TextSize = new System.Drawing.Size(0, 0);
            this.counterListItem.TextToControlDistance = 0;
            this.counterListItem.TextVisible = false;
            // 
            // counterPanelItem
            // 
            this.counterPanelItem.Control = this.addImageButton;
            this.counterPanelItem.CustomizationFormText = "layoutControlItem13";
            this.counterPanelItem.Location = new System.Drawing.Point(0, 409);
            this.counterPanelItem.MaxSize = new System.Drawing.Size(98, 26);
            this.counterPanelItem.MinSize = new System.Drawing.Size(98, 26);
            this.counterPanelItem.Name = "layoutControlItem13";
            this.counterPanelItem.Size = new System.Drawing.Size(98, 26);
            this.counterPanelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.counterPanelItem.Text = "layoutControlItem13";
            this.counterPanelItem.TextSize = new System.Drawing.Size(0, 0);
            this.counterPanelItem.TextToControlDistance = 0;
            this.counterPanelItem.TextVisible = false;
            // 
            // counterButtonsItem
            // 
            this.counterButtonsItem.Control = this.imageFilesListBox;
            this.counterButtonsItem.CustomizationFormText = StringResources.GetString(149129);
            this.counterButtonsItem.Location = new System.Drawing.Point(0, 306);
            this.counterButtonsItem.Name = "layoutControlItem14";
            this.counterButtonsItem.Size = new System.Drawing.Size(650, 103);
            this.counterButtonsItem.Text = StringResources.GetString(149184);
            this.counterButtonsItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.counterButtonsItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // counterHeaderItem
            // 
            this.counterHeaderItem.Control = this.compositeOperationCombo;
            this.counterHeaderItem.CustomizationFormText = "Выбор ячейки спарк эффекта";
            this.counterHeaderItem.Location = new System.Drawing.Point(0, 234);
            this.counterHeaderItem.Name = "layoutControlItem25";
            this.counterHeaderItem.Size = new System.Drawing.Size(650, 24);
            this.counterHeaderItem.Text = StringResources.GetString(149249);
            this.counterHeaderItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // counterFooterItem
            // 
            this.counterFooterItem.Control = this.easingEditor;
            this.counterFooterItem.CustomizationFormText = "layoutControlItem5";
            this.counterFooterItem.Location = new System.Drawing.Point(0, 72);
            this.counterFooterItem.Name = "layoutControlItem5";
            this.counterFooterItem.Size = new System.Drawing.Size(650, 156);
            this.counterFooterItem.Text = "layoutControlItem5";
            this.counterFooterItem.TextSize = new System.Drawing.Size(0, 0);
            this.counterFooterItem.TextToControlDistance = 0;
            this.counterFooterItem.TextVisible = false;
            // 
            // counterAddItem
            // 
            this.counterAddItem.Control = this.delayEdit;
            this.counterAddItem.CustomizationFormText = StringResources.GetString(34915);
            this.counterAddItem.Location = new System.Drawing.Point(0, 24);
            this.counterAddItem.Name = StringResources.GetString(35448);
            this.counterAddItem.Size = new System.Drawing.Size(360, 24);
            this.counterAddItem.Text = StringResources.GetString(34915);
            this.counterAddItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // counterRemoveItem
            // 
            this.counterRemoveItem.Control = this.durationEdit;
            this.counterRemoveItem.CustomizationFormText = "Масштабировать спарк по X";
            this.counterRemoveItem.Location = new System.Drawing.Point(360, 24);
            this.counterRemoveItem.Name = "layoutControlItem2";
            this.counterRemoveItem.Size = new System.Drawing.Size(290, 24);
            this.counterRemoveItem.Text = "Масштабировать спарк по X";
            this.counterRemoveItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // counterSettingsItem
            // 
            this.counterSettingsItem.Control = this.enabledCheck;
            this.counterSettingsItem.CustomizationFormText = StringResources.GetString(35623);
            this.counterSettingsItem.Location = new System.Drawing.Point(0, 0);
            this.counterSettingsItem.Name = StringResources.GetString(35623);
            this.counterSettingsItem.Size = new System.Drawing.Size(108, 24);
            this.counterSettingsItem.Text = StringResources.GetString(35623);
            this.counterSettingsItem.TextSize = new System.Drawing.Size(0, 0);
            this.counterSettingsItem.TextToControlDistance = 0;
            this.counterSettingsItem.TextVisible = false;
            // 
            // counterSplitter
            // 
            this.counterSplitter.AllowHotTrack = true;
            this.counterSplitter.CustomizationFormText = "splitterItem2";
            this.counterSplitter.Location = new System.Drawing.Point(0, 228);
            this.counterSplitter.Name = "splitterItem2";
            this.counterSplitter.Size = new System.Drawing.Size(650, 6);
            // 
            // counterSplitItem
            // 
            this.counterSplitItem.Control = this.particleTypeCombo;
            this.counterSplitItem.CustomizationFormText = "Тип отображения";
            this.counterSplitItem.Location = new System.Drawing.Point(0, 258);
            this.counterSplitItem.Name = "layoutControlItem12";
            this.counterSplitItem.Size = new System.Drawing.Size(650, 24);
            this.counterSplitItem.Text = StringResources.GetString(149302);
            this.counterSplitItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // counterLabelItem
            // 
            this.counterLabelItem.Control = this.runAheadEdit;
            this.counterLabelItem.CustomizationFormText = "Задержка между состояниями";
            this.counterLabelItem.Location = new System.Drawing.Point(0, 282);
            this.counterLabelItem.Name = "layoutControlItem26";
            this.counterLabelItem.Size = new System.Drawing.Size(650, 24);
            this.counterLabelItem.Text = "Задержка между состояниями";
            this.counterLabelItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // emitterGroup
            // 
            this.emitterGroup.CustomizationFormText = "Настройка позиции эффекта";
            this.emitterGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emitterItem,
            this.emitterSpaceItem,
            this.emitterRotationItem,
            this.emitterAreaGuideItem});
            this.emitterGroup.Location = new System.Drawing.Point(0, 0);
            this.emitterGroup.Name = "layoutControlGroup8";
            this.emitterGroup.Size = new System.Drawing.Size(650, 435);
            this.emitterGroup.Text = "Настройка позиции эффекта";
            // 
            // emitterItem
            // 
            this.emitterItem.Control = this.activityEditHintLabel;
            this.emitterItem.CustomizationFormText = StringResources.GetString(149397);
            this.emitterItem.Location = new System.Drawing.Point(0, 0);
            this.emitterItem.Name = StringResources.GetString(149397);
            this.emitterItem.Size = new System.Drawing.Size(650, 82);
            this.emitterItem.Text = StringResources.GetString(149397);
            this.emitterItem.TextSize = new System.Drawing.Size(0, 0);
            this.emitterItem.TextToControlDistance = 0;
            this.emitterItem.TextVisible = false;
            // 
            // emitterSpaceItem
            // 
            this.emitterSpaceItem.CustomizationFormText = StringResources.GetString(52802);
            this.emitterSpaceItem.Location = new System.Drawing.Point(0, 130);
            this.emitterSpaceItem.Name = StringResources.GetString(52802);
            this.emitterSpaceItem.Size = new System.Drawing.Size(650, 305);
            this.emitterSpaceItem.Text = StringResources.GetString(52802);
            this.emitterSpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emitterRotationItem
            // 
            this.emitterRotationItem.Control = this.emitterRotationEdit;
            this.emitterRotationItem.CustomizationFormText = "Максимальное количество спарков на экране";
            this.emitterRotationItem.Location = new System.Drawing.Point(0, 106);
            this.emitterRotationItem.Name = "layoutControlItem21";
            this.emitterRotationItem.Size = new System.Drawing.Size(650, 24);
            this.emitterRotationItem.Text = "Максимальное количество спарков на экране";
            this.emitterRotationItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // emitterAreaGuideItem
            // 
            this.emitterAreaGuideItem.Control = this.emitterAreaGuideCombo;
            this.emitterAreaGuideItem.CustomizationFormText = "Выбор Состояний, при удалении";
            this.emitterAreaGuideItem.Location = new System.Drawing.Point(0, 82);
            this.emitterAreaGuideItem.Name = "layoutControlItem24";
            this.emitterAreaGuideItem.Size = new System.Drawing.Size(650, 24);
            this.emitterAreaGuideItem.Text = "Выбор Состояний, при удалении";
            this.emitterAreaGuideItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // counterListGroup
            // 
            this.counterListGroup.CustomizationFormText = "Параметры масштабирования";
            this.counterListGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.counterEditorItem,
            this.counterEditorSpaceItem,
            this.counterEditorSplitter,
            this.counterHintItem});
            this.counterListGroup.Location = new System.Drawing.Point(0, 0);
            this.counterListGroup.Name = "layoutControlGroup3";
            this.counterListGroup.Size = new System.Drawing.Size(650, 435);
            this.counterListGroup.Text = "Параметры масштабирования";
            // 
            // counterEditorItem
            // 
            this.counterEditorItem.Control = this.counterList;
            this.counterEditorItem.CustomizationFormText = "layoutControlItem16";
            this.counterEditorItem.Location = new System.Drawing.Point(0, 17);
            this.counterEditorItem.Name = "layoutControlItem16";
            this.counterEditorItem.Size = new System.Drawing.Size(219, 418);
            this.counterEditorItem.Text = "layoutControlItem16";
            this.counterEditorItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.counterEditorItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // counterEditorSpaceItem
            // 
            this.counterEditorSpaceItem.Control = this.counterEditorPanel;
            this.counterEditorSpaceItem.CustomizationFormText = "layoutControlItem4";
            this.counterEditorSpaceItem.Location = new System.Drawing.Point(225, 17);
            this.counterEditorSpaceItem.Name = "layoutControlItem4";
            this.counterEditorSpaceItem.Size = new System.Drawing.Size(425, 418);
            this.counterEditorSpaceItem.Text = StringResources.GetString(149761);
            this.counterEditorSpaceItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.counterEditorSpaceItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // counterEditorSplitter
            // 
            this.counterEditorSplitter.AllowHotTrack = true;
            this.counterEditorSplitter.CustomizationFormText = "splitterItem1";
            this.counterEditorSplitter.Location = new System.Drawing.Point(219, 17);
            this.counterEditorSplitter.Name = "splitterItem1";
            this.counterEditorSplitter.Size = new System.Drawing.Size(6, 418);
            // 
            // counterHintItem
            // 
            this.counterHintItem.Control = this.counterHintLabel;
            this.counterHintItem.CustomizationFormText = StringResources.GetString(35105);
            this.counterHintItem.Location = new System.Drawing.Point(0, 0);
            this.counterHintItem.Name = StringResources.GetString(35105);
            this.counterHintItem.Size = new System.Drawing.Size(650, 17);
            this.counterHintItem.Text = StringResources.GetString(35105);
            this.counterHintItem.TextSize = new System.Drawing.Size(0, 0);
            this.counterHintItem.TextToControlDistance = 0;
            this.counterHintItem.TextVisible = false;
            // 
            // counterGroup
            // 
            this.counterGroup.CustomizationFormText = "Параметры анимации";
            this.counterGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.counterTitleItem,
            this.activityListItem,
            this.activityEditorItem,
            this.activityButtonsItem,
            this.activityHeaderItem,
            this.activitySpaceItem,
            this.activityPreviewSplitter});
            this.counterGroup.Location = new System.Drawing.Point(0, 0);
            this.counterGroup.Name = "layoutControlGroup6";
            this.counterGroup.Size = new System.Drawing.Size(650, 435);
            this.counterGroup.Text = "Параметры анимации";
            // 
            // counterTitleItem
            // 
            this.counterTitleItem.Control = this.counterTitleLabel;
            this.counterTitleItem.CustomizationFormText = "layoutControlItem6";
            this.counterTitleItem.Location = new System.Drawing.Point(0, 0);
            this.counterTitleItem.Name = "layoutControlItem6";
            this.counterTitleItem.Size = new System.Drawing.Size(650, 17);
            this.counterTitleItem.Text = "layoutControlItem6";
            this.counterTitleItem.TextSize = new System.Drawing.Size(0, 0);
            this.counterTitleItem.TextToControlDistance = 0;
            this.counterTitleItem.TextVisible = false;
            // 
            // activityListItem
            // 
            this.activityListItem.Control = this.activityList;
            this.activityListItem.CustomizationFormText = StringResources.GetString(149868);
            this.activityListItem.Location = new System.Drawing.Point(0, 17);
            this.activityListItem.Name = StringResources.GetString(35206);
            this.activityListItem.Size = new System.Drawing.Size(217, 392);
            this.activityListItem.Text = StringResources.GetString(149868);
            this.activityListItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.activityListItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // activityEditorItem
            // 
            this.activityEditorItem.Control = this.activityEditorPanel;
            this.activityEditorItem.CustomizationFormText = StringResources.GetString(149893);
            this.activityEditorItem.Location = new System.Drawing.Point(223, 17);
            this.activityEditorItem.Name = StringResources.GetString(35276);
            this.activityEditorItem.Size = new System.Drawing.Size(427, 418);
            this.activityEditorItem.Text = StringResources.GetString(149893);
            this.activityEditorItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.activityEditorItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // activityButtonsItem
            // 
            this.activityButtonsItem.Control = this.addActivityButton;
            this.activityButtonsItem.CustomizationFormText = "layoutControlItem32";
            this.activityButtonsItem.Location = new System.Drawing.Point(0, 409);
            this.activityButtonsItem.MaxSize = new System.Drawing.Size(96, 26);
            this.activityButtonsItem.MinSize = new System.Drawing.Size(96, 26);
            this.activityButtonsItem.Name = "layoutControlItem32";
            this.activityButtonsItem.Size = new System.Drawing.Size(96, 26);
            this.activityButtonsItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.activityButtonsItem.Text = "layoutControlItem32";
            this.activityButtonsItem.TextSize = new System.Drawing.Size(0, 0);
            this.activityButtonsItem.TextToControlDistance = 0;
            this.activityButtonsItem.TextVisible = false;
            // 
            // activityHeaderItem
            // 
            this.activityHeaderItem.Control = this.removeActivityButton;
            this.activityHeaderItem.CustomizationFormText = "layoutControlItem30";
            this.activityHeaderItem.Location = new System.Drawing.Point(96, 409);
            this.activityHeaderItem.MaxSize = new System.Drawing.Size(93, 26);
            this.activityHeaderItem.MinSize = new System.Drawing.Size(93, 26);
            this.activityHeaderItem.Name = "layoutControlItem30";
            this.activityHeaderItem.Size = new System.Drawing.Size(93, 26);
            this.activityHeaderItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.activityHeaderItem.Text = "layoutControlItem30";
            this.activityHeaderItem.TextSize = new System.Drawing.Size(0, 0);
            this.activityHeaderItem.TextToControlDistance = 0;
            this.activityHeaderItem.TextVisible = false;
            // 
            // activitySpaceItem
            // 
            this.activitySpaceItem.CustomizationFormText = "layoutControlItem19";
            this.activitySpaceItem.Location = new System.Drawing.Point(189, 409);
            this.activitySpaceItem.Name = "layoutControlItem19";
            this.activitySpaceItem.Size = new System.Drawing.Size(28, 26);
            this.activitySpaceItem.Text = "layoutControlItem19";
            this.activitySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // activityPreviewSplitter
            // 
            this.activityPreviewSplitter.AllowHotTrack = true;
            this.activityPreviewSplitter.CustomizationFormText = "splitterItem4";
            this.activityPreviewSplitter.Location = new System.Drawing.Point(217, 17);
            this.activityPreviewSplitter.Name = "splitterItem4";
            this.activityPreviewSplitter.Size = new System.Drawing.Size(6, 418);
            // 
            // initializerGroup
            // 
            this.initializerGroup.CustomizationFormText = "Параметры после удаления (Delete or Hide)";
            this.initializerGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.activityTitleItem,
            this.activityPreviewItem,
            this.activityPreviewButtonsItem,
            this.activityPreviewHeaderItem,
            this.activityPreviewFooterItem,
            this.activityPreviewSpaceItem,
            this.activitySplitter});
            this.initializerGroup.Location = new System.Drawing.Point(0, 0);
            this.initializerGroup.Name = "layoutControlGroup9";
            this.initializerGroup.Size = new System.Drawing.Size(650, 435);
            this.initializerGroup.Text = "Параметры после удаления (Delete or Hide)";
            // 
            // activityTitleItem
            // 
            this.activityTitleItem.Control = this.activityTitleLabel;
            this.activityTitleItem.CustomizationFormText = "layoutControlItem28";
            this.activityTitleItem.Location = new System.Drawing.Point(0, 0);
            this.activityTitleItem.Name = "layoutControlItem28";
            this.activityTitleItem.Size = new System.Drawing.Size(650, 17);
            this.activityTitleItem.Text = "layoutControlItem28";
            this.activityTitleItem.TextSize = new System.Drawing.Size(0, 0);
            this.activityTitleItem.TextToControlDistance = 0;
            this.activityTitleItem.TextVisible = false;
            // 
            // activityPreviewItem
            // 
            this.activityPreviewItem.Control = this.initializerList;
            this.activityPreviewItem.CustomizationFormText = "layoutControlItem29";
            this.activityPreviewItem.Location = new System.Drawing.Point(0, 17);
            this.activityPreviewItem.Name = "layoutControlItem29";
            this.activityPreviewItem.Size = new System.Drawing.Size(217, 392);
            this.activityPreviewItem.Text = "layoutControlItem29";
            this.activityPreviewItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.activityPreviewItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // activityPreviewButtonsItem
            // 
            this.activityPreviewButtonsItem.Control = this.initializerEditorPanel;
            this.activityPreviewButtonsItem.CustomizationFormText = StringResources.GetString(150037);
            this.activityPreviewButtonsItem.Location = new System.Drawing.Point(223, 17);
            this.activityPreviewButtonsItem.Name = StringResources.GetString(36051);
            this.activityPreviewButtonsItem.Size = new System.Drawing.Size(427, 418);
            this.activityPreviewButtonsItem.Text = StringResources.GetString(150037);
            this.activityPreviewButtonsItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.activityPreviewButtonsItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // activityPreviewHeaderItem
            // 
            this.activityPreviewHeaderItem.Control = this.addInitializerButton;
            this.activityPreviewHeaderItem.CustomizationFormText = StringResources.GetString(36119);
            this.activityPreviewHeaderItem.Location = new System.Drawing.Point(0, 409);
            this.activityPreviewHeaderItem.MaxSize = new System.Drawing.Size(92, 26);
            this.activityPreviewHeaderItem.MinSize = new System.Drawing.Size(92, 26);
            this.activityPreviewHeaderItem.Name = StringResources.GetString(36119);
            this.activityPreviewHeaderItem.Size = new System.Drawing.Size(92, 26);
            this.activityPreviewHeaderItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.activityPreviewHeaderItem.Text = StringResources.GetString(36119);
            this.activityPreviewHeaderItem.TextSize = new System.Drawing.Size(0, 0);
            this.activityPreviewHeaderItem.TextToControlDistance = 0;
            this.activityPreviewHeaderItem.TextVisible = false;
            // 
            // activityPreviewFooterItem
            // 
            this.activityPreviewFooterItem.Control = this.removeInitializerButton;
            this.activityPreviewFooterItem.CustomizationFormText = "layoutControlItem33";
            this.activityPreviewFooterItem.Location = new System.Drawing.Point(92, 409);
            this.activityPreviewFooterItem.MaxSize = new System.Drawing.Size(100, 26);
            this.activityPreviewFooterItem.MinSize = new System.Drawing.Size(100, 26);
            this.activityPreviewFooterItem.Name = "layoutControlItem33";
            this.activityPreviewFooterItem.Size = new System.Drawing.Size(100, 26);
            this.activityPreviewFooterItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.activityPreviewFooterItem.Text = "layoutControlItem33";
            this.activityPreviewFooterItem.TextSize = new System.Drawing.Size(0, 0);
            this.activityPreviewFooterItem.TextToControlDistance = 0;
            this.activityPreviewFooterItem.TextVisible = false;
            // 
            // activityPreviewSpaceItem
            // 
            this.activityPreviewSpaceItem.CustomizationFormText = "EmptySpaceItem10";
            this.activityPreviewSpaceItem.Location = new System.Drawing.Point(192, 409);
            this.activityPreviewSpaceItem.Name = "EmptySpaceItem10";
            this.activityPreviewSpaceItem.Size = new System.Drawing.Size(25, 26);
            this.activityPreviewSpaceItem.Text = "EmptySpaceItem10";
            this.activityPreviewSpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // activitySplitter
            // 
            this.activitySplitter.AllowHotTrack = true;
            this.activitySplitter.CustomizationFormText = "splitterItem3";
            this.activitySplitter.Location = new System.Drawing.Point(217, 17);
            this.activitySplitter.Name = "splitterItem3";
            this.activitySplitter.Size = new System.Drawing.Size(6, 418);
            // 
            // actionGroup
            // 
            this.actionGroup.CustomizationFormText = StringResources.GetString(85343);
            this.actionGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.activityEditListItem,
            this.activityEditButtonsItem,
            this.activityEditLabelItem,
            this.activityEditSpaceItem,
            this.activityEditAddItem,
            this.activityEditRemoveItem,
            this.activityEditSplitter});
            this.actionGroup.Location = new System.Drawing.Point(0, 0);
            this.actionGroup.Name = StringResources.GetString(150201);
            this.actionGroup.Size = new System.Drawing.Size(650, 435);
            this.actionGroup.Text = StringResources.GetString(85343);
            // 
            // activityEditListItem
            // 
            this.activityEditListItem.Control = this.activityEditLabel;
            this.activityEditListItem.CustomizationFormText = StringResources.GetString(150240);
            this.activityEditListItem.Location = new System.Drawing.Point(0, 0);
            this.activityEditListItem.Name = StringResources.GetString(150240);
            this.activityEditListItem.Size = new System.Drawing.Size(650, 17);
            this.activityEditListItem.Text = StringResources.GetString(150240);
            this.activityEditListItem.TextSize = new System.Drawing.Size(0, 0);
            this.activityEditListItem.TextToControlDistance = 0;
            this.activityEditListItem.TextVisible = false;
            // 
            // activityEditButtonsItem
            // 
            this.activityEditButtonsItem.Control = this.actionList;
            this.activityEditButtonsItem.CustomizationFormText = StringResources.GetString(85343);
            this.activityEditButtonsItem.Location = new System.Drawing.Point(0, 17);
            this.activityEditButtonsItem.Name = StringResources.GetString(150279);
            this.activityEditButtonsItem.Size = new System.Drawing.Size(185, 392);
            this.activityEditButtonsItem.Text = StringResources.GetString(85343);
            this.activityEditButtonsItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.activityEditButtonsItem.TextSize = new System.Drawing.Size(0, 0);
            this.activityEditButtonsItem.TextToControlDistance = 0;
            this.activityEditButtonsItem.TextVisible = false;
            // 
            // activityEditLabelItem
            // 
            this.activityEditLabelItem.Control = this.removeActionButton;
            this.activityEditLabelItem.CustomizationFormText = "layoutControlItem22";
            this.activityEditLabelItem.Location = new System.Drawing.Point(79, 409);
            this.activityEditLabelItem.MaxSize = new System.Drawing.Size(87, 26);
            this.activityEditLabelItem.MinSize = new System.Drawing.Size(87, 26);
            this.activityEditLabelItem.Name = "layoutControlItem22";
            this.activityEditLabelItem.Size = new System.Drawing.Size(87, 26);
            this.activityEditLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.activityEditLabelItem.Text = "layoutControlItem22";
            this.activityEditLabelItem.TextSize = new System.Drawing.Size(0, 0);
            this.activityEditLabelItem.TextToControlDistance = 0;
            this.activityEditLabelItem.TextVisible = false;
            // 
            // activityEditSpaceItem
            // 
            this.activityEditSpaceItem.CustomizationFormText = StringResources.GetString(6212);
            this.activityEditSpaceItem.Location = new System.Drawing.Point(166, 409);
            this.activityEditSpaceItem.Name = StringResources.GetString(6212);
            this.activityEditSpaceItem.Size = new System.Drawing.Size(19, 26);
            this.activityEditSpaceItem.Text = StringResources.GetString(6212);
            this.activityEditSpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // activityEditAddItem
            // 
            this.activityEditAddItem.Control = this.addActionButton;
            this.activityEditAddItem.CustomizationFormText = StringResources.GetString(150357);
            this.activityEditAddItem.Location = new System.Drawing.Point(0, 409);
            this.activityEditAddItem.MaxSize = new System.Drawing.Size(79, 26);
            this.activityEditAddItem.MinSize = new System.Drawing.Size(79, 26);
            this.activityEditAddItem.Name = StringResources.GetString(150357);
            this.activityEditAddItem.Size = new System.Drawing.Size(79, 26);
            this.activityEditAddItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.activityEditAddItem.Text = StringResources.GetString(150357);
            this.activityEditAddItem.TextSize = new System.Drawing.Size(0, 0);
            this.activityEditAddItem.TextToControlDistance = 0;
            this.activityEditAddItem.TextVisible = false;
            // 
            // activityEditRemoveItem
            // 
            this.activityEditRemoveItem.Control = this.actionPanel;
            this.activityEditRemoveItem.CustomizationFormText = "layoutControlItem20";
            this.activityEditRemoveItem.Location = new System.Drawing.Point(191, 17);
            this.activityEditRemoveItem.Name = "layoutControlItem20";
            this.activityEditRemoveItem.Size = new System.Drawing.Size(459, 418);
            this.activityEditRemoveItem.Text = "layoutControlItem20";
            this.activityEditRemoveItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.activityEditRemoveItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // activityEditSplitter
            // 
            this.activityEditSplitter.AllowHotTrack = true;
            this.activityEditSplitter.CustomizationFormText = StringResources.GetString(150492);
            this.activityEditSplitter.Location = new System.Drawing.Point(185, 17);
            this.activityEditSplitter.Name = StringResources.GetString(150492);
            this.activityEditSplitter.Size = new System.Drawing.Size(6, 418);
            // 
            // modeComboBox
            // 
            this.modeComboBox.Location = new System.Drawing.Point(349, 44);
            this.modeComboBox.Name = "CbSelectVisualEffectType";
            this.modeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.modeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.modeComboBox.Size = new System.Drawing.Size(321, 20);
            this.modeComboBox.StyleController = this.layoutControl;
            this.modeComboBox.TabIndex = 22;
            this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.UpdateDependentEnabled);
            // 
            // triggerItem
            // 
            this.triggerItem.Control = this.modeComboBox;
            this.triggerItem.CustomizationFormText = "Выбор визуального эффекта";
            this.triggerItem.Location = new System.Drawing.Point(108, 0);
            this.triggerItem.Name = "layoutControlItem10";
            this.triggerItem.Size = new System.Drawing.Size(542, 24);
            this.triggerItem.Text = "Выбор визуального эффекта";
            this.triggerItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // dependentEdit
            // 
            this.dependentEdit.Location = new System.Drawing.Point(241, 92);
            this.dependentEdit.Name = "comboBoxEdit1";
            this.dependentEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Add Custom", null, null, true)});
            this.dependentEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dependentEdit.Size = new System.Drawing.Size(429, 20);
            this.dependentEdit.StyleController = this.layoutControl;
            this.dependentEdit.TabIndex = 23;
            // 
            // emitterTypeItem
            // 
            this.emitterTypeItem.Control = this.dependentEdit;
            this.emitterTypeItem.CustomizationFormText = "Выбор ячейки при удалении спарка";
            this.emitterTypeItem.Location = new System.Drawing.Point(0, 48);
            this.emitterTypeItem.Name = StringResources.GetString(150558);
            this.emitterTypeItem.Size = new System.Drawing.Size(650, 24);
            this.emitterTypeItem.Text = "Выбор ячейки при удалении спарка";
            this.emitterTypeItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // Frm_EventCustomParticles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 525);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_EventCustomParticles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "04.Анимация/параметры интерполяция/спарк:";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emitterAreaGuideCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterRotationEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageFilesListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleTypeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compositeOperationCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runAheadEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditorPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerEditorPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterListItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterPanelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterButtonsItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterHeaderItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterFooterItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterAddItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterRemoveItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterSettingsItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterSplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterSplitItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterRotationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterAreaGuideItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterListGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorSplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterHintItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterTitleItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityListItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditorItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityButtonsItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityHeaderItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activitySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewSplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityTitleItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewButtonsItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewHeaderItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewFooterItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityPreviewSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activitySplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditListItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditButtonsItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditAddItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditRemoveItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditSplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triggerItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dependentEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterTypeItem)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
