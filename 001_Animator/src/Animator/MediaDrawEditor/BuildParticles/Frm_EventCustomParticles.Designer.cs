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
            this.emitterHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.removeActionButton = new DevExpress.XtraEditors.SimpleButton();
            this.addActionButton = new DevExpress.XtraEditors.SimpleButton();
            this.actionList = new DevExpress.XtraEditors.ListBoxControl();
            this.actionTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.removeInitializerButton = new DevExpress.XtraEditors.SimpleButton();
            this.addInitializerButton = new DevExpress.XtraEditors.SimpleButton();
            this.initializerList = new DevExpress.XtraEditors.ListBoxControl();
            this.initializerTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.removeActivityButton = new DevExpress.XtraEditors.SimpleButton();
            this.addActivityButton = new DevExpress.XtraEditors.SimpleButton();
            this.activityList = new DevExpress.XtraEditors.ListBoxControl();
            this.activityTitleLabel = new DevExpress.XtraEditors.LabelControl();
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
            this.okButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonsSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabsGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.generalGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.imagesSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.removeImageButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addImageButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageFilesItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.compositeOperationItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.easingItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.delayItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.durationItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.enabledItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.generalSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.particleTypeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.runAheadItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emitterGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emitterHintItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emitterSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emitterRotationItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emitterAreaGuideItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.counterListItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterEditorItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.counterEditorSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.counterHintItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.activityTitleItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityListItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityEditorItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addActivityButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.removeActivityButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activitySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.activitySplitter = new DevExpress.XtraLayout.SplitterItem();
            this.initializerGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.initializerTitleItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.initializerListItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.initializerEditorItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addInitializerButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.removeInitializerButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.initializerSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.initializerSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.actionGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.actionTitleItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.actionListItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.removeActionButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.actionSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.addActionButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.actionPanelItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.actionSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.modeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.triggerItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dependentEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dependentItem = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.okButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeImageButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addImageButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageFilesItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compositeOperationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.easingItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enabledItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalSplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleTypeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runAheadItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterHintItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterRotationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterAreaGuideItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterListItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorSplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterHintItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityTitleItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityListItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditorItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addActivityButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeActivityButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activitySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activitySplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerTitleItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerListItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerEditorItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addInitializerButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeInitializerButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerSplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionTitleItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionListItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeActionButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addActionButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionPanelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionSplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triggerItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dependentEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dependentItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.dependentEdit);
            this.layoutControl.Controls.Add(this.modeComboBox);
            this.layoutControl.Controls.Add(this.emitterAreaGuideCombo);
            this.layoutControl.Controls.Add(this.emitterRotationEdit);
            this.layoutControl.Controls.Add(this.emitterHintLabel);
            this.layoutControl.Controls.Add(this.removeActionButton);
            this.layoutControl.Controls.Add(this.addActionButton);
            this.layoutControl.Controls.Add(this.actionList);
            this.layoutControl.Controls.Add(this.actionTitleLabel);
            this.layoutControl.Controls.Add(this.removeInitializerButton);
            this.layoutControl.Controls.Add(this.addInitializerButton);
            this.layoutControl.Controls.Add(this.initializerList);
            this.layoutControl.Controls.Add(this.initializerTitleLabel);
            this.layoutControl.Controls.Add(this.removeActivityButton);
            this.layoutControl.Controls.Add(this.addActivityButton);
            this.layoutControl.Controls.Add(this.activityList);
            this.layoutControl.Controls.Add(this.activityTitleLabel);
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
            // emitterHintLabel
            // 
            this.emitterHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.emitterHintLabel.Location = new System.Drawing.Point(24, 44);
            this.emitterHintLabel.Name = "labelControl11";
            this.emitterHintLabel.Size = new System.Drawing.Size(646, 78);
            this.emitterHintLabel.StyleController = this.layoutControl;
            this.emitterHintLabel.TabIndex = 8;
            this.emitterHintLabel.Text = @"<b><u>Add</u></b> - новые состояния. В этом списке порядок его следования не имеет точного, строго определенного смысла. Этот порядок, используется чтобы пересчитывать начальные позиции/координаты. Когда начальное состояние не инициализировано, состояния с начала списка <b>""Add""</b> определяют стартовую позицию.";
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
            // actionTitleLabel
            // 
            this.actionTitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.actionTitleLabel.Location = new System.Drawing.Point(24, 44);
            this.actionTitleLabel.Name = "labelControl10";
            this.actionTitleLabel.Size = new System.Drawing.Size(646, 13);
            this.actionTitleLabel.StyleController = this.layoutControl;
            this.actionTitleLabel.TabIndex = 10;
            this.actionTitleLabel.Text = "labelControl3";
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
            // initializerTitleLabel
            // 
            this.initializerTitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.initializerTitleLabel.Location = new System.Drawing.Point(24, 44);
            this.initializerTitleLabel.Name = "labelControl8";
            this.initializerTitleLabel.Size = new System.Drawing.Size(646, 13);
            this.initializerTitleLabel.StyleController = this.layoutControl;
            this.initializerTitleLabel.TabIndex = 9;
            this.initializerTitleLabel.Text = "labelControl3";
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
            // activityTitleLabel
            // 
            this.activityTitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.activityTitleLabel.Location = new System.Drawing.Point(24, 44);
            this.activityTitleLabel.Name = "labelControl7";
            this.activityTitleLabel.Size = new System.Drawing.Size(646, 13);
            this.activityTitleLabel.StyleController = this.layoutControl;
            this.activityTitleLabel.TabIndex = 8;
            this.activityTitleLabel.Text = "labelControl3";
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
            this.okButtonItem,
            this.cancelButtonItem,
            this.buttonsSpaceItem,
            this.tabsGroup});
            this.rootGroup.Location = new System.Drawing.Point(0, 0);
            this.rootGroup.Name = "Root";
            this.rootGroup.Size = new System.Drawing.Size(694, 525);
            this.rootGroup.Text = "Root";
            this.rootGroup.TextVisible = false;
            // 
            // okButtonItem
            // 
            this.okButtonItem.Control = this.okButton;
            this.okButtonItem.CustomizationFormText = "layoutControlItem1";
            this.okButtonItem.Location = new System.Drawing.Point(504, 479);
            this.okButtonItem.MaxSize = new System.Drawing.Size(83, 26);
            this.okButtonItem.MinSize = new System.Drawing.Size(83, 26);
            this.okButtonItem.Name = "layoutControlItem1";
            this.okButtonItem.Size = new System.Drawing.Size(83, 26);
            this.okButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okButtonItem.Text = "layoutControlItem1";
            this.okButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonItem.TextToControlDistance = 0;
            this.okButtonItem.TextVisible = false;
            // 
            // cancelButtonItem
            // 
            this.cancelButtonItem.Control = this.cancelButton;
            this.cancelButtonItem.CustomizationFormText = "layoutControlItem23";
            this.cancelButtonItem.Location = new System.Drawing.Point(587, 479);
            this.cancelButtonItem.MaxSize = new System.Drawing.Size(87, 26);
            this.cancelButtonItem.MinSize = new System.Drawing.Size(87, 26);
            this.cancelButtonItem.Name = "layoutControlItem23";
            this.cancelButtonItem.Size = new System.Drawing.Size(87, 26);
            this.cancelButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.cancelButtonItem.Text = "layoutControlItem23";
            this.cancelButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonItem.TextToControlDistance = 0;
            this.cancelButtonItem.TextVisible = false;
            // 
            // buttonsSpaceItem
            // 
            this.buttonsSpaceItem.CustomizationFormText = "EmptySpaceItem3";
            this.buttonsSpaceItem.Location = new System.Drawing.Point(0, 479);
            this.buttonsSpaceItem.Name = "EmptySpaceItem3";
            this.buttonsSpaceItem.Size = new System.Drawing.Size(504, 26);
            this.buttonsSpaceItem.Text = "EmptySpaceItem3";
            this.buttonsSpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabsGroup
            // 
            this.tabsGroup.CustomizationFormText = "tabbedControlGroup1";
            this.tabsGroup.Location = new System.Drawing.Point(0, 0);
            this.tabsGroup.Name = "tabbedControlGroup1";
            this.tabsGroup.SelectedTabPage = this.generalGroup;
            this.tabsGroup.SelectedTabPageIndex = 0;
            this.tabsGroup.Size = new System.Drawing.Size(674, 479);
            this.tabsGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.generalGroup,
            this.emitterGroup,
            this.counterGroup,
            this.activityGroup,
            this.initializerGroup,
            this.actionGroup});
            this.tabsGroup.Text = "tabbedControlGroup1";
            // 
            // generalGroup
            // 
            this.generalGroup.CustomizationFormText = "Выбор анимации";
            this.generalGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.imagesSpaceItem,
            this.removeImageButtonItem,
            this.addImageButtonItem,
            this.imageFilesItem,
            this.compositeOperationItem,
            this.easingItem,
            this.delayItem,
            this.durationItem,
            this.enabledItem,
            this.generalSplitter,
            this.particleTypeItem,
            this.runAheadItem,
            this.triggerItem,
            this.dependentItem});
            this.generalGroup.Location = new System.Drawing.Point(0, 0);
            this.generalGroup.Name = "layoutControlGroup7";
            this.generalGroup.Size = new System.Drawing.Size(650, 435);
            this.generalGroup.Text = "Выбор анимации";
            // 
            // imagesSpaceItem
            // 
            this.imagesSpaceItem.CustomizationFormText = "EmptySpaceItem11";
            this.imagesSpaceItem.Location = new System.Drawing.Point(200, 409);
            this.imagesSpaceItem.Name = "EmptySpaceItem11";
            this.imagesSpaceItem.Size = new System.Drawing.Size(450, 26);
            this.imagesSpaceItem.Text = "EmptySpaceItem11";
            this.imagesSpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // removeImageButtonItem
            // 
            this.removeImageButtonItem.Control = this.removeImageButton;
            this.removeImageButtonItem.CustomizationFormText = "layoutControlItem8";
            this.removeImageButtonItem.Location = new System.Drawing.Point(98, 409);
            this.removeImageButtonItem.MaxSize = new System.Drawing.Size(102, 26);
            this.removeImageButtonItem.MinSize = new System.Drawing.Size(102, 26);
            this.removeImageButtonItem.Name = "layoutControlItem8";
            this.removeImageButtonItem.Size = new System.Drawing.Size(102, 26);
            this.removeImageButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.removeImageButtonItem.Text = "layoutControlItem8";
            this.removeImageButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.removeImageButtonItem.TextToControlDistance = 0;
            this.removeImageButtonItem.TextVisible = false;
            // 
            // addImageButtonItem
            // 
            this.addImageButtonItem.Control = this.addImageButton;
            this.addImageButtonItem.CustomizationFormText = "layoutControlItem13";
            this.addImageButtonItem.Location = new System.Drawing.Point(0, 409);
            this.addImageButtonItem.MaxSize = new System.Drawing.Size(98, 26);
            this.addImageButtonItem.MinSize = new System.Drawing.Size(98, 26);
            this.addImageButtonItem.Name = "layoutControlItem13";
            this.addImageButtonItem.Size = new System.Drawing.Size(98, 26);
            this.addImageButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addImageButtonItem.Text = "layoutControlItem13";
            this.addImageButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.addImageButtonItem.TextToControlDistance = 0;
            this.addImageButtonItem.TextVisible = false;
            // 
            // imageFilesItem
            // 
            this.imageFilesItem.Control = this.imageFilesListBox;
            this.imageFilesItem.CustomizationFormText = StringResources.GetString(149129);
            this.imageFilesItem.Location = new System.Drawing.Point(0, 306);
            this.imageFilesItem.Name = "layoutControlItem14";
            this.imageFilesItem.Size = new System.Drawing.Size(650, 103);
            this.imageFilesItem.Text = StringResources.GetString(149184);
            this.imageFilesItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.imageFilesItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // compositeOperationItem
            // 
            this.compositeOperationItem.Control = this.compositeOperationCombo;
            this.compositeOperationItem.CustomizationFormText = "Выбор ячейки спарк эффекта";
            this.compositeOperationItem.Location = new System.Drawing.Point(0, 234);
            this.compositeOperationItem.Name = "layoutControlItem25";
            this.compositeOperationItem.Size = new System.Drawing.Size(650, 24);
            this.compositeOperationItem.Text = StringResources.GetString(149249);
            this.compositeOperationItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // easingItem
            // 
            this.easingItem.Control = this.easingEditor;
            this.easingItem.CustomizationFormText = "layoutControlItem5";
            this.easingItem.Location = new System.Drawing.Point(0, 72);
            this.easingItem.Name = "layoutControlItem5";
            this.easingItem.Size = new System.Drawing.Size(650, 156);
            this.easingItem.Text = "layoutControlItem5";
            this.easingItem.TextSize = new System.Drawing.Size(0, 0);
            this.easingItem.TextToControlDistance = 0;
            this.easingItem.TextVisible = false;
            // 
            // delayItem
            // 
            this.delayItem.Control = this.delayEdit;
            this.delayItem.CustomizationFormText = StringResources.GetString(34915);
            this.delayItem.Location = new System.Drawing.Point(0, 24);
            this.delayItem.Name = StringResources.GetString(35448);
            this.delayItem.Size = new System.Drawing.Size(360, 24);
            this.delayItem.Text = StringResources.GetString(34915);
            this.delayItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // durationItem
            // 
            this.durationItem.Control = this.durationEdit;
            this.durationItem.CustomizationFormText = "Масштабировать спарк по X";
            this.durationItem.Location = new System.Drawing.Point(360, 24);
            this.durationItem.Name = "layoutControlItem2";
            this.durationItem.Size = new System.Drawing.Size(290, 24);
            this.durationItem.Text = "Масштабировать спарк по X";
            this.durationItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // enabledItem
            // 
            this.enabledItem.Control = this.enabledCheck;
            this.enabledItem.CustomizationFormText = StringResources.GetString(35623);
            this.enabledItem.Location = new System.Drawing.Point(0, 0);
            this.enabledItem.Name = StringResources.GetString(35623);
            this.enabledItem.Size = new System.Drawing.Size(108, 24);
            this.enabledItem.Text = StringResources.GetString(35623);
            this.enabledItem.TextSize = new System.Drawing.Size(0, 0);
            this.enabledItem.TextToControlDistance = 0;
            this.enabledItem.TextVisible = false;
            // 
            // generalSplitter
            // 
            this.generalSplitter.AllowHotTrack = true;
            this.generalSplitter.CustomizationFormText = "splitterItem2";
            this.generalSplitter.Location = new System.Drawing.Point(0, 228);
            this.generalSplitter.Name = "splitterItem2";
            this.generalSplitter.Size = new System.Drawing.Size(650, 6);
            // 
            // particleTypeItem
            // 
            this.particleTypeItem.Control = this.particleTypeCombo;
            this.particleTypeItem.CustomizationFormText = "Тип отображения";
            this.particleTypeItem.Location = new System.Drawing.Point(0, 258);
            this.particleTypeItem.Name = "layoutControlItem12";
            this.particleTypeItem.Size = new System.Drawing.Size(650, 24);
            this.particleTypeItem.Text = StringResources.GetString(149302);
            this.particleTypeItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // runAheadItem
            // 
            this.runAheadItem.Control = this.runAheadEdit;
            this.runAheadItem.CustomizationFormText = "Задержка между состояниями";
            this.runAheadItem.Location = new System.Drawing.Point(0, 282);
            this.runAheadItem.Name = "layoutControlItem26";
            this.runAheadItem.Size = new System.Drawing.Size(650, 24);
            this.runAheadItem.Text = "Задержка между состояниями";
            this.runAheadItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // emitterGroup
            // 
            this.emitterGroup.CustomizationFormText = "Настройка позиции эффекта";
            this.emitterGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emitterHintItem,
            this.emitterSpaceItem,
            this.emitterRotationItem,
            this.emitterAreaGuideItem});
            this.emitterGroup.Location = new System.Drawing.Point(0, 0);
            this.emitterGroup.Name = "layoutControlGroup8";
            this.emitterGroup.Size = new System.Drawing.Size(650, 435);
            this.emitterGroup.Text = "Настройка позиции эффекта";
            // 
            // emitterHintItem
            // 
            this.emitterHintItem.Control = this.emitterHintLabel;
            this.emitterHintItem.CustomizationFormText = StringResources.GetString(149397);
            this.emitterHintItem.Location = new System.Drawing.Point(0, 0);
            this.emitterHintItem.Name = StringResources.GetString(149397);
            this.emitterHintItem.Size = new System.Drawing.Size(650, 82);
            this.emitterHintItem.Text = StringResources.GetString(149397);
            this.emitterHintItem.TextSize = new System.Drawing.Size(0, 0);
            this.emitterHintItem.TextToControlDistance = 0;
            this.emitterHintItem.TextVisible = false;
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
            // counterGroup
            // 
            this.counterGroup.CustomizationFormText = "Параметры масштабирования";
            this.counterGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.counterListItem,
            this.counterEditorItem,
            this.counterEditorSplitter,
            this.counterHintItem});
            this.counterGroup.Location = new System.Drawing.Point(0, 0);
            this.counterGroup.Name = "layoutControlGroup3";
            this.counterGroup.Size = new System.Drawing.Size(650, 435);
            this.counterGroup.Text = "Параметры масштабирования";
            // 
            // counterListItem
            // 
            this.counterListItem.Control = this.counterList;
            this.counterListItem.CustomizationFormText = "layoutControlItem16";
            this.counterListItem.Location = new System.Drawing.Point(0, 17);
            this.counterListItem.Name = "layoutControlItem16";
            this.counterListItem.Size = new System.Drawing.Size(219, 418);
            this.counterListItem.Text = "layoutControlItem16";
            this.counterListItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.counterListItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // counterEditorItem
            // 
            this.counterEditorItem.Control = this.counterEditorPanel;
            this.counterEditorItem.CustomizationFormText = "layoutControlItem4";
            this.counterEditorItem.Location = new System.Drawing.Point(225, 17);
            this.counterEditorItem.Name = "layoutControlItem4";
            this.counterEditorItem.Size = new System.Drawing.Size(425, 418);
            this.counterEditorItem.Text = StringResources.GetString(149761);
            this.counterEditorItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.counterEditorItem.TextSize = new System.Drawing.Size(213, 13);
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
            // activityGroup
            // 
            this.activityGroup.CustomizationFormText = "Параметры анимации";
            this.activityGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.activityTitleItem,
            this.activityListItem,
            this.activityEditorItem,
            this.addActivityButtonItem,
            this.removeActivityButtonItem,
            this.activitySpaceItem,
            this.activitySplitter});
            this.activityGroup.Location = new System.Drawing.Point(0, 0);
            this.activityGroup.Name = "layoutControlGroup6";
            this.activityGroup.Size = new System.Drawing.Size(650, 435);
            this.activityGroup.Text = "Параметры анимации";
            // 
            // activityTitleItem
            // 
            this.activityTitleItem.Control = this.activityTitleLabel;
            this.activityTitleItem.CustomizationFormText = "layoutControlItem6";
            this.activityTitleItem.Location = new System.Drawing.Point(0, 0);
            this.activityTitleItem.Name = "layoutControlItem6";
            this.activityTitleItem.Size = new System.Drawing.Size(650, 17);
            this.activityTitleItem.Text = "layoutControlItem6";
            this.activityTitleItem.TextSize = new System.Drawing.Size(0, 0);
            this.activityTitleItem.TextToControlDistance = 0;
            this.activityTitleItem.TextVisible = false;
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
            // addActivityButtonItem
            // 
            this.addActivityButtonItem.Control = this.addActivityButton;
            this.addActivityButtonItem.CustomizationFormText = "layoutControlItem32";
            this.addActivityButtonItem.Location = new System.Drawing.Point(0, 409);
            this.addActivityButtonItem.MaxSize = new System.Drawing.Size(96, 26);
            this.addActivityButtonItem.MinSize = new System.Drawing.Size(96, 26);
            this.addActivityButtonItem.Name = "layoutControlItem32";
            this.addActivityButtonItem.Size = new System.Drawing.Size(96, 26);
            this.addActivityButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addActivityButtonItem.Text = "layoutControlItem32";
            this.addActivityButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.addActivityButtonItem.TextToControlDistance = 0;
            this.addActivityButtonItem.TextVisible = false;
            // 
            // removeActivityButtonItem
            // 
            this.removeActivityButtonItem.Control = this.removeActivityButton;
            this.removeActivityButtonItem.CustomizationFormText = "layoutControlItem30";
            this.removeActivityButtonItem.Location = new System.Drawing.Point(96, 409);
            this.removeActivityButtonItem.MaxSize = new System.Drawing.Size(93, 26);
            this.removeActivityButtonItem.MinSize = new System.Drawing.Size(93, 26);
            this.removeActivityButtonItem.Name = "layoutControlItem30";
            this.removeActivityButtonItem.Size = new System.Drawing.Size(93, 26);
            this.removeActivityButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.removeActivityButtonItem.Text = "layoutControlItem30";
            this.removeActivityButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.removeActivityButtonItem.TextToControlDistance = 0;
            this.removeActivityButtonItem.TextVisible = false;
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
            // activitySplitter
            // 
            this.activitySplitter.AllowHotTrack = true;
            this.activitySplitter.CustomizationFormText = "splitterItem4";
            this.activitySplitter.Location = new System.Drawing.Point(217, 17);
            this.activitySplitter.Name = "splitterItem4";
            this.activitySplitter.Size = new System.Drawing.Size(6, 418);
            // 
            // initializerGroup
            // 
            this.initializerGroup.CustomizationFormText = "Параметры после удаления (Delete or Hide)";
            this.initializerGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.initializerTitleItem,
            this.initializerListItem,
            this.initializerEditorItem,
            this.addInitializerButtonItem,
            this.removeInitializerButtonItem,
            this.initializerSpaceItem,
            this.initializerSplitter});
            this.initializerGroup.Location = new System.Drawing.Point(0, 0);
            this.initializerGroup.Name = "layoutControlGroup9";
            this.initializerGroup.Size = new System.Drawing.Size(650, 435);
            this.initializerGroup.Text = "Параметры после удаления (Delete or Hide)";
            // 
            // initializerTitleItem
            // 
            this.initializerTitleItem.Control = this.initializerTitleLabel;
            this.initializerTitleItem.CustomizationFormText = "layoutControlItem28";
            this.initializerTitleItem.Location = new System.Drawing.Point(0, 0);
            this.initializerTitleItem.Name = "layoutControlItem28";
            this.initializerTitleItem.Size = new System.Drawing.Size(650, 17);
            this.initializerTitleItem.Text = "layoutControlItem28";
            this.initializerTitleItem.TextSize = new System.Drawing.Size(0, 0);
            this.initializerTitleItem.TextToControlDistance = 0;
            this.initializerTitleItem.TextVisible = false;
            // 
            // initializerListItem
            // 
            this.initializerListItem.Control = this.initializerList;
            this.initializerListItem.CustomizationFormText = "layoutControlItem29";
            this.initializerListItem.Location = new System.Drawing.Point(0, 17);
            this.initializerListItem.Name = "layoutControlItem29";
            this.initializerListItem.Size = new System.Drawing.Size(217, 392);
            this.initializerListItem.Text = "layoutControlItem29";
            this.initializerListItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.initializerListItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // initializerEditorItem
            // 
            this.initializerEditorItem.Control = this.initializerEditorPanel;
            this.initializerEditorItem.CustomizationFormText = StringResources.GetString(150037);
            this.initializerEditorItem.Location = new System.Drawing.Point(223, 17);
            this.initializerEditorItem.Name = StringResources.GetString(36051);
            this.initializerEditorItem.Size = new System.Drawing.Size(427, 418);
            this.initializerEditorItem.Text = StringResources.GetString(150037);
            this.initializerEditorItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.initializerEditorItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // addInitializerButtonItem
            // 
            this.addInitializerButtonItem.Control = this.addInitializerButton;
            this.addInitializerButtonItem.CustomizationFormText = StringResources.GetString(36119);
            this.addInitializerButtonItem.Location = new System.Drawing.Point(0, 409);
            this.addInitializerButtonItem.MaxSize = new System.Drawing.Size(92, 26);
            this.addInitializerButtonItem.MinSize = new System.Drawing.Size(92, 26);
            this.addInitializerButtonItem.Name = StringResources.GetString(36119);
            this.addInitializerButtonItem.Size = new System.Drawing.Size(92, 26);
            this.addInitializerButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addInitializerButtonItem.Text = StringResources.GetString(36119);
            this.addInitializerButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.addInitializerButtonItem.TextToControlDistance = 0;
            this.addInitializerButtonItem.TextVisible = false;
            // 
            // removeInitializerButtonItem
            // 
            this.removeInitializerButtonItem.Control = this.removeInitializerButton;
            this.removeInitializerButtonItem.CustomizationFormText = "layoutControlItem33";
            this.removeInitializerButtonItem.Location = new System.Drawing.Point(92, 409);
            this.removeInitializerButtonItem.MaxSize = new System.Drawing.Size(100, 26);
            this.removeInitializerButtonItem.MinSize = new System.Drawing.Size(100, 26);
            this.removeInitializerButtonItem.Name = "layoutControlItem33";
            this.removeInitializerButtonItem.Size = new System.Drawing.Size(100, 26);
            this.removeInitializerButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.removeInitializerButtonItem.Text = "layoutControlItem33";
            this.removeInitializerButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.removeInitializerButtonItem.TextToControlDistance = 0;
            this.removeInitializerButtonItem.TextVisible = false;
            // 
            // initializerSpaceItem
            // 
            this.initializerSpaceItem.CustomizationFormText = "EmptySpaceItem10";
            this.initializerSpaceItem.Location = new System.Drawing.Point(192, 409);
            this.initializerSpaceItem.Name = "EmptySpaceItem10";
            this.initializerSpaceItem.Size = new System.Drawing.Size(25, 26);
            this.initializerSpaceItem.Text = "EmptySpaceItem10";
            this.initializerSpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // initializerSplitter
            // 
            this.initializerSplitter.AllowHotTrack = true;
            this.initializerSplitter.CustomizationFormText = "splitterItem3";
            this.initializerSplitter.Location = new System.Drawing.Point(217, 17);
            this.initializerSplitter.Name = "splitterItem3";
            this.initializerSplitter.Size = new System.Drawing.Size(6, 418);
            // 
            // actionGroup
            // 
            this.actionGroup.CustomizationFormText = StringResources.GetString(85343);
            this.actionGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.actionTitleItem,
            this.actionListItem,
            this.removeActionButtonItem,
            this.actionSpaceItem,
            this.addActionButtonItem,
            this.actionPanelItem,
            this.actionSplitter});
            this.actionGroup.Location = new System.Drawing.Point(0, 0);
            this.actionGroup.Name = StringResources.GetString(150201);
            this.actionGroup.Size = new System.Drawing.Size(650, 435);
            this.actionGroup.Text = StringResources.GetString(85343);
            // 
            // actionTitleItem
            // 
            this.actionTitleItem.Control = this.actionTitleLabel;
            this.actionTitleItem.CustomizationFormText = StringResources.GetString(150240);
            this.actionTitleItem.Location = new System.Drawing.Point(0, 0);
            this.actionTitleItem.Name = StringResources.GetString(150240);
            this.actionTitleItem.Size = new System.Drawing.Size(650, 17);
            this.actionTitleItem.Text = StringResources.GetString(150240);
            this.actionTitleItem.TextSize = new System.Drawing.Size(0, 0);
            this.actionTitleItem.TextToControlDistance = 0;
            this.actionTitleItem.TextVisible = false;
            // 
            // actionListItem
            // 
            this.actionListItem.Control = this.actionList;
            this.actionListItem.CustomizationFormText = StringResources.GetString(85343);
            this.actionListItem.Location = new System.Drawing.Point(0, 17);
            this.actionListItem.Name = StringResources.GetString(150279);
            this.actionListItem.Size = new System.Drawing.Size(185, 392);
            this.actionListItem.Text = StringResources.GetString(85343);
            this.actionListItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.actionListItem.TextSize = new System.Drawing.Size(0, 0);
            this.actionListItem.TextToControlDistance = 0;
            this.actionListItem.TextVisible = false;
            // 
            // removeActionButtonItem
            // 
            this.removeActionButtonItem.Control = this.removeActionButton;
            this.removeActionButtonItem.CustomizationFormText = "layoutControlItem22";
            this.removeActionButtonItem.Location = new System.Drawing.Point(79, 409);
            this.removeActionButtonItem.MaxSize = new System.Drawing.Size(87, 26);
            this.removeActionButtonItem.MinSize = new System.Drawing.Size(87, 26);
            this.removeActionButtonItem.Name = "layoutControlItem22";
            this.removeActionButtonItem.Size = new System.Drawing.Size(87, 26);
            this.removeActionButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.removeActionButtonItem.Text = "layoutControlItem22";
            this.removeActionButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.removeActionButtonItem.TextToControlDistance = 0;
            this.removeActionButtonItem.TextVisible = false;
            // 
            // actionSpaceItem
            // 
            this.actionSpaceItem.CustomizationFormText = StringResources.GetString(6212);
            this.actionSpaceItem.Location = new System.Drawing.Point(166, 409);
            this.actionSpaceItem.Name = StringResources.GetString(6212);
            this.actionSpaceItem.Size = new System.Drawing.Size(19, 26);
            this.actionSpaceItem.Text = StringResources.GetString(6212);
            this.actionSpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // addActionButtonItem
            // 
            this.addActionButtonItem.Control = this.addActionButton;
            this.addActionButtonItem.CustomizationFormText = StringResources.GetString(150357);
            this.addActionButtonItem.Location = new System.Drawing.Point(0, 409);
            this.addActionButtonItem.MaxSize = new System.Drawing.Size(79, 26);
            this.addActionButtonItem.MinSize = new System.Drawing.Size(79, 26);
            this.addActionButtonItem.Name = StringResources.GetString(150357);
            this.addActionButtonItem.Size = new System.Drawing.Size(79, 26);
            this.addActionButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addActionButtonItem.Text = StringResources.GetString(150357);
            this.addActionButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.addActionButtonItem.TextToControlDistance = 0;
            this.addActionButtonItem.TextVisible = false;
            // 
            // actionPanelItem
            // 
            this.actionPanelItem.Control = this.actionPanel;
            this.actionPanelItem.CustomizationFormText = "layoutControlItem20";
            this.actionPanelItem.Location = new System.Drawing.Point(191, 17);
            this.actionPanelItem.Name = "layoutControlItem20";
            this.actionPanelItem.Size = new System.Drawing.Size(459, 418);
            this.actionPanelItem.Text = "layoutControlItem20";
            this.actionPanelItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.actionPanelItem.TextSize = new System.Drawing.Size(213, 13);
            // 
            // actionSplitter
            // 
            this.actionSplitter.AllowHotTrack = true;
            this.actionSplitter.CustomizationFormText = StringResources.GetString(150492);
            this.actionSplitter.Location = new System.Drawing.Point(185, 17);
            this.actionSplitter.Name = StringResources.GetString(150492);
            this.actionSplitter.Size = new System.Drawing.Size(6, 418);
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
            // dependentItem
            // 
            this.dependentItem.Control = this.dependentEdit;
            this.dependentItem.CustomizationFormText = "Выбор ячейки при удалении спарка";
            this.dependentItem.Location = new System.Drawing.Point(0, 48);
            this.dependentItem.Name = StringResources.GetString(150558);
            this.dependentItem.Size = new System.Drawing.Size(650, 24);
            this.dependentItem.Text = "Выбор ячейки при удалении спарка";
            this.dependentItem.TextSize = new System.Drawing.Size(213, 13);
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
            ((System.ComponentModel.ISupportInitialize)(this.okButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeImageButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addImageButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageFilesItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compositeOperationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.easingItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enabledItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalSplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.particleTypeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runAheadItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterHintItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterRotationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emitterAreaGuideItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterListItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterEditorSplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterHintItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityTitleItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityListItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityEditorItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addActivityButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeActivityButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activitySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activitySplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerTitleItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerListItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerEditorItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addInitializerButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeInitializerButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initializerSplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionTitleItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionListItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeActionButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addActionButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionPanelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionSplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triggerItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dependentEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dependentItem)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
