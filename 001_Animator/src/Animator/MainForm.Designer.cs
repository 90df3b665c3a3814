using Licensing;

namespace Animator
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.Ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.previewPopup = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.closePreviewButton = new DevExpress.XtraEditors.SimpleButton();
            this.largeImages = new DevExpress.Utils.ImageCollection(this.components);
            this.newProjectButton = new DevExpress.XtraBars.BarButtonItem();
            this.openProjectButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveAsButton = new DevExpress.XtraBars.BarButtonItem();
            this.copyFrameImageButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportTimelineTextButton = new DevExpress.XtraBars.BarButtonItem();
            this.importTracksButton = new DevExpress.XtraBars.BarButtonItem();
            this.colorPopup = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.colorPopupPanel = new DevExpress.XtraEditors.PanelControl();
            this.colorPreviewLabel = new DevExpress.XtraEditors.LabelControl();
            this.colorPreviewPanel = new DevExpress.XtraEditors.PanelControl();
            this.cutButton = new DevExpress.XtraBars.BarButtonItem();
            this.copyButton = new DevExpress.XtraBars.BarButtonItem();
            this.pasteButton = new DevExpress.XtraBars.BarButtonItem();
            this.deleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.undoButton = new DevExpress.XtraBars.BarButtonItem();
            this.redoButton = new DevExpress.XtraBars.BarButtonItem();
            this.editButton = new DevExpress.XtraBars.BarButtonItem();
            this.videoAudioItemButton = new DevExpress.XtraBars.BarButtonItem();
            this.audioItemButton = new DevExpress.XtraBars.BarButtonItem();
            this.animatorItemButton = new DevExpress.XtraBars.BarButtonItem();
            this.imageItemButton = new DevExpress.XtraBars.BarButtonItem();
            this.textItemButton = new DevExpress.XtraBars.BarButtonItem();
            this.galleryItem = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.previewVideoButton = new DevExpress.XtraBars.BarButtonItem();
            this.selectTransitionButton = new DevExpress.XtraBars.BarButtonItem();
            this.gifItemButton = new DevExpress.XtraBars.BarButtonItem();
            this.createVideoButton = new DevExpress.XtraBars.BarButtonItem();
            this.text2SpeechItemButton = new DevExpress.XtraBars.BarButtonItem();
            this.defaultActionButton = new DevExpress.XtraBars.BarButtonItem();
            this.reshapeButton = new DevExpress.XtraBars.BarButtonItem();
            this.statusLabelItem = new DevExpress.XtraBars.BarStaticItem();
            this.editTransitionButton = new DevExpress.XtraBars.BarButtonItem();
            this.videoParametersButton = new DevExpress.XtraBars.BarButtonItem();
            this.preferencesButton = new DevExpress.XtraBars.BarButtonItem();
            this.optionsMenu = new DevExpress.XtraBars.BarSubItem();
            this.zoomToRulerSelectionButton = new DevExpress.XtraBars.BarButtonItem();
            this.zoomToWholeProjectButton = new DevExpress.XtraBars.BarButtonItem();
            this.selectItemsInRulerSelectionButton = new DevExpress.XtraBars.BarButtonItem();
            this.addItemsInRulerSelectionButton = new DevExpress.XtraBars.BarButtonItem();
            this.goToRulerSelectionStartButton = new DevExpress.XtraBars.BarButtonItem();
            this.goToRulerSelectionEndButton = new DevExpress.XtraBars.BarButtonItem();
            this.clearRulerSelectionButton = new DevExpress.XtraBars.BarButtonItem();
            this.subtitlesItemButton = new DevExpress.XtraBars.BarButtonItem();
            this.effectGallery = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.fontEditItem = new DevExpress.XtraBars.BarEditItem();
            this.fontEditRepository = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.fontSizeEditItem = new DevExpress.XtraBars.BarEditItem();
            this.fontSizeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.fontColorEditItem = new DevExpress.XtraBars.BarEditItem();
            this.fontColorRepository = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.fontStyleGroup = new DevExpress.XtraBars.BarButtonGroup();
            this.boldCheck = new DevExpress.XtraBars.BarCheckItem();
            this.italicCheck = new DevExpress.XtraBars.BarCheckItem();
            this.underlineCheck = new DevExpress.XtraBars.BarCheckItem();
            this.strikeoutCheck = new DevExpress.XtraBars.BarCheckItem();
            this.textAlignGroup = new DevExpress.XtraBars.BarButtonGroup();
            this.textAlignNearCheck = new DevExpress.XtraBars.BarCheckItem();
            this.textAlignFarCheck = new DevExpress.XtraBars.BarCheckItem();
            this.textAlignCenterCheck = new DevExpress.XtraBars.BarCheckItem();
            this.lineAlignGroup = new DevExpress.XtraBars.BarButtonGroup();
            this.lineAlignNearCheck = new DevExpress.XtraBars.BarCheckItem();
            this.lineAlignCenterCheck = new DevExpress.XtraBars.BarCheckItem();
            this.lineAlignFarCheck = new DevExpress.XtraBars.BarCheckItem();
            this.resetTextOutlineButton = new DevExpress.XtraBars.BarButtonItem();
            this.dropShadowCheck = new DevExpress.XtraBars.BarCheckItem();
            this.reselectTracksButton = new DevExpress.XtraBars.BarButtonItem();
            this.helpButton = new DevExpress.XtraBars.BarButtonItem();
            this.registerButton = new DevExpress.XtraBars.BarButtonItem();
            this.aboutButton = new DevExpress.XtraBars.BarButtonItem();
            this.StatusItem = new DevExpress.XtraBars.BarStaticItem();
            this.moveTrackItemsButton = new DevExpress.XtraBars.BarButtonItem();
            this.selectAllTrackItemsButton = new DevExpress.XtraBars.BarButtonItem();
            this.websiteButton = new DevExpress.XtraBars.BarButtonItem();
            this.loadPluginsButton = new DevExpress.XtraBars.BarButtonItem();
            this.voiceRecorderButton = new DevExpress.XtraBars.BarButtonItem();
            this.exitButton = new DevExpress.XtraBars.BarButtonItem();
            this.generateJavascriptButton = new DevExpress.XtraBars.BarButtonItem();
            this.smallImages = new DevExpress.Utils.ImageCollection(this.components);
            this.homePage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.alignGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.homePageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.insertGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.editPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.editPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.renderGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.mainPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.fileGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.viewPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.styleGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.animationPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.effectGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.transitionGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.toolsPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.toolsPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.clipboardGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.previewPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.previewPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.textEditRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.spinEditRepository = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.statusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.sidePanel = new DevExpress.XtraEditors.PanelControl();
            this.mainSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.MainSplitter = new DevExpress.XtraEditors.SplitContainerControl();
            this.TracksEditor = new UserControl_TracksEditor();
            this.LookAndFeelComponent = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.exportDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolbarImages = new DevExpress.Utils.ImageCollection(this.components);
            this.homeToolsPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.navigationGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.timelineToolsGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.playAllButton = new DevExpress.XtraBars.BarButtonItem();
            this.stepButton = new DevExpress.XtraBars.BarButtonItem();
            this.rewindButton = new DevExpress.XtraBars.BarButtonItem();
            this.forwardButton = new DevExpress.XtraBars.BarButtonItem();
            this.splitButton = new DevExpress.XtraBars.BarButtonItem();
            this.mergeButton = new DevExpress.XtraBars.BarButtonItem();
            this.trimButton = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewPopup)).BeginInit();
            this.previewPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPopup)).BeginInit();
            this.colorPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPopupPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPreviewPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontSizeRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontColorRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sidePanel)).BeginInit();
            this.sidePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitter)).BeginInit();
            this.MainSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarImages)).BeginInit();
            this.SuspendLayout();
            // 
            // Ribbon
            // 
            this.Ribbon.ApplicationButtonDropDownControl = this.appMenu;
            this.Ribbon.ApplicationButtonText = null;
            this.Ribbon.ApplicationCaption = StringResources.GetString(78834);
            this.Ribbon.ApplicationDocumentCaption = StringResources.GetString(8513);
            this.Ribbon.ApplicationIcon = ImageResources.ssvideoeditornall;
            this.Ribbon.ExpandCollapseItem.Id = 0;
            this.Ribbon.ExpandCollapseItem.Name = "";
            this.Ribbon.Images = this.largeImages;
            this.Ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.Ribbon.ExpandCollapseItem,
            this.cutButton,
            this.copyButton,
            this.pasteButton,
            this.deleteButton,
            this.undoButton,
            this.redoButton,
            this.editButton,
            this.videoAudioItemButton,
            this.audioItemButton,
            this.animatorItemButton,
            this.imageItemButton,
            this.textItemButton,
            this.galleryItem,
            this.previewVideoButton,
            this.selectTransitionButton,
            this.saveButton,
            this.saveAsButton,
            this.openProjectButton,
            this.newProjectButton,
            this.gifItemButton,
            this.createVideoButton,
            this.text2SpeechItemButton,
            this.defaultActionButton,
            this.reshapeButton,
            this.statusLabelItem,
            this.editTransitionButton,
            this.videoParametersButton,
            this.preferencesButton,
            this.optionsMenu,
            this.zoomToRulerSelectionButton,
            this.zoomToWholeProjectButton,
            this.selectItemsInRulerSelectionButton,
            this.addItemsInRulerSelectionButton,
            this.goToRulerSelectionStartButton,
            this.goToRulerSelectionEndButton,
            this.clearRulerSelectionButton,
            this.importTracksButton,
            this.subtitlesItemButton,
            this.effectGallery,
            this.fontEditItem,
            this.fontSizeEditItem,
            this.fontColorEditItem,
            this.fontStyleGroup,
            this.boldCheck,
            this.italicCheck,
            this.underlineCheck,
            this.strikeoutCheck,
            this.textAlignGroup,
            this.textAlignNearCheck,
            this.textAlignFarCheck,
            this.textAlignCenterCheck,
            this.lineAlignGroup,
            this.lineAlignNearCheck,
            this.lineAlignCenterCheck,
            this.lineAlignFarCheck,
            this.resetTextOutlineButton,
            this.dropShadowCheck,
            this.reselectTracksButton,
            this.helpButton,
            this.registerButton,
            this.aboutButton,
            this.StatusItem,
            this.moveTrackItemsButton,
            this.selectAllTrackItemsButton,
            this.websiteButton,
            this.loadPluginsButton,
            this.exportTimelineTextButton,
            this.copyFrameImageButton,
            this.voiceRecorderButton,
            this.exitButton,
            this.generateJavascriptButton,
            this.playAllButton,
            this.stepButton,
            this.rewindButton,
            this.forwardButton,
            this.splitButton,
            this.mergeButton,
            this.trimButton});
            this.Ribbon.LargeImages = this.smallImages;
            this.Ribbon.Location = new System.Drawing.Point(0, 0);
            this.Ribbon.MaxItemId = 107;
            this.Ribbon.Name = StringResources.GetString(8534);
            this.Ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.homePage,
            this.editPage,
            this.homeToolsPage,
            this.mainPage,
            this.animationPage,
            this.toolsPage,
            this.previewPage});
            this.Ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.textEditRepository,
            this.spinEditRepository,
            this.fontEditRepository,
            this.fontSizeRepository,
            this.fontColorRepository});
            this.Ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.Ribbon.SelectedPage = this.homeToolsPage;
            this.Ribbon.Size = new System.Drawing.Size(976, 148);
            this.Ribbon.StatusBar = this.statusBar;
            this.Ribbon.TransparentEditors = true;
            // 
            // appMenu
            // 
            this.appMenu.BottomPaneControlContainer = this.previewPopup;
            this.appMenu.ItemLinks.Add(this.newProjectButton);
            this.appMenu.ItemLinks.Add(this.openProjectButton);
            this.appMenu.ItemLinks.Add(this.saveButton);
            this.appMenu.ItemLinks.Add(this.saveAsButton);
            this.appMenu.ItemLinks.Add(this.copyFrameImageButton, true);
            this.appMenu.ItemLinks.Add(this.exportTimelineTextButton);
            this.appMenu.ItemLinks.Add(this.importTracksButton, true);
            this.appMenu.Name = StringResources.GetString(8547);
            this.appMenu.Ribbon = this.Ribbon;
            this.appMenu.RightPaneControlContainer = this.colorPopup;
            this.appMenu.ShowRightPane = true;
            // 
            // previewPopup
            // 
            this.previewPopup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.previewPopup.Appearance.Options.UseBackColor = true;
            this.previewPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.previewPopup.Controls.Add(this.closePreviewButton);
            this.previewPopup.Location = new System.Drawing.Point(153, 174);
            this.previewPopup.Name = StringResources.GetString(8566);
            this.previewPopup.Size = new System.Drawing.Size(141, 28);
            this.previewPopup.TabIndex = 7;
            this.previewPopup.Visible = false;
            // 
            // closePreviewButton
            // 
            this.closePreviewButton.AllowFocus = false;
            this.closePreviewButton.ImageIndex = 12;
            this.closePreviewButton.ImageList = this.largeImages;
            this.closePreviewButton.Location = new System.Drawing.Point(3, 3);
            this.closePreviewButton.Name = StringResources.GetString(8585);
            this.closePreviewButton.Size = new System.Drawing.Size(111, 21);
            this.closePreviewButton.TabIndex = 0;
            this.closePreviewButton.Text = StringResources.GetString(78901);
            this.closePreviewButton.Click += new System.EventHandler(this.CloseMainForm);
            // 
            // largeImages
            // 
            this.largeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(8643))));
            this.largeImages.Images.SetKeyName(0, StringResources.GetString(8700));
            this.largeImages.Images.SetKeyName(1, StringResources.GetString(8741));
            this.largeImages.Images.SetKeyName(2, StringResources.GetString(8786));
            this.largeImages.Images.SetKeyName(3, StringResources.GetString(8845));
            this.largeImages.Images.SetKeyName(4, StringResources.GetString(8896));
            this.largeImages.Images.SetKeyName(5, StringResources.GetString(8939));
            this.largeImages.Images.SetKeyName(6, StringResources.GetString(8978));
            this.largeImages.Images.SetKeyName(7, StringResources.GetString(9019));
            this.largeImages.Images.SetKeyName(8, StringResources.GetString(9066));
            this.largeImages.Images.SetKeyName(9, StringResources.GetString(9113));
            this.largeImages.Images.SetKeyName(10, StringResources.GetString(9187));
            this.largeImages.Images.SetKeyName(11, StringResources.GetString(9154));
            this.largeImages.Images.SetKeyName(12, StringResources.GetString(78936));
            // 
            // newProjectButton
            // 
            this.newProjectButton.Caption = StringResources.GetString(78969);
            this.newProjectButton.Hint = StringResources.GetString(78994);
            this.newProjectButton.Id = 30;
            this.newProjectButton.LargeImageIndex = 12;
            this.newProjectButton.Name = StringResources.GetString(44466);
            this.newProjectButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnNewProjectClick);
            // 
            // openProjectButton
            // 
            this.openProjectButton.Caption = StringResources.GetString(79035);
            this.openProjectButton.Hint = StringResources.GetString(79052);
            this.openProjectButton.Id = 29;
            this.openProjectButton.LargeImageIndex = 6;
            this.openProjectButton.Name = StringResources.GetString(79101);
            this.openProjectButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnInsertEmptyClick);
            // 
            // saveButton
            // 
            this.saveButton.Caption = StringResources.GetString(79132);
            this.saveButton.Hint = StringResources.GetString(79159);
            this.saveButton.Id = 27;
            this.saveButton.LargeImageIndex = 4;
            this.saveButton.Name = StringResources.GetString(29021);
            this.saveButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSaveClick);
            // 
            // saveAsButton
            // 
            this.saveAsButton.Caption = StringResources.GetString(79200);
            this.saveAsButton.Hint = StringResources.GetString(79239);
            this.saveAsButton.Id = 28;
            this.saveAsButton.LargeImageIndex = 5;
            this.saveAsButton.Name = StringResources.GetString(79312);
            this.saveAsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSaveAsClick);
            // 
            // copyFrameImageButton
            // 
            this.copyFrameImageButton.Caption = StringResources.GetString(79343);
            this.copyFrameImageButton.Id = 91;
            this.copyFrameImageButton.Name = StringResources.GetString(13641);
            this.copyFrameImageButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyFrameImage_Click);
            // 
            // exportTimelineTextButton
            // 
            this.exportTimelineTextButton.Caption = StringResources.GetString(79406);
            this.exportTimelineTextButton.Id = 90;
            this.exportTimelineTextButton.Name = StringResources.GetString(27700);
            this.exportTimelineTextButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportTimelineText_Click);
            // 
            // importTracksButton
            // 
            this.importTracksButton.Caption = StringResources.GetString(79453);
            this.importTracksButton.Id = 55;
            this.importTracksButton.LargeImageIndex = 41;
            this.importTracksButton.Name = StringResources.GetString(12902);
            this.importTracksButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnImportTracksClick);
            // 
            // colorPopup
            // 
            this.colorPopup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.colorPopup.Appearance.Options.UseBackColor = true;
            this.colorPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.colorPopup.Controls.Add(this.colorPopupPanel);
            this.colorPopup.Controls.Add(this.colorPreviewLabel);
            this.colorPopup.Controls.Add(this.colorPreviewPanel);
            this.colorPopup.Location = new System.Drawing.Point(153, 6);
            this.colorPopup.Name = StringResources.GetString(79508);
            this.colorPopup.Size = new System.Drawing.Size(310, 162);
            this.colorPopup.TabIndex = 5;
            this.colorPopup.Visible = false;
            // 
            // colorPopupPanel
            // 
            this.colorPopupPanel.AutoSize = true;
            this.colorPopupPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.colorPopupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPopupPanel.Location = new System.Drawing.Point(0, 19);
            this.colorPopupPanel.Name = StringResources.GetString(79529);
            this.colorPopupPanel.Size = new System.Drawing.Size(310, 143);
            this.colorPopupPanel.TabIndex = 2;
            // 
            // colorPreviewLabel
            // 
            this.colorPreviewLabel.Appearance.Font = new System.Drawing.Font(StringResources.GetString(69534), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.colorPreviewLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.colorPreviewLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorPreviewLabel.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.colorPreviewLabel.LineVisible = true;
            this.colorPreviewLabel.Location = new System.Drawing.Point(0, 0);
            this.colorPreviewLabel.Name = StringResources.GetString(38066);
            this.colorPreviewLabel.Size = new System.Drawing.Size(310, 19);
            this.colorPreviewLabel.TabIndex = 0;
            this.colorPreviewLabel.Text = StringResources.GetString(79568);
            // 
            // colorPreviewPanel
            // 
            this.colorPreviewPanel.AutoSize = true;
            this.colorPreviewPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.colorPreviewPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.colorPreviewPanel.Location = new System.Drawing.Point(0, 0);
            this.colorPreviewPanel.Name = StringResources.GetString(52621);
            this.colorPreviewPanel.Size = new System.Drawing.Size(0, 162);
            this.colorPreviewPanel.TabIndex = 1;
            // 
            // cutButton
            // 
            this.cutButton.Caption = StringResources.GetString(11178);
            this.cutButton.Hint = StringResources.GetString(79603);
            this.cutButton.Id = 6;
            this.cutButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X));
            this.cutButton.LargeImageIndex = 16;
            this.cutButton.Name = StringResources.GetString(24759);
            this.cutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCutClick);
            // 
            // copyButton
            // 
            this.copyButton.Caption = StringResources.GetString(44408);
            this.copyButton.Hint = StringResources.GetString(79650);
            this.copyButton.Id = 7;
            this.copyButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.copyButton.LargeImageIndex = 14;
            this.copyButton.Name = StringResources.GetString(10646);
            this.copyButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyItemClick);
            // 
            // pasteButton
            // 
            this.pasteButton.Caption = StringResources.GetString(44417);
            this.pasteButton.Hint = StringResources.GetString(79699);
            this.pasteButton.Id = 8;
            this.pasteButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.pasteButton.LargeImageIndex = 18;
            this.pasteButton.Name = StringResources.GetString(25174);
            this.pasteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPasteClick);
            // 
            // deleteButton
            // 
            this.deleteButton.Caption = StringResources.GetString(44435);
            this.deleteButton.Hint = StringResources.GetString(79772);
            this.deleteButton.Id = 9;
            this.deleteButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.deleteButton.LargeImageIndex = 19;
            this.deleteButton.Name = StringResources.GetString(26355);
            this.deleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteClick);
            // 
            // undoButton
            // 
            this.undoButton.Caption = StringResources.GetString(44448);
            this.undoButton.Hint = StringResources.GetString(79839);
            this.undoButton.Id = 10;
            this.undoButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
            this.undoButton.LargeImageIndex = 8;
            this.undoButton.Name = StringResources.GetString(29079);
            this.undoButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnUndoClick);
            // 
            // redoButton
            // 
            this.redoButton.Caption = StringResources.GetString(44457);
            this.redoButton.Hint = StringResources.GetString(79872);
            this.redoButton.Id = 11;
            this.redoButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y));
            this.redoButton.LargeImageIndex = 9;
            this.redoButton.Name = StringResources.GetString(79907);
            this.redoButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRedoClick);
            // 
            // editButton
            // 
            this.editButton.Caption = StringResources.GetString(79936);
            this.editButton.Enabled = false;
            this.editButton.Hint = StringResources.GetString(79973);
            this.editButton.Id = 12;
            this.editButton.LargeImageIndex = 17;
            this.editButton.Name = StringResources.GetString(80030);
            this.editButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditClick);
            // 
            // videoAudioItemButton
            // 
            this.videoAudioItemButton.Caption = StringResources.GetString(80061);
            this.videoAudioItemButton.Hint = StringResources.GetString(80072);
            this.videoAudioItemButton.Id = 13;
            this.videoAudioItemButton.LargeImageIndex = 1;
            this.videoAudioItemButton.Name = StringResources.GetString(80127);
            this.videoAudioItemButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVideoAudioItemClick);
            // 
            // audioItemButton
            // 
            this.audioItemButton.Caption = StringResources.GetString(80158);
            this.audioItemButton.Hint = StringResources.GetString(80169);
            this.audioItemButton.Id = 14;
            this.audioItemButton.LargeImageIndex = 0;
            this.audioItemButton.Name = StringResources.GetString(80218);
            this.audioItemButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAudioItemClick);
            // 
            // animatorItemButton
            // 
            this.animatorItemButton.Caption = StringResources.GetString(8249);
            this.animatorItemButton.Hint = StringResources.GetString(80249);
            this.animatorItemButton.Id = 15;
            this.animatorItemButton.LargeImageIndex = 7;
            this.animatorItemButton.Name = StringResources.GetString(80324);
            this.animatorItemButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAnimatorItemClick);
            // 
            // imageItemButton
            // 
            this.imageItemButton.Caption = StringResources.GetString(13585);
            this.imageItemButton.Hint = StringResources.GetString(80355);
            this.imageItemButton.Id = 16;
            this.imageItemButton.LargeImageIndex = 10;
            this.imageItemButton.Name = StringResources.GetString(27091);
            this.imageItemButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnImageItemClick);
            // 
            // textItemButton
            // 
            this.textItemButton.Caption = StringResources.GetString(5860);
            this.textItemButton.Hint = StringResources.GetString(80412);
            this.textItemButton.Id = 18;
            this.textItemButton.LargeImageIndex = 11;
            this.textItemButton.Name = StringResources.GetString(11727);
            this.textItemButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTextItemClick);
            // 
            // galleryItem
            // 
            this.galleryItem.Caption = StringResources.GetString(80453);
            this.galleryItem.Enabled = false;
            this.galleryItem.Gallery.ColumnCount = 8;
            this.galleryItem.Gallery.RowCount = 8;
            this.galleryItem.Gallery.ShowGroupCaption = true;
            this.galleryItem.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.OnGalleryItemClick);
            this.galleryItem.Id = 19;
            this.galleryItem.Name = StringResources.GetString(25061);
            // 
            // previewVideoButton
            // 
            this.previewVideoButton.Caption = StringResources.GetString(80466);
            this.previewVideoButton.Hint = StringResources.GetString(80497);
            this.previewVideoButton.Id = 24;
            this.previewVideoButton.LargeImageIndex = 21;
            this.previewVideoButton.Name = StringResources.GetString(80526);
            this.previewVideoButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPreviewVideoClick);
            // 
            // selectTransitionButton
            // 
            this.selectTransitionButton.Caption = StringResources.GetString(80549);
            this.selectTransitionButton.Enabled = false;
            this.selectTransitionButton.Hint = StringResources.GetString(80594);
            this.selectTransitionButton.Id = 25;
            this.selectTransitionButton.LargeImageIndex = 26;
            this.selectTransitionButton.Name = StringResources.GetString(80641);
            this.selectTransitionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSelectTransitionClick);
            // 
            // gifItemButton
            // 
            this.gifItemButton.Caption = StringResources.GetString(24231);
            this.gifItemButton.Hint = StringResources.GetString(80676);
            this.gifItemButton.Id = 31;
            this.gifItemButton.LargeImageIndex = 27;
            this.gifItemButton.Name = StringResources.GetString(27175);
            this.gifItemButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddGifClick);
            // 
            // createVideoButton
            // 
            this.createVideoButton.Caption = StringResources.GetString(80747);
            this.createVideoButton.Hint = StringResources.GetString(80778);
            this.createVideoButton.Id = 32;
            this.createVideoButton.LargeImageIndex = 22;
            this.createVideoButton.Name = StringResources.GetString(80809);
            this.createVideoButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCreateVideoClick);
            // 
            // text2SpeechItemButton
            // 
            this.text2SpeechItemButton.Caption = StringResources.GetString(80832);
            this.text2SpeechItemButton.Hint = StringResources.GetString(80861);
            this.text2SpeechItemButton.Id = 33;
            this.text2SpeechItemButton.LargeImageIndex = 23;
            this.text2SpeechItemButton.Name = StringResources.GetString(80920);
            this.text2SpeechItemButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddText2SpeechClick);
            // 
            // defaultActionButton
            // 
            this.defaultActionButton.Caption = StringResources.GetString(80947);
            this.defaultActionButton.Enabled = false;
            this.defaultActionButton.Hint = StringResources.GetString(80968);
            this.defaultActionButton.Id = 34;
            this.defaultActionButton.LargeImageIndex = 25;
            this.defaultActionButton.Name = StringResources.GetString(81027);
            this.defaultActionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnActivateDefaultActionClick);
            // 
            // reshapeButton
            // 
            this.reshapeButton.Caption = StringResources.GetString(81050);
            this.reshapeButton.Enabled = false;
            this.reshapeButton.Hint = StringResources.GetString(81067);
            this.reshapeButton.Id = 35;
            this.reshapeButton.LargeImageIndex = 24;
            this.reshapeButton.Name = StringResources.GetString(81122);
            this.reshapeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnReshapeClick);
            // 
            // statusLabelItem
            // 
            this.statusLabelItem.Caption = StringResources.GetString(19907);
            this.statusLabelItem.Id = 36;
            this.statusLabelItem.Name = StringResources.GetString(81141);
            this.statusLabelItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // editTransitionButton
            // 
            this.editTransitionButton.Caption = StringResources.GetString(81168);
            this.editTransitionButton.Enabled = false;
            this.editTransitionButton.Hint = StringResources.GetString(81209);
            this.editTransitionButton.Id = 44;
            this.editTransitionButton.LargeImageIndex = 26;
            this.editTransitionButton.Name = StringResources.GetString(81252);
            this.editTransitionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditTransitionClick);
            // 
            // videoParametersButton
            // 
            this.videoParametersButton.Caption = StringResources.GetString(81283);
            this.videoParametersButton.Hint = StringResources.GetString(81322);
            this.videoParametersButton.Id = 45;
            this.videoParametersButton.LargeImageIndex = 31;
            this.videoParametersButton.Name = StringResources.GetString(28236);
            this.videoParametersButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVideoParametersClick);
            // 
            // preferencesButton
            // 
            this.preferencesButton.Caption = StringResources.GetString(81375);
            this.preferencesButton.Hint = StringResources.GetString(81414);
            this.preferencesButton.Id = 46;
            this.preferencesButton.LargeImageIndex = 32;
            this.preferencesButton.Name = StringResources.GetString(27526);
            this.preferencesButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPreferencesClick);
            // 
            // optionsMenu
            // 
            this.optionsMenu.Caption = StringResources.GetString(81457);
            this.optionsMenu.Hint = StringResources.GetString(81466);
            this.optionsMenu.Id = 47;
            this.optionsMenu.LargeImageIndex = 33;
            this.optionsMenu.Name = StringResources.GetString(24208);
            // 
            // zoomToRulerSelectionButton
            // 
            this.zoomToRulerSelectionButton.Caption = StringResources.GetString(68915);
            this.zoomToRulerSelectionButton.Hint = StringResources.GetString(81513);
            this.zoomToRulerSelectionButton.Id = 48;
            this.zoomToRulerSelectionButton.LargeImageIndex = 38;
            this.zoomToRulerSelectionButton.Name = StringResources.GetString(81602);
            this.zoomToRulerSelectionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomToRulerSelectionClick);
            // 
            // zoomToWholeProjectButton
            // 
            this.zoomToWholeProjectButton.Caption = StringResources.GetString(81647);
            this.zoomToWholeProjectButton.Hint = StringResources.GetString(81668);
            this.zoomToWholeProjectButton.Id = 49;
            this.zoomToWholeProjectButton.LargeImageIndex = 37;
            this.zoomToWholeProjectButton.Name = StringResources.GetString(81763);
            this.zoomToWholeProjectButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomToWholeProjectClick);
            // 
            // selectItemsInRulerSelectionButton
            // 
            this.selectItemsInRulerSelectionButton.Caption = StringResources.GetString(81796);
            this.selectItemsInRulerSelectionButton.Hint = StringResources.GetString(81825);
            this.selectItemsInRulerSelectionButton.Id = 50;
            this.selectItemsInRulerSelectionButton.LargeImageIndex = 39;
            this.selectItemsInRulerSelectionButton.Name = StringResources.GetString(81926);
            this.selectItemsInRulerSelectionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSelectItemsInRulerSelectionClick);
            // 
            // addItemsInRulerSelectionButton
            // 
            this.addItemsInRulerSelectionButton.Caption = StringResources.GetString(81967);
            this.addItemsInRulerSelectionButton.Hint = StringResources.GetString(81984);
            this.addItemsInRulerSelectionButton.Id = 51;
            this.addItemsInRulerSelectionButton.LargeImageIndex = 40;
            this.addItemsInRulerSelectionButton.Name = StringResources.GetString(82075);
            this.addItemsInRulerSelectionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddItemsInRulerSelectionClick);
            // 
            // goToRulerSelectionStartButton
            // 
            this.goToRulerSelectionStartButton.Caption = StringResources.GetString(82094);
            this.goToRulerSelectionStartButton.Id = 52;
            this.goToRulerSelectionStartButton.LargeImageIndex = 35;
            this.goToRulerSelectionStartButton.Name = StringResources.GetString(82121);
            this.goToRulerSelectionStartButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.goToRulerSelectionStartButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnGoToRulerSelectionStartClick);
            // 
            // goToRulerSelectionEndButton
            // 
            this.goToRulerSelectionEndButton.Caption = StringResources.GetString(82160);
            this.goToRulerSelectionEndButton.Id = 53;
            this.goToRulerSelectionEndButton.LargeImageIndex = 36;
            this.goToRulerSelectionEndButton.Name = StringResources.GetString(82175);
            this.goToRulerSelectionEndButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnGoToRulerSelectionEndClick);
            // 
            // clearRulerSelectionButton
            // 
            this.clearRulerSelectionButton.Caption = StringResources.GetString(82202);
            this.clearRulerSelectionButton.Hint = StringResources.GetString(82233);
            this.clearRulerSelectionButton.Id = 54;
            this.clearRulerSelectionButton.LargeImageIndex = 34;
            this.clearRulerSelectionButton.Name = StringResources.GetString(12684);
            this.clearRulerSelectionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClearRulerSelectionClick);
            // 
            // subtitlesItemButton
            // 
            this.subtitlesItemButton.Caption = StringResources.GetString(82284);
            this.subtitlesItemButton.Hint = StringResources.GetString(82303);
            this.subtitlesItemButton.Id = 58;
            this.subtitlesItemButton.LargeImageIndex = 44;
            this.subtitlesItemButton.Name = StringResources.GetString(82362);
            this.subtitlesItemButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddTextTrackClick);
            // 
            // effectGallery
            // 
            this.effectGallery.Caption = StringResources.GetString(29108);
            this.effectGallery.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.OnTextEffectGalleryItemClick);
            this.effectGallery.Id = 59;
            this.effectGallery.Name = StringResources.GetString(25218);
            // 
            // fontEditItem
            // 
            this.fontEditItem.Caption = StringResources.GetString(25320);
            this.fontEditItem.Edit = this.fontEditRepository;
            this.fontEditItem.Hint = StringResources.GetString(82385);
            this.fontEditItem.Id = 60;
            this.fontEditItem.Name = StringResources.GetString(25343);
            this.fontEditItem.Width = 100;
            this.fontEditItem.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // fontEditRepository
            // 
            this.fontEditRepository.AutoHeight = false;
            this.fontEditRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEditRepository.Name = StringResources.GetString(32646);
            this.fontEditRepository.UseParentBackground = true;
            // 
            // fontSizeEditItem
            // 
            this.fontSizeEditItem.Caption = StringResources.GetString(25411);
            this.fontSizeEditItem.Edit = this.fontSizeRepository;
            this.fontSizeEditItem.Hint = StringResources.GetString(82418);
            this.fontSizeEditItem.Id = 61;
            this.fontSizeEditItem.Name = StringResources.GetString(25434);
            this.fontSizeEditItem.Width = 100;
            this.fontSizeEditItem.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // fontSizeRepository
            // 
            this.fontSizeRepository.AutoHeight = false;
            this.fontSizeRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontSizeRepository.Items.AddRange(new object[] {
            StringResources.GetString(25455),
            StringResources.GetString(25458),
            StringResources.GetString(25461),
            StringResources.GetString(25466),
            StringResources.GetString(25471),
            StringResources.GetString(25476),
            StringResources.GetString(25481),
            StringResources.GetString(25486),
            StringResources.GetString(25491),
            StringResources.GetString(25496),
            StringResources.GetString(25501),
            StringResources.GetString(25506),
            StringResources.GetString(25511),
            StringResources.GetString(25516),
            StringResources.GetString(25521),
            StringResources.GetString(25526),
            StringResources.GetString(25531),
            StringResources.GetString(25536),
            StringResources.GetString(25541),
            StringResources.GetString(25546),
            StringResources.GetString(25551),
            StringResources.GetString(25556),
            StringResources.GetString(25561)});
            this.fontSizeRepository.Name = StringResources.GetString(15193);
            this.fontSizeRepository.UseParentBackground = true;
            // 
            // fontColorEditItem
            // 
            this.fontColorEditItem.Caption = StringResources.GetString(26231);
            this.fontColorEditItem.Edit = this.fontColorRepository;
            this.fontColorEditItem.Hint = StringResources.GetString(82457);
            this.fontColorEditItem.Id = 62;
            this.fontColorEditItem.Name = StringResources.GetString(26256);
            this.fontColorEditItem.Width = 100;
            this.fontColorEditItem.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // fontColorRepository
            // 
            this.fontColorRepository.AutoHeight = false;
            this.fontColorRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontColorRepository.Name = StringResources.GetString(26279);
            this.fontColorRepository.UseParentBackground = true;
            // 
            // fontStyleGroup
            // 
            this.fontStyleGroup.Caption = StringResources.GetString(45135);
            this.fontStyleGroup.Hint = StringResources.GetString(82492);
            this.fontStyleGroup.Id = 63;
            this.fontStyleGroup.ItemLinks.Add(this.boldCheck);
            this.fontStyleGroup.ItemLinks.Add(this.italicCheck);
            this.fontStyleGroup.ItemLinks.Add(this.underlineCheck);
            this.fontStyleGroup.ItemLinks.Add(this.strikeoutCheck);
            this.fontStyleGroup.Name = StringResources.GetString(25644);
            // 
            // boldCheck
            // 
            this.boldCheck.Caption = StringResources.GetString(25669);
            this.boldCheck.Id = 64;
            this.boldCheck.ImageIndex = 0;
            this.boldCheck.Name = StringResources.GetString(25678);
            this.boldCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // italicCheck
            // 
            this.italicCheck.Caption = StringResources.GetString(25703);
            this.italicCheck.Id = 66;
            this.italicCheck.ImageIndex = 1;
            this.italicCheck.Name = StringResources.GetString(25716);
            this.italicCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // underlineCheck
            // 
            this.underlineCheck.Caption = StringResources.GetString(25745);
            this.underlineCheck.Id = 67;
            this.underlineCheck.ImageIndex = 3;
            this.underlineCheck.Name = StringResources.GetString(25764);
            this.underlineCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // strikeoutCheck
            // 
            this.strikeoutCheck.Caption = StringResources.GetString(25799);
            this.strikeoutCheck.Id = 68;
            this.strikeoutCheck.ImageIndex = 2;
            this.strikeoutCheck.Name = StringResources.GetString(25818);
            this.strikeoutCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // textAlignGroup
            // 
            this.textAlignGroup.Hint = StringResources.GetString(82527);
            this.textAlignGroup.Id = 69;
            this.textAlignGroup.ItemLinks.Add(this.textAlignNearCheck);
            this.textAlignGroup.ItemLinks.Add(this.textAlignFarCheck);
            this.textAlignGroup.ItemLinks.Add(this.textAlignCenterCheck);
            this.textAlignGroup.Name = StringResources.GetString(25886);
            // 
            // textAlignNearCheck
            // 
            this.textAlignNearCheck.Caption = StringResources.GetString(25921);
            this.textAlignNearCheck.GroupIndex = 100;
            this.textAlignNearCheck.Id = 70;
            this.textAlignNearCheck.ImageIndex = 5;
            this.textAlignNearCheck.Name = StringResources.GetString(25930);
            this.textAlignNearCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // textAlignFarCheck
            // 
            this.textAlignFarCheck.Caption = StringResources.GetString(26147);
            this.textAlignFarCheck.GroupIndex = 100;
            this.textAlignFarCheck.Id = 71;
            this.textAlignFarCheck.ImageIndex = 4;
            this.textAlignFarCheck.Name = StringResources.GetString(82570);
            this.textAlignFarCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // textAlignCenterCheck
            // 
            this.textAlignCenterCheck.Caption = StringResources.GetString(26017);
            this.textAlignCenterCheck.GroupIndex = 100;
            this.textAlignCenterCheck.Id = 72;
            this.textAlignCenterCheck.ImageIndex = 6;
            this.textAlignCenterCheck.Name = StringResources.GetString(82609);
            this.textAlignCenterCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // lineAlignGroup
            // 
            this.lineAlignGroup.Hint = StringResources.GetString(82646);
            this.lineAlignGroup.Id = 73;
            this.lineAlignGroup.ItemLinks.Add(this.lineAlignNearCheck);
            this.lineAlignGroup.ItemLinks.Add(this.lineAlignCenterCheck);
            this.lineAlignGroup.ItemLinks.Add(this.lineAlignFarCheck);
            this.lineAlignGroup.Name = StringResources.GetString(45135);
            // 
            // lineAlignNearCheck
            // 
            this.lineAlignNearCheck.Caption = StringResources.GetString(26117);
            this.lineAlignNearCheck.GroupIndex = 101;
            this.lineAlignNearCheck.Id = 74;
            this.lineAlignNearCheck.ImageIndex = 9;
            this.lineAlignNearCheck.Name = StringResources.GetString(82697);
            this.lineAlignNearCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // lineAlignCenterCheck
            // 
            this.lineAlignCenterCheck.Caption = StringResources.GetString(25965);
            this.lineAlignCenterCheck.GroupIndex = 101;
            this.lineAlignCenterCheck.Id = 75;
            this.lineAlignCenterCheck.ImageIndex = 8;
            this.lineAlignCenterCheck.Name = StringResources.GetString(25978);
            this.lineAlignCenterCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // lineAlignFarCheck
            // 
            this.lineAlignFarCheck.Caption = StringResources.GetString(26189);
            this.lineAlignFarCheck.GroupIndex = 101;
            this.lineAlignFarCheck.Id = 76;
            this.lineAlignFarCheck.ImageIndex = 7;
            this.lineAlignFarCheck.Name = StringResources.GetString(82730);
            this.lineAlignFarCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // resetTextOutlineButton
            // 
            this.resetTextOutlineButton.Caption = StringResources.GetString(26328);
            this.resetTextOutlineButton.Hint = StringResources.GetString(26328);
            this.resetTextOutlineButton.Id = 77;
            this.resetTextOutlineButton.ImageIndex = 11;
            this.resetTextOutlineButton.Name = StringResources.GetString(82769);
            this.resetTextOutlineButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ResetTextOutline_Click);
            // 
            // dropShadowCheck
            // 
            this.dropShadowCheck.Caption = StringResources.GetString(26384);
            this.dropShadowCheck.Hint = StringResources.GetString(26384);
            this.dropShadowCheck.Id = 78;
            this.dropShadowCheck.ImageIndex = 10;
            this.dropShadowCheck.Name = StringResources.GetString(26407);
            this.dropShadowCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ApplyDropShadow_Click);
            // 
            // reselectTracksButton
            // 
            this.reselectTracksButton.Caption = StringResources.GetString(82798);
            this.reselectTracksButton.Hint = StringResources.GetString(82809);
            this.reselectTracksButton.Id = 79;
            this.reselectTracksButton.LargeImageIndex = 45;
            this.reselectTracksButton.Name = StringResources.GetString(12999);
            this.reselectTracksButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReselectTracks_Click);
            // 
            // helpButton
            // 
            this.helpButton.Caption = StringResources.GetString(82878);
            this.helpButton.Hint = StringResources.GetString(82931);
            this.helpButton.Id = 80;
            this.helpButton.LargeImageIndex = 47;
            this.helpButton.Name = StringResources.GetString(13108);
            this.helpButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowHelp_Click);
            // 
            // registerButton
            // 
            this.registerButton.Caption = StringResources.GetString(82964);
            this.registerButton.Hint = StringResources.GetString(83009);
            this.registerButton.Id = 81;
            this.registerButton.LargeImageIndex = 48;
            this.registerButton.Name = StringResources.GetString(13195);
            this.registerButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowRegister_Click);
            // 
            // aboutButton
            // 
            this.aboutButton.Caption = StringResources.GetString(83048);
            this.aboutButton.Hint = StringResources.GetString(83067);
            this.aboutButton.Id = 82;
            this.aboutButton.LargeImageIndex = 46;
            this.aboutButton.Name = StringResources.GetString(13290);
            this.aboutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowAbout_Click);
            // 
            // StatusItem
            // 
            this.StatusItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.StatusItem.Caption = StringResources.GetString(83098);
            this.StatusItem.Id = 85;
            this.StatusItem.Name = StringResources.GetString(83165);
            this.StatusItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // moveTrackItemsButton
            // 
            this.moveTrackItemsButton.Caption = StringResources.GetString(17666);
            this.moveTrackItemsButton.Enabled = false;
            this.moveTrackItemsButton.Hint = StringResources.GetString(83196);
            this.moveTrackItemsButton.Id = 86;
            this.moveTrackItemsButton.LargeImageIndex = 49;
            this.moveTrackItemsButton.Name = StringResources.GetString(83265);
            this.moveTrackItemsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowMoveTrackItems_Click);
            // 
            // selectAllTrackItemsButton
            // 
            this.selectAllTrackItemsButton.Caption = StringResources.GetString(13139);
            this.selectAllTrackItemsButton.Hint = StringResources.GetString(83292);
            this.selectAllTrackItemsButton.Id = 87;
            this.selectAllTrackItemsButton.LargeImageIndex = 50;
            this.selectAllTrackItemsButton.Name = StringResources.GetString(83337);
            this.selectAllTrackItemsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SelectAllTrackItems_Click);
            // 
            // websiteButton
            // 
            this.websiteButton.Caption = StringResources.GetString(83374);
            this.websiteButton.Hint = StringResources.GetString(83391);
            this.websiteButton.Id = 88;
            this.websiteButton.LargeImageIndex = 51;
            this.websiteButton.Name = StringResources.GetString(10789);
            this.websiteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenWebsite_Click);
            // 
            // loadPluginsButton
            // 
            this.loadPluginsButton.Caption = StringResources.GetString(83428);
            this.loadPluginsButton.Hint = StringResources.GetString(83453);
            this.loadPluginsButton.Id = 89;
            this.loadPluginsButton.LargeImageIndex = 52;
            this.loadPluginsButton.Name = StringResources.GetString(83520);
            this.loadPluginsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RunLinkedAction_Click);
            // 
            // voiceRecorderButton
            // 
            this.voiceRecorderButton.Caption = StringResources.GetString(83547);
            this.voiceRecorderButton.Hint = StringResources.GetString(83602);
            this.voiceRecorderButton.Id = 96;
            this.voiceRecorderButton.LargeImageIndex = 57;
            this.voiceRecorderButton.Name = StringResources.GetString(13736);
            this.voiceRecorderButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowVoiceRecorder_Click);
            // 
            // exitButton
            // 
            this.exitButton.Caption = StringResources.GetString(31087);
            this.exitButton.Hint = StringResources.GetString(83627);
            this.exitButton.Id = 98;
            this.exitButton.ImageIndex = 12;
            this.exitButton.LargeImageIndex = 2;
            this.exitButton.Name = StringResources.GetString(83670);
            this.exitButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExitMenu_Click);
            // 
            // generateJavascriptButton
            // 
            this.generateJavascriptButton.Caption = StringResources.GetString(83683);
            this.generateJavascriptButton.Hint = StringResources.GetString(83706);
            this.generateJavascriptButton.Id = 99;
            this.generateJavascriptButton.LargeImageIndex = 58;
            this.generateJavascriptButton.Name = StringResources.GetString(83767);
            this.generateJavascriptButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowGenerateJavascript_Click);
            // 
            // smallImages
            // 
            this.smallImages.ImageSize = new System.Drawing.Size(32, 32);
            this.smallImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(29174))));
            this.smallImages.Images.SetKeyName(0, StringResources.GetString(83792));
            this.smallImages.Images.SetKeyName(1, StringResources.GetString(83811));
            this.smallImages.Images.SetKeyName(2, StringResources.GetString(47547));
            this.smallImages.Images.SetKeyName(3, StringResources.GetString(83830));
            this.smallImages.Images.SetKeyName(4, StringResources.GetString(29231));
            this.smallImages.Images.SetKeyName(5, StringResources.GetString(83861));
            this.smallImages.Images.SetKeyName(6, StringResources.GetString(83884));
            this.smallImages.Images.SetKeyName(7, StringResources.GetString(29368));
            this.smallImages.Images.SetKeyName(8, StringResources.GetString(83901));
            this.smallImages.Images.SetKeyName(9, StringResources.GetString(83918));
            this.smallImages.Images.SetKeyName(10, StringResources.GetString(9218));
            this.smallImages.Images.SetKeyName(11, StringResources.GetString(29829));
            this.smallImages.Images.SetKeyName(12, StringResources.GetString(83935));
            this.smallImages.Images.SetKeyName(13, StringResources.GetString(83950));
            this.smallImages.Images.SetKeyName(14, StringResources.GetString(83971));
            this.smallImages.Images.SetKeyName(15, StringResources.GetString(83988));
            this.smallImages.Images.SetKeyName(16, StringResources.GetString(84007));
            this.smallImages.Images.SetKeyName(17, StringResources.GetString(84022));
            this.smallImages.Images.SetKeyName(18, StringResources.GetString(84039));
            this.smallImages.Images.SetKeyName(19, StringResources.GetString(84058));
            this.smallImages.Images.SetKeyName(20, StringResources.GetString(29790));
            this.smallImages.Images.SetKeyName(21, StringResources.GetString(9237));
            this.smallImages.Images.SetKeyName(22, StringResources.GetString(84079));
            this.smallImages.Images.SetKeyName(23, StringResources.GetString(84110));
            this.smallImages.Images.SetKeyName(24, StringResources.GetString(84129));
            this.smallImages.Images.SetKeyName(25, StringResources.GetString(84152));
            this.smallImages.Images.SetKeyName(26, StringResources.GetString(84191));
            this.smallImages.Images.SetKeyName(27, StringResources.GetString(29686));
            this.smallImages.Images.SetKeyName(28, StringResources.GetString(84220));
            this.smallImages.Images.SetKeyName(29, StringResources.GetString(84245));
            this.smallImages.Images.SetKeyName(30, StringResources.GetString(84272));
            this.smallImages.Images.SetKeyName(31, StringResources.GetString(84299));
            this.smallImages.Images.SetKeyName(32, StringResources.GetString(84326));
            this.smallImages.Images.SetKeyName(33, StringResources.GetString(84367));
            this.smallImages.Images.SetKeyName(34, StringResources.GetString(84388));
            this.smallImages.Images.SetKeyName(35, StringResources.GetString(84429));
            this.smallImages.Images.SetKeyName(36, StringResources.GetString(84464));
            this.smallImages.Images.SetKeyName(37, StringResources.GetString(84485));
            this.smallImages.Images.SetKeyName(38, StringResources.GetString(84512));
            this.smallImages.Images.SetKeyName(39, StringResources.GetString(84553));
            this.smallImages.Images.SetKeyName(40, StringResources.GetString(84592));
            this.smallImages.Images.SetKeyName(41, StringResources.GetString(84617));
            this.smallImages.Images.SetKeyName(42, StringResources.GetString(84662));
            this.smallImages.Images.SetKeyName(43, StringResources.GetString(84691));
            this.smallImages.Images.SetKeyName(44, StringResources.GetString(84734));
            this.smallImages.Images.SetKeyName(45, StringResources.GetString(84761));
            this.smallImages.Images.SetKeyName(46, StringResources.GetString(84784));
            this.smallImages.Images.SetKeyName(47, StringResources.GetString(84803));
            this.smallImages.Images.SetKeyName(48, StringResources.GetString(84820));
            this.smallImages.Images.SetKeyName(49, StringResources.GetString(84841));
            this.smallImages.Images.SetKeyName(50, StringResources.GetString(84858));
            this.smallImages.Images.SetKeyName(51, StringResources.GetString(84885));
            this.smallImages.Images.SetKeyName(52, StringResources.GetString(84918));
            this.smallImages.Images.SetKeyName(53, StringResources.GetString(84953));
            this.smallImages.Images.SetKeyName(54, StringResources.GetString(84976));
            this.smallImages.Images.SetKeyName(55, StringResources.GetString(85011));
            this.smallImages.Images.SetKeyName(56, StringResources.GetString(85032));
            this.smallImages.Images.SetKeyName(57, StringResources.GetString(85067));
            this.smallImages.Images.SetKeyName(58, StringResources.GetString(85102));
            // 
            // homePage
            // 
            this.homePage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.alignGroup,
            this.homePageGroup,
            this.insertGroup});
            this.homePage.Name = StringResources.GetString(31096);
            this.homePage.Text = StringResources.GetString(30821);
            // 
            // alignGroup
            // 
            this.alignGroup.ItemLinks.Add(this.newProjectButton);
            this.alignGroup.ItemLinks.Add(this.openProjectButton);
            this.alignGroup.ItemLinks.Add(this.saveButton);
            this.alignGroup.ItemLinks.Add(this.saveAsButton);
            this.alignGroup.ItemLinks.Add(this.videoParametersButton);
            this.alignGroup.Name = StringResources.GetString(31942);
            this.alignGroup.Text = StringResources.GetString(85149);
            // 
            // homePageGroup
            // 
            this.homePageGroup.ItemLinks.Add(this.animatorItemButton);
            this.homePageGroup.ItemLinks.Add(this.videoAudioItemButton);
            this.homePageGroup.ItemLinks.Add(this.audioItemButton);
            this.homePageGroup.ItemLinks.Add(this.imageItemButton);
            this.homePageGroup.ItemLinks.Add(this.gifItemButton);
            this.homePageGroup.ItemLinks.Add(this.textItemButton);
            this.homePageGroup.ItemLinks.Add(this.text2SpeechItemButton);
            this.homePageGroup.ItemLinks.Add(this.subtitlesItemButton);
            this.homePageGroup.Name = StringResources.GetString(31128);
            this.homePageGroup.Text = StringResources.GetString(85158);
            // 
            // insertGroup
            // 
            this.insertGroup.AllowTextClipping = false;
            this.insertGroup.ItemLinks.Add(this.generateJavascriptButton);
            this.insertGroup.ItemLinks.Add(this.previewVideoButton);
            this.insertGroup.ItemLinks.Add(this.createVideoButton);
            this.insertGroup.ItemLinks.Add(this.loadPluginsButton);
            this.insertGroup.ItemLinks.Add(this.exitButton, true);
            this.insertGroup.Name = StringResources.GetString(31054);
            this.insertGroup.Text = StringResources.GetString(85189);
            // 
            // editPage
            // 
            this.editPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.editPageGroup,
            this.renderGroup});
            this.editPage.Name = StringResources.GetString(45465);
            this.editPage.Text = StringResources.GetString(31119);
            // 
            // editPageGroup
            // 
            this.editPageGroup.ItemLinks.Add(this.cutButton);
            this.editPageGroup.ItemLinks.Add(this.copyButton);
            this.editPageGroup.ItemLinks.Add(this.pasteButton);
            this.editPageGroup.ItemLinks.Add(this.deleteButton);
            this.editPageGroup.ItemLinks.Add(this.undoButton, true);
            this.editPageGroup.ItemLinks.Add(this.redoButton);
            this.editPageGroup.Name = StringResources.GetString(30932);
            this.editPageGroup.Text = StringResources.GetString(85204);
            // 
            // renderGroup
            // 
            this.renderGroup.AllowTextClipping = false;
            this.renderGroup.ItemLinks.Add(this.clearRulerSelectionButton);
            this.renderGroup.ItemLinks.Add(this.zoomToRulerSelectionButton);
            this.renderGroup.ItemLinks.Add(this.zoomToWholeProjectButton);
            this.renderGroup.ItemLinks.Add(this.selectItemsInRulerSelectionButton);
            this.renderGroup.ItemLinks.Add(this.addItemsInRulerSelectionButton);
            this.renderGroup.ItemLinks.Add(this.reselectTracksButton, true);
            this.renderGroup.Name = StringResources.GetString(31373);
            this.renderGroup.Text = StringResources.GetString(85267);
            // 
            // mainPage
            // 
            this.mainPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.fileGroup,
            this.viewPageGroup,
            this.styleGroup});
            this.mainPage.Name = StringResources.GetString(85316);
            this.mainPage.Text = StringResources.GetString(30535);
            // 
            // fileGroup
            // 
            this.fileGroup.AllowTextClipping = false;
            this.fileGroup.ItemLinks.Add(this.moveTrackItemsButton);
            this.fileGroup.ItemLinks.Add(this.selectAllTrackItemsButton);
            this.fileGroup.Name = StringResources.GetString(30830);
            this.fileGroup.Text = StringResources.GetString(85343);
            // 
            // viewPageGroup
            // 
            this.viewPageGroup.ItemLinks.Add(this.reshapeButton);
            this.viewPageGroup.ItemLinks.Add(this.defaultActionButton);
            this.viewPageGroup.ItemLinks.Add(this.editButton);
            this.viewPageGroup.ItemLinks.Add(this.selectTransitionButton);
            this.viewPageGroup.ItemLinks.Add(this.editTransitionButton);
            this.viewPageGroup.Name = StringResources.GetString(31161);
            this.viewPageGroup.Text = StringResources.GetString(85358);
            // 
            // styleGroup
            // 
            this.styleGroup.AllowTextClipping = false;
            this.styleGroup.ItemLinks.Add(this.galleryItem);
            this.styleGroup.Name = StringResources.GetString(31261);
            this.styleGroup.Text = StringResources.GetString(85399);
            // 
            // animationPage
            // 
            this.animationPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.effectGroup,
            this.transitionGroup});
            this.animationPage.Name = StringResources.GetString(31229);
            this.animationPage.Text = StringResources.GetString(30729);
            // 
            // effectGroup
            // 
            this.effectGroup.AllowTextClipping = false;
            this.effectGroup.ItemLinks.Add(this.effectGallery);
            this.effectGroup.Name = StringResources.GetString(31315);
            this.effectGroup.Text = StringResources.GetString(25203);
            // 
            // transitionGroup
            // 
            this.transitionGroup.ItemLinks.Add(this.fontEditItem);
            this.transitionGroup.ItemLinks.Add(this.fontSizeEditItem);
            this.transitionGroup.ItemLinks.Add(this.fontColorEditItem);
            this.transitionGroup.ItemLinks.Add(this.fontStyleGroup);
            this.transitionGroup.ItemLinks.Add(this.textAlignGroup);
            this.transitionGroup.ItemLinks.Add(this.lineAlignGroup);
            this.transitionGroup.ItemLinks.Add(this.resetTextOutlineButton);
            this.transitionGroup.ItemLinks.Add(this.dropShadowCheck);
            this.transitionGroup.Name = StringResources.GetString(31509);
            this.transitionGroup.Text = StringResources.GetString(30729);
            // 
            // toolsPage
            // 
            this.toolsPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.toolsPageGroup,
            this.clipboardGroup});
            this.toolsPage.Name = StringResources.GetString(30706);
            this.toolsPage.Text = StringResources.GetString(85189);
            // 
            // toolsPageGroup
            // 
            this.toolsPageGroup.ItemLinks.Add(this.preferencesButton);
            this.toolsPageGroup.ItemLinks.Add(this.optionsMenu);
            this.toolsPageGroup.Name = StringResources.GetString(31871);
            this.toolsPageGroup.Text = StringResources.GetString(85440);
            // 
            // clipboardGroup
            // 
            this.clipboardGroup.AllowTextClipping = false;
            this.clipboardGroup.ItemLinks.Add(this.voiceRecorderButton);
            this.clipboardGroup.Name = StringResources.GetString(31613);
            this.clipboardGroup.Text = StringResources.GetString(85467);
            // 
            // previewPage
            // 
            this.previewPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.previewPageGroup});
            this.previewPage.Name = StringResources.GetString(31475);
            this.previewPage.Text = StringResources.GetString(85510);
            // 
            // previewPageGroup
            // 
            this.previewPageGroup.AllowTextClipping = false;
            this.previewPageGroup.ItemLinks.Add(this.helpButton);
            this.previewPageGroup.ItemLinks.Add(this.aboutButton);
            this.previewPageGroup.ItemLinks.Add(this.websiteButton);
            this.previewPageGroup.ItemLinks.Add(this.registerButton, true);
            this.previewPageGroup.Name = StringResources.GetString(31561);
            this.previewPageGroup.Text = StringResources.GetString(85510);
            // 
            // textEditRepository
            // 
            this.textEditRepository.AutoHeight = false;
            this.textEditRepository.Name = StringResources.GetString(31986);
            // 
            // spinEditRepository
            // 
            this.spinEditRepository.AutoHeight = false;
            this.spinEditRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRepository.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditRepository.Name = StringResources.GetString(20622);
            // 
            // statusBar
            // 
            this.statusBar.ItemLinks.Add(this.statusLabelItem);
            this.statusBar.ItemLinks.Add(this.StatusItem);
            this.statusBar.Location = new System.Drawing.Point(0, 528);
            this.statusBar.Name = StringResources.GetString(32693);
            this.statusBar.Ribbon = this.Ribbon;
            this.statusBar.Size = new System.Drawing.Size(976, 23);
            // 
            // sidePanel
            // 
            this.sidePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sidePanel.Controls.Add(this.mainSplitContainer);
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanel.Location = new System.Drawing.Point(0, 148);
            this.sidePanel.Name = StringResources.GetString(32747);
            this.sidePanel.Size = new System.Drawing.Size(976, 380);
            this.sidePanel.TabIndex = 2;
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Horizontal = false;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = StringResources.GetString(69428);
            this.mainSplitContainer.Panel1.Controls.Add(this.MainSplitter);
            this.mainSplitContainer.Panel2.Controls.Add(this.TracksEditor);
            this.mainSplitContainer.Size = new System.Drawing.Size(976, 380);
            this.mainSplitContainer.SplitterPosition = 223;
            this.mainSplitContainer.TabIndex = 1;
            // 
            // MainSplitter
            // 
            this.MainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitter.Location = new System.Drawing.Point(0, 0);
            this.MainSplitter.Name = StringResources.GetString(85519);
            this.MainSplitter.Panel1.Controls.Add(this.previewPopup);
            this.MainSplitter.Panel1.Controls.Add(this.colorPopup);
            this.MainSplitter.Size = new System.Drawing.Size(976, 223);
            this.MainSplitter.SplitterPosition = 521;
            this.MainSplitter.TabIndex = 0;
            this.MainSplitter.Text = StringResources.GetString(85519);
            // 
            // TracksEditor
            // 
            this.TracksEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TracksEditor.Location = new System.Drawing.Point(0, 0);
            this.TracksEditor.Name = StringResources.GetString(85564);
            this.TracksEditor.Size = new System.Drawing.Size(976, 151);
            this.TracksEditor.TabIndex = 0;
            // 
            // LookAndFeelComponent
            // 
            this.LookAndFeelComponent.LookAndFeel.SkinName = StringResources.GetString(85605);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = StringResources.GetString(85628);
            this.openFileDialog.Filter = StringResources.GetString(85635);
            this.openFileDialog.Title = StringResources.GetString(85704);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = StringResources.GetString(85628);
            this.saveFileDialog.Filter = StringResources.GetString(85635);
            this.saveFileDialog.Title = StringResources.GetString(85777);
            // 
            // exportDialog
            // 
            this.exportDialog.DefaultExt = StringResources.GetString(85850);
            this.exportDialog.Filter = StringResources.GetString(85857);
            this.exportDialog.Title = StringResources.GetString(85904);
            // 
            // toolbarImages
            // 
            this.toolbarImages.ImageSize = new System.Drawing.Size(15, 15);
            this.toolbarImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(33469))));
            // 
            // homeToolsPage
            // 
            this.homeToolsPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.navigationGroup,
            this.timelineToolsGroup});
            this.homeToolsPage.Name = StringResources.GetString(85955);
            this.homeToolsPage.Text = StringResources.GetString(85970);
            // 
            // navigationGroup
            // 
            this.navigationGroup.ItemLinks.Add(this.playAllButton);
            this.navigationGroup.ItemLinks.Add(this.stepButton);
            this.navigationGroup.ItemLinks.Add(this.rewindButton);
            this.navigationGroup.ItemLinks.Add(this.forwardButton);
            this.navigationGroup.Name = StringResources.GetString(45521);
            this.navigationGroup.Text = StringResources.GetString(44051);
            // 
            // timelineToolsGroup
            // 
            this.timelineToolsGroup.ItemLinks.Add(this.splitButton);
            this.timelineToolsGroup.ItemLinks.Add(this.mergeButton);
            this.timelineToolsGroup.ItemLinks.Add(this.trimButton);
            this.timelineToolsGroup.Name = StringResources.GetString(30590);
            this.timelineToolsGroup.Text = StringResources.GetString(85981);
            // 
            // playAllButton
            // 
            this.playAllButton.Caption = StringResources.GetString(45221);
            this.playAllButton.Id = 100;
            this.playAllButton.Name = StringResources.GetString(11854);
            // 
            // stepButton
            // 
            this.stepButton.Caption = StringResources.GetString(45259);
            this.stepButton.Id = 101;
            this.stepButton.Name = StringResources.GetString(44497);
            // 
            // rewindButton
            // 
            this.rewindButton.Caption = StringResources.GetString(45309);
            this.rewindButton.Id = 102;
            this.rewindButton.Name = StringResources.GetString(28612);
            // 
            // forwardButton
            // 
            this.forwardButton.Caption = StringResources.GetString(45343);
            this.forwardButton.Id = 103;
            this.forwardButton.Name = StringResources.GetString(13399);
            // 
            // splitButton
            // 
            this.splitButton.Caption = StringResources.GetString(45201);
            this.splitButton.Id = 104;
            this.splitButton.Name = StringResources.GetString(13819);
            // 
            // mergeButton
            // 
            this.mergeButton.Caption = StringResources.GetString(44435);
            this.mergeButton.Id = 105;
            this.mergeButton.Name = StringResources.GetString(13906);
            // 
            // trimButton
            // 
            this.trimButton.Caption = StringResources.GetString(86006);
            this.trimButton.Id = 106;
            this.trimButton.Name = StringResources.GetString(13985);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 551);
            this.Controls.Add(this.sidePanel);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.Ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(86027);
            base.Ribbon = this.Ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.statusBar;
            this.Text = StringResources.GetString(86044);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.OnFrameContainerResize);
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewPopup)).EndInit();
            this.previewPopup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPopup)).EndInit();
            this.colorPopup.ResumeLayout(false);
            this.colorPopup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPopupPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPreviewPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontSizeRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontColorRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sidePanel)).EndInit();
            this.sidePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitter)).EndInit();
            this.MainSplitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarImages)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
