namespace Animator.ButtonEditor
{
    using Licensing;
    using Animator.MediaDrawEditor.LayerControl;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraNavBar;
    using Lorbefen.MediaGis.Core;
    using Lorbefen.MediaGis.WinForms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Frm_ButtonEditor : RibbonForm, IDrawEditorHost
    {

        // Methods
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_ButtonEditor));
            this.ribbonControl = new RibbonControl();
            this.imagesSmall = new ImageCollection(this.components);
            this.barItemNew = new BarButtonItem();
            this.barItemGuidelineCommand = new BarButtonItem();
            this.barItemMeasures = new BarButtonItem();
            this.barSubItemExport = new BarSubItem();
            this.barItemDefaultCommand = new BarButtonItem();
            this.barItemAddText = new BarButtonItem();
            this.barItemRoundRectangle = new BarButtonItem();
            this.barSubItemLayerMenu = new BarSubItem();
            this.barItemEllipseSegments = new BarButtonItem();
            this.barItemDrawCommandOne = new BarButtonItem();
            this.barItemDrawCommandTwo = new BarButtonItem();
            this.barItemDrawCommandThree = new BarButtonItem();
            this.barItemPolygon = new BarButtonItem();
            this.barItemPolyline = new BarButtonItem();
            this.barItemOk = new BarButtonItem();
            this.barItemCopy = new BarButtonItem();
            this.barItemPaste = new BarButtonItem();
            this.barItemCut = new BarButtonItem();
            this.barItemDelete = new BarButtonItem();
            this.barItemUndo = new BarButtonItem();
            this.barItemRedo = new BarButtonItem();
            this.barSubItemOrder = new BarSubItem();
            this.barItemBringToFront = new BarButtonItem();
            this.barItemSendToBack = new BarButtonItem();
            this.barItemMoveForward = new BarButtonItem();
            this.barItemSendBackwards = new BarButtonItem();
            this.barSubItemAlignHorizontal = new BarSubItem();
            this.barItemAlignLeft = new BarButtonItem();
            this.barItemAlignCenter = new BarButtonItem();
            this.barItemCenterHorizontally = new BarButtonItem();
            this.barItemDistributeHorizontally = new BarButtonItem();
            this.barItemAlignRight = new BarButtonItem();
            this.barSubItemAlignVertical = new BarSubItem();
            this.barItemAlignTop = new BarButtonItem();
            this.barItemAlignMiddle = new BarButtonItem();
            this.barItemCenterVertically = new BarButtonItem();
            this.barItemDistributeVertically = new BarButtonItem();
            this.barItemAlignBottom = new BarButtonItem();
            this.barCheckShowNumbers = new BarCheckItem();
            this.barItemCenterView = new BarButtonItem();
            this.barItemEditCommand = new BarButtonItem();
            this.barItemDrawCommand = new BarButtonItem();
            this.barItemZoomIn = new BarButtonItem();
            this.barItemZoomOut = new BarButtonItem();
            this.barItemZoomPrevious = new BarButtonItem();
            this.barItemRegenerate = new BarButtonItem();
            this.barCheckShowGrid = new BarCheckItem();
            this.barCheckSnapToGrid = new BarCheckItem();
            this.barItemConfigureGrid = new BarButtonItem();
            this.barItemGradientEditor = new BarButtonItem();
            this.barItemAbout = new BarButtonItem();
            this.barItemSelectAll = new BarButtonItem();
            this.barItemUnselectAll = new BarButtonItem();
            this.barItemAccuSnapConfig = new BarButtonItem();
            this.barItemClearVertexSnaps = new BarButtonItem();
            this.barItemAccuDrawConfig = new BarButtonItem();
            this.barItemRotateAccuDraw = new BarButtonItem();
            this.barItemShowUnrotated = new BarButtonItem();
            this.barItemSnapOrigin = new BarButtonItem();
            this.barItemUpdateBounds = new BarButtonItem();
            this.barItemRebuildTree = new BarButtonItem();
            this.barSubItemTools = new BarSubItem();
            this.barItemSelectCommand = new BarButtonItem();
            this.barItemMoveCommand = new BarButtonItem();
            this.barItemRotateCommand = new BarButtonItem();
            this.barSubItemSettings = new BarSubItem();
            this.barItemPolygonCommand = new BarButtonItem();
            this.barItemPolylineCommand = new BarButtonItem();
            this.barItemTextCommand = new BarButtonItem();
            this.barItemImageCommand = new BarButtonItem();
            this.barItemLayerCommand = new BarButtonItem();
            this.barItemStyleCommand = new BarButtonItem();
            this.barItemTextTool = new BarButtonItem();
            this.barItemShapeTool = new BarButtonItem();
            this.barItemSelectionToPolygon = new BarButtonItem();
            this.barItemSelectionToPolyline = new BarButtonItem();
            this.barItemMeasureCommand = new BarButtonItem();
            this.barItemAlignCommand = new BarButtonItem();
            this.barItemCheckedCommand = new BarButtonItem();
            this.barItemDeleteGuideline = new BarButtonItem();
            this.barItemClearGuides = new BarButtonItem();
            this.barCheckSnapToGuides = new BarCheckItem();
            this.barItemEditVertex = new BarButtonItem();
            this.barItemSelectNextNode = new BarButtonItem();
            this.barItemDeleteVertex = new BarButtonItem();
            this.barItemSnapCommand = new BarButtonItem();
            this.barItemGridCommand = new BarButtonItem();
            this.galleryStyles = new RibbonGalleryBarItem();
            this.barEditX = new BarEditItem();
            this.repositoryX = new RepositoryItemSpinEdit();
            this.barEditY = new BarEditItem();
            this.repositoryY = new RepositoryItemSpinEdit();
            this.barEditWidth = new BarEditItem();
            this.repositoryWidth = new RepositoryItemSpinEdit();
            this.barEditHeight = new BarEditItem();
            this.repositoryHeight = new RepositoryItemSpinEdit();
            this.galleryWordArt = new RibbonGalleryBarItem();
            this.barEditFont = new BarEditItem();
            this.repositoryFont = new RepositoryItemFontEdit();
            this.barEditFontSize = new BarEditItem();
            this.repositoryFontSize = new RepositoryItemComboBox();
            this.barEditColor = new BarEditItem();
            this.repositoryColor = new RepositoryItemColorEdit();
            this.barItemClearOutline = new BarButtonItem();
            this.barCheckDropShadow = new BarCheckItem();
            this.statusMessage = new BarStaticItem();
            this.statusDelta = new BarStaticItem();
            this.statusCoordinates = new BarStaticItem();
            this.statusScale = new BarStaticItem();
            this.barItemViewCommand = new BarButtonItem();
            this.barItemZoomSelection = new BarButtonItem();
            this.barCheckGuides = new BarCheckItem();
            this.barItemDeleteFile = new BarButtonItem();
            this.barItemPreferences = new BarButtonItem();
            this.buttonGroupFontStyle = new BarButtonGroup();
            this.barCheckBold = new BarCheckItem();
            this.barCheckItalic = new BarCheckItem();
            this.barCheckUnderline = new BarCheckItem();
            this.barCheckStrikeout = new BarCheckItem();
            this.buttonGroupAlign = new BarButtonGroup();
            this.barCheckAlignNear = new BarCheckItem();
            this.barCheckAlignCenter = new BarCheckItem();
            this.barCheckAlignFar = new BarCheckItem();
            this.buttonGroupLineAlign = new BarButtonGroup();
            this.barCheckLineAlignNear = new BarCheckItem();
            this.barCheckLineAlignCenter = new BarCheckItem();
            this.barCheckLineAlignFar = new BarCheckItem();
            this.barItemDeleteSelection = new BarButtonItem();
            this.barCheckInspector = new BarCheckItem();
            this.barItemAddButton = new BarButtonItem();
            this.barItemRemoveButton = new BarButtonItem();
            this.barItemShadow = new BarButtonItem();
            this.barItemFirstButton = new BarButtonItem();
            this.barItemPreviousButton = new BarButtonItem();
            this.barItemNextButton = new BarButtonItem();
            this.barItemLastButton = new BarButtonItem();
            this.imagesLarge = new ImageCollection(this.components);
            this.ribbonPageCategory = new RibbonPageCategory();
            this.ribbonPageStyle = new RibbonPage();
            this.ribbonGroupPosition = new RibbonPageGroup();
            this.ribbonGroupStyles = new RibbonPageGroup();
            this.ribbonPageFormat = new RibbonPage();
            this.ribbonGroupWordArt = new RibbonPageGroup();
            this.ribbonGroupFormat = new RibbonPageGroup();
            this.ribbonPageEdit = new RibbonPage();
            this.ribbonGroupButtons = new RibbonPageGroup();
            this.ribbonGroupButtonNavigation = new RibbonPageGroup();
            this.ribbonGroupEdit = new RibbonPageGroup();
            this.ribbonGroupView = new RibbonPageGroup();
            this.ribbonPageView = new RibbonPage();
            this.ribbonGroupClipboard = new RibbonPageGroup();
            this.ribbonGroupArrange = new RibbonPageGroup();
            this.ribbonPageDisplay = new RibbonPage();
            this.ribbonGroupControlPoints = new RibbonPageGroup();
            this.ribbonGroupZoom = new RibbonPageGroup();
            this.ribbonGroupGrid = new RibbonPageGroup();
            this.ribbonPageHelp = new RibbonPage();
            this.ribbonGroupHelp = new RibbonPageGroup();
            this.ribbonPageLayers = new RibbonPage();
            this.ribbonGroupAccuSnap = new RibbonPageGroup();
            this.ribbonGroupAccuDraw = new RibbonPageGroup();
            this.ribbonGroupOptions = new RibbonPageGroup();
            this.ribbonPageAnimate = new RibbonPage();
            this.ribbonGroupAnimateA = new RibbonPageGroup();
            this.ribbonGroupGeometry = new RibbonPageGroup();
            this.ribbonGroupGuides = new RibbonPageGroup();
            this.ribbonPageNodes = new RibbonPage();
            this.ribbonGroupNodes = new RibbonPageGroup();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.mediaCommander = new Commander(this.components);
            this.dockManager = new DockManager(this.components);
            this.dockPanelLeft = new DockPanel();
            this.controlContainerLeft = new ControlContainer();
            this.navBarControl = new NavBarControl();
            this.dockPanelRight = new DockPanel();
            this.controlContainerRight = new ControlContainer();
            this.layerControl = new UserControl_Layer();
            this.panelCanvas = new PanelControl();
            this.horizontalScrollBar = new DevExpress.XtraEditors.HScrollBar();
            this.verticalScrollBar = new DevExpress.XtraEditors.VScrollBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((ISupportInitialize)this.ribbonControl).BeginInit();
            ((ISupportInitialize)this.imagesSmall).BeginInit();
            ((ISupportInitialize)this.repositoryX).BeginInit();
            ((ISupportInitialize)this.repositoryY).BeginInit();
            ((ISupportInitialize)this.repositoryWidth).BeginInit();
            ((ISupportInitialize)this.repositoryHeight).BeginInit();
            ((ISupportInitialize)this.repositoryFont).BeginInit();
            ((ISupportInitialize)this.repositoryFontSize).BeginInit();
            ((ISupportInitialize)this.repositoryColor).BeginInit();
            ((ISupportInitialize)this.imagesLarge).BeginInit();
            ((ISupportInitialize)this.dockManager).BeginInit();
            this.dockPanelLeft.SuspendLayout();
            this.controlContainerLeft.SuspendLayout();
            ((ISupportInitialize)this.navBarControl).BeginInit();
            this.dockPanelRight.SuspendLayout();
            this.controlContainerRight.SuspendLayout();
            ((ISupportInitialize)this.panelCanvas).BeginInit();
            this.panelCanvas.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ApplicationCaption = StringResources.GetString(44188);
            this.ribbonControl.ApplicationDocumentCaption = StringResources.GetString(8513);
            this.ribbonControl.ApplicationIcon = ImageResources.ssvideoeditornall;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.ExpandCollapseItem.Name = "";
            this.ribbonControl.Images = this.imagesSmall;
            this.ribbonControl.Items.AddRange(new BarItem[] {
                this.ribbonControl.ExpandCollapseItem,
                this.barItemNew,
                this.barItemGuidelineCommand,
                this.barItemMeasures,
                this.barSubItemExport,
                this.barItemOk,
                this.barItemCopy,
                this.barItemPaste,
                this.barItemCut,
                this.barItemDelete,
                this.barItemUndo,
                this.barItemRedo,
                this.barSubItemOrder,
                this.barItemBringToFront,
                this.barItemSendToBack,
                this.barItemMoveForward,
                this.barItemSendBackwards,
                this.barSubItemAlignHorizontal,
                this.barItemAlignLeft,
                this.barItemAlignCenter,
                this.barItemCenterHorizontally,
                this.barItemDistributeHorizontally,
                this.barItemAlignRight,
                this.barSubItemAlignVertical,
                this.barItemAlignTop,
                this.barItemAlignMiddle,
                this.barItemCenterVertically,
                this.barItemDistributeVertically,
                this.barItemAlignBottom,
                this.barCheckShowNumbers,
                this.barItemCenterView,
                this.barItemEditCommand,
                this.barItemDrawCommand,
                this.barItemZoomIn,
                this.barItemZoomOut,
                this.barItemZoomPrevious,
                this.barItemRegenerate,
                this.barCheckShowGrid,
                this.barCheckSnapToGrid,
                this.barItemConfigureGrid,
                this.barItemGradientEditor,
                this.barItemAbout,
                this.barItemSelectAll,
                this.barItemUnselectAll,
                this.barItemAccuSnapConfig,
                this.barItemClearVertexSnaps,
                this.barItemAccuDrawConfig,
                this.barItemRotateAccuDraw,
                this.barItemShowUnrotated,
                this.barItemSnapOrigin,
                this.barItemUpdateBounds,
                this.barItemRebuildTree,
                this.barSubItemTools,
                this.barSubItemSettings,
                this.barItemTextTool,
                this.barItemShapeTool,
                this.barItemSelectionToPolygon,
                this.barItemSelectionToPolyline,
                this.barItemMeasureCommand,
                this.barItemAlignCommand,
                this.barItemCheckedCommand,
                this.barItemDeleteGuideline,
                this.barItemClearGuides,
                this.barCheckSnapToGuides,
                this.barItemEditVertex,
                this.barItemSelectNextNode,
                this.barItemDeleteVertex,
                this.barItemSnapCommand,
                this.barItemGridCommand,
                this.galleryStyles,
                this.barEditX,
                this.barEditY,
                this.barEditWidth,
                this.barEditHeight,
                this.galleryWordArt,
                this.barEditFont,
                this.barEditFontSize,
                this.barEditColor,
                this.barItemClearOutline,
                this.barCheckDropShadow,
                this.statusMessage,
                this.statusDelta,
                this.statusCoordinates,
                this.statusScale,
                this.barItemViewCommand,
                this.barItemZoomSelection,
                this.barItemDefaultCommand,
                this.barItemAddText,
                this.barItemRoundRectangle,
                this.barItemEllipseSegments,
                this.barSubItemLayerMenu,
                this.barItemDrawCommandOne,
                this.barItemDrawCommandTwo,
                this.barItemDrawCommandThree,
                this.barItemPolygon,
                this.barItemPolyline,
                this.barItemSelectCommand,
                this.barItemMoveCommand,
                this.barItemRotateCommand,
                this.barItemPolygonCommand,
                this.barItemPolylineCommand,
                this.barItemTextCommand,
                this.barItemImageCommand,
                this.barItemLayerCommand,
                this.barItemStyleCommand,
                this.barCheckGuides,
                this.barItemDeleteFile,
                this.barItemPreferences,
                this.buttonGroupFontStyle,
                this.barCheckBold,
                this.barCheckItalic,
                this.barCheckUnderline,
                this.barCheckStrikeout,
                this.buttonGroupAlign,
                this.barCheckAlignNear,
                this.barCheckAlignCenter,
                this.barCheckAlignFar,
                this.buttonGroupLineAlign,
                this.barCheckLineAlignNear,
                this.barCheckLineAlignCenter,
                this.barCheckLineAlignFar,
                this.barItemDeleteSelection,
                this.barCheckInspector,
                this.barItemAddButton,
                this.barItemRemoveButton,
                this.barItemShadow,
                this.barItemFirstButton,
                this.barItemPreviousButton,
                this.barItemNextButton,
                this.barItemLastButton});
            this.ribbonControl.LargeImages = this.imagesLarge;
            this.ribbonControl.Location = new Point(0, 0);
            this.ribbonControl.MaxItemId = 149;
            this.ribbonControl.Name = StringResources.GetString(8534);
            this.ribbonControl.PageCategories.AddRange(new RibbonPageCategory[] {
                this.ribbonPageCategory});
            this.ribbonControl.Pages.AddRange(new RibbonPage[] {
                this.ribbonPageEdit,
                this.ribbonPageView,
                this.ribbonPageDisplay,
                this.ribbonPageHelp,
                this.ribbonPageLayers,
                this.ribbonPageAnimate,
                this.ribbonPageNodes});
            this.ribbonControl.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryX,
                this.repositoryY,
                this.repositoryWidth,
                this.repositoryHeight,
                this.repositoryFont,
                this.repositoryFontSize,
                this.repositoryColor});
            this.ribbonControl.RibbonStyle = RibbonControlStyle.Office2010;
            this.ribbonControl.SelectedPage = this.ribbonPageEdit;
            this.ribbonControl.Size = new Size(826, 148);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            // 
            // imagesSmall
            // 
            this.imagesSmall.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringResources.GetString(8643));
            this.imagesSmall.Images.SetKeyName(52, StringResources.GetString(8700));
            this.imagesSmall.Images.SetKeyName(53, StringResources.GetString(8741));
            this.imagesSmall.Images.SetKeyName(54, StringResources.GetString(8786));
            this.imagesSmall.Images.SetKeyName(55, StringResources.GetString(8845));
            this.imagesSmall.Images.SetKeyName(56, StringResources.GetString(8896));
            this.imagesSmall.Images.SetKeyName(57, StringResources.GetString(8939));
            this.imagesSmall.Images.SetKeyName(58, StringResources.GetString(8978));
            this.imagesSmall.Images.SetKeyName(59, StringResources.GetString(9019));
            this.imagesSmall.Images.SetKeyName(60, StringResources.GetString(9066));
            this.imagesSmall.Images.SetKeyName(61, StringResources.GetString(9113));
            this.imagesSmall.Images.SetKeyName(62, StringResources.GetString(9154));
            this.imagesSmall.Images.SetKeyName(63, StringResources.GetString(9187));
            this.imagesSmall.Images.SetKeyName(64, StringResources.GetString(9218));
            this.imagesSmall.Images.SetKeyName(65, StringResources.GetString(9237));
            this.imagesSmall.Images.SetKeyName(66, StringResources.GetString(9256));
            this.imagesSmall.Images.SetKeyName(67, StringResources.GetString(9291));
            this.imagesSmall.Images.SetKeyName(68, StringResources.GetString(9326));
            this.imagesSmall.Images.SetKeyName(69, StringResources.GetString(9357));
            this.imagesSmall.Images.SetKeyName(70, StringResources.GetString(9392));
            this.imagesSmall.Images.SetKeyName(71, StringResources.GetString(9433));
            this.imagesSmall.Images.SetKeyName(72, StringResources.GetString(9474));
            this.imagesSmall.Images.SetKeyName(73, StringResources.GetString(9515));
            this.imagesSmall.Images.SetKeyName(74, StringResources.GetString(9542));
            this.imagesSmall.Images.SetKeyName(75, StringResources.GetString(9573));
            this.imagesSmall.Images.SetKeyName(76, StringResources.GetString(9618));
            this.imagesSmall.Images.SetKeyName(77, StringResources.GetString(9653));
            this.imagesSmall.Images.SetKeyName(78, StringResources.GetString(9696));
            this.imagesSmall.Images.SetKeyName(79, StringResources.GetString(9326));
            this.imagesSmall.Images.SetKeyName(80, StringResources.GetString(9731));
            this.imagesSmall.Images.SetKeyName(81, StringResources.GetString(9766));
            this.imagesSmall.Images.SetKeyName(82, StringResources.GetString(9795));
            this.imagesSmall.Images.SetKeyName(83, StringResources.GetString(9838));
            this.imagesSmall.Images.SetKeyName(84, StringResources.GetString(9877));
            this.imagesSmall.Images.SetKeyName(85, StringResources.GetString(9930));
            this.imagesSmall.Images.SetKeyName(86, StringResources.GetString(9357));
            this.imagesSmall.Images.SetKeyName(87, StringResources.GetString(9967));
            this.imagesSmall.Images.SetKeyName(88, StringResources.GetString(10000));
            this.imagesSmall.Images.SetKeyName(89, StringResources.GetString(10033));
            this.imagesSmall.Images.SetKeyName(90, StringResources.GetString(10070));
            this.imagesSmall.Images.SetKeyName(91, StringResources.GetString(10105));
            this.imagesSmall.Images.SetKeyName(92, StringResources.GetString(10144));
            this.imagesSmall.Images.SetKeyName(93, StringResources.GetString(10173));
            this.imagesSmall.Images.SetKeyName(94, StringResources.GetString(10202));
            this.imagesSmall.Images.SetKeyName(95, StringResources.GetString(10229));
            this.imagesSmall.Images.SetKeyName(96, StringResources.GetString(10260));
            this.imagesSmall.Images.SetKeyName(97, StringResources.GetString(10295));
            this.imagesSmall.Images.SetKeyName(98, StringResources.GetString(10336));
            this.imagesSmall.Images.SetKeyName(99, StringResources.GetString(10367));
            this.imagesSmall.Images.SetKeyName(100, StringResources.GetString(10394));
            this.imagesSmall.Images.SetKeyName(101, StringResources.GetString(10423));
            this.imagesSmall.Images.SetKeyName(102, StringResources.GetString(10462));
            this.imagesSmall.Images.SetKeyName(103, StringResources.GetString(10487));
            this.imagesSmall.Images.SetKeyName(104, StringResources.GetString(10518));
            this.imagesSmall.Images.SetKeyName(105, StringResources.GetString(10549));
            // 
            // barItemNew
            // 
            this.barItemNew.Caption = StringResources.GetString(12592);
            this.barItemNew.Id = 2;
            this.barItemNew.LargeImageIndex = 39;
            this.barItemNew.Name = StringResources.GetString(10646);
            // 
            // barItemGuidelineCommand
            // 
            this.barItemGuidelineCommand.Caption = StringResources.GetString(17854);
            this.barItemGuidelineCommand.Id = 3;
            this.barItemGuidelineCommand.LargeImageIndex = 85;
            this.barItemGuidelineCommand.Name = StringResources.GetString(25174);
            this.barItemGuidelineCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunGuidelineCommand);
            // 
            // barItemMeasures
            // 
            this.barItemMeasures.Caption = StringResources.GetString(44215);
            this.barItemMeasures.Id = 4;
            this.barItemMeasures.LargeImageIndex = 97;
            this.barItemMeasures.Name = StringResources.GetString(29021);
            this.barItemMeasures.ItemClick += new ItemClickEventHandler(this.OnMeasuresClick);
            // 
            // barSubItemExport
            // 
            this.barSubItemExport.Caption = StringResources.GetString(27372);
            this.barSubItemExport.Id = 5;
            this.barSubItemExport.LargeImageIndex = 128;
            this.barSubItemExport.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemDefaultCommand),
                new LinkPersistInfo(this.barItemAddText),
                new LinkPersistInfo(this.barItemRoundRectangle),
                new LinkPersistInfo(this.barSubItemLayerMenu),
                new LinkPersistInfo(this.barItemPolygon),
                new LinkPersistInfo(this.barItemPolyline)});
            this.barSubItemExport.Name = StringResources.GetString(26459);
            // 
            // barItemDefaultCommand
            // 
            this.barItemDefaultCommand.Caption = StringResources.GetString(13585);
            this.barItemDefaultCommand.Id = 105;
            this.barItemDefaultCommand.Name = StringResources.GetString(16992);
            this.barItemDefaultCommand.ItemClick += new ItemClickEventHandler(this.RunDefaultCommand);
            // 
            // barItemAddText
            // 
            this.barItemAddText.Caption = StringResources.GetString(5860);
            this.barItemAddText.Id = 106;
            this.barItemAddText.Name = StringResources.GetString(24398);
            this.barItemAddText.ItemClick += new ItemClickEventHandler(this.ToggleAddTextDialog);
            // 
            // barItemRoundRectangle
            // 
            this.barItemRoundRectangle.Caption = StringResources.GetString(13672);
            this.barItemRoundRectangle.Id = 107;
            this.barItemRoundRectangle.Name = StringResources.GetString(17208);
            this.barItemRoundRectangle.ItemClick += new ItemClickEventHandler(this.OnAddRoundRectangleClick);
            // 
            // barSubItemLayerMenu
            // 
            this.barSubItemLayerMenu.Caption = StringResources.GetString(14016);
            this.barSubItemLayerMenu.Id = 109;
            this.barSubItemLayerMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemEllipseSegments),
                new LinkPersistInfo(this.barItemDrawCommandOne),
                new LinkPersistInfo(this.barItemDrawCommandTwo),
                new LinkPersistInfo(this.barItemDrawCommandThree)});
            this.barSubItemLayerMenu.Name = StringResources.GetString(26667);
            // 
            // barItemEllipseSegments
            // 
            this.barItemEllipseSegments.Caption = StringResources.GetString(44232);
            this.barItemEllipseSegments.Id = 108;
            this.barItemEllipseSegments.Name = StringResources.GetString(17355);
            this.barItemEllipseSegments.ItemClick += new ItemClickEventHandler(this.ResetEllipseSegments);
            // 
            // barItemDrawCommandOne
            // 
            this.barItemDrawCommandOne.Caption = StringResources.GetString(44247);
            this.barItemDrawCommandOne.Id = 110;
            this.barItemDrawCommandOne.Name = StringResources.GetString(44278);
            this.barItemDrawCommandOne.ItemClick += new ItemClickEventHandler(this.OnDrawCommandOneClick);
            // 
            // barItemDrawCommandTwo
            // 
            this.barItemDrawCommandTwo.Caption = StringResources.GetString(44309);
            this.barItemDrawCommandTwo.Id = 111;
            this.barItemDrawCommandTwo.Name = StringResources.GetString(17480);
            this.barItemDrawCommandTwo.ItemClick += new ItemClickEventHandler(this.OnDrawCommandTwoClick);
            // 
            // barItemDrawCommandThree
            // 
            this.barItemDrawCommandThree.Caption = StringResources.GetString(44340);
            this.barItemDrawCommandThree.Id = 112;
            this.barItemDrawCommandThree.Name = StringResources.GetString(17635);
            this.barItemDrawCommandThree.ItemClick += new ItemClickEventHandler(this.OnDrawCommandThreeClick);
            // 
            // barItemPolygon
            // 
            this.barItemPolygon.Caption = StringResources.GetString(13767);
            this.barItemPolygon.Id = 113;
            this.barItemPolygon.Name = StringResources.GetString(17698);
            this.barItemPolygon.ItemClick += new ItemClickEventHandler(this.OnAddPolygonClick);
            // 
            // barItemPolyline
            // 
            this.barItemPolyline.Caption = StringResources.GetString(13850);
            this.barItemPolyline.Id = 114;
            this.barItemPolyline.Name = StringResources.GetString(17765);
            this.barItemPolyline.ItemClick += new ItemClickEventHandler(this.OnAddPolylineClick);
            // 
            // barItemOk
            // 
            this.barItemOk.Caption = StringResources.GetString(44381);
            this.barItemOk.Id = 6;
            this.barItemOk.LargeImageIndex = 7;
            this.barItemOk.Name = StringResources.GetString(10789);
            this.barItemOk.ItemClick += new ItemClickEventHandler(this.OnOkClicked);
            // 
            // barItemCopy
            // 
            this.barItemCopy.Caption = StringResources.GetString(44408);
            this.barItemCopy.Id = 7;
            this.barItemCopy.ItemShortcut = new BarShortcut(Keys.Control | Keys.C);
            this.barItemCopy.Name = StringResources.GetString(11341);
            this.barItemCopy.ItemClick += new ItemClickEventHandler(this.OnCopyClick);
            // 
            // barItemPaste
            // 
            this.barItemPaste.Caption = StringResources.GetString(44417);
            this.barItemPaste.Id = 8;
            this.barItemPaste.ItemShortcut = new BarShortcut(Keys.Control | Keys.V);
            this.barItemPaste.Name = StringResources.GetString(11408);
            this.barItemPaste.ItemClick += new ItemClickEventHandler(this.OnPasteClick);
            // 
            // barItemCut
            // 
            this.barItemCut.Caption = StringResources.GetString(44428);
            this.barItemCut.Id = 9;
            this.barItemCut.ItemShortcut = new BarShortcut(Keys.Control | Keys.X);
            this.barItemCut.Name = StringResources.GetString(11264);
            this.barItemCut.ItemClick += new ItemClickEventHandler(this.OnCutClick);
            // 
            // barItemDelete
            // 
            this.barItemDelete.Caption = StringResources.GetString(44435);
            this.barItemDelete.Id = 10;
            this.barItemDelete.ItemShortcut = new BarShortcut(Keys.Delete);
            this.barItemDelete.Name = StringResources.GetString(11479);
            this.barItemDelete.ItemClick += new ItemClickEventHandler(this.OnDeleteClick);
            // 
            // barItemUndo
            // 
            this.barItemUndo.Caption = StringResources.GetString(44448);
            this.barItemUndo.Id = 11;
            this.barItemUndo.ItemShortcut = new BarShortcut(Keys.Control | Keys.Z);
            this.barItemUndo.Name = StringResources.GetString(11921);
            this.barItemUndo.ItemClick += new ItemClickEventHandler(this.OnUndoClick);
            // 
            // barItemRedo
            // 
            this.barItemRedo.Caption = StringResources.GetString(44457);
            this.barItemRedo.Id = 12;
            this.barItemRedo.ItemShortcut = new BarShortcut(Keys.Control | Keys.Y);
            this.barItemRedo.Name = StringResources.GetString(11970);
            this.barItemRedo.ItemClick += new ItemClickEventHandler(this.OnRedoClick);
            // 
            // barSubItemOrder
            // 
            this.barSubItemOrder.Caption = StringResources.GetString(26444);
            this.barSubItemOrder.Id = 13;
            this.barSubItemOrder.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemBringToFront),
                new LinkPersistInfo(this.barItemSendToBack),
                new LinkPersistInfo(this.barItemMoveForward),
                new LinkPersistInfo(this.barItemSendBackwards)});
            this.barSubItemOrder.Name = StringResources.GetString(11600);
            // 
            // barItemBringToFront
            // 
            this.barItemBringToFront.Caption = StringResources.GetString(11983);
            this.barItemBringToFront.Id = 14;
            this.barItemBringToFront.Name = StringResources.GetString(12061);
            this.barItemBringToFront.ItemClick += new ItemClickEventHandler(this.OnBringToFrontClick);
            // 
            // barItemSendToBack
            // 
            this.barItemSendToBack.Caption = StringResources.GetString(12080);
            this.barItemSendToBack.Id = 15;
            this.barItemSendToBack.Name = StringResources.GetString(12150);
            this.barItemSendToBack.ItemClick += new ItemClickEventHandler(this.OnSendToBackClick);
            // 
            // barItemMoveForward
            // 
            this.barItemMoveForward.Caption = StringResources.GetString(12167);
            this.barItemMoveForward.Id = 16;
            this.barItemMoveForward.Name = StringResources.GetString(12259);
            this.barItemMoveForward.ItemClick += new ItemClickEventHandler(this.OnMoveForwardClick);
            // 
            // barItemSendBackwards
            // 
            this.barItemSendBackwards.Caption = StringResources.GetString(12288);
            this.barItemSendBackwards.Id = 17;
            this.barItemSendBackwards.Name = StringResources.GetString(12380);
            this.barItemSendBackwards.ItemClick += new ItemClickEventHandler(this.OnSendBackwardsClick);
            // 
            // barSubItemAlignHorizontal
            // 
            this.barSubItemAlignHorizontal.Caption = StringResources.GetString(26482);
            this.barSubItemAlignHorizontal.Id = 18;
            this.barSubItemAlignHorizontal.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemAlignLeft),
                new LinkPersistInfo(this.barItemAlignCenter),
                new LinkPersistInfo(this.barItemCenterHorizontally),
                new LinkPersistInfo(this.barItemDistributeHorizontally),
                new LinkPersistInfo(this.barItemAlignRight)});
            this.barSubItemAlignHorizontal.Name = StringResources.GetString(12801);
            // 
            // barItemAlignLeft
            // 
            this.barItemAlignLeft.Caption = StringResources.GetString(21266);
            this.barItemAlignLeft.Id = 19;
            this.barItemAlignLeft.Name = StringResources.GetString(21346);
            this.barItemAlignLeft.ItemClick += new ItemClickEventHandler(this.OnAlignLeftClick);
            // 
            // barItemAlignCenter
            // 
            this.barItemAlignCenter.Caption = StringResources.GetString(21369);
            this.barItemAlignCenter.Id = 20;
            this.barItemAlignCenter.Name = StringResources.GetString(21481);
            this.barItemAlignCenter.ItemClick += new ItemClickEventHandler(this.OnAlignCenterClick);
            // 
            // barItemCenterHorizontally
            // 
            this.barItemCenterHorizontally.Caption = StringResources.GetString(21520);
            this.barItemCenterHorizontally.Id = 21;
            this.barItemCenterHorizontally.Name = StringResources.GetString(21638);
            this.barItemCenterHorizontally.ItemClick += new ItemClickEventHandler(this.OnCenterHorizontallyClick);
            // 
            // barItemDistributeHorizontally
            // 
            this.barItemDistributeHorizontally.Caption = StringResources.GetString(21679);
            this.barItemDistributeHorizontally.Id = 22;
            this.barItemDistributeHorizontally.Name = StringResources.GetString(44466);
            this.barItemDistributeHorizontally.ItemClick += new ItemClickEventHandler(this.OnDistributeHorizontallyClick);
            // 
            // barItemAlignRight
            // 
            this.barItemAlignRight.Caption = StringResources.GetString(21810);
            this.barItemAlignRight.Id = 23;
            this.barItemAlignRight.Name = StringResources.GetString(44497);
            this.barItemAlignRight.ItemClick += new ItemClickEventHandler(this.OnAlignRightClick);
            // 
            // barSubItemAlignVertical
            // 
            this.barSubItemAlignVertical.Caption = StringResources.GetString(26591);
            this.barSubItemAlignVertical.Id = 24;
            this.barSubItemAlignVertical.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemAlignTop),
                new LinkPersistInfo(this.barItemAlignMiddle),
                new LinkPersistInfo(this.barItemCenterVertically),
                new LinkPersistInfo(this.barItemDistributeVertically),
                new LinkPersistInfo(this.barItemAlignBottom)});
            this.barSubItemAlignVertical.Name = StringResources.GetString(14064);
            // 
            // barItemAlignTop
            // 
            this.barItemAlignTop.Caption = StringResources.GetString(21919);
            this.barItemAlignTop.Id = 25;
            this.barItemAlignTop.Name = StringResources.GetString(28612);
            this.barItemAlignTop.ItemClick += new ItemClickEventHandler(this.OnAlignTopClick);
            // 
            // barItemAlignMiddle
            // 
            this.barItemAlignMiddle.Caption = StringResources.GetString(22020);
            this.barItemAlignMiddle.Id = 26;
            this.barItemAlignMiddle.Name = StringResources.GetString(28236);
            this.barItemAlignMiddle.ItemClick += new ItemClickEventHandler(this.OnAlignMiddleClick);
            // 
            // barItemCenterVertically
            // 
            this.barItemCenterVertically.Caption = StringResources.GetString(44528);
            this.barItemCenterVertically.Id = 27;
            this.barItemCenterVertically.Name = StringResources.GetString(27526);
            this.barItemCenterVertically.ItemClick += new ItemClickEventHandler(this.OnCenterVerticallyClick);
            // 
            // barItemDistributeVertically
            // 
            this.barItemDistributeVertically.Caption = StringResources.GetString(21679);
            this.barItemDistributeVertically.Id = 28;
            this.barItemDistributeVertically.Name = StringResources.GetString(12684);
            this.barItemDistributeVertically.ItemClick += new ItemClickEventHandler(this.OnDistributeVerticallyClick);
            // 
            // barItemAlignBottom
            // 
            this.barItemAlignBottom.Caption = StringResources.GetString(22420);
            this.barItemAlignBottom.Id = 29;
            this.barItemAlignBottom.Name = StringResources.GetString(12902);
            this.barItemAlignBottom.ItemClick += new ItemClickEventHandler(this.OnAlignBottomClick);
            // 
            // barCheckShowNumbers
            // 
            this.barCheckShowNumbers.Caption = StringResources.GetString(28794);
            this.barCheckShowNumbers.Id = 30;
            this.barCheckShowNumbers.Name = StringResources.GetString(28821);
            this.barCheckShowNumbers.CheckedChanged += new ItemClickEventHandler(this.OnShowControlPointNumbersClick);
            // 
            // barItemCenterView
            // 
            this.barItemCenterView.Caption = StringResources.GetString(37078);
            this.barItemCenterView.Id = 31;
            this.barItemCenterView.Name = StringResources.GetString(12999);
            this.barItemCenterView.ItemClick += new ItemClickEventHandler(this.OnCenterViewClick);
            // 
            // barItemEditCommand
            // 
            this.barItemEditCommand.Caption = StringResources.GetString(15863);
            this.barItemEditCommand.Id = 32;
            this.barItemEditCommand.Name = StringResources.GetString(13108);
            this.barItemEditCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunEditCommand);
            // 
            // barItemDrawCommand
            // 
            this.barItemDrawCommand.Caption = StringResources.GetString(44565);
            this.barItemDrawCommand.Id = 33;
            this.barItemDrawCommand.Name = StringResources.GetString(13195);
            this.barItemDrawCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunDrawCommand);
            // 
            // barItemZoomIn
            // 
            this.barItemZoomIn.Caption = StringResources.GetString(36856);
            this.barItemZoomIn.Id = 34;
            this.barItemZoomIn.Name = StringResources.GetString(13290);
            this.barItemZoomIn.ItemClick += new ItemClickEventHandler(this.OnZoomInClick);
            // 
            // barItemZoomOut
            // 
            this.barItemZoomOut.Caption = StringResources.GetString(36903);
            this.barItemZoomOut.Id = 35;
            this.barItemZoomOut.Name = StringResources.GetString(13399);
            this.barItemZoomOut.ItemClick += new ItemClickEventHandler(this.OnZoomOutClick);
            // 
            // barItemZoomPrevious
            // 
            this.barItemZoomPrevious.Caption = StringResources.GetString(44588);
            this.barItemZoomPrevious.Id = 36;
            this.barItemZoomPrevious.Name = StringResources.GetString(27700);
            this.barItemZoomPrevious.ItemClick += new ItemClickEventHandler(this.OnZoomPreviousClick);
            // 
            // barItemRegenerate
            // 
            this.barItemRegenerate.Caption = StringResources.GetString(44607);
            this.barItemRegenerate.Id = 37;
            this.barItemRegenerate.Name = StringResources.GetString(13641);
            this.barItemRegenerate.ItemClick += new ItemClickEventHandler(this.RegenerateAllMapControls);
            // 
            // barCheckShowGrid
            // 
            this.barCheckShowGrid.Caption = StringResources.GetString(20161);
            this.barCheckShowGrid.Id = 38;
            this.barCheckShowGrid.Name = StringResources.GetString(20217);
            this.barCheckShowGrid.CheckedChanged += new ItemClickEventHandler(this.ToggleGridVisibility);
            // 
            // barCheckSnapToGrid
            // 
            this.barCheckSnapToGrid.Caption = StringResources.GetString(20078);
            this.barCheckSnapToGrid.Id = 39;
            this.barCheckSnapToGrid.Name = StringResources.GetString(20134);
            this.barCheckSnapToGrid.CheckedChanged += new ItemClickEventHandler(this.ToggleSnapToGrid);
            // 
            // barItemConfigureGrid
            // 
            this.barItemConfigureGrid.Caption = StringResources.GetString(20240);
            this.barItemConfigureGrid.Id = 40;
            this.barItemConfigureGrid.Name = StringResources.GetString(13736);
            this.barItemConfigureGrid.ItemClick += new ItemClickEventHandler(this.ShowGridSettings);
            // 
            // barItemGradientEditor
            // 
            this.barItemGradientEditor.Caption = StringResources.GetString(28994);
            this.barItemGradientEditor.Id = 41;
            this.barItemGradientEditor.Name = StringResources.GetString(13819);
            this.barItemGradientEditor.ItemClick += new ItemClickEventHandler(this.ShowGradientEditor);
            // 
            // barItemAbout
            // 
            this.barItemAbout.Caption = StringResources.GetString(12592);
            this.barItemAbout.Id = 42;
            this.barItemAbout.Name = StringResources.GetString(13906);
            // 
            // barItemSelectAll
            // 
            this.barItemSelectAll.Caption = StringResources.GetString(13139);
            this.barItemSelectAll.Id = 43;
            this.barItemSelectAll.Name = StringResources.GetString(13985);
            this.barItemSelectAll.ItemClick += new ItemClickEventHandler(this.OnSelectAllClick);
            // 
            // barItemUnselectAll
            // 
            this.barItemUnselectAll.Caption = StringResources.GetString(13226);
            this.barItemUnselectAll.Id = 44;
            this.barItemUnselectAll.Name = StringResources.GetString(14133);
            this.barItemUnselectAll.ItemClick += new ItemClickEventHandler(this.OnUnselectAllClick);
            // 
            // barItemAccuSnapConfig
            // 
            this.barItemAccuSnapConfig.Caption = StringResources.GetString(16567);
            this.barItemAccuSnapConfig.Id = 45;
            this.barItemAccuSnapConfig.Name = StringResources.GetString(14246);
            this.barItemAccuSnapConfig.ItemClick += new ItemClickEventHandler(this.OnAccuSnapConfigClick);
            // 
            // barItemClearVertexSnaps
            // 
            this.barItemClearVertexSnaps.Caption = StringResources.GetString(16688);
            this.barItemClearVertexSnaps.Id = 46;
            this.barItemClearVertexSnaps.Name = StringResources.GetString(14359);
            this.barItemClearVertexSnaps.ItemClick += new ItemClickEventHandler(this.ClearVertexSnaps);
            // 
            // barItemAccuDrawConfig
            // 
            this.barItemAccuDrawConfig.Caption = StringResources.GetString(16827);
            this.barItemAccuDrawConfig.Id = 47;
            this.barItemAccuDrawConfig.Name = StringResources.GetString(14510);
            this.barItemAccuDrawConfig.ItemClick += new ItemClickEventHandler(this.OnAccuDrawConfigClick);
            // 
            // barItemRotateAccuDraw
            // 
            this.barItemRotateAccuDraw.Caption = StringResources.GetString(16948);
            this.barItemRotateAccuDraw.Id = 48;
            this.barItemRotateAccuDraw.Name = StringResources.GetString(14676);
            this.barItemRotateAccuDraw.ItemClick += new ItemClickEventHandler(this.OnRotateAccuDrawClick);
            // 
            // barItemShowUnrotated
            // 
            this.barItemShowUnrotated.Caption = StringResources.GetString(17023);
            this.barItemShowUnrotated.Id = 49;
            this.barItemShowUnrotated.Name = StringResources.GetString(14853);
            this.barItemShowUnrotated.ItemClick += new ItemClickEventHandler(this.OnShowUnRotatedClick);
            // 
            // barItemSnapOrigin
            // 
            this.barItemSnapOrigin.Caption = StringResources.GetString(17106);
            this.barItemSnapOrigin.Hint = StringResources.GetString(44622);
            this.barItemSnapOrigin.Id = 50;
            this.barItemSnapOrigin.ItemShortcut = new BarShortcut(Keys.Control | Keys.O);
            this.barItemSnapOrigin.Name = StringResources.GetString(15056);
            this.barItemSnapOrigin.ItemClick += new ItemClickEventHandler(this.OnSnapOriginClick);
            // 
            // barItemUpdateBounds
            // 
            this.barItemUpdateBounds.Caption = StringResources.GetString(17511);
            this.barItemUpdateBounds.Id = 51;
            this.barItemUpdateBounds.Name = StringResources.GetString(44697);
            this.barItemUpdateBounds.ItemClick += new ItemClickEventHandler(this.OnUpdateBoundsClick);
            // 
            // barItemRebuildTree
            // 
            this.barItemRebuildTree.Caption = StringResources.GetString(17386);
            this.barItemRebuildTree.Id = 52;
            this.barItemRebuildTree.Name = StringResources.GetString(27588);
            this.barItemRebuildTree.ItemClick += new ItemClickEventHandler(this.OnRebuildTreeClick);
            // 
            // barSubItemTools
            // 
            this.barSubItemTools.Caption = StringResources.GetString(44728);
            this.barSubItemTools.Id = 53;
            this.barSubItemTools.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemSelectCommand),
                new LinkPersistInfo(this.barItemMoveCommand),
                new LinkPersistInfo(this.barItemRotateCommand)});
            this.barSubItemTools.Name = StringResources.GetString(14577);
            // 
            // barItemSelectCommand
            // 
            this.barItemSelectCommand.Caption = StringResources.GetString(17666);
            this.barItemSelectCommand.Id = 115;
            this.barItemSelectCommand.Name = StringResources.GetString(17823);
            this.barItemSelectCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunSelectCommand);
            // 
            // barItemMoveCommand
            // 
            this.barItemMoveCommand.Caption = StringResources.GetString(17729);
            this.barItemMoveCommand.Id = 116;
            this.barItemMoveCommand.Name = StringResources.GetString(17922);
            this.barItemMoveCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunMoveCommand);
            // 
            // barItemRotateCommand
            // 
            this.barItemRotateCommand.Caption = StringResources.GetString(16948);
            this.barItemRotateCommand.Id = 117;
            this.barItemRotateCommand.Name = StringResources.GetString(18035);
            this.barItemRotateCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunRotateCommand);
            // 
            // barSubItemSettings
            // 
            this.barSubItemSettings.Caption = StringResources.GetString(24106);
            this.barSubItemSettings.Id = 54;
            this.barSubItemSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemPolygonCommand),
                new LinkPersistInfo(this.barItemPolylineCommand),
                new LinkPersistInfo(this.barItemTextCommand),
                new LinkPersistInfo(this.barItemImageCommand),
                new LinkPersistInfo(this.barItemLayerCommand),
                new LinkPersistInfo(this.barItemStyleCommand)});
            this.barSubItemSettings.Name = StringResources.GetString(26568);
            // 
            // barItemPolygonCommand
            // 
            this.barItemPolygonCommand.Caption = StringResources.GetString(44745);
            this.barItemPolygonCommand.Id = 118;
            this.barItemPolygonCommand.Name = StringResources.GetString(18156);
            this.barItemPolygonCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunPolygonCommand);
            // 
            // barItemPolylineCommand
            // 
            this.barItemPolylineCommand.Caption = StringResources.GetString(18274);
            this.barItemPolylineCommand.Id = 119;
            this.barItemPolylineCommand.Name = StringResources.GetString(18243);
            this.barItemPolylineCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunPolylineCommand);
            // 
            // barItemTextCommand
            // 
            this.barItemTextCommand.Caption = StringResources.GetString(18351);
            this.barItemTextCommand.Id = 120;
            this.barItemTextCommand.Name = StringResources.GetString(44758);
            this.barItemTextCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunTextCommand);
            // 
            // barItemImageCommand
            // 
            this.barItemImageCommand.Caption = StringResources.GetString(18446);
            this.barItemImageCommand.Id = 121;
            this.barItemImageCommand.Name = StringResources.GetString(18320);
            this.barItemImageCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunImageCommand);
            // 
            // barItemLayerCommand
            // 
            this.barItemLayerCommand.Caption = StringResources.GetString(18537);
            this.barItemLayerCommand.Id = 122;
            this.barItemLayerCommand.Name = StringResources.GetString(18415);
            this.barItemLayerCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunLayerCommand);
            // 
            // barItemStyleCommand
            // 
            this.barItemStyleCommand.Caption = StringResources.GetString(18640);
            this.barItemStyleCommand.Id = 123;
            this.barItemStyleCommand.Name = StringResources.GetString(18506);
            this.barItemStyleCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunStyleCommand);
            // 
            // barItemTextTool
            // 
            this.barItemTextTool.Caption = StringResources.GetString(44789);
            this.barItemTextTool.Id = 55;
            this.barItemTextTool.Name = StringResources.GetString(28963);
            // 
            // barItemShapeTool
            // 
            this.barItemShapeTool.Caption = StringResources.GetString(44806);
            this.barItemShapeTool.Id = 56;
            this.barItemShapeTool.Name = StringResources.GetString(28396);
            // 
            // barItemSelectionToPolygon
            // 
            this.barItemSelectionToPolygon.Caption = StringResources.GetString(44829);
            this.barItemSelectionToPolygon.Id = 57;
            this.barItemSelectionToPolygon.Name = StringResources.GetString(18853);
            this.barItemSelectionToPolygon.ItemClick += new ItemClickEventHandler(this.OnSelectionToPolygonClick);
            // 
            // barItemSelectionToPolyline
            // 
            this.barItemSelectionToPolyline.Caption = StringResources.GetString(18886);
            this.barItemSelectionToPolyline.Id = 58;
            this.barItemSelectionToPolyline.Name = StringResources.GetString(19002);
            this.barItemSelectionToPolyline.ItemClick += new ItemClickEventHandler(this.OnSelectionToPolylineClick);
            // 
            // barItemMeasureCommand
            // 
            this.barItemMeasureCommand.Caption = StringResources.GetString(19118);
            this.barItemMeasureCommand.Id = 60;
            this.barItemMeasureCommand.Name = StringResources.GetString(44862);
            this.barItemMeasureCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunMeasureCommand);
            // 
            // barItemAlignCommand
            // 
            this.barItemAlignCommand.Caption = StringResources.GetString(19243);
            this.barItemAlignCommand.Id = 61;
            this.barItemAlignCommand.Name = StringResources.GetString(44893);
            this.barItemAlignCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunAlignCommand);
            // 
            // barItemCheckedCommand
            // 
            this.barItemCheckedCommand.Caption = StringResources.GetString(19041);
            this.barItemCheckedCommand.Id = 62;
            this.barItemCheckedCommand.Name = StringResources.GetString(20304);
            this.barItemCheckedCommand.ItemClick += new ItemClickEventHandler(this.OnCheckedCommandClick);
            // 
            // barItemDeleteGuideline
            // 
            this.barItemDeleteGuideline.Caption = StringResources.GetString(44924);
            this.barItemDeleteGuideline.Id = 63;
            this.barItemDeleteGuideline.Name = StringResources.GetString(15582);
            this.barItemDeleteGuideline.ItemClick += new ItemClickEventHandler(this.OnDeleteGuidelineClick);
            // 
            // barItemClearGuides
            // 
            this.barItemClearGuides.Caption = StringResources.GetString(44951);
            this.barItemClearGuides.Id = 64;
            this.barItemClearGuides.Name = StringResources.GetString(15687);
            this.barItemClearGuides.ItemClick += new ItemClickEventHandler(this.ClearGuides);
            // 
            // barCheckSnapToGuides
            // 
            this.barCheckSnapToGuides.Caption = StringResources.GetString(19548);
            this.barCheckSnapToGuides.Id = 65;
            this.barCheckSnapToGuides.Name = StringResources.GetString(19628);
            this.barCheckSnapToGuides.CheckedChanged += new ItemClickEventHandler(this.ToggleSnapToGuides);
            // 
            // barItemEditVertex
            // 
            this.barItemEditVertex.Caption = StringResources.GetString(44984);
            this.barItemEditVertex.Id = 66;
            this.barItemEditVertex.Name = StringResources.GetString(22663);
            this.barItemEditVertex.ItemClick += new ItemClickEventHandler(this.EditSelectedVertex);
            // 
            // barItemSelectNextNode
            // 
            this.barItemSelectNextNode.Caption = StringResources.GetString(22684);
            this.barItemSelectNextNode.Id = 67;
            this.barItemSelectNextNode.Name = StringResources.GetString(22740);
            this.barItemSelectNextNode.ItemClick += new ItemClickEventHandler(this.SelectNextNode);
            // 
            // barItemDeleteVertex
            // 
            this.barItemDeleteVertex.Caption = StringResources.GetString(22773);
            this.barItemDeleteVertex.Id = 68;
            this.barItemDeleteVertex.Name = StringResources.GetString(22873);
            this.barItemDeleteVertex.ItemClick += new ItemClickEventHandler(this.DeleteSelectedVertex);
            // 
            // barItemSnapCommand
            // 
            this.barItemSnapCommand.Caption = StringResources.GetString(17953);
            this.barItemSnapCommand.Id = 72;
            this.barItemSnapCommand.Name = StringResources.GetString(16091);
            this.barItemSnapCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunSnapCommand);
            // 
            // barItemGridCommand
            // 
            this.barItemGridCommand.Caption = StringResources.GetString(18066);
            this.barItemGridCommand.Id = 73;
            this.barItemGridCommand.Name = StringResources.GetString(16172);
            this.barItemGridCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunGridCommand);
            // 
            // galleryStyles
            // 
            this.galleryStyles.Caption = StringResources.GetString(25036);
            this.galleryStyles.Gallery.ItemClick += new GalleryItemClickEventHandler(this.ApplyGalleryStyle);
            this.galleryStyles.Id = 74;
            this.galleryStyles.Name = StringResources.GetString(25061);
            // 
            // barEditX
            // 
            this.barEditX.Caption = StringResources.GetString(20522);
            this.barEditX.Edit = this.repositoryX;
            this.barEditX.Id = 75;
            this.barEditX.Name = StringResources.GetString(20600);
            this.barEditX.EditValueChanged += new EventHandler(this.TranslateSelectionX);
            // 
            // repositoryX
            // 
            this.repositoryX.AutoHeight = false;
            this.repositoryX.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.repositoryX.Name = StringResources.GetString(20622);
            // 
            // barEditY
            // 
            this.barEditY.Caption = StringResources.GetString(20669);
            this.barEditY.Edit = this.repositoryY;
            this.barEditY.Id = 76;
            this.barEditY.Name = StringResources.GetString(20751);
            this.barEditY.EditValueChanged += new EventHandler(this.TranslateSelectionY);
            // 
            // repositoryY
            // 
            this.repositoryY.AutoHeight = false;
            this.repositoryY.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.repositoryY.Name = StringResources.GetString(20768);
            // 
            // barEditWidth
            // 
            this.barEditWidth.Caption = StringResources.GetString(20815);
            this.barEditWidth.Edit = this.repositoryWidth;
            this.barEditWidth.Id = 77;
            this.barEditWidth.Name = StringResources.GetString(20891);
            this.barEditWidth.EditValueChanged += new EventHandler(this.ScaleSelectionWidth);
            // 
            // repositoryWidth
            // 
            this.repositoryWidth.AutoHeight = false;
            this.repositoryWidth.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.repositoryWidth.Name = StringResources.GetString(20916);
            // 
            // barEditHeight
            // 
            this.barEditHeight.Caption = StringResources.GetString(20963);
            this.barEditHeight.Edit = this.repositoryHeight;
            this.barEditHeight.Id = 78;
            this.barEditHeight.Name = StringResources.GetString(21043);
            this.barEditHeight.EditValueChanged += new EventHandler(this.ScaleSelectionHeight);
            // 
            // repositoryHeight
            // 
            this.repositoryHeight.AutoHeight = false;
            this.repositoryHeight.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.repositoryHeight.Name = StringResources.GetString(21070);
            // 
            // galleryWordArt
            // 
            this.galleryWordArt.Caption = StringResources.GetString(29108);
            this.galleryWordArt.Gallery.ItemClick += new GalleryItemClickEventHandler(this.OnWordArtGalleryItemClick);
            this.galleryWordArt.Id = 79;
            this.galleryWordArt.Name = StringResources.GetString(25218);
            // 
            // barEditFont
            // 
            this.barEditFont.Caption = StringResources.GetString(25320);
            this.barEditFont.Edit = this.repositoryFont;
            this.barEditFont.Id = 80;
            this.barEditFont.Name = StringResources.GetString(25343);
            this.barEditFont.Width = 100;
            this.barEditFont.EditValueChanged += new EventHandler(this.OnFontEditChanged);
            // 
            // repositoryFont
            // 
            this.repositoryFont.AutoHeight = false;
            this.repositoryFont.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repositoryFont.Name = StringResources.GetString(32646);
            // 
            // barEditFontSize
            // 
            this.barEditFontSize.Caption = StringResources.GetString(25411);
            this.barEditFontSize.Edit = this.repositoryFontSize;
            this.barEditFontSize.Id = 81;
            this.barEditFontSize.Name = StringResources.GetString(25434);
            this.barEditFontSize.Width = 100;
            this.barEditFontSize.EditValueChanged += new EventHandler(this.OnFontSizeChanged);
            // 
            // repositoryFontSize
            // 
            this.repositoryFontSize.AutoHeight = false;
            this.repositoryFontSize.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repositoryFontSize.Name = StringResources.GetString(15193);
            // 
            // barEditColor
            // 
            this.barEditColor.Caption = StringResources.GetString(26231);
            this.barEditColor.Edit = this.repositoryColor;
            this.barEditColor.Id = 82;
            this.barEditColor.Name = StringResources.GetString(26256);
            this.barEditColor.Width = 100;
            this.barEditColor.EditValueChanged += new EventHandler(this.OnTextColorChanged);
            // 
            // repositoryColor
            // 
            this.repositoryColor.AutoHeight = false;
            this.repositoryColor.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repositoryColor.Name = StringResources.GetString(26279);
            // 
            // barItemClearOutline
            // 
            this.barItemClearOutline.Caption = StringResources.GetString(26328);
            this.barItemClearOutline.Id = 96;
            this.barItemClearOutline.Name = StringResources.GetString(16657);
            this.barItemClearOutline.ItemClick += new ItemClickEventHandler(this.ClearTextOutline);
            // 
            // barCheckDropShadow
            // 
            this.barCheckDropShadow.Caption = StringResources.GetString(26384);
            this.barCheckDropShadow.Id = 97;
            this.barCheckDropShadow.Name = StringResources.GetString(26407);
            this.barCheckDropShadow.CheckedChanged += new ItemClickEventHandler(this.ApplyDropShadow);
            // 
            // statusMessage
            // 
            this.statusMessage.Caption = StringResources.GetString(19907);
            this.statusMessage.Id = 98;
            this.statusMessage.Name = StringResources.GetString(19918);
            this.statusMessage.TextAlignment = StringAlignment.Near;
            // 
            // statusDelta
            // 
            this.statusDelta.Alignment = BarItemLinkAlignment.Right;
            this.statusDelta.Caption = StringResources.GetString(19937);
            this.statusDelta.Id = 99;
            this.statusDelta.Name = StringResources.GetString(19948);
            this.statusDelta.TextAlignment = StringAlignment.Near;
            // 
            // statusCoordinates
            // 
            this.statusCoordinates.Alignment = BarItemLinkAlignment.Right;
            this.statusCoordinates.Caption = StringResources.GetString(19937);
            this.statusCoordinates.Id = 100;
            this.statusCoordinates.Name = StringResources.GetString(19983);
            this.statusCoordinates.TextAlignment = StringAlignment.Near;
            // 
            // statusScale
            // 
            this.statusScale.Alignment = BarItemLinkAlignment.Right;
            this.statusScale.Caption = StringResources.GetString(20014);
            this.statusScale.Id = 101;
            this.statusScale.Name = StringResources.GetString(20021);
            this.statusScale.TextAlignment = StringAlignment.Near;
            // 
            // barItemViewCommand
            // 
            this.barItemViewCommand.Caption = StringResources.GetString(45019);
            this.barItemViewCommand.Id = 103;
            this.barItemViewCommand.Name = StringResources.GetString(16796);
            this.barItemViewCommand.ItemClick += new ItemClickEventHandler(this.ClearAndRunViewCommand);
            // 
            // barItemZoomSelection
            // 
            this.barItemZoomSelection.Caption = StringResources.GetString(45026);
            this.barItemZoomSelection.Id = 104;
            this.barItemZoomSelection.Name = StringResources.GetString(16917);
            this.barItemZoomSelection.ItemClick += new ItemClickEventHandler(this.OnZoomToSelectionClick);
            // 
            // barCheckGuides
            // 
            this.barCheckGuides.Caption = StringResources.GetString(19669);
            this.barCheckGuides.Id = 124;
            this.barCheckGuides.Name = StringResources.GetString(19735);
            this.barCheckGuides.CheckedChanged += new ItemClickEventHandler(this.OnShowGuidesToggled);
            // 
            // barItemDeleteFile
            // 
            this.barItemDeleteFile.Caption = StringResources.GetString(45061);
            this.barItemDeleteFile.Id = 125;
            this.barItemDeleteFile.Name = StringResources.GetString(18609);
            this.barItemDeleteFile.ItemClick += new ItemClickEventHandler(this.DeleteSettingsFile);
            // 
            // barItemPreferences
            // 
            this.barItemPreferences.Caption = StringResources.GetString(23704);
            this.barItemPreferences.Id = 126;
            this.barItemPreferences.Name = StringResources.GetString(45104);
            this.barItemPreferences.ItemClick += new ItemClickEventHandler(this.ShowPreferences);
            // 
            // buttonGroupFontStyle
            // 
            this.buttonGroupFontStyle.Caption = StringResources.GetString(45135);
            this.buttonGroupFontStyle.Id = 127;
            this.buttonGroupFontStyle.ItemLinks.Add(this.barCheckBold);
            this.buttonGroupFontStyle.ItemLinks.Add(this.barCheckItalic);
            this.buttonGroupFontStyle.ItemLinks.Add(this.barCheckUnderline);
            this.buttonGroupFontStyle.ItemLinks.Add(this.barCheckStrikeout);
            this.buttonGroupFontStyle.Name = StringResources.GetString(25644);
            // 
            // barCheckBold
            // 
            this.barCheckBold.Caption = StringResources.GetString(25669);
            this.barCheckBold.Id = 128;
            this.barCheckBold.ImageIndex = 52;
            this.barCheckBold.Name = StringResources.GetString(25678);
            this.barCheckBold.CheckedChanged += new ItemClickEventHandler(this.OnBoldItemClick);
            // 
            // barCheckItalic
            // 
            this.barCheckItalic.Caption = StringResources.GetString(25703);
            this.barCheckItalic.Id = 129;
            this.barCheckItalic.ImageIndex = 53;
            this.barCheckItalic.Name = StringResources.GetString(25716);
            this.barCheckItalic.CheckedChanged += new ItemClickEventHandler(this.OnItalicItemClick);
            // 
            // barCheckUnderline
            // 
            this.barCheckUnderline.Caption = StringResources.GetString(25745);
            this.barCheckUnderline.Id = 130;
            this.barCheckUnderline.ImageIndex = 55;
            this.barCheckUnderline.Name = StringResources.GetString(25764);
            this.barCheckUnderline.CheckedChanged += new ItemClickEventHandler(this.OnUnderlineItemClick);
            // 
            // barCheckStrikeout
            // 
            this.barCheckStrikeout.Caption = StringResources.GetString(25799);
            this.barCheckStrikeout.Id = 131;
            this.barCheckStrikeout.ImageIndex = 54;
            this.barCheckStrikeout.Name = StringResources.GetString(25818);
            this.barCheckStrikeout.CheckedChanged += new ItemClickEventHandler(this.OnStrikeoutItemClick);
            // 
            // buttonGroupAlign
            // 
            this.buttonGroupAlign.Caption = StringResources.GetString(25853);
            this.buttonGroupAlign.Id = 132;
            this.buttonGroupAlign.ItemLinks.Add(this.barCheckAlignNear);
            this.buttonGroupAlign.ItemLinks.Add(this.barCheckAlignCenter);
            this.buttonGroupAlign.ItemLinks.Add(this.barCheckAlignFar);
            this.buttonGroupAlign.Name = StringResources.GetString(25886);
            // 
            // barCheckAlignNear
            // 
            this.barCheckAlignNear.Caption = StringResources.GetString(25921);
            this.barCheckAlignNear.Id = 133;
            this.barCheckAlignNear.ImageIndex = 57;
            this.barCheckAlignNear.Name = StringResources.GetString(25930);
            this.barCheckAlignNear.CheckedChanged += new ItemClickEventHandler(this.OnAlignNearItemClick);
            // 
            // barCheckAlignCenter
            // 
            this.barCheckAlignCenter.Caption = StringResources.GetString(25965);
            this.barCheckAlignCenter.Id = 134;
            this.barCheckAlignCenter.ImageIndex = 56;
            this.barCheckAlignCenter.Name = StringResources.GetString(25978);
            this.barCheckAlignCenter.CheckedChanged += new ItemClickEventHandler(this.OnAlignCenterItemClick);
            // 
            // barCheckAlignFar
            // 
            this.barCheckAlignFar.Caption = StringResources.GetString(26017);
            this.barCheckAlignFar.Id = 135;
            this.barCheckAlignFar.ImageIndex = 58;
            this.barCheckAlignFar.Name = StringResources.GetString(26028);
            this.barCheckAlignFar.CheckedChanged += new ItemClickEventHandler(this.OnAlignFarItemClick);
            // 
            // buttonGroupLineAlign
            // 
            this.buttonGroupLineAlign.Caption = StringResources.GetString(26117);
            this.buttonGroupLineAlign.Id = 136;
            this.buttonGroupLineAlign.ItemLinks.Add(this.barCheckLineAlignNear);
            this.buttonGroupLineAlign.ItemLinks.Add(this.barCheckLineAlignCenter);
            this.buttonGroupLineAlign.ItemLinks.Add(this.barCheckLineAlignFar);
            this.buttonGroupLineAlign.Name = StringResources.GetString(26084);
            // 
            // barCheckLineAlignNear
            // 
            this.barCheckLineAlignNear.Caption = StringResources.GetString(26117);
            this.barCheckLineAlignNear.Id = 137;
            this.barCheckLineAlignNear.ImageIndex = 61;
            this.barCheckLineAlignNear.Name = StringResources.GetString(26124);
            this.barCheckLineAlignNear.CheckedChanged += new ItemClickEventHandler(this.OnLineAlignNearItemClick);
            // 
            // barCheckLineAlignCenter
            // 
            this.barCheckLineAlignCenter.Caption = StringResources.GetString(26147);
            this.barCheckLineAlignCenter.Id = 138;
            this.barCheckLineAlignCenter.ImageIndex = 60;
            this.barCheckLineAlignCenter.Name = StringResources.GetString(26160);
            this.barCheckLineAlignCenter.CheckedChanged += new ItemClickEventHandler(this.OnLineAlignCenterItemClick);
            // 
            // barCheckLineAlignFar
            // 
            this.barCheckLineAlignFar.Caption = StringResources.GetString(26189);
            this.barCheckLineAlignFar.Id = 139;
            this.barCheckLineAlignFar.ImageIndex = 59;
            this.barCheckLineAlignFar.Name = StringResources.GetString(26202);
            this.barCheckLineAlignFar.CheckedChanged += new ItemClickEventHandler(this.OnLineAlignFarItemClick);
            // 
            // barItemDeleteSelection
            // 
            this.barItemDeleteSelection.Caption = StringResources.GetString(45166);
            this.barItemDeleteSelection.Id = 140;
            this.barItemDeleteSelection.Name = StringResources.GetString(13550);
            this.barItemDeleteSelection.ItemClick += new ItemClickEventHandler(this.DeleteSelectedShapes);
            // 
            // barCheckInspector
            // 
            this.barCheckInspector.Caption = StringResources.GetString(20335);
            this.barCheckInspector.Id = 141;
            this.barCheckInspector.LargeImageIndex = 63;
            this.barCheckInspector.Name = StringResources.GetString(20380);
            this.barCheckInspector.CheckedChanged += new ItemClickEventHandler(this.ShowInspector);
            // 
            // barItemAddButton
            // 
            this.barItemAddButton.Caption = StringResources.GetString(45201);
            this.barItemAddButton.Id = 142;
            this.barItemAddButton.LargeImageIndex = 0;
            this.barItemAddButton.Name = StringResources.GetString(24759);
            this.barItemAddButton.ItemClick += new ItemClickEventHandler(this.OnAddButtonClick);
            // 
            // barItemRemoveButton
            // 
            this.barItemRemoveButton.Caption = StringResources.GetString(44435);
            this.barItemRemoveButton.Id = 143;
            this.barItemRemoveButton.LargeImageIndex = 0;
            this.barItemRemoveButton.Name = StringResources.GetString(26355);
            this.barItemRemoveButton.ItemClick += new ItemClickEventHandler(this.OnRemoveButtonClick);
            // 
            // barItemShadow
            // 
            this.barItemShadow.Caption = StringResources.GetString(45208);
            this.barItemShadow.Id = 144;
            this.barItemShadow.LargeImageIndex = 0;
            this.barItemShadow.Name = StringResources.GetString(29079);
            this.barItemShadow.ItemClick += new ItemClickEventHandler(this.OnNoopItemClick);
            // 
            // barItemFirstButton
            // 
            this.barItemFirstButton.Caption = StringResources.GetString(45221);
            this.barItemFirstButton.Id = 145;
            this.barItemFirstButton.LargeImageIndex = 0;
            this.barItemFirstButton.Name = StringResources.GetString(45232);
            this.barItemFirstButton.ItemClick += new ItemClickEventHandler(this.OnFirstButtonClick);
            // 
            // barItemPreviousButton
            // 
            this.barItemPreviousButton.Caption = StringResources.GetString(45259);
            this.barItemPreviousButton.Id = 146;
            this.barItemPreviousButton.LargeImageIndex = 0;
            this.barItemPreviousButton.Name = StringResources.GetString(45276);
            this.barItemPreviousButton.ItemClick += new ItemClickEventHandler(this.OnPreviousButtonClick);
            // 
            // barItemNextButton
            // 
            this.barItemNextButton.Caption = StringResources.GetString(45309);
            this.barItemNextButton.Id = 147;
            this.barItemNextButton.LargeImageIndex = 0;
            this.barItemNextButton.Name = StringResources.GetString(45318);
            this.barItemNextButton.ItemClick += new ItemClickEventHandler(this.OnNextButtonClick);
            // 
            // barItemLastButton
            // 
            this.barItemLastButton.Caption = StringResources.GetString(45343);
            this.barItemLastButton.Id = 148;
            this.barItemLastButton.LargeImageIndex = 0;
            this.barItemLastButton.Name = StringResources.GetString(45352);
            this.barItemLastButton.ItemClick += new ItemClickEventHandler(this.OnLastButtonClick);
            // 
            // imagesLarge
            // 
            this.imagesLarge.ImageSize = new Size(32, 32);
            this.imagesLarge.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringResources.GetString(29174));
            this.imagesLarge.Images.SetKeyName(2, StringResources.GetString(29231));
            this.imagesLarge.Images.SetKeyName(7, StringResources.GetString(29248));
            this.imagesLarge.Images.SetKeyName(17, StringResources.GetString(29275));
            this.imagesLarge.Images.SetKeyName(32, StringResources.GetString(29298));
            this.imagesLarge.Images.SetKeyName(33, StringResources.GetString(9357));
            this.imagesLarge.Images.SetKeyName(34, StringResources.GetString(9326));
            this.imagesLarge.Images.SetKeyName(39, StringResources.GetString(29333));
            this.imagesLarge.Images.SetKeyName(42, StringResources.GetString(9218));
            this.imagesLarge.Images.SetKeyName(62, StringResources.GetString(29368));
            this.imagesLarge.Images.SetKeyName(63, StringResources.GetString(29397));
            this.imagesLarge.Images.SetKeyName(68, StringResources.GetString(29428));
            this.imagesLarge.Images.SetKeyName(69, StringResources.GetString(29469));
            this.imagesLarge.Images.SetKeyName(70, StringResources.GetString(29486));
            this.imagesLarge.Images.SetKeyName(71, StringResources.GetString(29509));
            this.imagesLarge.Images.SetKeyName(72, StringResources.GetString(29534));
            this.imagesLarge.Images.SetKeyName(73, StringResources.GetString(29577));
            this.imagesLarge.Images.SetKeyName(74, StringResources.GetString(29622));
            this.imagesLarge.Images.SetKeyName(85, StringResources.GetString(29649));
            this.imagesLarge.Images.SetKeyName(114, StringResources.GetString(29686));
            this.imagesLarge.Images.SetKeyName(116, StringResources.GetString(29711));
            this.imagesLarge.Images.SetKeyName(117, StringResources.GetString(29730));
            this.imagesLarge.Images.SetKeyName(118, StringResources.GetString(29248));
            this.imagesLarge.Images.SetKeyName(119, StringResources.GetString(29761));
            this.imagesLarge.Images.SetKeyName(120, StringResources.GetString(29790));
            this.imagesLarge.Images.SetKeyName(121, StringResources.GetString(29829));
            this.imagesLarge.Images.SetKeyName(122, StringResources.GetString(29846));
            this.imagesLarge.Images.SetKeyName(123, StringResources.GetString(29877));
            this.imagesLarge.Images.SetKeyName(124, StringResources.GetString(29914));
            this.imagesLarge.Images.SetKeyName(125, StringResources.GetString(29941));
            this.imagesLarge.Images.SetKeyName(126, StringResources.GetString(29964));
            this.imagesLarge.Images.SetKeyName(127, StringResources.GetString(30003));
            this.imagesLarge.Images.SetKeyName(128, StringResources.GetString(30038));
            this.imagesLarge.Images.SetKeyName(129, StringResources.GetString(30067));
            this.imagesLarge.Images.SetKeyName(130, StringResources.GetString(30104));
            this.imagesLarge.Images.SetKeyName(131, StringResources.GetString(30129));
            this.imagesLarge.Images.SetKeyName(132, StringResources.GetString(30170));
            this.imagesLarge.Images.SetKeyName(133, StringResources.GetString(30221));
            this.imagesLarge.Images.SetKeyName(134, StringResources.GetString(30268));
            this.imagesLarge.Images.SetKeyName(135, StringResources.GetString(30305));
            this.imagesLarge.Images.SetKeyName(136, StringResources.GetString(30342));
            this.imagesLarge.Images.SetKeyName(137, StringResources.GetString(30383));
            this.imagesLarge.Images.SetKeyName(138, StringResources.GetString(30436));
            // 
            // ribbonPageCategory
            // 
            this.ribbonPageCategory.Name = StringResources.GetString(30496);
            this.ribbonPageCategory.Pages.AddRange(new RibbonPage[] {
                this.ribbonPageStyle,
                this.ribbonPageFormat});
            this.ribbonPageCategory.Text = StringResources.GetString(30535);
            // 
            // ribbonPageStyle
            // 
            this.ribbonPageStyle.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupPosition,
                this.ribbonGroupStyles});
            this.ribbonPageStyle.Name = StringResources.GetString(30554);
            this.ribbonPageStyle.Text = StringResources.GetString(30577);
            // 
            // ribbonGroupPosition
            // 
            this.ribbonGroupPosition.AllowTextClipping = false;
            this.ribbonGroupPosition.ItemLinks.Add(this.barEditX);
            this.ribbonGroupPosition.ItemLinks.Add(this.barEditY);
            this.ribbonGroupPosition.ItemLinks.Add(this.barEditWidth, true);
            this.ribbonGroupPosition.ItemLinks.Add(this.barEditHeight);
            this.ribbonGroupPosition.Name = StringResources.GetString(31709);
            this.ribbonGroupPosition.Text = StringResources.GetString(30625);
            // 
            // ribbonGroupStyles
            // 
            this.ribbonGroupStyles.ItemLinks.Add(this.galleryStyles);
            this.ribbonGroupStyles.Name = StringResources.GetString(31019);
            this.ribbonGroupStyles.Text = StringResources.GetString(30695);
            // 
            // ribbonPageFormat
            // 
            this.ribbonPageFormat.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupWordArt,
                this.ribbonGroupFormat});
            this.ribbonPageFormat.Name = StringResources.GetString(32724);
            this.ribbonPageFormat.Text = StringResources.GetString(30729);
            // 
            // ribbonGroupWordArt
            // 
            this.ribbonGroupWordArt.ItemLinks.Add(this.galleryWordArt);
            this.ribbonGroupWordArt.Name = StringResources.GetString(31744);
            this.ribbonGroupWordArt.Text = StringResources.GetString(25203);
            // 
            // ribbonGroupFormat
            // 
            this.ribbonGroupFormat.ItemLinks.Add(this.barEditFont);
            this.ribbonGroupFormat.ItemLinks.Add(this.barEditFontSize);
            this.ribbonGroupFormat.ItemLinks.Add(this.barEditColor);
            this.ribbonGroupFormat.ItemLinks.Add(this.buttonGroupFontStyle);
            this.ribbonGroupFormat.ItemLinks.Add(this.buttonGroupAlign);
            this.ribbonGroupFormat.ItemLinks.Add(this.buttonGroupLineAlign);
            this.ribbonGroupFormat.ItemLinks.Add(this.barCheckDropShadow);
            this.ribbonGroupFormat.ItemLinks.Add(this.barItemClearOutline);
            this.ribbonGroupFormat.Name = StringResources.GetString(31802);
            this.ribbonGroupFormat.Text = StringResources.GetString(30729);
            // 
            // ribbonPageEdit
            // 
            this.ribbonPageEdit.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupButtons,
                this.ribbonGroupButtonNavigation,
                this.ribbonGroupEdit,
                this.ribbonGroupView});
            this.ribbonPageEdit.Name = StringResources.GetString(30808);
            this.ribbonPageEdit.Text = StringResources.GetString(30821);
            // 
            // ribbonGroupButtons
            // 
            this.ribbonGroupButtons.ItemLinks.Add(this.barItemAddButton);
            this.ribbonGroupButtons.ItemLinks.Add(this.barItemRemoveButton);
            this.ribbonGroupButtons.ItemLinks.Add(this.barItemShadow);
            this.ribbonGroupButtons.Name = StringResources.GetString(30773);
            this.ribbonGroupButtons.Text = StringResources.GetString(31856);
            // 
            // ribbonGroupButtonNavigation
            // 
            this.ribbonGroupButtonNavigation.ItemLinks.Add(this.barItemFirstButton);
            this.ribbonGroupButtonNavigation.ItemLinks.Add(this.barItemPreviousButton);
            this.ribbonGroupButtonNavigation.ItemLinks.Add(this.barItemNextButton);
            this.ribbonGroupButtonNavigation.ItemLinks.Add(this.barItemLastButton);
            this.ribbonGroupButtonNavigation.Name = StringResources.GetString(45377);
            this.ribbonGroupButtonNavigation.Text = StringResources.GetString(44051);
            // 
            // ribbonGroupEdit
            // 
            this.ribbonGroupEdit.ItemLinks.Add(this.barCheckInspector);
            this.ribbonGroupEdit.ItemLinks.Add(this.barItemNew);
            this.ribbonGroupEdit.ItemLinks.Add(this.barItemGuidelineCommand);
            this.ribbonGroupEdit.ItemLinks.Add(this.barItemMeasures);
            this.ribbonGroupEdit.ItemLinks.Add(this.barSubItemExport);
            this.ribbonGroupEdit.Name = StringResources.GetString(31128);
            this.ribbonGroupEdit.Text = StringResources.GetString(45416);
            // 
            // ribbonGroupView
            // 
            this.ribbonGroupView.ItemLinks.Add(this.barItemOk);
            this.ribbonGroupView.Name = StringResources.GetString(30932);
            this.ribbonGroupView.Text = StringResources.GetString(31087);
            // 
            // ribbonPageView
            // 
            this.ribbonPageView.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupClipboard,
                this.ribbonGroupArrange});
            this.ribbonPageView.Name = StringResources.GetString(45465);
            this.ribbonPageView.Text = StringResources.GetString(31119);
            // 
            // ribbonGroupClipboard
            // 
            this.ribbonGroupClipboard.AllowTextClipping = false;
            this.ribbonGroupClipboard.ItemLinks.Add(this.barItemCopy);
            this.ribbonGroupClipboard.ItemLinks.Add(this.barItemPaste);
            this.ribbonGroupClipboard.ItemLinks.Add(this.barItemCut);
            this.ribbonGroupClipboard.ItemLinks.Add(this.barItemDelete);
            this.ribbonGroupClipboard.ItemLinks.Add(this.barItemUndo);
            this.ribbonGroupClipboard.ItemLinks.Add(this.barItemRedo);
            this.ribbonGroupClipboard.Name = StringResources.GetString(30830);
            this.ribbonGroupClipboard.Text = StringResources.GetString(11496);
            // 
            // ribbonGroupArrange
            // 
            this.ribbonGroupArrange.AllowTextClipping = false;
            this.ribbonGroupArrange.ItemLinks.Add(this.barSubItemOrder);
            this.ribbonGroupArrange.ItemLinks.Add(this.barSubItemAlignHorizontal);
            this.ribbonGroupArrange.ItemLinks.Add(this.barSubItemAlignVertical);
            this.ribbonGroupArrange.Name = StringResources.GetString(31161);
            this.ribbonGroupArrange.Text = StringResources.GetString(45488);
            // 
            // ribbonPageDisplay
            // 
            this.ribbonPageDisplay.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupControlPoints,
                this.ribbonGroupZoom,
                this.ribbonGroupGrid});
            this.ribbonPageDisplay.Name = StringResources.GetString(30706);
            this.ribbonPageDisplay.Text = StringResources.GetString(31252);
            // 
            // ribbonGroupControlPoints
            // 
            this.ribbonGroupControlPoints.ItemLinks.Add(this.barCheckShowNumbers);
            this.ribbonGroupControlPoints.Name = StringResources.GetString(31261);
            this.ribbonGroupControlPoints.Text = StringResources.GetString(31294);
            // 
            // ribbonGroupZoom
            // 
            this.ribbonGroupZoom.ItemLinks.Add(this.barItemCenterView);
            this.ribbonGroupZoom.ItemLinks.Add(this.barItemEditCommand);
            this.ribbonGroupZoom.ItemLinks.Add(this.barItemDrawCommand);
            this.ribbonGroupZoom.ItemLinks.Add(this.barItemZoomIn);
            this.ribbonGroupZoom.ItemLinks.Add(this.barItemZoomOut);
            this.ribbonGroupZoom.ItemLinks.Add(this.barItemZoomPrevious);
            this.ribbonGroupZoom.ItemLinks.Add(this.barItemRegenerate);
            this.ribbonGroupZoom.ItemLinks.Add(this.barItemViewCommand);
            this.ribbonGroupZoom.ItemLinks.Add(this.barItemZoomSelection);
            this.ribbonGroupZoom.Name = StringResources.GetString(31054);
            this.ribbonGroupZoom.Text = StringResources.GetString(31350);
            // 
            // ribbonGroupGrid
            // 
            this.ribbonGroupGrid.ItemLinks.Add(this.barCheckShowGrid);
            this.ribbonGroupGrid.ItemLinks.Add(this.barCheckSnapToGrid);
            this.ribbonGroupGrid.ItemLinks.Add(this.barItemConfigureGrid);
            this.ribbonGroupGrid.Name = StringResources.GetString(31942);
            this.ribbonGroupGrid.Text = StringResources.GetString(31406);
            // 
            // ribbonPageHelp
            // 
            this.ribbonPageHelp.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupHelp});
            this.ribbonPageHelp.Name = StringResources.GetString(31229);
            this.ribbonPageHelp.Text = StringResources.GetString(30535);
            // 
            // ribbonGroupHelp
            // 
            this.ribbonGroupHelp.ItemLinks.Add(this.barItemGradientEditor);
            this.ribbonGroupHelp.ItemLinks.Add(this.barItemAbout);
            this.ribbonGroupHelp.ItemLinks.Add(this.barItemSelectAll);
            this.ribbonGroupHelp.ItemLinks.Add(this.barItemUnselectAll);
            this.ribbonGroupHelp.ItemLinks.Add(this.barItemDeleteSelection);
            this.ribbonGroupHelp.Name = StringResources.GetString(31871);
            this.ribbonGroupHelp.Text = StringResources.GetString(30535);
            // 
            // ribbonPageLayers
            // 
            this.ribbonPageLayers.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupAccuSnap,
                this.ribbonGroupAccuDraw,
                this.ribbonGroupOptions});
            this.ribbonPageLayers.Name = StringResources.GetString(31475);
            this.ribbonPageLayers.Text = StringResources.GetString(31498);
            // 
            // ribbonGroupAccuSnap
            // 
            this.ribbonGroupAccuSnap.ItemLinks.Add(this.barItemAccuSnapConfig);
            this.ribbonGroupAccuSnap.ItemLinks.Add(this.barItemClearVertexSnaps);
            this.ribbonGroupAccuSnap.Name = StringResources.GetString(31373);
            this.ribbonGroupAccuSnap.Text = StringResources.GetString(31544);
            // 
            // ribbonGroupAccuDraw
            // 
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.barItemAccuDrawConfig);
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.barItemRotateAccuDraw);
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.barItemShowUnrotated);
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.barItemSnapOrigin);
            this.ribbonGroupAccuDraw.Name = StringResources.GetString(31315);
            this.ribbonGroupAccuDraw.Text = StringResources.GetString(31596);
            // 
            // ribbonGroupOptions
            // 
            this.ribbonGroupOptions.ItemLinks.Add(this.barItemUpdateBounds);
            this.ribbonGroupOptions.ItemLinks.Add(this.barItemRebuildTree);
            this.ribbonGroupOptions.ItemLinks.Add(this.barItemDeleteFile);
            this.ribbonGroupOptions.ItemLinks.Add(this.barItemPreferences);
            this.ribbonGroupOptions.Name = StringResources.GetString(31509);
            this.ribbonGroupOptions.Text = StringResources.GetString(31648);
            // 
            // ribbonPageAnimate
            // 
            this.ribbonPageAnimate.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupAnimateA,
                this.ribbonGroupGeometry,
                this.ribbonGroupGuides});
            this.ribbonPageAnimate.Name = StringResources.GetString(31904);
            this.ribbonPageAnimate.Text = StringResources.GetString(31690);
            // 
            // ribbonGroupAnimateA
            // 
            this.ribbonGroupAnimateA.ItemLinks.Add(this.barSubItemTools);
            this.ribbonGroupAnimateA.ItemLinks.Add(this.barSubItemSettings);
            this.ribbonGroupAnimateA.ItemLinks.Add(this.barItemTextTool);
            this.ribbonGroupAnimateA.ItemLinks.Add(this.barItemShapeTool);
            this.ribbonGroupAnimateA.Name = StringResources.GetString(31561);
            this.ribbonGroupAnimateA.Text = StringResources.GetString(31690);
            // 
            // ribbonGroupGeometry
            // 
            this.ribbonGroupGeometry.ItemLinks.Add(this.barItemSelectionToPolygon);
            this.ribbonGroupGeometry.ItemLinks.Add(this.barItemSelectionToPolyline);
            this.ribbonGroupGeometry.Name = StringResources.GetString(31613);
            this.ribbonGroupGeometry.Text = StringResources.GetString(31779);
            // 
            // ribbonGroupGuides
            // 
            this.ribbonGroupGuides.ItemLinks.Add(this.barCheckGuides);
            this.ribbonGroupGuides.ItemLinks.Add(this.barItemMeasureCommand);
            this.ribbonGroupGuides.ItemLinks.Add(this.barItemAlignCommand);
            this.ribbonGroupGuides.ItemLinks.Add(this.barItemCheckedCommand);
            this.ribbonGroupGuides.ItemLinks.Add(this.barItemDeleteGuideline);
            this.ribbonGroupGuides.ItemLinks.Add(this.barItemClearGuides);
            this.ribbonGroupGuides.ItemLinks.Add(this.barCheckSnapToGuides);
            this.ribbonGroupGuides.Name = StringResources.GetString(45521);
            this.ribbonGroupGuides.Text = StringResources.GetString(27459);
            // 
            // ribbonPageNodes
            // 
            this.ribbonPageNodes.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupNodes});
            this.ribbonPageNodes.Name = StringResources.GetString(31667);
            this.ribbonPageNodes.Text = StringResources.GetString(31927);
            // 
            // ribbonGroupNodes
            // 
            this.ribbonGroupNodes.ItemLinks.Add(this.barItemEditVertex);
            this.ribbonGroupNodes.ItemLinks.Add(this.barItemSelectNextNode);
            this.ribbonGroupNodes.ItemLinks.Add(this.barItemDeleteVertex);
            this.ribbonGroupNodes.ItemLinks.Add(this.barItemSnapCommand);
            this.ribbonGroupNodes.ItemLinks.Add(this.barItemGridCommand);
            this.ribbonGroupNodes.Name = StringResources.GetString(30590);
            this.ribbonGroupNodes.Text = StringResources.GetString(31975);
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.statusMessage);
            this.ribbonStatusBar.ItemLinks.Add(this.statusDelta);
            this.ribbonStatusBar.ItemLinks.Add(this.statusCoordinates);
            this.ribbonStatusBar.ItemLinks.Add(this.statusScale);
            this.ribbonStatusBar.Location = new Point(0, 404);
            this.ribbonStatusBar.Name = StringResources.GetString(32693);
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new Size(826, 23);
            // 
            // mediaCommander
            // 
            this.mediaCommander.AccuSnap.HiliteSnapped = true;
            this.mediaCommander.AccuSnap.OsnapSetting = OsnapSetting.Endpoint | OsnapSetting.Center;
            this.mediaCommander.AccuSnap.SnapLayerName = null;
            this.mediaCommander.DynamicUpdate = false;
            this.mediaCommander.GuideSnapAperture = new Point(12, 12);
            this.mediaCommander.UseFullViewCursor = true;
            this.mediaCommander.UseOrto = false;
            this.mediaCommander.UseRepaintThread = true;
            this.mediaCommander.ExecCommand += new ExecCommandEventHandler(this.HandleExecCommand);
            this.mediaCommander.AccuDrawChange += new EventHandler(this.BindAccuDraw);
            this.mediaCommander.AccuSnapChange += new EventHandler(this.OnResetToDefault);
            this.mediaCommander.SetStatusMessage += new StatusMessageEventHandler(this.ShowStatusMessage);
            this.mediaCommander.BeforeCommand += new BeforeCommandEventHandler(this.OnBeforeCommand);
            this.mediaCommander.AfterCommand += new AfterCommandEventHandler(this.HideNodePanelAfterReshape);
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DockPanel[] {
                this.dockPanelLeft,
                this.dockPanelRight});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
                StringResources.GetString(32816),
                StringResources.GetString(45556),
                StringResources.GetString(32885),
                StringResources.GetString(32946),
                StringResources.GetString(33031)});
            // 
            // dockPanelLeft
            // 
            this.dockPanelLeft.Controls.Add(this.controlContainerLeft);
            this.dockPanelLeft.Dock = DockingStyle.Left;
            this.dockPanelLeft.ID = new Guid(StringResources.GetString(45645));
            this.dockPanelLeft.Location = new Point(0, 148);
            this.dockPanelLeft.Name = StringResources.GetString(33185);
            this.dockPanelLeft.OriginalSize = new Size(200, 200);
            this.dockPanelLeft.Size = new Size(200, 256);
            this.dockPanelLeft.Text = StringResources.GetString(31498);
            // 
            // controlContainerLeft
            // 
            this.controlContainerLeft.Controls.Add(this.navBarControl);
            this.controlContainerLeft.Location = new Point(2, 24);
            this.controlContainerLeft.Name = StringResources.GetString(33216);
            this.controlContainerLeft.Size = new Size(196, 230);
            this.controlContainerLeft.TabIndex = 0;
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = null;
            this.navBarControl.AllowDrop = false;
            this.navBarControl.AllowSelectedLink = true;
            this.navBarControl.ContentButtonHint = null;
            this.navBarControl.Location = new Point(2, 93);
            this.navBarControl.Name = StringResources.GetString(33257);
            this.navBarControl.OptionsNavPane.ExpandedWidth = 194;
            this.navBarControl.Size = new Size(196, 175);
            this.navBarControl.TabIndex = 4;
            this.navBarControl.Text = StringResources.GetString(33257);
            this.navBarControl.LinkClicked += new NavBarLinkEventHandler(this.SelectShapeFromNavBar);
            // 
            // dockPanelRight
            // 
            this.dockPanelRight.Controls.Add(this.controlContainerRight);
            this.dockPanelRight.Dock = DockingStyle.Right;
            this.dockPanelRight.ID = new Guid(StringResources.GetString(45718));
            this.dockPanelRight.Location = new Point(626, 148);
            this.dockPanelRight.Name = StringResources.GetString(33359);
            this.dockPanelRight.OriginalSize = new Size(200, 200);
            this.dockPanelRight.Size = new Size(200, 256);
            this.dockPanelRight.Text = StringResources.GetString(45791);
            // 
            // controlContainerRight
            // 
            this.controlContainerRight.Controls.Add(this.layerControl);
            this.controlContainerRight.Location = new Point(2, 24);
            this.controlContainerRight.Name = StringResources.GetString(33393);
            this.controlContainerRight.Size = new Size(196, 230);
            this.controlContainerRight.TabIndex = 0;
            // 
            // layerControl
            // 
            this.layerControl.Dock = DockStyle.Fill;
            this.layerControl.Location = new Point(0, 0);
            this.layerControl.Name = StringResources.GetString(33434);
            this.layerControl.Size = new Size(196, 230);
            this.layerControl.TabIndex = 15;
            // 
            // panelCanvas
            // 
            this.panelCanvas.BorderStyle = BorderStyles.NoBorder;
            this.panelCanvas.Controls.Add(this.horizontalScrollBar);
            this.panelCanvas.Controls.Add(this.verticalScrollBar);
            this.panelCanvas.Dock = DockStyle.Fill;
            this.panelCanvas.Location = new Point(200, 148);
            this.panelCanvas.Name = StringResources.GetString(32747);
            this.panelCanvas.Size = new Size(426, 256);
            this.panelCanvas.TabIndex = 3;
            // 
            // horizontalScrollBar
            // 
            this.horizontalScrollBar.Dock = DockStyle.Bottom;
            this.horizontalScrollBar.Location = new Point(0, 239);
            this.horizontalScrollBar.Maximum = 200;
            this.horizontalScrollBar.Name = StringResources.GetString(32770);
            this.horizontalScrollBar.Size = new Size(409, 17);
            this.horizontalScrollBar.TabIndex = 1;
            this.horizontalScrollBar.Scroll += new ScrollEventHandler(this.OnHorizontalScroll);
            // 
            // verticalScrollBar
            // 
            this.verticalScrollBar.Dock = DockStyle.Right;
            this.verticalScrollBar.Location = new Point(409, 0);
            this.verticalScrollBar.Maximum = 200;
            this.verticalScrollBar.Name = StringResources.GetString(32793);
            this.verticalScrollBar.Size = new Size(17, 256);
            this.verticalScrollBar.TabIndex = 0;
            this.verticalScrollBar.Scroll += new ScrollEventHandler(this.OnVerticalScroll);
            // 
            // Frm_ButtonEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(826, 427);
            this.Controls.Add(this.panelCanvas);
            this.Controls.Add(this.dockPanelLeft);
            this.Controls.Add(this.dockPanelRight);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.Icon = (Icon)resources.GetObject(StringResources.GetString(6435));
            this.KeyPreview = true;
            this.Name = StringResources.GetString(45818);
            this.Ribbon = this.ribbonControl;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = StringResources.GetString(45851);
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosingSaveSettings);
            this.Shown += new EventHandler(this.OnTracksSourceRepaint);
            this.ResizeBegin += new EventHandler(this.SuspendRepaint);
            this.ResizeEnd += new EventHandler(this.ResetRepaintFlags);
            this.KeyPress += new KeyPressEventHandler(this.OnEscapeKeyPress);
            ((ISupportInitialize)this.ribbonControl).EndInit();
            ((ISupportInitialize)this.imagesSmall).EndInit();
            ((ISupportInitialize)this.repositoryX).EndInit();
            ((ISupportInitialize)this.repositoryY).EndInit();
            ((ISupportInitialize)this.repositoryWidth).EndInit();
            ((ISupportInitialize)this.repositoryHeight).EndInit();
            ((ISupportInitialize)this.repositoryFont).EndInit();
            ((ISupportInitialize)this.repositoryFontSize).EndInit();
            ((ISupportInitialize)this.repositoryColor).EndInit();
            ((ISupportInitialize)this.imagesLarge).EndInit();
            ((ISupportInitialize)this.dockManager).EndInit();
            this.dockPanelLeft.ResumeLayout(false);
            this.controlContainerLeft.ResumeLayout(false);
            ((ISupportInitialize)this.navBarControl).EndInit();
            this.dockPanelRight.ResumeLayout(false);
            this.controlContainerRight.ResumeLayout(false);
            ((ISupportInitialize)this.panelCanvas).EndInit();
            this.panelCanvas.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // Other
        IContainer components;
        /// <summary>
        /// Every item Id set on this ribbon, up to 148, must stay unique and below its MaxItemId of
        /// 149. Raise MaxItemId when an item is added with a higher Id.
        /// </summary>
        RibbonControl ribbonControl;
        ImageCollection imagesSmall;
        BarButtonItem barItemNew;
        BarButtonItem barItemGuidelineCommand;
        BarButtonItem barItemMeasures;
        BarSubItem barSubItemExport;
        BarButtonItem barItemDefaultCommand;
        BarButtonItem barItemAddText;
        BarButtonItem barItemRoundRectangle;
        BarSubItem barSubItemLayerMenu;
        BarButtonItem barItemEllipseSegments;
        BarButtonItem barItemDrawCommandOne;
        BarButtonItem barItemDrawCommandTwo;
        BarButtonItem barItemDrawCommandThree;
        BarButtonItem barItemPolygon;
        BarButtonItem barItemPolyline;
        BarButtonItem barItemOk;
        BarButtonItem barItemCopy;
        BarButtonItem barItemPaste;
        BarButtonItem barItemCut;
        BarButtonItem barItemDelete;
        BarButtonItem barItemUndo;
        BarButtonItem barItemRedo;
        BarSubItem barSubItemOrder;
        BarButtonItem barItemBringToFront;
        BarButtonItem barItemSendToBack;
        BarButtonItem barItemMoveForward;
        BarButtonItem barItemSendBackwards;
        BarSubItem barSubItemAlignHorizontal;
        BarButtonItem barItemAlignLeft;
        BarButtonItem barItemAlignCenter;
        BarButtonItem barItemCenterHorizontally;
        BarButtonItem barItemDistributeHorizontally;
        BarButtonItem barItemAlignRight;
        BarSubItem barSubItemAlignVertical;
        BarButtonItem barItemAlignTop;
        BarButtonItem barItemAlignMiddle;
        BarButtonItem barItemCenterVertically;
        BarButtonItem barItemDistributeVertically;
        BarButtonItem barItemAlignBottom;
        BarCheckItem barCheckShowNumbers;
        BarButtonItem barItemCenterView;
        BarButtonItem barItemEditCommand;
        BarButtonItem barItemDrawCommand;
        BarButtonItem barItemZoomIn;
        BarButtonItem barItemZoomOut;
        BarButtonItem barItemZoomPrevious;
        BarButtonItem barItemRegenerate;
        BarCheckItem barCheckShowGrid;
        BarCheckItem barCheckSnapToGrid;
        BarButtonItem barItemConfigureGrid;
        BarButtonItem barItemGradientEditor;
        /// <summary>
        /// No click handler is attached to this item.
        /// </summary>
        BarButtonItem barItemAbout;
        BarButtonItem barItemSelectAll;
        BarButtonItem barItemUnselectAll;
        BarButtonItem barItemAccuSnapConfig;
        BarButtonItem barItemClearVertexSnaps;
        BarButtonItem barItemAccuDrawConfig;
        BarButtonItem barItemRotateAccuDraw;
        BarButtonItem barItemShowUnrotated;
        BarButtonItem barItemSnapOrigin;
        BarButtonItem barItemUpdateBounds;
        BarButtonItem barItemRebuildTree;
        BarSubItem barSubItemTools;
        BarButtonItem barItemSelectCommand;
        BarButtonItem barItemMoveCommand;
        BarButtonItem barItemRotateCommand;
        BarSubItem barSubItemSettings;
        BarButtonItem barItemPolygonCommand;
        BarButtonItem barItemPolylineCommand;
        BarButtonItem barItemTextCommand;
        BarButtonItem barItemImageCommand;
        BarButtonItem barItemLayerCommand;
        BarButtonItem barItemStyleCommand;
        /// <summary>
        /// This item and barItemShapeTool have no click handler attached.
        /// </summary>
        BarButtonItem barItemTextTool;
        BarButtonItem barItemShapeTool;
        BarButtonItem barItemSelectionToPolygon;
        BarButtonItem barItemSelectionToPolyline;
        BarButtonItem barItemMeasureCommand;
        BarButtonItem barItemAlignCommand;
        BarButtonItem barItemCheckedCommand;
        BarButtonItem barItemDeleteGuideline;
        BarButtonItem barItemClearGuides;
        BarCheckItem barCheckSnapToGuides;
        BarButtonItem barItemEditVertex;
        BarButtonItem barItemSelectNextNode;
        BarButtonItem barItemDeleteVertex;
        BarButtonItem barItemSnapCommand;
        BarButtonItem barItemGridCommand;
        RibbonGalleryBarItem galleryStyles;
        BarEditItem barEditX;
        /// <summary>
        /// This and the other repository items are added to the ribbon's RepositoryItems and begin
        /// and end initialisation with it. Each is linked to exactly one edit item through its Edit
        /// property.
        /// </summary>
        RepositoryItemSpinEdit repositoryX;
        BarEditItem barEditY;
        RepositoryItemSpinEdit repositoryY;
        BarEditItem barEditWidth;
        RepositoryItemSpinEdit repositoryWidth;
        BarEditItem barEditHeight;
        RepositoryItemSpinEdit repositoryHeight;
        RibbonGalleryBarItem galleryWordArt;
        BarEditItem barEditFont;
        RepositoryItemFontEdit repositoryFont;
        BarEditItem barEditFontSize;
        RepositoryItemComboBox repositoryFontSize;
        BarEditItem barEditColor;
        RepositoryItemColorEdit repositoryColor;
        BarButtonItem barItemClearOutline;
        BarCheckItem barCheckDropShadow;
        BarStaticItem statusMessage;
        BarStaticItem statusDelta;
        /// <summary>
        /// Starts with the same caption as statusDelta. Both are right-aligned on the status bar
        /// after statusMessage.
        /// </summary>
        BarStaticItem statusCoordinates;
        BarStaticItem statusScale;
        BarButtonItem barItemViewCommand;
        BarButtonItem barItemZoomSelection;
        BarCheckItem barCheckGuides;
        BarButtonItem barItemDeleteFile;
        BarButtonItem barItemPreferences;
        /// <summary>
        /// The three button groups hold check items only, and each check item reports through
        /// CheckedChanged, not ItemClick.
        /// </summary>
        BarButtonGroup buttonGroupFontStyle;
        BarCheckItem barCheckBold;
        BarCheckItem barCheckItalic;
        BarCheckItem barCheckUnderline;
        BarCheckItem barCheckStrikeout;
        BarButtonGroup buttonGroupAlign;
        BarCheckItem barCheckAlignNear;
        BarCheckItem barCheckAlignCenter;
        BarCheckItem barCheckAlignFar;
        BarButtonGroup buttonGroupLineAlign;
        BarCheckItem barCheckLineAlignNear;
        BarCheckItem barCheckLineAlignCenter;
        BarCheckItem barCheckLineAlignFar;
        BarButtonItem barItemDeleteSelection;
        BarCheckItem barCheckInspector;
        BarButtonItem barItemAddButton;
        BarButtonItem barItemRemoveButton;
        BarButtonItem barItemShadow;
        BarButtonItem barItemFirstButton;
        BarButtonItem barItemPreviousButton;
        BarButtonItem barItemNextButton;
        BarButtonItem barItemLastButton;
        ImageCollection imagesLarge;
        RibbonPageCategory ribbonPageCategory;
        RibbonPage ribbonPageStyle;
        RibbonPageGroup ribbonGroupPosition;
        RibbonPageGroup ribbonGroupStyles;
        RibbonPage ribbonPageFormat;
        RibbonPageGroup ribbonGroupWordArt;
        RibbonPageGroup ribbonGroupFormat;
        RibbonPage ribbonPageEdit;
        RibbonPageGroup ribbonGroupButtons;
        /// <summary>
        /// A ribbon page group on the Edit page. It holds the first, previous, next and last button
        /// items, and UpdateButtonStates sets its text to the name of the button shown.
        /// </summary>
        RibbonPageGroup ribbonGroupButtonNavigation;
        RibbonPageGroup ribbonGroupEdit;
        RibbonPageGroup ribbonGroupView;
        RibbonPage ribbonPageView;
        RibbonPageGroup ribbonGroupClipboard;
        RibbonPageGroup ribbonGroupArrange;
        RibbonPage ribbonPageDisplay;
        RibbonPageGroup ribbonGroupControlPoints;
        RibbonPageGroup ribbonGroupZoom;
        RibbonPageGroup ribbonGroupGrid;
        RibbonPage ribbonPageHelp;
        RibbonPageGroup ribbonGroupHelp;
        RibbonPage ribbonPageLayers;
        RibbonPageGroup ribbonGroupAccuSnap;
        RibbonPageGroup ribbonGroupAccuDraw;
        RibbonPageGroup ribbonGroupOptions;
        RibbonPage ribbonPageAnimate;
        RibbonPageGroup ribbonGroupAnimateA;
        RibbonPageGroup ribbonGroupGeometry;
        RibbonPageGroup ribbonGroupGuides;
        RibbonPage ribbonPageNodes;
        RibbonPageGroup ribbonGroupNodes;
        RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// Created with the form's components container, as are both image collections, the dock
        /// manager and the tooltip. Its status-message, command and snap events are routed to
        /// handlers on this form. It uses a repaint thread, and the form's ResizeBegin and
        /// ResizeEnd handlers bracket window resizing.
        /// </summary>
        Commander mediaCommander;
        DockManager dockManager;
        /// <summary>
        /// Docked on the Left. It hosts the nav bar, and dockPanelRight, docked on the Right, hosts
        /// the layer control.
        /// </summary>
        DockPanel dockPanelLeft;
        ControlContainer controlContainerLeft;
        NavBarControl navBarControl;
        DockPanel dockPanelRight;
        ControlContainer controlContainerRight;
        /// <summary>
        /// Fills its container, so its size follows the dock panel rather than its own Size.
        /// </summary>
        UserControl_Layer layerControl;
        PanelControl panelCanvas;
        /// <summary>
        /// Both scroll bars have a Maximum of 200 and report only through their Scroll events.
        /// </summary>
        DevExpress.XtraEditors.HScrollBar horizontalScrollBar;
        DevExpress.XtraEditors.VScrollBar verticalScrollBar;
        System.Windows.Forms.ToolTip toolTip;
    }
}
