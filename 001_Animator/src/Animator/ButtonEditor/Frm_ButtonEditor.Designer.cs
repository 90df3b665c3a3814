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
            this.imagesLarge = new ImageCollection(this.components);
            this.barItemNew = new BarButtonItem();
            this.barItemOpen = new BarButtonItem();
            this.barItemSave = new BarButtonItem();
            this.barSubItemExport = new BarSubItem();
            this.barItemLayerShow = new BarButtonItem();
            this.barItemLayerHide = new BarButtonItem();
            this.barItemLayerLock = new BarButtonItem();
            this.barSubItemLayerMenu = new BarSubItem();
            this.barItemLayerNew = new BarButtonItem();
            this.barItemLayerDelete = new BarButtonItem();
            this.barItemLayerRename = new BarButtonItem();
            this.barItemLayerDuplicate = new BarButtonItem();
            this.barItemLayerMerge = new BarButtonItem();
            this.barItemLayerFlatten = new BarButtonItem();
            this.barItemPrint = new BarButtonItem();
            this.barItemCopy = new BarButtonItem();
            this.barItemPaste = new BarButtonItem();
            this.barItemCut = new BarButtonItem();
            this.barItemDelete = new BarButtonItem();
            this.barItemUndo = new BarButtonItem();
            this.barItemRedo = new BarButtonItem();
            this.barSubItemAlign = new BarSubItem();
            this.barItemAlignLeft = new BarButtonItem();
            this.barItemAlignRight = new BarButtonItem();
            this.barItemAlignTop = new BarButtonItem();
            this.barItemAlignBottom = new BarButtonItem();
            this.barSubItemGroup = new BarSubItem();
            this.barItemGroup = new BarButtonItem();
            this.barItemUngroup = new BarButtonItem();
            this.barItemLock = new BarButtonItem();
            this.barItemUnlock = new BarButtonItem();
            this.barItemFlip = new BarButtonItem();
            this.barSubItemOrder = new BarSubItem();
            this.barItemBringFront = new BarButtonItem();
            this.barItemSendBack = new BarButtonItem();
            this.barItemBringForward = new BarButtonItem();
            this.barItemSendBackward = new BarButtonItem();
            this.barItemRotate = new BarButtonItem();
            this.barCheckShowNumbers = new BarCheckItem();
            this.barItemZoomIn = new BarButtonItem();
            this.barItemZoomOut = new BarButtonItem();
            this.barItemZoomFit = new BarButtonItem();
            this.barItemZoomSelection = new BarButtonItem();
            this.barItemZoomAll = new BarButtonItem();
            this.barItemPan = new BarButtonItem();
            this.barItemSelectAll = new BarButtonItem();
            this.barCheckSnap = new BarCheckItem();
            this.barCheckGrid = new BarCheckItem();
            this.barItemOptions = new BarButtonItem();
            this.barItemHelp = new BarButtonItem();
            this.barItemAbout = new BarButtonItem();
            this.barItemSupport = new BarButtonItem();
            this.barItemUpdate = new BarButtonItem();
            this.barItemPreview = new BarButtonItem();
            this.barItemExportImage = new BarButtonItem();
            this.barItemImport = new BarButtonItem();
            this.barItemReset = new BarButtonItem();
            this.barItemClear = new BarButtonItem();
            this.barItemRefresh = new BarButtonItem();
            this.barItemAddLayer = new BarButtonItem();
            this.barItemRemoveLayer = new BarButtonItem();
            this.barSubItemTools = new BarSubItem();
            this.barItemLayerMove = new BarButtonItem();
            this.barItemLayerCopy = new BarButtonItem();
            this.barItemLayerPaste = new BarButtonItem();
            this.barSubItemSettings = new BarSubItem();
            this.barItemLayerSettings = new BarButtonItem();
            this.barItemLayerExport = new BarButtonItem();
            this.barItemLayerImport = new BarButtonItem();
            this.barItemLayerReorder = new BarButtonItem();
            this.barItemLayerSort = new BarButtonItem();
            this.barItemLayerFilter = new BarButtonItem();
            this.barItemTextTool = new BarButtonItem();
            this.barItemShapeTool = new BarButtonItem();
            this.barItemLineTool = new BarButtonItem();
            this.barItemPolygonTool = new BarButtonItem();
            this.barItemCircleTool = new BarButtonItem();
            this.barItemImageTool = new BarButtonItem();
            this.barItemEraseTool = new BarButtonItem();
            this.barItemFillTool = new BarButtonItem();
            this.barItemPickTool = new BarButtonItem();
            this.barCheckAutoSave = new BarCheckItem();
            this.barItemPlay = new BarButtonItem();
            this.barItemStop = new BarButtonItem();
            this.barItemRewind = new BarButtonItem();
            this.barItemFrameBack = new BarButtonItem();
            this.barItemFrameForward = new BarButtonItem();
            this.galleryShapes = new RibbonGalleryBarItem();
            this.barEditX = new BarEditItem();
            this.repositoryX = new RepositoryItemSpinEdit();
            this.barEditY = new BarEditItem();
            this.repositoryY = new RepositoryItemSpinEdit();
            this.barEditWidth = new BarEditItem();
            this.repositoryWidth = new RepositoryItemSpinEdit();
            this.barEditHeight = new BarEditItem();
            this.repositoryHeight = new RepositoryItemSpinEdit();
            this.galleryStyles = new RibbonGalleryBarItem();
            this.barEditFont = new BarEditItem();
            this.repositoryFont = new RepositoryItemFontEdit();
            this.barEditFontSize = new BarEditItem();
            this.repositoryFontSize = new RepositoryItemComboBox();
            this.barEditColor = new BarEditItem();
            this.repositoryColor = new RepositoryItemColorEdit();
            this.barItemDefaultStyle = new BarButtonItem();
            this.barCheckPanels = new BarCheckItem();
            this.statusPosition = new BarStaticItem();
            this.statusZoom = new BarStaticItem();
            this.statusSelection = new BarStaticItem();
            this.statusMessage = new BarStaticItem();
            this.barItemLayerUp = new BarButtonItem();
            this.barItemLayerDown = new BarButtonItem();
            this.barCheckGuides = new BarCheckItem();
            this.barItemGuidesAdd = new BarButtonItem();
            this.barItemGuidesRemove = new BarButtonItem();
            this.buttonGroupAlign = new BarButtonGroup();
            this.barCheckAlignLeft = new BarCheckItem();
            this.barCheckAlignCenter = new BarCheckItem();
            this.barCheckAlignRight = new BarCheckItem();
            this.barCheckAlignMiddle = new BarCheckItem();
            this.buttonGroupSnap = new BarButtonGroup();
            this.barCheckSnapGrid = new BarCheckItem();
            this.barCheckSnapObjects = new BarCheckItem();
            this.barCheckSnapPoints = new BarCheckItem();
            this.buttonGroupView = new BarButtonGroup();
            this.barCheckViewRulers = new BarCheckItem();
            this.barCheckViewGuides = new BarCheckItem();
            this.barCheckViewGrid = new BarCheckItem();
            this.barItemViewReset = new BarButtonItem();
            this.barCheckInspector = new BarCheckItem();
            this.barItemBackground = new BarButtonItem();
            this.barItemBorder = new BarButtonItem();
            this.barItemShadow = new BarButtonItem();
            this.barItemOpacity = new BarButtonItem();
            this.barItemRotateLeft = new BarButtonItem();
            this.barItemRotateRight = new BarButtonItem();
            this.barItemFlipHorizontal = new BarButtonItem();
            this.imagesSmall = new ImageCollection(this.components);
            this.ribbonPageCategory = new RibbonPageCategory();
            this.ribbonPageStyle = new RibbonPage();
            this.ribbonGroupFont = new RibbonPageGroup();
            this.ribbonGroupColor = new RibbonPageGroup();
            this.ribbonPageFormat = new RibbonPage();
            this.ribbonGroupStyles = new RibbonPageGroup();
            this.ribbonGroupFormat = new RibbonPageGroup();
            this.ribbonPageEdit = new RibbonPage();
            this.ribbonGroupTransform = new RibbonPageGroup();
            this.buttonGroup = new RibbonPageGroup();
            this.ribbonGroupEdit = new RibbonPageGroup();
            this.ribbonGroupView = new RibbonPageGroup();
            this.ribbonPageView = new RibbonPage();
            this.ribbonGroupClipboard = new RibbonPageGroup();
            this.ribbonGroupArrange = new RibbonPageGroup();
            this.ribbonPageDisplay = new RibbonPage();
            this.ribbonGroupDisplayA = new RibbonPageGroup();
            this.ribbonGroupDisplayB = new RibbonPageGroup();
            this.ribbonGroupDisplayC = new RibbonPageGroup();
            this.ribbonPageHelp = new RibbonPage();
            this.ribbonGroupHelp = new RibbonPageGroup();
            this.ribbonPageLayers = new RibbonPage();
            this.ribbonGroupLayers = new RibbonPageGroup();
            this.ribbonGroupLayerTools = new RibbonPageGroup();
            this.ribbonGroupOptions = new RibbonPageGroup();
            this.ribbonPageAnimate = new RibbonPage();
            this.ribbonGroupAnimateA = new RibbonPageGroup();
            this.ribbonGroupAnimateB = new RibbonPageGroup();
            this.ribbonGroupAnimateC = new RibbonPageGroup();
            this.ribbonPageTimeline = new RibbonPage();
            this.ribbonGroupPlayback = new RibbonPageGroup();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.mediaCommander = new Commander(this.components);
            this.dockManager = new DockManager(this.components);
            this.dockPanelRight = new DockPanel();
            this.controlContainerRight = new ControlContainer();
            this.navBarControl = new NavBarControl();
            this.dockPanelLeft = new DockPanel();
            this.controlContainerLeft = new ControlContainer();
            this.layerControl = new UserControl_Layer();
            this.panelCanvas = new PanelControl();
            this.horizontalScrollBar = new DevExpress.XtraEditors.HScrollBar();
            this.verticalScrollBar = new DevExpress.XtraEditors.VScrollBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((ISupportInitialize)this.ribbonControl).BeginInit();
            ((ISupportInitialize)this.imagesLarge).BeginInit();
            ((ISupportInitialize)this.repositoryX).BeginInit();
            ((ISupportInitialize)this.repositoryY).BeginInit();
            ((ISupportInitialize)this.repositoryWidth).BeginInit();
            ((ISupportInitialize)this.repositoryHeight).BeginInit();
            ((ISupportInitialize)this.repositoryFont).BeginInit();
            ((ISupportInitialize)this.repositoryFontSize).BeginInit();
            ((ISupportInitialize)this.repositoryColor).BeginInit();
            ((ISupportInitialize)this.imagesSmall).BeginInit();
            ((ISupportInitialize)this.dockManager).BeginInit();
            this.dockPanelRight.SuspendLayout();
            this.controlContainerRight.SuspendLayout();
            ((ISupportInitialize)this.navBarControl).BeginInit();
            this.dockPanelLeft.SuspendLayout();
            this.controlContainerLeft.SuspendLayout();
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
            this.ribbonControl.Images = this.imagesLarge;
            this.ribbonControl.Items.AddRange(new BarItem[] {
                this.ribbonControl.ExpandCollapseItem,
                this.barItemNew,
                this.barItemOpen,
                this.barItemSave,
                this.barSubItemExport,
                this.barItemPrint,
                this.barItemCopy,
                this.barItemPaste,
                this.barItemCut,
                this.barItemDelete,
                this.barItemUndo,
                this.barItemRedo,
                this.barSubItemAlign,
                this.barItemAlignLeft,
                this.barItemAlignRight,
                this.barItemAlignTop,
                this.barItemAlignBottom,
                this.barSubItemGroup,
                this.barItemGroup,
                this.barItemUngroup,
                this.barItemLock,
                this.barItemUnlock,
                this.barItemFlip,
                this.barSubItemOrder,
                this.barItemBringFront,
                this.barItemSendBack,
                this.barItemBringForward,
                this.barItemSendBackward,
                this.barItemRotate,
                this.barCheckShowNumbers,
                this.barItemZoomIn,
                this.barItemZoomOut,
                this.barItemZoomFit,
                this.barItemZoomSelection,
                this.barItemZoomAll,
                this.barItemPan,
                this.barItemSelectAll,
                this.barCheckSnap,
                this.barCheckGrid,
                this.barItemOptions,
                this.barItemHelp,
                this.barItemAbout,
                this.barItemSupport,
                this.barItemUpdate,
                this.barItemPreview,
                this.barItemExportImage,
                this.barItemImport,
                this.barItemReset,
                this.barItemClear,
                this.barItemRefresh,
                this.barItemAddLayer,
                this.barItemRemoveLayer,
                this.barSubItemTools,
                this.barSubItemSettings,
                this.barItemTextTool,
                this.barItemShapeTool,
                this.barItemLineTool,
                this.barItemPolygonTool,
                this.barItemCircleTool,
                this.barItemImageTool,
                this.barItemEraseTool,
                this.barItemFillTool,
                this.barItemPickTool,
                this.barCheckAutoSave,
                this.barItemPlay,
                this.barItemStop,
                this.barItemRewind,
                this.barItemFrameBack,
                this.barItemFrameForward,
                this.galleryShapes,
                this.barEditX,
                this.barEditY,
                this.barEditWidth,
                this.barEditHeight,
                this.galleryStyles,
                this.barEditFont,
                this.barEditFontSize,
                this.barEditColor,
                this.barItemDefaultStyle,
                this.barCheckPanels,
                this.statusPosition,
                this.statusZoom,
                this.statusSelection,
                this.statusMessage,
                this.barItemLayerUp,
                this.barItemLayerDown,
                this.barItemLayerShow,
                this.barItemLayerHide,
                this.barItemLayerLock,
                this.barItemLayerNew,
                this.barSubItemLayerMenu,
                this.barItemLayerDelete,
                this.barItemLayerRename,
                this.barItemLayerDuplicate,
                this.barItemLayerMerge,
                this.barItemLayerFlatten,
                this.barItemLayerMove,
                this.barItemLayerCopy,
                this.barItemLayerPaste,
                this.barItemLayerSettings,
                this.barItemLayerExport,
                this.barItemLayerImport,
                this.barItemLayerReorder,
                this.barItemLayerSort,
                this.barItemLayerFilter,
                this.barCheckGuides,
                this.barItemGuidesAdd,
                this.barItemGuidesRemove,
                this.buttonGroupAlign,
                this.barCheckAlignLeft,
                this.barCheckAlignCenter,
                this.barCheckAlignRight,
                this.barCheckAlignMiddle,
                this.buttonGroupSnap,
                this.barCheckSnapGrid,
                this.barCheckSnapObjects,
                this.barCheckSnapPoints,
                this.buttonGroupView,
                this.barCheckViewRulers,
                this.barCheckViewGuides,
                this.barCheckViewGrid,
                this.barItemViewReset,
                this.barCheckInspector,
                this.barItemBackground,
                this.barItemBorder,
                this.barItemShadow,
                this.barItemOpacity,
                this.barItemRotateLeft,
                this.barItemRotateRight,
                this.barItemFlipHorizontal});
            this.ribbonControl.LargeImages = this.imagesSmall;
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
                this.ribbonPageTimeline});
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
            // imagesLarge
            // 
            this.imagesLarge.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringResources.GetString(8643));
            this.imagesLarge.Images.SetKeyName(52, StringResources.GetString(8700));
            this.imagesLarge.Images.SetKeyName(53, StringResources.GetString(8741));
            this.imagesLarge.Images.SetKeyName(54, StringResources.GetString(8786));
            this.imagesLarge.Images.SetKeyName(55, StringResources.GetString(8845));
            this.imagesLarge.Images.SetKeyName(56, StringResources.GetString(8896));
            this.imagesLarge.Images.SetKeyName(57, StringResources.GetString(8939));
            this.imagesLarge.Images.SetKeyName(58, StringResources.GetString(8978));
            this.imagesLarge.Images.SetKeyName(59, StringResources.GetString(9019));
            this.imagesLarge.Images.SetKeyName(60, StringResources.GetString(9066));
            this.imagesLarge.Images.SetKeyName(61, StringResources.GetString(9113));
            this.imagesLarge.Images.SetKeyName(62, StringResources.GetString(9154));
            this.imagesLarge.Images.SetKeyName(63, StringResources.GetString(9187));
            this.imagesLarge.Images.SetKeyName(64, StringResources.GetString(9218));
            this.imagesLarge.Images.SetKeyName(65, StringResources.GetString(9237));
            this.imagesLarge.Images.SetKeyName(66, StringResources.GetString(9256));
            this.imagesLarge.Images.SetKeyName(67, StringResources.GetString(9291));
            this.imagesLarge.Images.SetKeyName(68, StringResources.GetString(9326));
            this.imagesLarge.Images.SetKeyName(69, StringResources.GetString(9357));
            this.imagesLarge.Images.SetKeyName(70, StringResources.GetString(9392));
            this.imagesLarge.Images.SetKeyName(71, StringResources.GetString(9433));
            this.imagesLarge.Images.SetKeyName(72, StringResources.GetString(9474));
            this.imagesLarge.Images.SetKeyName(73, StringResources.GetString(9515));
            this.imagesLarge.Images.SetKeyName(74, StringResources.GetString(9542));
            this.imagesLarge.Images.SetKeyName(75, StringResources.GetString(9573));
            this.imagesLarge.Images.SetKeyName(76, StringResources.GetString(9618));
            this.imagesLarge.Images.SetKeyName(77, StringResources.GetString(9653));
            this.imagesLarge.Images.SetKeyName(78, StringResources.GetString(9696));
            this.imagesLarge.Images.SetKeyName(79, StringResources.GetString(9326));
            this.imagesLarge.Images.SetKeyName(80, StringResources.GetString(9731));
            this.imagesLarge.Images.SetKeyName(81, StringResources.GetString(9766));
            this.imagesLarge.Images.SetKeyName(82, StringResources.GetString(9795));
            this.imagesLarge.Images.SetKeyName(83, StringResources.GetString(9838));
            this.imagesLarge.Images.SetKeyName(84, StringResources.GetString(9877));
            this.imagesLarge.Images.SetKeyName(85, StringResources.GetString(9930));
            this.imagesLarge.Images.SetKeyName(86, StringResources.GetString(9357));
            this.imagesLarge.Images.SetKeyName(87, StringResources.GetString(9967));
            this.imagesLarge.Images.SetKeyName(88, StringResources.GetString(10000));
            this.imagesLarge.Images.SetKeyName(89, StringResources.GetString(10033));
            this.imagesLarge.Images.SetKeyName(90, StringResources.GetString(10070));
            this.imagesLarge.Images.SetKeyName(91, StringResources.GetString(10105));
            this.imagesLarge.Images.SetKeyName(92, StringResources.GetString(10144));
            this.imagesLarge.Images.SetKeyName(93, StringResources.GetString(10173));
            this.imagesLarge.Images.SetKeyName(94, StringResources.GetString(10202));
            this.imagesLarge.Images.SetKeyName(95, StringResources.GetString(10229));
            this.imagesLarge.Images.SetKeyName(96, StringResources.GetString(10260));
            this.imagesLarge.Images.SetKeyName(97, StringResources.GetString(10295));
            this.imagesLarge.Images.SetKeyName(98, StringResources.GetString(10336));
            this.imagesLarge.Images.SetKeyName(99, StringResources.GetString(10367));
            this.imagesLarge.Images.SetKeyName(100, StringResources.GetString(10394));
            this.imagesLarge.Images.SetKeyName(101, StringResources.GetString(10423));
            this.imagesLarge.Images.SetKeyName(102, StringResources.GetString(10462));
            this.imagesLarge.Images.SetKeyName(103, StringResources.GetString(10487));
            this.imagesLarge.Images.SetKeyName(104, StringResources.GetString(10518));
            this.imagesLarge.Images.SetKeyName(105, StringResources.GetString(10549));
            // 
            // barItemNew
            // 
            this.barItemNew.Caption = StringResources.GetString(12592);
            this.barItemNew.Id = 2;
            this.barItemNew.LargeImageIndex = 39;
            this.barItemNew.Name = StringResources.GetString(10646);
            // 
            // barItemOpen
            // 
            this.barItemOpen.Caption = StringResources.GetString(17854);
            this.barItemOpen.Id = 3;
            this.barItemOpen.LargeImageIndex = 85;
            this.barItemOpen.Name = StringResources.GetString(25174);
            this.barItemOpen.ItemClick += new ItemClickEventHandler(this.ClearAndRunGuidelineCommand);
            // 
            // barItemSave
            // 
            this.barItemSave.Caption = StringResources.GetString(44215);
            this.barItemSave.Id = 4;
            this.barItemSave.LargeImageIndex = 97;
            this.barItemSave.Name = StringResources.GetString(29021);
            this.barItemSave.ItemClick += new ItemClickEventHandler(this.OnMeasuresClick);
            // 
            // barSubItemExport
            // 
            this.barSubItemExport.Caption = StringResources.GetString(27372);
            this.barSubItemExport.Id = 5;
            this.barSubItemExport.LargeImageIndex = 128;
            this.barSubItemExport.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemLayerShow),
                new LinkPersistInfo(this.barItemLayerHide),
                new LinkPersistInfo(this.barItemLayerLock),
                new LinkPersistInfo(this.barSubItemLayerMenu),
                new LinkPersistInfo(this.barItemLayerMerge),
                new LinkPersistInfo(this.barItemLayerFlatten)});
            this.barSubItemExport.Name = StringResources.GetString(26459);
            // 
            // barItemLayerShow
            // 
            this.barItemLayerShow.Caption = StringResources.GetString(13585);
            this.barItemLayerShow.Id = 105;
            this.barItemLayerShow.Name = StringResources.GetString(16992);
            this.barItemLayerShow.ItemClick += new ItemClickEventHandler(this.RunDefaultCommand);
            // 
            // barItemLayerHide
            // 
            this.barItemLayerHide.Caption = StringResources.GetString(5860);
            this.barItemLayerHide.Id = 106;
            this.barItemLayerHide.Name = StringResources.GetString(24398);
            this.barItemLayerHide.ItemClick += new ItemClickEventHandler(this.ToggleAddTextDialog);
            // 
            // barItemLayerLock
            // 
            this.barItemLayerLock.Caption = StringResources.GetString(13672);
            this.barItemLayerLock.Id = 107;
            this.barItemLayerLock.Name = StringResources.GetString(17208);
            this.barItemLayerLock.ItemClick += new ItemClickEventHandler(this.OnAddRoundRectangleClick);
            // 
            // barSubItemLayerMenu
            // 
            this.barSubItemLayerMenu.Caption = StringResources.GetString(14016);
            this.barSubItemLayerMenu.Id = 109;
            this.barSubItemLayerMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemLayerNew),
                new LinkPersistInfo(this.barItemLayerDelete),
                new LinkPersistInfo(this.barItemLayerRename),
                new LinkPersistInfo(this.barItemLayerDuplicate)});
            this.barSubItemLayerMenu.Name = StringResources.GetString(26667);
            // 
            // barItemLayerNew
            // 
            this.barItemLayerNew.Caption = StringResources.GetString(44232);
            this.barItemLayerNew.Id = 108;
            this.barItemLayerNew.Name = StringResources.GetString(17355);
            this.barItemLayerNew.ItemClick += new ItemClickEventHandler(this.ResetEllipseSegments);
            // 
            // barItemLayerDelete
            // 
            this.barItemLayerDelete.Caption = StringResources.GetString(44247);
            this.barItemLayerDelete.Id = 110;
            this.barItemLayerDelete.Name = StringResources.GetString(44278);
            this.barItemLayerDelete.ItemClick += new ItemClickEventHandler(this.OnDrawCommandOneClick);
            // 
            // barItemLayerRename
            // 
            this.barItemLayerRename.Caption = StringResources.GetString(44309);
            this.barItemLayerRename.Id = 111;
            this.barItemLayerRename.Name = StringResources.GetString(17480);
            this.barItemLayerRename.ItemClick += new ItemClickEventHandler(this.OnDrawCommandTwoClick);
            // 
            // barItemLayerDuplicate
            // 
            this.barItemLayerDuplicate.Caption = StringResources.GetString(44340);
            this.barItemLayerDuplicate.Id = 112;
            this.barItemLayerDuplicate.Name = StringResources.GetString(17635);
            this.barItemLayerDuplicate.ItemClick += new ItemClickEventHandler(this.OnDrawCommandThreeClick);
            // 
            // barItemLayerMerge
            // 
            this.barItemLayerMerge.Caption = StringResources.GetString(13767);
            this.barItemLayerMerge.Id = 113;
            this.barItemLayerMerge.Name = StringResources.GetString(17698);
            this.barItemLayerMerge.ItemClick += new ItemClickEventHandler(this.OnAddPolygonClick);
            // 
            // barItemLayerFlatten
            // 
            this.barItemLayerFlatten.Caption = StringResources.GetString(13850);
            this.barItemLayerFlatten.Id = 114;
            this.barItemLayerFlatten.Name = StringResources.GetString(17765);
            this.barItemLayerFlatten.ItemClick += new ItemClickEventHandler(this.OnAddPolylineClick);
            // 
            // barItemPrint
            // 
            this.barItemPrint.Caption = StringResources.GetString(44381);
            this.barItemPrint.Id = 6;
            this.barItemPrint.LargeImageIndex = 7;
            this.barItemPrint.Name = StringResources.GetString(10789);
            this.barItemPrint.ItemClick += new ItemClickEventHandler(this.OnOkClicked);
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
            // barSubItemAlign
            // 
            this.barSubItemAlign.Caption = StringResources.GetString(26444);
            this.barSubItemAlign.Id = 13;
            this.barSubItemAlign.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemAlignLeft),
                new LinkPersistInfo(this.barItemAlignRight),
                new LinkPersistInfo(this.barItemAlignTop),
                new LinkPersistInfo(this.barItemAlignBottom)});
            this.barSubItemAlign.Name = StringResources.GetString(11600);
            // 
            // barItemAlignLeft
            // 
            this.barItemAlignLeft.Caption = StringResources.GetString(11983);
            this.barItemAlignLeft.Id = 14;
            this.barItemAlignLeft.Name = StringResources.GetString(12061);
            this.barItemAlignLeft.ItemClick += new ItemClickEventHandler(this.OnBringToFrontClick);
            // 
            // barItemAlignRight
            // 
            this.barItemAlignRight.Caption = StringResources.GetString(12080);
            this.barItemAlignRight.Id = 15;
            this.barItemAlignRight.Name = StringResources.GetString(12150);
            this.barItemAlignRight.ItemClick += new ItemClickEventHandler(this.OnSendToBackClick);
            // 
            // barItemAlignTop
            // 
            this.barItemAlignTop.Caption = StringResources.GetString(12167);
            this.barItemAlignTop.Id = 16;
            this.barItemAlignTop.Name = StringResources.GetString(12259);
            this.barItemAlignTop.ItemClick += new ItemClickEventHandler(this.OnMoveForwardClick);
            // 
            // barItemAlignBottom
            // 
            this.barItemAlignBottom.Caption = StringResources.GetString(12288);
            this.barItemAlignBottom.Id = 17;
            this.barItemAlignBottom.Name = StringResources.GetString(12380);
            this.barItemAlignBottom.ItemClick += new ItemClickEventHandler(this.OnSendBackwardsClick);
            // 
            // barSubItemGroup
            // 
            this.barSubItemGroup.Caption = StringResources.GetString(26482);
            this.barSubItemGroup.Id = 18;
            this.barSubItemGroup.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemGroup),
                new LinkPersistInfo(this.barItemUngroup),
                new LinkPersistInfo(this.barItemLock),
                new LinkPersistInfo(this.barItemUnlock),
                new LinkPersistInfo(this.barItemFlip)});
            this.barSubItemGroup.Name = StringResources.GetString(12801);
            // 
            // barItemGroup
            // 
            this.barItemGroup.Caption = StringResources.GetString(21266);
            this.barItemGroup.Id = 19;
            this.barItemGroup.Name = StringResources.GetString(21346);
            this.barItemGroup.ItemClick += new ItemClickEventHandler(this.OnAlignLeftClick);
            // 
            // barItemUngroup
            // 
            this.barItemUngroup.Caption = StringResources.GetString(21369);
            this.barItemUngroup.Id = 20;
            this.barItemUngroup.Name = StringResources.GetString(21481);
            this.barItemUngroup.ItemClick += new ItemClickEventHandler(this.OnAlignCenterClick);
            // 
            // barItemLock
            // 
            this.barItemLock.Caption = StringResources.GetString(21520);
            this.barItemLock.Id = 21;
            this.barItemLock.Name = StringResources.GetString(21638);
            this.barItemLock.ItemClick += new ItemClickEventHandler(this.OnCenterHorizontallyClick);
            // 
            // barItemUnlock
            // 
            this.barItemUnlock.Caption = StringResources.GetString(21679);
            this.barItemUnlock.Id = 22;
            this.barItemUnlock.Name = StringResources.GetString(44466);
            this.barItemUnlock.ItemClick += new ItemClickEventHandler(this.OnDistributeHorizontallyClick);
            // 
            // barItemFlip
            // 
            this.barItemFlip.Caption = StringResources.GetString(21810);
            this.barItemFlip.Id = 23;
            this.barItemFlip.Name = StringResources.GetString(44497);
            this.barItemFlip.ItemClick += new ItemClickEventHandler(this.OnAlignRightClick);
            // 
            // barSubItemOrder
            // 
            this.barSubItemOrder.Caption = StringResources.GetString(26591);
            this.barSubItemOrder.Id = 24;
            this.barSubItemOrder.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemBringFront),
                new LinkPersistInfo(this.barItemSendBack),
                new LinkPersistInfo(this.barItemBringForward),
                new LinkPersistInfo(this.barItemSendBackward),
                new LinkPersistInfo(this.barItemRotate)});
            this.barSubItemOrder.Name = StringResources.GetString(14064);
            // 
            // barItemBringFront
            // 
            this.barItemBringFront.Caption = StringResources.GetString(21919);
            this.barItemBringFront.Id = 25;
            this.barItemBringFront.Name = StringResources.GetString(28612);
            this.barItemBringFront.ItemClick += new ItemClickEventHandler(this.OnAlignTopClick);
            // 
            // barItemSendBack
            // 
            this.barItemSendBack.Caption = StringResources.GetString(22020);
            this.barItemSendBack.Id = 26;
            this.barItemSendBack.Name = StringResources.GetString(28236);
            this.barItemSendBack.ItemClick += new ItemClickEventHandler(this.OnAlignMiddleClick);
            // 
            // barItemBringForward
            // 
            this.barItemBringForward.Caption = StringResources.GetString(44528);
            this.barItemBringForward.Id = 27;
            this.barItemBringForward.Name = StringResources.GetString(27526);
            this.barItemBringForward.ItemClick += new ItemClickEventHandler(this.OnCenterVerticallyClick);
            // 
            // barItemSendBackward
            // 
            this.barItemSendBackward.Caption = StringResources.GetString(21679);
            this.barItemSendBackward.Id = 28;
            this.barItemSendBackward.Name = StringResources.GetString(12684);
            this.barItemSendBackward.ItemClick += new ItemClickEventHandler(this.OnDistributeVerticallyClick);
            // 
            // barItemRotate
            // 
            this.barItemRotate.Caption = StringResources.GetString(22420);
            this.barItemRotate.Id = 29;
            this.barItemRotate.Name = StringResources.GetString(12902);
            this.barItemRotate.ItemClick += new ItemClickEventHandler(this.OnAlignBottomClick);
            // 
            // barCheckShowNumbers
            // 
            this.barCheckShowNumbers.Caption = StringResources.GetString(28794);
            this.barCheckShowNumbers.Id = 30;
            this.barCheckShowNumbers.Name = StringResources.GetString(28821);
            this.barCheckShowNumbers.CheckedChanged += new ItemClickEventHandler(this.OnShowControlPointNumbersClick);
            // 
            // barItemZoomIn
            // 
            this.barItemZoomIn.Caption = StringResources.GetString(37078);
            this.barItemZoomIn.Id = 31;
            this.barItemZoomIn.Name = StringResources.GetString(12999);
            this.barItemZoomIn.ItemClick += new ItemClickEventHandler(this.OnCenterViewClick);
            // 
            // barItemZoomOut
            // 
            this.barItemZoomOut.Caption = StringResources.GetString(15863);
            this.barItemZoomOut.Id = 32;
            this.barItemZoomOut.Name = StringResources.GetString(13108);
            this.barItemZoomOut.ItemClick += new ItemClickEventHandler(this.ClearAndRunEditCommand);
            // 
            // barItemZoomFit
            // 
            this.barItemZoomFit.Caption = StringResources.GetString(44565);
            this.barItemZoomFit.Id = 33;
            this.barItemZoomFit.Name = StringResources.GetString(13195);
            this.barItemZoomFit.ItemClick += new ItemClickEventHandler(this.ClearAndRunDrawCommand);
            // 
            // barItemZoomSelection
            // 
            this.barItemZoomSelection.Caption = StringResources.GetString(36856);
            this.barItemZoomSelection.Id = 34;
            this.barItemZoomSelection.Name = StringResources.GetString(13290);
            this.barItemZoomSelection.ItemClick += new ItemClickEventHandler(this.OnZoomInClick);
            // 
            // barItemZoomAll
            // 
            this.barItemZoomAll.Caption = StringResources.GetString(36903);
            this.barItemZoomAll.Id = 35;
            this.barItemZoomAll.Name = StringResources.GetString(13399);
            this.barItemZoomAll.ItemClick += new ItemClickEventHandler(this.OnZoomOutClick);
            // 
            // barItemPan
            // 
            this.barItemPan.Caption = StringResources.GetString(44588);
            this.barItemPan.Id = 36;
            this.barItemPan.Name = StringResources.GetString(27700);
            this.barItemPan.ItemClick += new ItemClickEventHandler(this.OnZoomPreviousClick);
            // 
            // barItemSelectAll
            // 
            this.barItemSelectAll.Caption = StringResources.GetString(44607);
            this.barItemSelectAll.Id = 37;
            this.barItemSelectAll.Name = StringResources.GetString(13641);
            this.barItemSelectAll.ItemClick += new ItemClickEventHandler(this.RegenerateAllMapControls);
            // 
            // barCheckSnap
            // 
            this.barCheckSnap.Caption = StringResources.GetString(20161);
            this.barCheckSnap.Id = 38;
            this.barCheckSnap.Name = StringResources.GetString(20217);
            this.barCheckSnap.CheckedChanged += new ItemClickEventHandler(this.ToggleGridVisibility);
            // 
            // barCheckGrid
            // 
            this.barCheckGrid.Caption = StringResources.GetString(20078);
            this.barCheckGrid.Id = 39;
            this.barCheckGrid.Name = StringResources.GetString(20134);
            this.barCheckGrid.CheckedChanged += new ItemClickEventHandler(this.ToggleSnapToGrid);
            // 
            // barItemOptions
            // 
            this.barItemOptions.Caption = StringResources.GetString(20240);
            this.barItemOptions.Id = 40;
            this.barItemOptions.Name = StringResources.GetString(13736);
            this.barItemOptions.ItemClick += new ItemClickEventHandler(this.ShowGridSettings);
            // 
            // barItemHelp
            // 
            this.barItemHelp.Caption = StringResources.GetString(28994);
            this.barItemHelp.Id = 41;
            this.barItemHelp.Name = StringResources.GetString(13819);
            this.barItemHelp.ItemClick += new ItemClickEventHandler(this.ShowGradientEditor);
            // 
            // barItemAbout
            // 
            this.barItemAbout.Caption = StringResources.GetString(12592);
            this.barItemAbout.Id = 42;
            this.barItemAbout.Name = StringResources.GetString(13906);
            // 
            // barItemSupport
            // 
            this.barItemSupport.Caption = StringResources.GetString(13139);
            this.barItemSupport.Id = 43;
            this.barItemSupport.Name = StringResources.GetString(13985);
            this.barItemSupport.ItemClick += new ItemClickEventHandler(this.OnSelectAllClick);
            // 
            // barItemUpdate
            // 
            this.barItemUpdate.Caption = StringResources.GetString(13226);
            this.barItemUpdate.Id = 44;
            this.barItemUpdate.Name = StringResources.GetString(14133);
            this.barItemUpdate.ItemClick += new ItemClickEventHandler(this.OnUnselectAllClick);
            // 
            // barItemPreview
            // 
            this.barItemPreview.Caption = StringResources.GetString(16567);
            this.barItemPreview.Id = 45;
            this.barItemPreview.Name = StringResources.GetString(14246);
            this.barItemPreview.ItemClick += new ItemClickEventHandler(this.OnAccuSnapConfigClick);
            // 
            // barItemExportImage
            // 
            this.barItemExportImage.Caption = StringResources.GetString(16688);
            this.barItemExportImage.Id = 46;
            this.barItemExportImage.Name = StringResources.GetString(14359);
            this.barItemExportImage.ItemClick += new ItemClickEventHandler(this.ClearVertexSnaps);
            // 
            // barItemImport
            // 
            this.barItemImport.Caption = StringResources.GetString(16827);
            this.barItemImport.Id = 47;
            this.barItemImport.Name = StringResources.GetString(14510);
            this.barItemImport.ItemClick += new ItemClickEventHandler(this.OnAccuDrawConfigClick);
            // 
            // barItemReset
            // 
            this.barItemReset.Caption = StringResources.GetString(16948);
            this.barItemReset.Id = 48;
            this.barItemReset.Name = StringResources.GetString(14676);
            this.barItemReset.ItemClick += new ItemClickEventHandler(this.OnRotateAccuDrawClick);
            // 
            // barItemClear
            // 
            this.barItemClear.Caption = StringResources.GetString(17023);
            this.barItemClear.Id = 49;
            this.barItemClear.Name = StringResources.GetString(14853);
            this.barItemClear.ItemClick += new ItemClickEventHandler(this.OnShowUnRotatedClick);
            // 
            // barItemRefresh
            // 
            this.barItemRefresh.Caption = StringResources.GetString(17106);
            this.barItemRefresh.Hint = StringResources.GetString(44622);
            this.barItemRefresh.Id = 50;
            this.barItemRefresh.ItemShortcut = new BarShortcut(Keys.Control | Keys.O);
            this.barItemRefresh.Name = StringResources.GetString(15056);
            this.barItemRefresh.ItemClick += new ItemClickEventHandler(this.OnSnapOriginClick);
            // 
            // barItemAddLayer
            // 
            this.barItemAddLayer.Caption = StringResources.GetString(17511);
            this.barItemAddLayer.Id = 51;
            this.barItemAddLayer.Name = StringResources.GetString(44697);
            this.barItemAddLayer.ItemClick += new ItemClickEventHandler(this.OnUpdateBoundsClick);
            // 
            // barItemRemoveLayer
            // 
            this.barItemRemoveLayer.Caption = StringResources.GetString(17386);
            this.barItemRemoveLayer.Id = 52;
            this.barItemRemoveLayer.Name = StringResources.GetString(27588);
            this.barItemRemoveLayer.ItemClick += new ItemClickEventHandler(this.OnRebuildTreeClick);
            // 
            // barSubItemTools
            // 
            this.barSubItemTools.Caption = StringResources.GetString(44728);
            this.barSubItemTools.Id = 53;
            this.barSubItemTools.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemLayerMove),
                new LinkPersistInfo(this.barItemLayerCopy),
                new LinkPersistInfo(this.barItemLayerPaste)});
            this.barSubItemTools.Name = StringResources.GetString(14577);
            // 
            // barItemLayerMove
            // 
            this.barItemLayerMove.Caption = StringResources.GetString(17666);
            this.barItemLayerMove.Id = 115;
            this.barItemLayerMove.Name = StringResources.GetString(17823);
            this.barItemLayerMove.ItemClick += new ItemClickEventHandler(this.ClearAndRunSelectCommand);
            // 
            // barItemLayerCopy
            // 
            this.barItemLayerCopy.Caption = StringResources.GetString(17729);
            this.barItemLayerCopy.Id = 116;
            this.barItemLayerCopy.Name = StringResources.GetString(17922);
            this.barItemLayerCopy.ItemClick += new ItemClickEventHandler(this.ClearAndRunMoveCommand);
            // 
            // barItemLayerPaste
            // 
            this.barItemLayerPaste.Caption = StringResources.GetString(16948);
            this.barItemLayerPaste.Id = 117;
            this.barItemLayerPaste.Name = StringResources.GetString(18035);
            this.barItemLayerPaste.ItemClick += new ItemClickEventHandler(this.ClearAndRunRotateCommand);
            // 
            // barSubItemSettings
            // 
            this.barSubItemSettings.Caption = StringResources.GetString(24106);
            this.barSubItemSettings.Id = 54;
            this.barSubItemSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barItemLayerSettings),
                new LinkPersistInfo(this.barItemLayerExport),
                new LinkPersistInfo(this.barItemLayerImport),
                new LinkPersistInfo(this.barItemLayerReorder),
                new LinkPersistInfo(this.barItemLayerSort),
                new LinkPersistInfo(this.barItemLayerFilter)});
            this.barSubItemSettings.Name = StringResources.GetString(26568);
            // 
            // barItemLayerSettings
            // 
            this.barItemLayerSettings.Caption = StringResources.GetString(44745);
            this.barItemLayerSettings.Id = 118;
            this.barItemLayerSettings.Name = StringResources.GetString(18156);
            this.barItemLayerSettings.ItemClick += new ItemClickEventHandler(this.ClearAndRunPolygonCommand);
            // 
            // barItemLayerExport
            // 
            this.barItemLayerExport.Caption = StringResources.GetString(18274);
            this.barItemLayerExport.Id = 119;
            this.barItemLayerExport.Name = StringResources.GetString(18243);
            this.barItemLayerExport.ItemClick += new ItemClickEventHandler(this.ClearAndRunPolylineCommand);
            // 
            // barItemLayerImport
            // 
            this.barItemLayerImport.Caption = StringResources.GetString(18351);
            this.barItemLayerImport.Id = 120;
            this.barItemLayerImport.Name = StringResources.GetString(44758);
            this.barItemLayerImport.ItemClick += new ItemClickEventHandler(this.ClearAndRunTextCommand);
            // 
            // barItemLayerReorder
            // 
            this.barItemLayerReorder.Caption = StringResources.GetString(18446);
            this.barItemLayerReorder.Id = 121;
            this.barItemLayerReorder.Name = StringResources.GetString(18320);
            this.barItemLayerReorder.ItemClick += new ItemClickEventHandler(this.ClearAndRunImageCommand);
            // 
            // barItemLayerSort
            // 
            this.barItemLayerSort.Caption = StringResources.GetString(18537);
            this.barItemLayerSort.Id = 122;
            this.barItemLayerSort.Name = StringResources.GetString(18415);
            this.barItemLayerSort.ItemClick += new ItemClickEventHandler(this.ClearAndRunLayerCommand);
            // 
            // barItemLayerFilter
            // 
            this.barItemLayerFilter.Caption = StringResources.GetString(18640);
            this.barItemLayerFilter.Id = 123;
            this.barItemLayerFilter.Name = StringResources.GetString(18506);
            this.barItemLayerFilter.ItemClick += new ItemClickEventHandler(this.ClearAndRunStyleCommand);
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
            // barItemLineTool
            // 
            this.barItemLineTool.Caption = StringResources.GetString(44829);
            this.barItemLineTool.Id = 57;
            this.barItemLineTool.Name = StringResources.GetString(18853);
            this.barItemLineTool.ItemClick += new ItemClickEventHandler(this.OnSelectionToPolygonClick);
            // 
            // barItemPolygonTool
            // 
            this.barItemPolygonTool.Caption = StringResources.GetString(18886);
            this.barItemPolygonTool.Id = 58;
            this.barItemPolygonTool.Name = StringResources.GetString(19002);
            this.barItemPolygonTool.ItemClick += new ItemClickEventHandler(this.OnSelectionToPolylineClick);
            // 
            // barItemCircleTool
            // 
            this.barItemCircleTool.Caption = StringResources.GetString(19118);
            this.barItemCircleTool.Id = 60;
            this.barItemCircleTool.Name = StringResources.GetString(44862);
            this.barItemCircleTool.ItemClick += new ItemClickEventHandler(this.ClearAndRunMeasureCommand);
            // 
            // barItemImageTool
            // 
            this.barItemImageTool.Caption = StringResources.GetString(19243);
            this.barItemImageTool.Id = 61;
            this.barItemImageTool.Name = StringResources.GetString(44893);
            this.barItemImageTool.ItemClick += new ItemClickEventHandler(this.ClearAndRunAlignCommand);
            // 
            // barItemEraseTool
            // 
            this.barItemEraseTool.Caption = StringResources.GetString(19041);
            this.barItemEraseTool.Id = 62;
            this.barItemEraseTool.Name = StringResources.GetString(20304);
            this.barItemEraseTool.ItemClick += new ItemClickEventHandler(this.OnCheckedCommandClick);
            // 
            // barItemFillTool
            // 
            this.barItemFillTool.Caption = StringResources.GetString(44924);
            this.barItemFillTool.Id = 63;
            this.barItemFillTool.Name = StringResources.GetString(15582);
            this.barItemFillTool.ItemClick += new ItemClickEventHandler(this.OnDeleteGuidelineClick);
            // 
            // barItemPickTool
            // 
            this.barItemPickTool.Caption = StringResources.GetString(44951);
            this.barItemPickTool.Id = 64;
            this.barItemPickTool.Name = StringResources.GetString(15687);
            this.barItemPickTool.ItemClick += new ItemClickEventHandler(this.ClearGuides);
            // 
            // barCheckAutoSave
            // 
            this.barCheckAutoSave.Caption = StringResources.GetString(19548);
            this.barCheckAutoSave.Id = 65;
            this.barCheckAutoSave.Name = StringResources.GetString(19628);
            this.barCheckAutoSave.CheckedChanged += new ItemClickEventHandler(this.ToggleSnapToGuides);
            // 
            // barItemPlay
            // 
            this.barItemPlay.Caption = StringResources.GetString(44984);
            this.barItemPlay.Id = 66;
            this.barItemPlay.Name = StringResources.GetString(22663);
            this.barItemPlay.ItemClick += new ItemClickEventHandler(this.EditSelectedVertex);
            // 
            // barItemStop
            // 
            this.barItemStop.Caption = StringResources.GetString(22684);
            this.barItemStop.Id = 67;
            this.barItemStop.Name = StringResources.GetString(22740);
            this.barItemStop.ItemClick += new ItemClickEventHandler(this.SelectNextNode);
            // 
            // barItemRewind
            // 
            this.barItemRewind.Caption = StringResources.GetString(22773);
            this.barItemRewind.Id = 68;
            this.barItemRewind.Name = StringResources.GetString(22873);
            this.barItemRewind.ItemClick += new ItemClickEventHandler(this.DeleteSelectedVertex);
            // 
            // barItemFrameBack
            // 
            this.barItemFrameBack.Caption = StringResources.GetString(17953);
            this.barItemFrameBack.Id = 72;
            this.barItemFrameBack.Name = StringResources.GetString(16091);
            this.barItemFrameBack.ItemClick += new ItemClickEventHandler(this.ClearAndRunSnapCommand);
            // 
            // barItemFrameForward
            // 
            this.barItemFrameForward.Caption = StringResources.GetString(18066);
            this.barItemFrameForward.Id = 73;
            this.barItemFrameForward.Name = StringResources.GetString(16172);
            this.barItemFrameForward.ItemClick += new ItemClickEventHandler(this.ClearAndRunGridCommand);
            // 
            // galleryShapes
            // 
            this.galleryShapes.Caption = StringResources.GetString(25036);
            this.galleryShapes.Gallery.ItemClick += new GalleryItemClickEventHandler(this.ApplyGalleryStyle);
            this.galleryShapes.Id = 74;
            this.galleryShapes.Name = StringResources.GetString(25061);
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
            // galleryStyles
            // 
            this.galleryStyles.Caption = StringResources.GetString(29108);
            this.galleryStyles.Gallery.ItemClick += new GalleryItemClickEventHandler(this.OnWordArtGalleryItemClick);
            this.galleryStyles.Id = 79;
            this.galleryStyles.Name = StringResources.GetString(25218);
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
            // barItemDefaultStyle
            // 
            this.barItemDefaultStyle.Caption = StringResources.GetString(26328);
            this.barItemDefaultStyle.Id = 96;
            this.barItemDefaultStyle.Name = StringResources.GetString(16657);
            this.barItemDefaultStyle.ItemClick += new ItemClickEventHandler(this.ClearTextOutline);
            // 
            // barCheckPanels
            // 
            this.barCheckPanels.Caption = StringResources.GetString(26384);
            this.barCheckPanels.Id = 97;
            this.barCheckPanels.Name = StringResources.GetString(26407);
            this.barCheckPanels.CheckedChanged += new ItemClickEventHandler(this.ApplyDropShadow);
            // 
            // statusPosition
            // 
            this.statusPosition.Caption = StringResources.GetString(19907);
            this.statusPosition.Id = 98;
            this.statusPosition.Name = StringResources.GetString(19918);
            this.statusPosition.TextAlignment = StringAlignment.Near;
            // 
            // statusZoom
            // 
            this.statusZoom.Alignment = BarItemLinkAlignment.Right;
            this.statusZoom.Caption = StringResources.GetString(19937);
            this.statusZoom.Id = 99;
            this.statusZoom.Name = StringResources.GetString(19948);
            this.statusZoom.TextAlignment = StringAlignment.Near;
            // 
            // statusSelection
            // 
            this.statusSelection.Alignment = BarItemLinkAlignment.Right;
            this.statusSelection.Caption = StringResources.GetString(19937);
            this.statusSelection.Id = 100;
            this.statusSelection.Name = StringResources.GetString(19983);
            this.statusSelection.TextAlignment = StringAlignment.Near;
            // 
            // statusMessage
            // 
            this.statusMessage.Alignment = BarItemLinkAlignment.Right;
            this.statusMessage.Caption = StringResources.GetString(20014);
            this.statusMessage.Id = 101;
            this.statusMessage.Name = StringResources.GetString(20021);
            this.statusMessage.TextAlignment = StringAlignment.Near;
            // 
            // barItemLayerUp
            // 
            this.barItemLayerUp.Caption = StringResources.GetString(45019);
            this.barItemLayerUp.Id = 103;
            this.barItemLayerUp.Name = StringResources.GetString(16796);
            this.barItemLayerUp.ItemClick += new ItemClickEventHandler(this.ClearAndRunViewCommand);
            // 
            // barItemLayerDown
            // 
            this.barItemLayerDown.Caption = StringResources.GetString(45026);
            this.barItemLayerDown.Id = 104;
            this.barItemLayerDown.Name = StringResources.GetString(16917);
            this.barItemLayerDown.ItemClick += new ItemClickEventHandler(this.OnZoomToSelectionClick);
            // 
            // barCheckGuides
            // 
            this.barCheckGuides.Caption = StringResources.GetString(19669);
            this.barCheckGuides.Id = 124;
            this.barCheckGuides.Name = StringResources.GetString(19735);
            this.barCheckGuides.CheckedChanged += new ItemClickEventHandler(this.OnShowGuidesToggled);
            // 
            // barItemGuidesAdd
            // 
            this.barItemGuidesAdd.Caption = StringResources.GetString(45061);
            this.barItemGuidesAdd.Id = 125;
            this.barItemGuidesAdd.Name = StringResources.GetString(18609);
            this.barItemGuidesAdd.ItemClick += new ItemClickEventHandler(this.DeleteSettingsFile);
            // 
            // barItemGuidesRemove
            // 
            this.barItemGuidesRemove.Caption = StringResources.GetString(23704);
            this.barItemGuidesRemove.Id = 126;
            this.barItemGuidesRemove.Name = StringResources.GetString(45104);
            this.barItemGuidesRemove.ItemClick += new ItemClickEventHandler(this.ShowPreferences);
            // 
            // buttonGroupAlign
            // 
            this.buttonGroupAlign.Caption = StringResources.GetString(45135);
            this.buttonGroupAlign.Id = 127;
            this.buttonGroupAlign.ItemLinks.Add(this.barCheckAlignLeft);
            this.buttonGroupAlign.ItemLinks.Add(this.barCheckAlignCenter);
            this.buttonGroupAlign.ItemLinks.Add(this.barCheckAlignRight);
            this.buttonGroupAlign.ItemLinks.Add(this.barCheckAlignMiddle);
            this.buttonGroupAlign.Name = StringResources.GetString(25644);
            // 
            // barCheckAlignLeft
            // 
            this.barCheckAlignLeft.Caption = StringResources.GetString(25669);
            this.barCheckAlignLeft.Id = 128;
            this.barCheckAlignLeft.ImageIndex = 52;
            this.barCheckAlignLeft.Name = StringResources.GetString(25678);
            this.barCheckAlignLeft.CheckedChanged += new ItemClickEventHandler(this.OnBoldItemClick);
            // 
            // barCheckAlignCenter
            // 
            this.barCheckAlignCenter.Caption = StringResources.GetString(25703);
            this.barCheckAlignCenter.Id = 129;
            this.barCheckAlignCenter.ImageIndex = 53;
            this.barCheckAlignCenter.Name = StringResources.GetString(25716);
            this.barCheckAlignCenter.CheckedChanged += new ItemClickEventHandler(this.OnItalicItemClick);
            // 
            // barCheckAlignRight
            // 
            this.barCheckAlignRight.Caption = StringResources.GetString(25745);
            this.barCheckAlignRight.Id = 130;
            this.barCheckAlignRight.ImageIndex = 55;
            this.barCheckAlignRight.Name = StringResources.GetString(25764);
            this.barCheckAlignRight.CheckedChanged += new ItemClickEventHandler(this.OnUnderlineItemClick);
            // 
            // barCheckAlignMiddle
            // 
            this.barCheckAlignMiddle.Caption = StringResources.GetString(25799);
            this.barCheckAlignMiddle.Id = 131;
            this.barCheckAlignMiddle.ImageIndex = 54;
            this.barCheckAlignMiddle.Name = StringResources.GetString(25818);
            this.barCheckAlignMiddle.CheckedChanged += new ItemClickEventHandler(this.OnStrikeoutItemClick);
            // 
            // buttonGroupSnap
            // 
            this.buttonGroupSnap.Caption = StringResources.GetString(25853);
            this.buttonGroupSnap.Id = 132;
            this.buttonGroupSnap.ItemLinks.Add(this.barCheckSnapGrid);
            this.buttonGroupSnap.ItemLinks.Add(this.barCheckSnapObjects);
            this.buttonGroupSnap.ItemLinks.Add(this.barCheckSnapPoints);
            this.buttonGroupSnap.Name = StringResources.GetString(25886);
            // 
            // barCheckSnapGrid
            // 
            this.barCheckSnapGrid.Caption = StringResources.GetString(25921);
            this.barCheckSnapGrid.Id = 133;
            this.barCheckSnapGrid.ImageIndex = 57;
            this.barCheckSnapGrid.Name = StringResources.GetString(25930);
            this.barCheckSnapGrid.CheckedChanged += new ItemClickEventHandler(this.OnAlignNearItemClick);
            // 
            // barCheckSnapObjects
            // 
            this.barCheckSnapObjects.Caption = StringResources.GetString(25965);
            this.barCheckSnapObjects.Id = 134;
            this.barCheckSnapObjects.ImageIndex = 56;
            this.barCheckSnapObjects.Name = StringResources.GetString(25978);
            this.barCheckSnapObjects.CheckedChanged += new ItemClickEventHandler(this.OnAlignCenterItemClick);
            // 
            // barCheckSnapPoints
            // 
            this.barCheckSnapPoints.Caption = StringResources.GetString(26017);
            this.barCheckSnapPoints.Id = 135;
            this.barCheckSnapPoints.ImageIndex = 58;
            this.barCheckSnapPoints.Name = StringResources.GetString(26028);
            this.barCheckSnapPoints.CheckedChanged += new ItemClickEventHandler(this.OnAlignFarItemClick);
            // 
            // buttonGroupView
            // 
            this.buttonGroupView.Caption = StringResources.GetString(26117);
            this.buttonGroupView.Id = 136;
            this.buttonGroupView.ItemLinks.Add(this.barCheckViewRulers);
            this.buttonGroupView.ItemLinks.Add(this.barCheckViewGuides);
            this.buttonGroupView.ItemLinks.Add(this.barCheckViewGrid);
            this.buttonGroupView.Name = StringResources.GetString(26084);
            // 
            // barCheckViewRulers
            // 
            this.barCheckViewRulers.Caption = StringResources.GetString(26117);
            this.barCheckViewRulers.Id = 137;
            this.barCheckViewRulers.ImageIndex = 61;
            this.barCheckViewRulers.Name = StringResources.GetString(26124);
            this.barCheckViewRulers.CheckedChanged += new ItemClickEventHandler(this.OnLineAlignNearItemClick);
            // 
            // barCheckViewGuides
            // 
            this.barCheckViewGuides.Caption = StringResources.GetString(26147);
            this.barCheckViewGuides.Id = 138;
            this.barCheckViewGuides.ImageIndex = 60;
            this.barCheckViewGuides.Name = StringResources.GetString(26160);
            this.barCheckViewGuides.CheckedChanged += new ItemClickEventHandler(this.OnLineAlignCenterItemClick);
            // 
            // barCheckViewGrid
            // 
            this.barCheckViewGrid.Caption = StringResources.GetString(26189);
            this.barCheckViewGrid.Id = 139;
            this.barCheckViewGrid.ImageIndex = 59;
            this.barCheckViewGrid.Name = StringResources.GetString(26202);
            this.barCheckViewGrid.CheckedChanged += new ItemClickEventHandler(this.OnLineAlignFarItemClick);
            // 
            // barItemViewReset
            // 
            this.barItemViewReset.Caption = StringResources.GetString(45166);
            this.barItemViewReset.Id = 140;
            this.barItemViewReset.Name = StringResources.GetString(13550);
            this.barItemViewReset.ItemClick += new ItemClickEventHandler(this.DeleteSelectedShapes);
            // 
            // barCheckInspector
            // 
            this.barCheckInspector.Caption = StringResources.GetString(20335);
            this.barCheckInspector.Id = 141;
            this.barCheckInspector.LargeImageIndex = 63;
            this.barCheckInspector.Name = StringResources.GetString(20380);
            this.barCheckInspector.CheckedChanged += new ItemClickEventHandler(this.ShowInspector);
            // 
            // barItemBackground
            // 
            this.barItemBackground.Caption = StringResources.GetString(45201);
            this.barItemBackground.Id = 142;
            this.barItemBackground.LargeImageIndex = 0;
            this.barItemBackground.Name = StringResources.GetString(24759);
            this.barItemBackground.ItemClick += new ItemClickEventHandler(this.OnAddButtonClick);
            // 
            // barItemBorder
            // 
            this.barItemBorder.Caption = StringResources.GetString(44435);
            this.barItemBorder.Id = 143;
            this.barItemBorder.LargeImageIndex = 0;
            this.barItemBorder.Name = StringResources.GetString(26355);
            this.barItemBorder.ItemClick += new ItemClickEventHandler(this.OnRemoveButtonClick);
            // 
            // barItemShadow
            // 
            this.barItemShadow.Caption = StringResources.GetString(45208);
            this.barItemShadow.Id = 144;
            this.barItemShadow.LargeImageIndex = 0;
            this.barItemShadow.Name = StringResources.GetString(29079);
            this.barItemShadow.ItemClick += new ItemClickEventHandler(this.OnNoopItemClick);
            // 
            // barItemOpacity
            // 
            this.barItemOpacity.Caption = StringResources.GetString(45221);
            this.barItemOpacity.Id = 145;
            this.barItemOpacity.LargeImageIndex = 0;
            this.barItemOpacity.Name = StringResources.GetString(45232);
            this.barItemOpacity.ItemClick += new ItemClickEventHandler(this.OnFirstButtonClick);
            // 
            // barItemRotateLeft
            // 
            this.barItemRotateLeft.Caption = StringResources.GetString(45259);
            this.barItemRotateLeft.Id = 146;
            this.barItemRotateLeft.LargeImageIndex = 0;
            this.barItemRotateLeft.Name = StringResources.GetString(45276);
            this.barItemRotateLeft.ItemClick += new ItemClickEventHandler(this.OnPreviousButtonClick);
            // 
            // barItemRotateRight
            // 
            this.barItemRotateRight.Caption = StringResources.GetString(45309);
            this.barItemRotateRight.Id = 147;
            this.barItemRotateRight.LargeImageIndex = 0;
            this.barItemRotateRight.Name = StringResources.GetString(45318);
            this.barItemRotateRight.ItemClick += new ItemClickEventHandler(this.OnNextButtonClick);
            // 
            // barItemFlipHorizontal
            // 
            this.barItemFlipHorizontal.Caption = StringResources.GetString(45343);
            this.barItemFlipHorizontal.Id = 148;
            this.barItemFlipHorizontal.LargeImageIndex = 0;
            this.barItemFlipHorizontal.Name = StringResources.GetString(45352);
            this.barItemFlipHorizontal.ItemClick += new ItemClickEventHandler(this.OnLastButtonClick);
            // 
            // imagesSmall
            // 
            this.imagesSmall.ImageSize = new Size(32, 32);
            this.imagesSmall.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringResources.GetString(29174));
            this.imagesSmall.Images.SetKeyName(2, StringResources.GetString(29231));
            this.imagesSmall.Images.SetKeyName(7, StringResources.GetString(29248));
            this.imagesSmall.Images.SetKeyName(17, StringResources.GetString(29275));
            this.imagesSmall.Images.SetKeyName(32, StringResources.GetString(29298));
            this.imagesSmall.Images.SetKeyName(33, StringResources.GetString(9357));
            this.imagesSmall.Images.SetKeyName(34, StringResources.GetString(9326));
            this.imagesSmall.Images.SetKeyName(39, StringResources.GetString(29333));
            this.imagesSmall.Images.SetKeyName(42, StringResources.GetString(9218));
            this.imagesSmall.Images.SetKeyName(62, StringResources.GetString(29368));
            this.imagesSmall.Images.SetKeyName(63, StringResources.GetString(29397));
            this.imagesSmall.Images.SetKeyName(68, StringResources.GetString(29428));
            this.imagesSmall.Images.SetKeyName(69, StringResources.GetString(29469));
            this.imagesSmall.Images.SetKeyName(70, StringResources.GetString(29486));
            this.imagesSmall.Images.SetKeyName(71, StringResources.GetString(29509));
            this.imagesSmall.Images.SetKeyName(72, StringResources.GetString(29534));
            this.imagesSmall.Images.SetKeyName(73, StringResources.GetString(29577));
            this.imagesSmall.Images.SetKeyName(74, StringResources.GetString(29622));
            this.imagesSmall.Images.SetKeyName(85, StringResources.GetString(29649));
            this.imagesSmall.Images.SetKeyName(114, StringResources.GetString(29686));
            this.imagesSmall.Images.SetKeyName(116, StringResources.GetString(29711));
            this.imagesSmall.Images.SetKeyName(117, StringResources.GetString(29730));
            this.imagesSmall.Images.SetKeyName(118, StringResources.GetString(29248));
            this.imagesSmall.Images.SetKeyName(119, StringResources.GetString(29761));
            this.imagesSmall.Images.SetKeyName(120, StringResources.GetString(29790));
            this.imagesSmall.Images.SetKeyName(121, StringResources.GetString(29829));
            this.imagesSmall.Images.SetKeyName(122, StringResources.GetString(29846));
            this.imagesSmall.Images.SetKeyName(123, StringResources.GetString(29877));
            this.imagesSmall.Images.SetKeyName(124, StringResources.GetString(29914));
            this.imagesSmall.Images.SetKeyName(125, StringResources.GetString(29941));
            this.imagesSmall.Images.SetKeyName(126, StringResources.GetString(29964));
            this.imagesSmall.Images.SetKeyName(127, StringResources.GetString(30003));
            this.imagesSmall.Images.SetKeyName(128, StringResources.GetString(30038));
            this.imagesSmall.Images.SetKeyName(129, StringResources.GetString(30067));
            this.imagesSmall.Images.SetKeyName(130, StringResources.GetString(30104));
            this.imagesSmall.Images.SetKeyName(131, StringResources.GetString(30129));
            this.imagesSmall.Images.SetKeyName(132, StringResources.GetString(30170));
            this.imagesSmall.Images.SetKeyName(133, StringResources.GetString(30221));
            this.imagesSmall.Images.SetKeyName(134, StringResources.GetString(30268));
            this.imagesSmall.Images.SetKeyName(135, StringResources.GetString(30305));
            this.imagesSmall.Images.SetKeyName(136, StringResources.GetString(30342));
            this.imagesSmall.Images.SetKeyName(137, StringResources.GetString(30383));
            this.imagesSmall.Images.SetKeyName(138, StringResources.GetString(30436));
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
                this.ribbonGroupFont,
                this.ribbonGroupColor});
            this.ribbonPageStyle.Name = StringResources.GetString(30554);
            this.ribbonPageStyle.Text = StringResources.GetString(30577);
            // 
            // ribbonGroupFont
            // 
            this.ribbonGroupFont.AllowTextClipping = false;
            this.ribbonGroupFont.ItemLinks.Add(this.barEditX);
            this.ribbonGroupFont.ItemLinks.Add(this.barEditY);
            this.ribbonGroupFont.ItemLinks.Add(this.barEditWidth, true);
            this.ribbonGroupFont.ItemLinks.Add(this.barEditHeight);
            this.ribbonGroupFont.Name = StringResources.GetString(31709);
            this.ribbonGroupFont.Text = StringResources.GetString(30625);
            // 
            // ribbonGroupColor
            // 
            this.ribbonGroupColor.ItemLinks.Add(this.galleryShapes);
            this.ribbonGroupColor.Name = StringResources.GetString(31019);
            this.ribbonGroupColor.Text = StringResources.GetString(30695);
            // 
            // ribbonPageFormat
            // 
            this.ribbonPageFormat.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupStyles,
                this.ribbonGroupFormat});
            this.ribbonPageFormat.Name = StringResources.GetString(32724);
            this.ribbonPageFormat.Text = StringResources.GetString(30729);
            // 
            // ribbonGroupStyles
            // 
            this.ribbonGroupStyles.ItemLinks.Add(this.galleryStyles);
            this.ribbonGroupStyles.Name = StringResources.GetString(31744);
            this.ribbonGroupStyles.Text = StringResources.GetString(25203);
            // 
            // ribbonGroupFormat
            // 
            this.ribbonGroupFormat.ItemLinks.Add(this.barEditFont);
            this.ribbonGroupFormat.ItemLinks.Add(this.barEditFontSize);
            this.ribbonGroupFormat.ItemLinks.Add(this.barEditColor);
            this.ribbonGroupFormat.ItemLinks.Add(this.buttonGroupAlign);
            this.ribbonGroupFormat.ItemLinks.Add(this.buttonGroupSnap);
            this.ribbonGroupFormat.ItemLinks.Add(this.buttonGroupView);
            this.ribbonGroupFormat.ItemLinks.Add(this.barCheckPanels);
            this.ribbonGroupFormat.ItemLinks.Add(this.barItemDefaultStyle);
            this.ribbonGroupFormat.Name = StringResources.GetString(31802);
            this.ribbonGroupFormat.Text = StringResources.GetString(30729);
            // 
            // ribbonPageEdit
            // 
            this.ribbonPageEdit.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupTransform,
                this.buttonGroup,
                this.ribbonGroupEdit,
                this.ribbonGroupView});
            this.ribbonPageEdit.Name = StringResources.GetString(30808);
            this.ribbonPageEdit.Text = StringResources.GetString(30821);
            // 
            // ribbonGroupTransform
            // 
            this.ribbonGroupTransform.ItemLinks.Add(this.barItemBackground);
            this.ribbonGroupTransform.ItemLinks.Add(this.barItemBorder);
            this.ribbonGroupTransform.ItemLinks.Add(this.barItemShadow);
            this.ribbonGroupTransform.Name = StringResources.GetString(30773);
            this.ribbonGroupTransform.Text = StringResources.GetString(31856);
            // 
            // buttonGroup
            // 
            this.buttonGroup.ItemLinks.Add(this.barItemOpacity);
            this.buttonGroup.ItemLinks.Add(this.barItemRotateLeft);
            this.buttonGroup.ItemLinks.Add(this.barItemRotateRight);
            this.buttonGroup.ItemLinks.Add(this.barItemFlipHorizontal);
            this.buttonGroup.Name = StringResources.GetString(45377);
            this.buttonGroup.Text = StringResources.GetString(44051);
            // 
            // ribbonGroupEdit
            // 
            this.ribbonGroupEdit.ItemLinks.Add(this.barCheckInspector);
            this.ribbonGroupEdit.ItemLinks.Add(this.barItemNew);
            this.ribbonGroupEdit.ItemLinks.Add(this.barItemOpen);
            this.ribbonGroupEdit.ItemLinks.Add(this.barItemSave);
            this.ribbonGroupEdit.ItemLinks.Add(this.barSubItemExport);
            this.ribbonGroupEdit.Name = StringResources.GetString(31128);
            this.ribbonGroupEdit.Text = StringResources.GetString(45416);
            // 
            // ribbonGroupView
            // 
            this.ribbonGroupView.ItemLinks.Add(this.barItemPrint);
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
            this.ribbonGroupArrange.ItemLinks.Add(this.barSubItemAlign);
            this.ribbonGroupArrange.ItemLinks.Add(this.barSubItemGroup);
            this.ribbonGroupArrange.ItemLinks.Add(this.barSubItemOrder);
            this.ribbonGroupArrange.Name = StringResources.GetString(31161);
            this.ribbonGroupArrange.Text = StringResources.GetString(45488);
            // 
            // ribbonPageDisplay
            // 
            this.ribbonPageDisplay.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupDisplayA,
                this.ribbonGroupDisplayB,
                this.ribbonGroupDisplayC});
            this.ribbonPageDisplay.Name = StringResources.GetString(30706);
            this.ribbonPageDisplay.Text = StringResources.GetString(31252);
            // 
            // ribbonGroupDisplayA
            // 
            this.ribbonGroupDisplayA.ItemLinks.Add(this.barCheckShowNumbers);
            this.ribbonGroupDisplayA.Name = StringResources.GetString(31261);
            this.ribbonGroupDisplayA.Text = StringResources.GetString(31294);
            // 
            // ribbonGroupDisplayB
            // 
            this.ribbonGroupDisplayB.ItemLinks.Add(this.barItemZoomIn);
            this.ribbonGroupDisplayB.ItemLinks.Add(this.barItemZoomOut);
            this.ribbonGroupDisplayB.ItemLinks.Add(this.barItemZoomFit);
            this.ribbonGroupDisplayB.ItemLinks.Add(this.barItemZoomSelection);
            this.ribbonGroupDisplayB.ItemLinks.Add(this.barItemZoomAll);
            this.ribbonGroupDisplayB.ItemLinks.Add(this.barItemPan);
            this.ribbonGroupDisplayB.ItemLinks.Add(this.barItemSelectAll);
            this.ribbonGroupDisplayB.ItemLinks.Add(this.barItemLayerUp);
            this.ribbonGroupDisplayB.ItemLinks.Add(this.barItemLayerDown);
            this.ribbonGroupDisplayB.Name = StringResources.GetString(31054);
            this.ribbonGroupDisplayB.Text = StringResources.GetString(31350);
            // 
            // ribbonGroupDisplayC
            // 
            this.ribbonGroupDisplayC.ItemLinks.Add(this.barCheckSnap);
            this.ribbonGroupDisplayC.ItemLinks.Add(this.barCheckGrid);
            this.ribbonGroupDisplayC.ItemLinks.Add(this.barItemOptions);
            this.ribbonGroupDisplayC.Name = StringResources.GetString(31942);
            this.ribbonGroupDisplayC.Text = StringResources.GetString(31406);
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
            this.ribbonGroupHelp.ItemLinks.Add(this.barItemHelp);
            this.ribbonGroupHelp.ItemLinks.Add(this.barItemAbout);
            this.ribbonGroupHelp.ItemLinks.Add(this.barItemSupport);
            this.ribbonGroupHelp.ItemLinks.Add(this.barItemUpdate);
            this.ribbonGroupHelp.ItemLinks.Add(this.barItemViewReset);
            this.ribbonGroupHelp.Name = StringResources.GetString(31871);
            this.ribbonGroupHelp.Text = StringResources.GetString(30535);
            // 
            // ribbonPageLayers
            // 
            this.ribbonPageLayers.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupLayers,
                this.ribbonGroupLayerTools,
                this.ribbonGroupOptions});
            this.ribbonPageLayers.Name = StringResources.GetString(31475);
            this.ribbonPageLayers.Text = StringResources.GetString(31498);
            // 
            // ribbonGroupLayers
            // 
            this.ribbonGroupLayers.ItemLinks.Add(this.barItemPreview);
            this.ribbonGroupLayers.ItemLinks.Add(this.barItemExportImage);
            this.ribbonGroupLayers.Name = StringResources.GetString(31373);
            this.ribbonGroupLayers.Text = StringResources.GetString(31544);
            // 
            // ribbonGroupLayerTools
            // 
            this.ribbonGroupLayerTools.ItemLinks.Add(this.barItemImport);
            this.ribbonGroupLayerTools.ItemLinks.Add(this.barItemReset);
            this.ribbonGroupLayerTools.ItemLinks.Add(this.barItemClear);
            this.ribbonGroupLayerTools.ItemLinks.Add(this.barItemRefresh);
            this.ribbonGroupLayerTools.Name = StringResources.GetString(31315);
            this.ribbonGroupLayerTools.Text = StringResources.GetString(31596);
            // 
            // ribbonGroupOptions
            // 
            this.ribbonGroupOptions.ItemLinks.Add(this.barItemAddLayer);
            this.ribbonGroupOptions.ItemLinks.Add(this.barItemRemoveLayer);
            this.ribbonGroupOptions.ItemLinks.Add(this.barItemGuidesAdd);
            this.ribbonGroupOptions.ItemLinks.Add(this.barItemGuidesRemove);
            this.ribbonGroupOptions.Name = StringResources.GetString(31509);
            this.ribbonGroupOptions.Text = StringResources.GetString(31648);
            // 
            // ribbonPageAnimate
            // 
            this.ribbonPageAnimate.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupAnimateA,
                this.ribbonGroupAnimateB,
                this.ribbonGroupAnimateC});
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
            // ribbonGroupAnimateB
            // 
            this.ribbonGroupAnimateB.ItemLinks.Add(this.barItemLineTool);
            this.ribbonGroupAnimateB.ItemLinks.Add(this.barItemPolygonTool);
            this.ribbonGroupAnimateB.Name = StringResources.GetString(31613);
            this.ribbonGroupAnimateB.Text = StringResources.GetString(31779);
            // 
            // ribbonGroupAnimateC
            // 
            this.ribbonGroupAnimateC.ItemLinks.Add(this.barCheckGuides);
            this.ribbonGroupAnimateC.ItemLinks.Add(this.barItemCircleTool);
            this.ribbonGroupAnimateC.ItemLinks.Add(this.barItemImageTool);
            this.ribbonGroupAnimateC.ItemLinks.Add(this.barItemEraseTool);
            this.ribbonGroupAnimateC.ItemLinks.Add(this.barItemFillTool);
            this.ribbonGroupAnimateC.ItemLinks.Add(this.barItemPickTool);
            this.ribbonGroupAnimateC.ItemLinks.Add(this.barCheckAutoSave);
            this.ribbonGroupAnimateC.Name = StringResources.GetString(45521);
            this.ribbonGroupAnimateC.Text = StringResources.GetString(27459);
            // 
            // ribbonPageTimeline
            // 
            this.ribbonPageTimeline.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupPlayback});
            this.ribbonPageTimeline.Name = StringResources.GetString(31667);
            this.ribbonPageTimeline.Text = StringResources.GetString(31927);
            // 
            // ribbonGroupPlayback
            // 
            this.ribbonGroupPlayback.ItemLinks.Add(this.barItemPlay);
            this.ribbonGroupPlayback.ItemLinks.Add(this.barItemStop);
            this.ribbonGroupPlayback.ItemLinks.Add(this.barItemRewind);
            this.ribbonGroupPlayback.ItemLinks.Add(this.barItemFrameBack);
            this.ribbonGroupPlayback.ItemLinks.Add(this.barItemFrameForward);
            this.ribbonGroupPlayback.Name = StringResources.GetString(30590);
            this.ribbonGroupPlayback.Text = StringResources.GetString(31975);
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.statusPosition);
            this.ribbonStatusBar.ItemLinks.Add(this.statusZoom);
            this.ribbonStatusBar.ItemLinks.Add(this.statusSelection);
            this.ribbonStatusBar.ItemLinks.Add(this.statusMessage);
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
                this.dockPanelRight,
                this.dockPanelLeft});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
                StringResources.GetString(32816),
                StringResources.GetString(45556),
                StringResources.GetString(32885),
                StringResources.GetString(32946),
                StringResources.GetString(33031)});
            // 
            // dockPanelRight
            // 
            this.dockPanelRight.Controls.Add(this.controlContainerRight);
            this.dockPanelRight.Dock = DockingStyle.Left;
            this.dockPanelRight.ID = new Guid(StringResources.GetString(45645));
            this.dockPanelRight.Location = new Point(0, 148);
            this.dockPanelRight.Name = StringResources.GetString(33185);
            this.dockPanelRight.OriginalSize = new Size(200, 200);
            this.dockPanelRight.Size = new Size(200, 256);
            this.dockPanelRight.Text = StringResources.GetString(31498);
            // 
            // controlContainerRight
            // 
            this.controlContainerRight.Controls.Add(this.navBarControl);
            this.controlContainerRight.Location = new Point(2, 24);
            this.controlContainerRight.Name = StringResources.GetString(33216);
            this.controlContainerRight.Size = new Size(196, 230);
            this.controlContainerRight.TabIndex = 0;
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
            // dockPanelLeft
            // 
            this.dockPanelLeft.Controls.Add(this.controlContainerLeft);
            this.dockPanelLeft.Dock = DockingStyle.Right;
            this.dockPanelLeft.ID = new Guid(StringResources.GetString(45718));
            this.dockPanelLeft.Location = new Point(626, 148);
            this.dockPanelLeft.Name = StringResources.GetString(33359);
            this.dockPanelLeft.OriginalSize = new Size(200, 200);
            this.dockPanelLeft.Size = new Size(200, 256);
            this.dockPanelLeft.Text = StringResources.GetString(45791);
            // 
            // controlContainerLeft
            // 
            this.controlContainerLeft.Controls.Add(this.layerControl);
            this.controlContainerLeft.Location = new Point(2, 24);
            this.controlContainerLeft.Name = StringResources.GetString(33393);
            this.controlContainerLeft.Size = new Size(196, 230);
            this.controlContainerLeft.TabIndex = 0;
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
            this.Controls.Add(this.dockPanelRight);
            this.Controls.Add(this.dockPanelLeft);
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
            ((ISupportInitialize)this.imagesLarge).EndInit();
            ((ISupportInitialize)this.repositoryX).EndInit();
            ((ISupportInitialize)this.repositoryY).EndInit();
            ((ISupportInitialize)this.repositoryWidth).EndInit();
            ((ISupportInitialize)this.repositoryHeight).EndInit();
            ((ISupportInitialize)this.repositoryFont).EndInit();
            ((ISupportInitialize)this.repositoryFontSize).EndInit();
            ((ISupportInitialize)this.repositoryColor).EndInit();
            ((ISupportInitialize)this.imagesSmall).EndInit();
            ((ISupportInitialize)this.dockManager).EndInit();
            this.dockPanelRight.ResumeLayout(false);
            this.controlContainerRight.ResumeLayout(false);
            ((ISupportInitialize)this.navBarControl).EndInit();
            this.dockPanelLeft.ResumeLayout(false);
            this.controlContainerLeft.ResumeLayout(false);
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
        /// <summary>
        /// Assigned to the ribbon's Images (small images), so ImageIndex values on check items
        /// index into this collection.
        /// </summary>
        ImageCollection imagesLarge;
        BarButtonItem barItemNew;
        BarButtonItem barItemOpen;
        BarButtonItem barItemSave;
        BarSubItem barSubItemExport;
        BarButtonItem barItemLayerShow;
        BarButtonItem barItemLayerHide;
        BarButtonItem barItemLayerLock;
        BarSubItem barSubItemLayerMenu;
        BarButtonItem barItemLayerNew;
        BarButtonItem barItemLayerDelete;
        BarButtonItem barItemLayerRename;
        BarButtonItem barItemLayerDuplicate;
        BarButtonItem barItemLayerMerge;
        BarButtonItem barItemLayerFlatten;
        BarButtonItem barItemPrint;
        BarButtonItem barItemCopy;
        BarButtonItem barItemPaste;
        BarButtonItem barItemCut;
        BarButtonItem barItemDelete;
        BarButtonItem barItemUndo;
        BarButtonItem barItemRedo;
        BarSubItem barSubItemAlign;
        BarButtonItem barItemAlignLeft;
        BarButtonItem barItemAlignRight;
        BarButtonItem barItemAlignTop;
        BarButtonItem barItemAlignBottom;
        BarSubItem barSubItemGroup;
        BarButtonItem barItemGroup;
        BarButtonItem barItemUngroup;
        BarButtonItem barItemLock;
        BarButtonItem barItemUnlock;
        BarButtonItem barItemFlip;
        BarSubItem barSubItemOrder;
        BarButtonItem barItemBringFront;
        BarButtonItem barItemSendBack;
        BarButtonItem barItemBringForward;
        BarButtonItem barItemSendBackward;
        BarButtonItem barItemRotate;
        BarCheckItem barCheckShowNumbers;
        BarButtonItem barItemZoomIn;
        BarButtonItem barItemZoomOut;
        BarButtonItem barItemZoomFit;
        BarButtonItem barItemZoomSelection;
        BarButtonItem barItemZoomAll;
        BarButtonItem barItemPan;
        BarButtonItem barItemSelectAll;
        BarCheckItem barCheckSnap;
        BarCheckItem barCheckGrid;
        BarButtonItem barItemOptions;
        BarButtonItem barItemHelp;
        /// <summary>
        /// No click handler is attached to this item.
        /// </summary>
        BarButtonItem barItemAbout;
        BarButtonItem barItemSupport;
        BarButtonItem barItemUpdate;
        BarButtonItem barItemPreview;
        BarButtonItem barItemExportImage;
        BarButtonItem barItemImport;
        BarButtonItem barItemReset;
        BarButtonItem barItemClear;
        BarButtonItem barItemRefresh;
        BarButtonItem barItemAddLayer;
        BarButtonItem barItemRemoveLayer;
        BarSubItem barSubItemTools;
        BarButtonItem barItemLayerMove;
        BarButtonItem barItemLayerCopy;
        BarButtonItem barItemLayerPaste;
        BarSubItem barSubItemSettings;
        BarButtonItem barItemLayerSettings;
        BarButtonItem barItemLayerExport;
        BarButtonItem barItemLayerImport;
        BarButtonItem barItemLayerReorder;
        BarButtonItem barItemLayerSort;
        BarButtonItem barItemLayerFilter;
        /// <summary>
        /// This item and barItemShapeTool have no click handler attached.
        /// </summary>
        BarButtonItem barItemTextTool;
        BarButtonItem barItemShapeTool;
        BarButtonItem barItemLineTool;
        BarButtonItem barItemPolygonTool;
        BarButtonItem barItemCircleTool;
        BarButtonItem barItemImageTool;
        BarButtonItem barItemEraseTool;
        BarButtonItem barItemFillTool;
        BarButtonItem barItemPickTool;
        BarCheckItem barCheckAutoSave;
        BarButtonItem barItemPlay;
        BarButtonItem barItemStop;
        BarButtonItem barItemRewind;
        BarButtonItem barItemFrameBack;
        BarButtonItem barItemFrameForward;
        RibbonGalleryBarItem galleryShapes;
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
        RibbonGalleryBarItem galleryStyles;
        BarEditItem barEditFont;
        RepositoryItemFontEdit repositoryFont;
        BarEditItem barEditFontSize;
        RepositoryItemComboBox repositoryFontSize;
        BarEditItem barEditColor;
        RepositoryItemColorEdit repositoryColor;
        BarButtonItem barItemDefaultStyle;
        BarCheckItem barCheckPanels;
        BarStaticItem statusPosition;
        BarStaticItem statusZoom;
        /// <summary>
        /// Starts with the same caption as statusZoom. Both are right-aligned on the status bar
        /// after statusPosition.
        /// </summary>
        BarStaticItem statusSelection;
        BarStaticItem statusMessage;
        BarButtonItem barItemLayerUp;
        BarButtonItem barItemLayerDown;
        BarCheckItem barCheckGuides;
        BarButtonItem barItemGuidesAdd;
        BarButtonItem barItemGuidesRemove;
        /// <summary>
        /// The three button groups hold check items only, and each check item reports through
        /// CheckedChanged, not ItemClick.
        /// </summary>
        BarButtonGroup buttonGroupAlign;
        BarCheckItem barCheckAlignLeft;
        BarCheckItem barCheckAlignCenter;
        BarCheckItem barCheckAlignRight;
        BarCheckItem barCheckAlignMiddle;
        BarButtonGroup buttonGroupSnap;
        BarCheckItem barCheckSnapGrid;
        BarCheckItem barCheckSnapObjects;
        BarCheckItem barCheckSnapPoints;
        BarButtonGroup buttonGroupView;
        BarCheckItem barCheckViewRulers;
        BarCheckItem barCheckViewGuides;
        BarCheckItem barCheckViewGrid;
        BarButtonItem barItemViewReset;
        BarCheckItem barCheckInspector;
        BarButtonItem barItemBackground;
        BarButtonItem barItemBorder;
        BarButtonItem barItemShadow;
        BarButtonItem barItemOpacity;
        BarButtonItem barItemRotateLeft;
        BarButtonItem barItemRotateRight;
        BarButtonItem barItemFlipHorizontal;
        /// <summary>
        /// Holds 32x32 images and is assigned to the ribbon's LargeImages, so LargeImageIndex
        /// values index into this collection, not into imagesLarge.
        /// </summary>
        ImageCollection imagesSmall;
        RibbonPageCategory ribbonPageCategory;
        RibbonPage ribbonPageStyle;
        RibbonPageGroup ribbonGroupFont;
        RibbonPageGroup ribbonGroupColor;
        RibbonPage ribbonPageFormat;
        RibbonPageGroup ribbonGroupStyles;
        RibbonPageGroup ribbonGroupFormat;
        RibbonPage ribbonPageEdit;
        RibbonPageGroup ribbonGroupTransform;
        /// <summary>
        /// A ribbon page group on the Edit page, despite its name. It holds the opacity, rotate and
        /// flip buttons.
        /// </summary>
        RibbonPageGroup buttonGroup;
        RibbonPageGroup ribbonGroupEdit;
        RibbonPageGroup ribbonGroupView;
        RibbonPage ribbonPageView;
        RibbonPageGroup ribbonGroupClipboard;
        RibbonPageGroup ribbonGroupArrange;
        RibbonPage ribbonPageDisplay;
        RibbonPageGroup ribbonGroupDisplayA;
        RibbonPageGroup ribbonGroupDisplayB;
        RibbonPageGroup ribbonGroupDisplayC;
        RibbonPage ribbonPageHelp;
        RibbonPageGroup ribbonGroupHelp;
        RibbonPage ribbonPageLayers;
        RibbonPageGroup ribbonGroupLayers;
        RibbonPageGroup ribbonGroupLayerTools;
        RibbonPageGroup ribbonGroupOptions;
        RibbonPage ribbonPageAnimate;
        RibbonPageGroup ribbonGroupAnimateA;
        RibbonPageGroup ribbonGroupAnimateB;
        RibbonPageGroup ribbonGroupAnimateC;
        RibbonPage ribbonPageTimeline;
        RibbonPageGroup ribbonGroupPlayback;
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
        /// Docked on the Left even though it is named Right. It hosts the nav bar, and
        /// dockPanelLeft, docked on the Right, hosts the layer control.
        /// </summary>
        DockPanel dockPanelRight;
        ControlContainer controlContainerRight;
        NavBarControl navBarControl;
        DockPanel dockPanelLeft;
        ControlContainer controlContainerLeft;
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
