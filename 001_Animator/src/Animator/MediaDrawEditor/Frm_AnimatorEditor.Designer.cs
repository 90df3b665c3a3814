// Designer part of the drawing editor: the ribbon (one item per handler of the other pieces), the canvas with its
// scroll bars, and the side panel with AccuSnap, AccuDraw and the layer list. Captions are the item names
// (the original captions are hidden strings).
namespace Animator.MediaDrawEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraNavBar;
    using Lorbefen.MediaGis.WinForms;
    using Licensing;

    public partial class Frm_AnimatorEditor : RibbonForm, IDrawEditorHost
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.MainRibbon = new RibbonControl();
            this.saveChangesItem = new BarButtonItem();
            this.applyCloseItem = new BarButtonItem();
            this.exitItem = new BarButtonItem();
            this.playPreviewItem = new BarButtonItem();
            this.editTimelineItem = new BarButtonItem();
            this.saveTemplateItem = new BarButtonItem();
            this.loadTemplateItem = new BarButtonItem();
            this.openAnimatorItem = new BarButtonItem();
            this.editAnimatorItem = new BarButtonItem();
            this.mediaImageItem = new BarButtonItem();
            this.mediaImageFromTimelineItem = new BarButtonItem();
            this.mediaAnimatedGifItem = new BarButtonItem();
            this.mediaVideoItem = new BarButtonItem();
            this.mediaVideoFromTimelineItem = new BarButtonItem();
            this.mediaRectangleItem = new BarButtonItem();
            this.deleteSelectionItem = new BarButtonItem();
            this.copyBoundsItem = new BarButtonItem();
            this.copyPointItem = new BarButtonItem();
            this.deleteFileItem = new BarButtonItem();
            this.preferencesItem = new BarButtonItem();
            this.selectItem = new BarButtonItem();
            this.circleSelectItem = new BarButtonItem();
            this.polygonSelectItem = new BarButtonItem();
            this.selectAllItem = new BarButtonItem();
            this.unselectAllItem = new BarButtonItem();
            this.clearItem = new BarButtonItem();
            this.startModeOneItem = new BarButtonItem();
            this.startModeTwoItem = new BarButtonItem();
            this.startModeThreeItem = new BarButtonItem();
            this.startModeFourItem = new BarButtonItem();
            this.startModeFiveItem = new BarButtonItem();
            this.startModeSixItem = new BarButtonItem();
            this.startModeSevenItem = new BarButtonItem();
            this.startModeEightItem = new BarButtonItem();
            this.startModeNineItem = new BarButtonItem();
            this.startModeTenItem = new BarButtonItem();
            this.startModeElevenItem = new BarButtonItem();
            this.startModeTwelveItem = new BarButtonItem();
            this.startModeThirteenItem = new BarButtonItem();
            this.startModeFourteenItem = new BarButtonItem();
            this.startModeFifteenItem = new BarButtonItem();
            this.startModeSixteenItem = new BarButtonItem();
            this.startModeSeventeenItem = new BarButtonItem();
            this.startModeEighteenItem = new BarButtonItem();
            this.drawCommandOneItem = new BarButtonItem();
            this.drawCommandTwoItem = new BarButtonItem();
            this.drawCommandThreeItem = new BarButtonItem();
            this.drawCommandFourItem = new BarButtonItem();
            this.drawCommandFiveItem = new BarButtonItem();
            this.drawCommandSixItem = new BarButtonItem();
            this.ellipseSegmentsItem = new BarButtonItem();
            this.clearCanvasItem = new BarButtonItem();
            this.textCommandItem = new BarButtonItem();
            this.doCommandItem = new BarButtonItem();
            this.firstCommandItem = new BarButtonItem();
            this.secondCommandItem = new BarButtonItem();
            this.resetCommandItem = new BarButtonItem();
            this.deleteAllItem = new BarButtonItem();
            this.roundRectangleItem = new BarButtonItem();
            this.triangleItem = new BarButtonItem();
            this.arrowItem = new BarButtonItem();
            this.rectCalloutItem = new BarButtonItem();
            this.doubleArrowItem = new BarButtonItem();
            this.diamondItem = new BarButtonItem();
            this.roundRectCalloutItem = new BarButtonItem();
            this.roundedRectangleItem = new BarButtonItem();
            this.diagonalRoundRectItem = new BarButtonItem();
            this.fourPointStarItem = new BarButtonItem();
            this.fivePointStarItem = new BarButtonItem();
            this.sixPointStarItem = new BarButtonItem();
            this.guideAreaItem = new BarButtonItem();
            this.polylineItem = new BarButtonItem();
            this.polygonItem = new BarButtonItem();
            this.animationPathItem = new BarButtonItem();
            this.polygonGuideItem = new BarButtonItem();
            this.polylineGuideItem = new BarButtonItem();
            this.ellipseGuideItem = new BarButtonItem();
            this.ribbonCheckTextTool = new BarCheckItem();
            this.ribbonEditFont = new BarEditItem();
            this.ribbonEditFontSize = new BarEditItem();
            this.ribbonEditTextColor = new BarEditItem();
            this.textColorItem = new BarButtonItem();
            this.ribbonCheckBold = new BarCheckItem();
            this.ribbonCheckItalic = new BarCheckItem();
            this.ribbonCheckUnderline = new BarCheckItem();
            this.ribbonCheckStrikeout = new BarCheckItem();
            this.ribbonCheckAlignNear = new BarCheckItem();
            this.ribbonCheckAlignCenter = new BarCheckItem();
            this.ribbonCheckAlignFar = new BarCheckItem();
            this.ribbonCheckLineAlignNear = new BarCheckItem();
            this.ribbonCheckLineAlignCenter = new BarCheckItem();
            this.ribbonCheckLineAlignFar = new BarCheckItem();
            this.clearOutlinesItem = new BarButtonItem();
            this.ribbonCheckDropShadow = new BarCheckItem();
            this.wordArtGalleryItem = new RibbonGalleryBarItem();
            this.manageWordArtItem = new BarButtonItem();
            this.styleGalleryItem = new RibbonGalleryBarItem();
            this.manageStylesItem = new BarButtonItem();
            this.bringToFrontItem = new BarButtonItem();
            this.sendToBackItem = new BarButtonItem();
            this.moveForwardItem = new BarButtonItem();
            this.sendBackwardsItem = new BarButtonItem();
            this.groupItem = new BarButtonItem();
            this.ungroupItem = new BarButtonItem();
            this.alignLeftItem = new BarButtonItem();
            this.alignCenterItem = new BarButtonItem();
            this.centerHorizontallyItem = new BarButtonItem();
            this.distributeHorizontallyItem = new BarButtonItem();
            this.alignRightItem = new BarButtonItem();
            this.alignTopItem = new BarButtonItem();
            this.alignMiddleItem = new BarButtonItem();
            this.centerVerticallyItem = new BarButtonItem();
            this.distributeVerticallyItem = new BarButtonItem();
            this.alignBottomItem = new BarButtonItem();
            this.ribbonEditX = new BarEditItem();
            this.ribbonEditY = new BarEditItem();
            this.ribbonEditWidth = new BarEditItem();
            this.ribbonEditHeight = new BarEditItem();
            this.selectionToPolygonItem = new BarButtonItem();
            this.selectionToPolylineItem = new BarButtonItem();
            this.simplifyPolygonItem = new BarButtonItem();
            this.textToPolygonsItem = new BarButtonItem();
            this.clipPolygonsItem = new BarButtonItem();
            this.toGuidesItem = new BarButtonItem();
            this.toAnimationPathsItem = new BarButtonItem();
            this.cropToImageItem = new BarButtonItem();
            this.copyToLayerItem = new BarButtonItem();
            this.layerFilterItem = new BarButtonItem();
            this.measuresItem = new BarButtonItem();
            this.inspectorItem = new BarButtonItem();
            this.inspectorEventsItem = new BarButtonItem();
            this.imageFilterItem = new BarButtonItem();
            this.connectDatabaseItem = new BarButtonItem();
            this.gradientEditorItem = new BarButtonItem();
            this.buttonEditorItem = new BarButtonItem();
            this.galleryItem = new RibbonGalleryBarItem();
            this.fillGalleryItem = new RibbonGalleryBarItem();
            this.zoomInItem = new BarButtonItem();
            this.zoomOutItem = new BarButtonItem();
            this.zoomPreviousItem = new BarButtonItem();
            this.zoomSelectionItem = new BarButtonItem();
            this.zoomLayerItem = new BarButtonItem();
            this.zoomExtensionItem = new BarButtonItem();
            this.zoomFitItem = new BarButtonItem();
            this.centerViewItem = new BarButtonItem();
            this.regenerateItem = new BarButtonItem();
            this.rebuildTreeItem = new BarButtonItem();
            this.updateBoundsItem = new BarButtonItem();
            this.ribbonCheckCurrentFrameImage = new BarCheckItem();
            this.ribbonCheckShowGrid = new BarCheckItem();
            this.ribbonCheckSnapToGrid = new BarCheckItem();
            this.configureGridItem = new BarButtonItem();
            this.ribbonCheckShowNumbers = new BarCheckItem();
            this.ribbonEditArcStyle = new BarEditItem();
            this.ribbonCheckShowGuides = new BarCheckItem();
            this.ribbonCheckSnapToGuides = new BarCheckItem();
            this.deleteGuidelineItem = new BarButtonItem();
            this.clearGuidesItem = new BarButtonItem();
            this.accuSnapConfigItem = new BarButtonItem();
            this.accuDrawConfigItem = new BarButtonItem();
            this.rotateAccuDrawItem = new BarButtonItem();
            this.unrotatedAccuDrawItem = new BarButtonItem();
            this.snapAccuDrawOriginItem = new BarButtonItem();
            this.orthoItem = new BarCheckItem();
            this.clearVertexSnapItem = new BarButtonItem();
            this.ribbonMenuLayouts = new BarSubItem();
            this.editVertexItem = new BarButtonItem();
            this.deleteVertexItem = new BarButtonItem();
            this.makeVertexTangentItem = new BarButtonItem();
            this.makeVertexBrokenItem = new BarButtonItem();
            this.vertexToCurveItem = new BarButtonItem();
            this.vertexToLinearItem = new BarButtonItem();
            this.allToCurveItem = new BarButtonItem();
            this.allToLinearItem = new BarButtonItem();
            this.selectNextNodeItem = new BarButtonItem();
            this.staticItemStatusMessage = new BarStaticItem();
            this.staticItemStatusPosition = new BarStaticItem();
            this.staticItemStatusCoordinates = new BarStaticItem();
            this.staticItemStatusScale = new BarStaticItem();
            this.repositoryFont = new RepositoryItemFontEdit();
            this.repositoryFontSize = new RepositoryItemSpinEdit();
            this.repositoryTextColor = new RepositoryItemColorEdit();
            this.repositoryPositionX = new RepositoryItemSpinEdit();
            this.repositoryPositionY = new RepositoryItemSpinEdit();
            this.repositoryWidth = new RepositoryItemSpinEdit();
            this.repositoryHeight = new RepositoryItemSpinEdit();
            this.repositoryArcStyle = new RepositoryItemComboBox();
            this.ribbonPageHome = new RibbonPage();
            this.ribbonGroupFile = new RibbonPageGroup();
            this.ribbonGroupTemplates = new RibbonPageGroup();
            this.ribbonGroupMedia = new RibbonPageGroup();
            this.ribbonGroupEdit = new RibbonPageGroup();
            this.ribbonGroupSelect = new RibbonPageGroup();
            this.ribbonPageDraw = new RibbonPage();
            this.ribbonGroupCommands = new RibbonPageGroup();
            this.ribbonGroupShapes = new RibbonPageGroup();
            this.ribbonGroupPaths = new RibbonPageGroup();
            this.ribbonPageFormat = new RibbonPage();
            this.ribbonGroupFont = new RibbonPageGroup();
            this.ribbonGroupTextAlign = new RibbonPageGroup();
            this.ribbonGroupTextEffects = new RibbonPageGroup();
            this.ribbonGroupStyles = new RibbonPageGroup();
            this.ribbonPageArrange = new RibbonPage();
            this.ribbonGroupOrder = new RibbonPageGroup();
            this.ribbonGroupAlign = new RibbonPageGroup();
            this.ribbonGroupPosition = new RibbonPageGroup();
            this.ribbonGroupGeometry = new RibbonPageGroup();
            this.ribbonPageEffects = new RibbonPage();
            this.ribbonGroupEditors = new RibbonPageGroup();
            this.ribbonGroupLibrary = new RibbonPageGroup();
            this.ribbonPageView = new RibbonPage();
            this.ribbonGroupZoom = new RibbonPageGroup();
            this.ribbonGroupGrid = new RibbonPageGroup();
            this.ribbonGroupGuides = new RibbonPageGroup();
            this.ribbonGroupAccuDraw = new RibbonPageGroup();
            this.ribbonPageNodes = new RibbonPage();
            this.ribbonGroupNodes = new RibbonPageGroup();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.mediaCommander = new Commander(this.components);
            this.dockManager = new DockManager(this.components);
            this.dockPanelRight = new DockPanel();
            this.controlContainerRight = new ControlContainer();
            this.navBarControl = new NavBarControl();
            this.accuSnapPanel = new Animator.MediaDrawEditor.AccuSnap.UserControl_AccuSnap();
            this.accuDrawControl = new Animator.MediaDrawEditor.AccuDraw.UserControl_AccuDraw();
            this.panelCanvas = new DevExpress.XtraEditors.PanelControl();
            this.drawEditor = new DrawEditorControl();
            this.horizontalScrollBar = new DevExpress.XtraEditors.HScrollBar();
            this.verticalScrollBar = new DevExpress.XtraEditors.VScrollBar();
            ((ISupportInitialize)this.MainRibbon).BeginInit();
            ((ISupportInitialize)this.repositoryFont).BeginInit();
            ((ISupportInitialize)this.repositoryFontSize).BeginInit();
            ((ISupportInitialize)this.repositoryTextColor).BeginInit();
            ((ISupportInitialize)this.repositoryPositionX).BeginInit();
            ((ISupportInitialize)this.repositoryPositionY).BeginInit();
            ((ISupportInitialize)this.repositoryWidth).BeginInit();
            ((ISupportInitialize)this.repositoryHeight).BeginInit();
            ((ISupportInitialize)this.repositoryArcStyle).BeginInit();
            ((ISupportInitialize)this.dockManager).BeginInit();
            this.dockPanelRight.SuspendLayout();
            this.controlContainerRight.SuspendLayout();
            ((ISupportInitialize)this.panelCanvas).BeginInit();
            this.panelCanvas.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainRibbon
            // 
            this.MainRibbon.ApplicationButtonText = null;
            this.MainRibbon.ExpandCollapseItem.Id = 0;
            this.MainRibbon.ExpandCollapseItem.Name = "";
            this.MainRibbon.Items.AddRange(new BarItem[] {
                this.MainRibbon.ExpandCollapseItem,
                this.saveChangesItem,
                this.applyCloseItem,
                this.exitItem,
                this.playPreviewItem,
                this.editTimelineItem,
                this.saveTemplateItem,
                this.loadTemplateItem,
                this.openAnimatorItem,
                this.editAnimatorItem,
                this.mediaImageItem,
                this.mediaImageFromTimelineItem,
                this.mediaAnimatedGifItem,
                this.mediaVideoItem,
                this.mediaVideoFromTimelineItem,
                this.mediaRectangleItem,
                this.deleteSelectionItem,
                this.copyBoundsItem,
                this.copyPointItem,
                this.deleteFileItem,
                this.preferencesItem,
                this.selectItem,
                this.circleSelectItem,
                this.polygonSelectItem,
                this.selectAllItem,
                this.unselectAllItem,
                this.clearItem,
                this.startModeOneItem,
                this.startModeTwoItem,
                this.startModeThreeItem,
                this.startModeFourItem,
                this.startModeFiveItem,
                this.startModeSixItem,
                this.startModeSevenItem,
                this.startModeEightItem,
                this.startModeNineItem,
                this.startModeTenItem,
                this.startModeElevenItem,
                this.startModeTwelveItem,
                this.startModeThirteenItem,
                this.startModeFourteenItem,
                this.startModeFifteenItem,
                this.startModeSixteenItem,
                this.startModeSeventeenItem,
                this.startModeEighteenItem,
                this.drawCommandOneItem,
                this.drawCommandTwoItem,
                this.drawCommandThreeItem,
                this.drawCommandFourItem,
                this.drawCommandFiveItem,
                this.drawCommandSixItem,
                this.ellipseSegmentsItem,
                this.clearCanvasItem,
                this.textCommandItem,
                this.doCommandItem,
                this.firstCommandItem,
                this.secondCommandItem,
                this.resetCommandItem,
                this.deleteAllItem,
                this.roundRectangleItem,
                this.triangleItem,
                this.arrowItem,
                this.rectCalloutItem,
                this.doubleArrowItem,
                this.diamondItem,
                this.roundRectCalloutItem,
                this.roundedRectangleItem,
                this.diagonalRoundRectItem,
                this.fourPointStarItem,
                this.fivePointStarItem,
                this.sixPointStarItem,
                this.guideAreaItem,
                this.polylineItem,
                this.polygonItem,
                this.animationPathItem,
                this.polygonGuideItem,
                this.polylineGuideItem,
                this.ellipseGuideItem,
                this.ribbonCheckTextTool,
                this.ribbonEditFont,
                this.ribbonEditFontSize,
                this.ribbonEditTextColor,
                this.textColorItem,
                this.ribbonCheckBold,
                this.ribbonCheckItalic,
                this.ribbonCheckUnderline,
                this.ribbonCheckStrikeout,
                this.ribbonCheckAlignNear,
                this.ribbonCheckAlignCenter,
                this.ribbonCheckAlignFar,
                this.ribbonCheckLineAlignNear,
                this.ribbonCheckLineAlignCenter,
                this.ribbonCheckLineAlignFar,
                this.clearOutlinesItem,
                this.ribbonCheckDropShadow,
                this.wordArtGalleryItem,
                this.manageWordArtItem,
                this.styleGalleryItem,
                this.manageStylesItem,
                this.bringToFrontItem,
                this.sendToBackItem,
                this.moveForwardItem,
                this.sendBackwardsItem,
                this.groupItem,
                this.ungroupItem,
                this.alignLeftItem,
                this.alignCenterItem,
                this.centerHorizontallyItem,
                this.distributeHorizontallyItem,
                this.alignRightItem,
                this.alignTopItem,
                this.alignMiddleItem,
                this.centerVerticallyItem,
                this.distributeVerticallyItem,
                this.alignBottomItem,
                this.ribbonEditX,
                this.ribbonEditY,
                this.ribbonEditWidth,
                this.ribbonEditHeight,
                this.selectionToPolygonItem,
                this.selectionToPolylineItem,
                this.simplifyPolygonItem,
                this.textToPolygonsItem,
                this.clipPolygonsItem,
                this.toGuidesItem,
                this.toAnimationPathsItem,
                this.cropToImageItem,
                this.copyToLayerItem,
                this.layerFilterItem,
                this.measuresItem,
                this.inspectorItem,
                this.inspectorEventsItem,
                this.imageFilterItem,
                this.connectDatabaseItem,
                this.gradientEditorItem,
                this.buttonEditorItem,
                this.galleryItem,
                this.fillGalleryItem,
                this.zoomInItem,
                this.zoomOutItem,
                this.zoomPreviousItem,
                this.zoomSelectionItem,
                this.zoomLayerItem,
                this.zoomExtensionItem,
                this.zoomFitItem,
                this.centerViewItem,
                this.regenerateItem,
                this.rebuildTreeItem,
                this.updateBoundsItem,
                this.ribbonCheckCurrentFrameImage,
                this.ribbonCheckShowGrid,
                this.ribbonCheckSnapToGrid,
                this.configureGridItem,
                this.ribbonCheckShowNumbers,
                this.ribbonEditArcStyle,
                this.ribbonCheckShowGuides,
                this.ribbonCheckSnapToGuides,
                this.deleteGuidelineItem,
                this.clearGuidesItem,
                this.accuSnapConfigItem,
                this.accuDrawConfigItem,
                this.rotateAccuDrawItem,
                this.unrotatedAccuDrawItem,
                this.snapAccuDrawOriginItem,
                this.orthoItem,
                this.clearVertexSnapItem,
                this.ribbonMenuLayouts,
                this.editVertexItem,
                this.deleteVertexItem,
                this.makeVertexTangentItem,
                this.makeVertexBrokenItem,
                this.vertexToCurveItem,
                this.vertexToLinearItem,
                this.allToCurveItem,
                this.allToLinearItem,
                this.selectNextNodeItem,
                this.staticItemStatusMessage,
                this.staticItemStatusPosition,
                this.staticItemStatusCoordinates,
                this.staticItemStatusScale});
            this.MainRibbon.Location = new Point(0, 0);
            this.MainRibbon.MaxItemId = 180;
            this.MainRibbon.Name = "MainRibbon";
            this.MainRibbon.Pages.AddRange(new RibbonPage[] {
                this.ribbonPageHome,
                this.ribbonPageDraw,
                this.ribbonPageFormat,
                this.ribbonPageArrange,
                this.ribbonPageEffects,
                this.ribbonPageView,
                this.ribbonPageNodes});
            this.MainRibbon.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryFont,
                this.repositoryFontSize,
                this.repositoryTextColor,
                this.repositoryPositionX,
                this.repositoryPositionY,
                this.repositoryWidth,
                this.repositoryHeight,
                this.repositoryArcStyle});
            this.MainRibbon.RibbonStyle = RibbonControlStyle.Office2010;
            this.MainRibbon.SelectedPage = this.ribbonPageHome;
            this.MainRibbon.Size = new Size(1024, 148);
            this.MainRibbon.StatusBar = this.ribbonStatusBar;
            // 
            // saveChangesItem
            // 
            this.saveChangesItem.Caption = "saveChangesItem";
            this.saveChangesItem.Id = 1;
            this.saveChangesItem.Name = "saveChangesItem";
            this.saveChangesItem.ItemClick += new ItemClickEventHandler(this.SaveChangesClick);
            // 
            // applyCloseItem
            // 
            this.applyCloseItem.Caption = "applyCloseItem";
            this.applyCloseItem.Id = 2;
            this.applyCloseItem.Name = "applyCloseItem";
            this.applyCloseItem.ItemClick += new ItemClickEventHandler(this.ApplyChangesAndClose);
            // 
            // exitItem
            // 
            this.exitItem.Caption = "exitItem";
            this.exitItem.Id = 3;
            this.exitItem.Name = "exitItem";
            this.exitItem.ItemClick += new ItemClickEventHandler(this.OnExitClick);
            // 
            // playPreviewItem
            // 
            this.playPreviewItem.Caption = "playPreviewItem";
            this.playPreviewItem.Id = 4;
            this.playPreviewItem.Name = "playPreviewItem";
            this.playPreviewItem.ItemClick += new ItemClickEventHandler(this.PlayPreviewClick);
            // 
            // editTimelineItem
            // 
            this.editTimelineItem.Caption = "editTimelineItem";
            this.editTimelineItem.Id = 5;
            this.editTimelineItem.Name = "editTimelineItem";
            this.editTimelineItem.ItemClick += new ItemClickEventHandler(this.OnEditTimelineClick);
            // 
            // saveTemplateItem
            // 
            this.saveTemplateItem.Caption = "saveTemplateItem";
            this.saveTemplateItem.Id = 6;
            this.saveTemplateItem.Name = "saveTemplateItem";
            this.saveTemplateItem.ItemClick += new ItemClickEventHandler(this.SaveAsTemplate);
            // 
            // loadTemplateItem
            // 
            this.loadTemplateItem.Caption = "loadTemplateItem";
            this.loadTemplateItem.Id = 7;
            this.loadTemplateItem.Name = "loadTemplateItem";
            this.loadTemplateItem.ItemClick += new ItemClickEventHandler(this.LoadTemplate);
            // 
            // openAnimatorItem
            // 
            this.openAnimatorItem.Caption = "openAnimatorItem";
            this.openAnimatorItem.Id = 8;
            this.openAnimatorItem.Name = "openAnimatorItem";
            this.openAnimatorItem.ItemClick += new ItemClickEventHandler(this.OnOpenAnimatorClick);
            // 
            // editAnimatorItem
            // 
            this.editAnimatorItem.Caption = "editAnimatorItem";
            this.editAnimatorItem.Id = 9;
            this.editAnimatorItem.Name = "editAnimatorItem";
            this.editAnimatorItem.ItemClick += new ItemClickEventHandler(this.OnEditAnimatorClick);
            // 
            // mediaImageItem
            // 
            this.mediaImageItem.Caption = "mediaImageItem";
            this.mediaImageItem.Id = 174;
            this.mediaImageItem.Name = "mediaImageItem";
            this.mediaImageItem.Tag = "Frame_Editor.AddMediaImage";
            this.mediaImageItem.ItemClick += new ItemClickEventHandler(this.OnAddMediaClick);
            // 
            // mediaImageFromTimelineItem
            // 
            this.mediaImageFromTimelineItem.Caption = "mediaImageFromTimelineItem";
            this.mediaImageFromTimelineItem.Id = 175;
            this.mediaImageFromTimelineItem.Name = "mediaImageFromTimelineItem";
            this.mediaImageFromTimelineItem.Tag = "Frame_Editor.AddMediaImageFromTimeline";
            this.mediaImageFromTimelineItem.ItemClick += new ItemClickEventHandler(this.OnAddMediaClick);
            // 
            // mediaAnimatedGifItem
            // 
            this.mediaAnimatedGifItem.Caption = "mediaAnimatedGifItem";
            this.mediaAnimatedGifItem.Id = 176;
            this.mediaAnimatedGifItem.Name = "mediaAnimatedGifItem";
            this.mediaAnimatedGifItem.Tag = "Frame_Editor.AddMediaAnimatedGif";
            this.mediaAnimatedGifItem.ItemClick += new ItemClickEventHandler(this.OnAddMediaClick);
            // 
            // mediaVideoItem
            // 
            this.mediaVideoItem.Caption = "mediaVideoItem";
            this.mediaVideoItem.Id = 177;
            this.mediaVideoItem.Name = "mediaVideoItem";
            this.mediaVideoItem.Tag = "Frame_Editor.AddMediaVideo";
            this.mediaVideoItem.ItemClick += new ItemClickEventHandler(this.OnAddMediaClick);
            // 
            // mediaVideoFromTimelineItem
            // 
            this.mediaVideoFromTimelineItem.Caption = "mediaVideoFromTimelineItem";
            this.mediaVideoFromTimelineItem.Id = 178;
            this.mediaVideoFromTimelineItem.Name = "mediaVideoFromTimelineItem";
            this.mediaVideoFromTimelineItem.Tag = "Frame_Editor.AddMediaVideoFromTimeline";
            this.mediaVideoFromTimelineItem.ItemClick += new ItemClickEventHandler(this.OnAddMediaClick);
            // 
            // mediaRectangleItem
            // 
            this.mediaRectangleItem.Caption = "mediaRectangleItem";
            this.mediaRectangleItem.Id = 179;
            this.mediaRectangleItem.Name = "mediaRectangleItem";
            this.mediaRectangleItem.Tag = "Frame_Editor.AddMediaRectangle";
            this.mediaRectangleItem.ItemClick += new ItemClickEventHandler(this.OnAddMediaClick);
            // 
            // deleteSelectionItem
            // 
            this.deleteSelectionItem.Caption = "deleteSelectionItem";
            this.deleteSelectionItem.Id = 10;
            this.deleteSelectionItem.Name = "deleteSelectionItem";
            this.deleteSelectionItem.ItemClick += new ItemClickEventHandler(this.OnDeleteSelectionClick);
            // 
            // copyBoundsItem
            // 
            this.copyBoundsItem.Caption = "copyBoundsItem";
            this.copyBoundsItem.Id = 11;
            this.copyBoundsItem.Name = "copyBoundsItem";
            this.copyBoundsItem.ItemClick += new ItemClickEventHandler(this.CopyShapeBoundsClick);
            // 
            // copyPointItem
            // 
            this.copyPointItem.Caption = "copyPointItem";
            this.copyPointItem.Id = 12;
            this.copyPointItem.Name = "copyPointItem";
            this.copyPointItem.ItemClick += new ItemClickEventHandler(this.CopyCurrentPointClick);
            // 
            // deleteFileItem
            // 
            this.deleteFileItem.Caption = "deleteFileItem";
            this.deleteFileItem.Id = 13;
            this.deleteFileItem.Name = "deleteFileItem";
            this.deleteFileItem.ItemClick += new ItemClickEventHandler(this.OnDeleteFileClick);
            // 
            // preferencesItem
            // 
            this.preferencesItem.Caption = "preferencesItem";
            this.preferencesItem.Id = 14;
            this.preferencesItem.Name = "preferencesItem";
            this.preferencesItem.ItemClick += new ItemClickEventHandler(this.PreferencesClick);
            // 
            // selectItem
            // 
            this.selectItem.Caption = "selectItem";
            this.selectItem.Id = 15;
            this.selectItem.Name = "selectItem";
            this.selectItem.ItemClick += new ItemClickEventHandler(this.OnSelectActionClick);
            // 
            // circleSelectItem
            // 
            this.circleSelectItem.Caption = "circleSelectItem";
            this.circleSelectItem.Id = 16;
            this.circleSelectItem.Name = "circleSelectItem";
            this.circleSelectItem.ItemClick += new ItemClickEventHandler(this.OnCircleSelectActionClick);
            // 
            // polygonSelectItem
            // 
            this.polygonSelectItem.Caption = "polygonSelectItem";
            this.polygonSelectItem.Id = 17;
            this.polygonSelectItem.Name = "polygonSelectItem";
            this.polygonSelectItem.ItemClick += new ItemClickEventHandler(this.OnPolygonSelectActionClick);
            // 
            // selectAllItem
            // 
            this.selectAllItem.Caption = "selectAllItem";
            this.selectAllItem.Id = 18;
            this.selectAllItem.Name = "selectAllItem";
            this.selectAllItem.ItemClick += new ItemClickEventHandler(this.OnSelectAllClick);
            // 
            // unselectAllItem
            // 
            this.unselectAllItem.Caption = "unselectAllItem";
            this.unselectAllItem.Id = 19;
            this.unselectAllItem.Name = "unselectAllItem";
            this.unselectAllItem.ItemClick += new ItemClickEventHandler(this.OnUnselectAllClick);
            // 
            // clearItem
            // 
            this.clearItem.Caption = "clearItem";
            this.clearItem.Id = 20;
            this.clearItem.Name = "clearItem";
            this.clearItem.ItemClick += new ItemClickEventHandler(this.OnClearClick);
            // 
            // startModeOneItem
            // 
            this.startModeOneItem.Caption = "startModeOneItem";
            this.startModeOneItem.Id = 21;
            this.startModeOneItem.Name = "startModeOneItem";
            this.startModeOneItem.ItemClick += new ItemClickEventHandler(this.OnStartModeOneClick);
            // 
            // startModeTwoItem
            // 
            this.startModeTwoItem.Caption = "startModeTwoItem";
            this.startModeTwoItem.Id = 22;
            this.startModeTwoItem.Name = "startModeTwoItem";
            this.startModeTwoItem.ItemClick += new ItemClickEventHandler(this.OnStartModeTwoClick);
            // 
            // startModeThreeItem
            // 
            this.startModeThreeItem.Caption = "startModeThreeItem";
            this.startModeThreeItem.Id = 23;
            this.startModeThreeItem.Name = "startModeThreeItem";
            this.startModeThreeItem.ItemClick += new ItemClickEventHandler(this.OnStartModeThreeClick);
            // 
            // startModeFourItem
            // 
            this.startModeFourItem.Caption = "startModeFourItem";
            this.startModeFourItem.Id = 24;
            this.startModeFourItem.Name = "startModeFourItem";
            this.startModeFourItem.ItemClick += new ItemClickEventHandler(this.OnStartModeFourClick);
            // 
            // startModeFiveItem
            // 
            this.startModeFiveItem.Caption = "startModeFiveItem";
            this.startModeFiveItem.Id = 25;
            this.startModeFiveItem.Name = "startModeFiveItem";
            this.startModeFiveItem.ItemClick += new ItemClickEventHandler(this.OnStartModeFiveClick);
            // 
            // startModeSixItem
            // 
            this.startModeSixItem.Caption = "startModeSixItem";
            this.startModeSixItem.Id = 26;
            this.startModeSixItem.Name = "startModeSixItem";
            this.startModeSixItem.ItemClick += new ItemClickEventHandler(this.OnStartModeSixClick);
            // 
            // startModeSevenItem
            // 
            this.startModeSevenItem.Caption = "startModeSevenItem";
            this.startModeSevenItem.Id = 27;
            this.startModeSevenItem.Name = "startModeSevenItem";
            this.startModeSevenItem.ItemClick += new ItemClickEventHandler(this.OnStartModeSevenClick);
            // 
            // startModeEightItem
            // 
            this.startModeEightItem.Caption = "startModeEightItem";
            this.startModeEightItem.Id = 28;
            this.startModeEightItem.Name = "startModeEightItem";
            this.startModeEightItem.ItemClick += new ItemClickEventHandler(this.OnStartModeEightClick);
            // 
            // startModeNineItem
            // 
            this.startModeNineItem.Caption = "startModeNineItem";
            this.startModeNineItem.Id = 29;
            this.startModeNineItem.Name = "startModeNineItem";
            this.startModeNineItem.ItemClick += new ItemClickEventHandler(this.OnStartModeNineClick);
            // 
            // startModeTenItem
            // 
            this.startModeTenItem.Caption = "startModeTenItem";
            this.startModeTenItem.Id = 30;
            this.startModeTenItem.Name = "startModeTenItem";
            this.startModeTenItem.ItemClick += new ItemClickEventHandler(this.OnStartModeTenClick);
            // 
            // startModeElevenItem
            // 
            this.startModeElevenItem.Caption = "startModeElevenItem";
            this.startModeElevenItem.Id = 31;
            this.startModeElevenItem.Name = "startModeElevenItem";
            this.startModeElevenItem.ItemClick += new ItemClickEventHandler(this.OnStartModeElevenClick);
            // 
            // startModeTwelveItem
            // 
            this.startModeTwelveItem.Caption = "startModeTwelveItem";
            this.startModeTwelveItem.Id = 32;
            this.startModeTwelveItem.Name = "startModeTwelveItem";
            this.startModeTwelveItem.ItemClick += new ItemClickEventHandler(this.OnStartModeTwelveClick);
            // 
            // startModeThirteenItem
            // 
            this.startModeThirteenItem.Caption = "startModeThirteenItem";
            this.startModeThirteenItem.Id = 33;
            this.startModeThirteenItem.Name = "startModeThirteenItem";
            this.startModeThirteenItem.ItemClick += new ItemClickEventHandler(this.OnStartModeThirteenClick);
            // 
            // startModeFourteenItem
            // 
            this.startModeFourteenItem.Caption = "startModeFourteenItem";
            this.startModeFourteenItem.Id = 34;
            this.startModeFourteenItem.Name = "startModeFourteenItem";
            this.startModeFourteenItem.ItemClick += new ItemClickEventHandler(this.OnStartModeFourteenClick);
            // 
            // startModeFifteenItem
            // 
            this.startModeFifteenItem.Caption = "startModeFifteenItem";
            this.startModeFifteenItem.Id = 35;
            this.startModeFifteenItem.Name = "startModeFifteenItem";
            this.startModeFifteenItem.ItemClick += new ItemClickEventHandler(this.OnStartModeFifteenClick);
            // 
            // startModeSixteenItem
            // 
            this.startModeSixteenItem.Caption = "startModeSixteenItem";
            this.startModeSixteenItem.Id = 36;
            this.startModeSixteenItem.Name = "startModeSixteenItem";
            this.startModeSixteenItem.ItemClick += new ItemClickEventHandler(this.OnStartModeSixteenClick);
            // 
            // startModeSeventeenItem
            // 
            this.startModeSeventeenItem.Caption = "startModeSeventeenItem";
            this.startModeSeventeenItem.Id = 37;
            this.startModeSeventeenItem.Name = "startModeSeventeenItem";
            this.startModeSeventeenItem.ItemClick += new ItemClickEventHandler(this.OnStartModeSeventeenClick);
            // 
            // startModeEighteenItem
            // 
            this.startModeEighteenItem.Caption = "startModeEighteenItem";
            this.startModeEighteenItem.Id = 38;
            this.startModeEighteenItem.Name = "startModeEighteenItem";
            this.startModeEighteenItem.ItemClick += new ItemClickEventHandler(this.OnStartModeEighteenClick);
            // 
            // drawCommandOneItem
            // 
            this.drawCommandOneItem.Caption = "drawCommandOneItem";
            this.drawCommandOneItem.Id = 39;
            this.drawCommandOneItem.Name = "drawCommandOneItem";
            this.drawCommandOneItem.ItemClick += new ItemClickEventHandler(this.OnDrawCommandOneClick);
            // 
            // drawCommandTwoItem
            // 
            this.drawCommandTwoItem.Caption = "drawCommandTwoItem";
            this.drawCommandTwoItem.Id = 40;
            this.drawCommandTwoItem.Name = "drawCommandTwoItem";
            this.drawCommandTwoItem.ItemClick += new ItemClickEventHandler(this.OnDrawCommandTwoClick);
            // 
            // drawCommandThreeItem
            // 
            this.drawCommandThreeItem.Caption = "drawCommandThreeItem";
            this.drawCommandThreeItem.Id = 41;
            this.drawCommandThreeItem.Name = "drawCommandThreeItem";
            this.drawCommandThreeItem.ItemClick += new ItemClickEventHandler(this.OnDrawCommandThreeClick);
            // 
            // drawCommandFourItem
            // 
            this.drawCommandFourItem.Caption = "drawCommandFourItem";
            this.drawCommandFourItem.Id = 42;
            this.drawCommandFourItem.Name = "drawCommandFourItem";
            this.drawCommandFourItem.ItemClick += new ItemClickEventHandler(this.OnDrawCommandFourClick);
            // 
            // drawCommandFiveItem
            // 
            this.drawCommandFiveItem.Caption = "drawCommandFiveItem";
            this.drawCommandFiveItem.Id = 43;
            this.drawCommandFiveItem.Name = "drawCommandFiveItem";
            this.drawCommandFiveItem.ItemClick += new ItemClickEventHandler(this.OnDrawCommandFiveClick);
            // 
            // drawCommandSixItem
            // 
            this.drawCommandSixItem.Caption = "drawCommandSixItem";
            this.drawCommandSixItem.Id = 44;
            this.drawCommandSixItem.Name = "drawCommandSixItem";
            this.drawCommandSixItem.ItemClick += new ItemClickEventHandler(this.OnDrawCommandSixClick);
            // 
            // ellipseSegmentsItem
            // 
            this.ellipseSegmentsItem.Caption = "ellipseSegmentsItem";
            this.ellipseSegmentsItem.Id = 45;
            this.ellipseSegmentsItem.Name = "ellipseSegmentsItem";
            this.ellipseSegmentsItem.ItemClick += new ItemClickEventHandler(this.OnEllipseSegmentsItemClick);
            // 
            // clearCanvasItem
            // 
            this.clearCanvasItem.Caption = "clearCanvasItem";
            this.clearCanvasItem.Id = 46;
            this.clearCanvasItem.Name = "clearCanvasItem";
            this.clearCanvasItem.ItemClick += new ItemClickEventHandler(this.ClearCanvasClick);
            // 
            // textCommandItem
            // 
            this.textCommandItem.Caption = "textCommandItem";
            this.textCommandItem.Id = 47;
            this.textCommandItem.Name = "textCommandItem";
            this.textCommandItem.ItemClick += new ItemClickEventHandler(this.ClearAndRunTextCommand);
            // 
            // doCommandItem
            // 
            this.doCommandItem.Caption = "doCommandItem";
            this.doCommandItem.Id = 48;
            this.doCommandItem.Name = "doCommandItem";
            this.doCommandItem.ItemClick += new ItemClickEventHandler(this.OnDoCommandClick);
            // 
            // firstCommandItem
            // 
            this.firstCommandItem.Caption = "firstCommandItem";
            this.firstCommandItem.Id = 49;
            this.firstCommandItem.Name = "firstCommandItem";
            this.firstCommandItem.ItemClick += new ItemClickEventHandler(this.ClearAndRunFirstCommand);
            // 
            // secondCommandItem
            // 
            this.secondCommandItem.Caption = "secondCommandItem";
            this.secondCommandItem.Id = 50;
            this.secondCommandItem.Name = "secondCommandItem";
            this.secondCommandItem.ItemClick += new ItemClickEventHandler(this.ClearAndRunSecondCommand);
            // 
            // resetCommandItem
            // 
            this.resetCommandItem.Caption = "resetCommandItem";
            this.resetCommandItem.Id = 51;
            this.resetCommandItem.Name = "resetCommandItem";
            this.resetCommandItem.ItemClick += new ItemClickEventHandler(this.OnResetCommandClick);
            // 
            // deleteAllItem
            // 
            this.deleteAllItem.Caption = "deleteAllItem";
            this.deleteAllItem.Id = 52;
            this.deleteAllItem.Name = "deleteAllItem";
            this.deleteAllItem.ItemClick += new ItemClickEventHandler(this.OnDeleteAllClick);
            // 
            // roundRectangleItem
            // 
            this.roundRectangleItem.Caption = "roundRectangleItem";
            this.roundRectangleItem.Id = 53;
            this.roundRectangleItem.Name = "roundRectangleItem";
            this.roundRectangleItem.ItemClick += new ItemClickEventHandler(this.OnAddRoundRectangleClick);
            // 
            // triangleItem
            // 
            this.triangleItem.Caption = "triangleItem";
            this.triangleItem.Id = 54;
            this.triangleItem.Name = "triangleItem";
            this.triangleItem.ItemClick += new ItemClickEventHandler(this.AddTriangleShape);
            // 
            // arrowItem
            // 
            this.arrowItem.Caption = "arrowItem";
            this.arrowItem.Id = 55;
            this.arrowItem.Name = "arrowItem";
            this.arrowItem.ItemClick += new ItemClickEventHandler(this.AddArrowShape);
            // 
            // rectCalloutItem
            // 
            this.rectCalloutItem.Caption = "rectCalloutItem";
            this.rectCalloutItem.Id = 56;
            this.rectCalloutItem.Name = "rectCalloutItem";
            this.rectCalloutItem.ItemClick += new ItemClickEventHandler(this.AddRectCalloutShape);
            // 
            // doubleArrowItem
            // 
            this.doubleArrowItem.Caption = "doubleArrowItem";
            this.doubleArrowItem.Id = 57;
            this.doubleArrowItem.Name = "doubleArrowItem";
            this.doubleArrowItem.ItemClick += new ItemClickEventHandler(this.AddDoubleArrowShape);
            // 
            // diamondItem
            // 
            this.diamondItem.Caption = "diamondItem";
            this.diamondItem.Id = 58;
            this.diamondItem.Name = "diamondItem";
            this.diamondItem.ItemClick += new ItemClickEventHandler(this.AddDiamondShape);
            // 
            // roundRectCalloutItem
            // 
            this.roundRectCalloutItem.Caption = "roundRectCalloutItem";
            this.roundRectCalloutItem.Id = 59;
            this.roundRectCalloutItem.Name = "roundRectCalloutItem";
            this.roundRectCalloutItem.ItemClick += new ItemClickEventHandler(this.AddRoundRectCalloutShape);
            // 
            // roundedRectangleItem
            // 
            this.roundedRectangleItem.Caption = "roundedRectangleItem";
            this.roundedRectangleItem.Id = 60;
            this.roundedRectangleItem.Name = "roundedRectangleItem";
            this.roundedRectangleItem.ItemClick += new ItemClickEventHandler(this.AddRoundRectangleShape);
            // 
            // diagonalRoundRectItem
            // 
            this.diagonalRoundRectItem.Caption = "diagonalRoundRectItem";
            this.diagonalRoundRectItem.Id = 61;
            this.diagonalRoundRectItem.Name = "diagonalRoundRectItem";
            this.diagonalRoundRectItem.ItemClick += new ItemClickEventHandler(this.AddDiagonalRoundRectShape);
            // 
            // fourPointStarItem
            // 
            this.fourPointStarItem.Caption = "fourPointStarItem";
            this.fourPointStarItem.Id = 62;
            this.fourPointStarItem.Name = "fourPointStarItem";
            this.fourPointStarItem.ItemClick += new ItemClickEventHandler(this.AddFourPointStarShape);
            // 
            // fivePointStarItem
            // 
            this.fivePointStarItem.Caption = "fivePointStarItem";
            this.fivePointStarItem.Id = 63;
            this.fivePointStarItem.Name = "fivePointStarItem";
            this.fivePointStarItem.ItemClick += new ItemClickEventHandler(this.AddFivePointStarShape);
            // 
            // sixPointStarItem
            // 
            this.sixPointStarItem.Caption = "sixPointStarItem";
            this.sixPointStarItem.Id = 64;
            this.sixPointStarItem.Name = "sixPointStarItem";
            this.sixPointStarItem.ItemClick += new ItemClickEventHandler(this.AddSixPointStarShape);
            // 
            // guideAreaItem
            // 
            this.guideAreaItem.Caption = "guideAreaItem";
            this.guideAreaItem.Id = 65;
            this.guideAreaItem.Name = "guideAreaItem";
            this.guideAreaItem.ItemClick += new ItemClickEventHandler(this.AddGuideAreaClick);
            // 
            // polylineItem
            // 
            this.polylineItem.Caption = "polylineItem";
            this.polylineItem.Id = 66;
            this.polylineItem.Name = "polylineItem";
            this.polylineItem.ItemClick += new ItemClickEventHandler(this.OnAddPolylineClick);
            // 
            // polygonItem
            // 
            this.polygonItem.Caption = "polygonItem";
            this.polygonItem.Id = 67;
            this.polygonItem.Name = "polygonItem";
            this.polygonItem.ItemClick += new ItemClickEventHandler(this.OnAddPolygonClick);
            // 
            // animationPathItem
            // 
            this.animationPathItem.Caption = "animationPathItem";
            this.animationPathItem.Id = 68;
            this.animationPathItem.Name = "animationPathItem";
            this.animationPathItem.ItemClick += new ItemClickEventHandler(this.OnAddAnimationPathClick);
            // 
            // polygonGuideItem
            // 
            this.polygonGuideItem.Caption = "polygonGuideItem";
            this.polygonGuideItem.Id = 69;
            this.polygonGuideItem.Name = "polygonGuideItem";
            this.polygonGuideItem.ItemClick += new ItemClickEventHandler(this.OnAddPolygonGuideClick);
            // 
            // polylineGuideItem
            // 
            this.polylineGuideItem.Caption = "polylineGuideItem";
            this.polylineGuideItem.Id = 70;
            this.polylineGuideItem.Name = "polylineGuideItem";
            this.polylineGuideItem.ItemClick += new ItemClickEventHandler(this.OnAddPolylineGuideClick);
            // 
            // ellipseGuideItem
            // 
            this.ellipseGuideItem.Caption = "ellipseGuideItem";
            this.ellipseGuideItem.Id = 71;
            this.ellipseGuideItem.Name = "ellipseGuideItem";
            this.ellipseGuideItem.ItemClick += new ItemClickEventHandler(this.OnAddEllipseGuideClick);
            // 
            // ribbonCheckTextTool
            // 
            this.ribbonCheckTextTool.Caption = "ribbonCheckTextTool";
            this.ribbonCheckTextTool.Id = 72;
            this.ribbonCheckTextTool.Name = "ribbonCheckTextTool";
            this.ribbonCheckTextTool.ItemClick += new ItemClickEventHandler(this.TextToolToggle);
            // 
            // ribbonEditFont
            // 
            this.ribbonEditFont.Id = 73;
            this.ribbonEditFont.Name = "ribbonEditFont";
            this.ribbonEditFont.Edit = this.repositoryFont;
            this.ribbonEditFont.Width = 90;
            this.ribbonEditFont.EditValueChanged += new EventHandler(this.TextFontNameChanged);
            // 
            // ribbonEditFontSize
            // 
            this.ribbonEditFontSize.Id = 74;
            this.ribbonEditFontSize.Name = "ribbonEditFontSize";
            this.ribbonEditFontSize.Edit = this.repositoryFontSize;
            this.ribbonEditFontSize.Width = 90;
            this.ribbonEditFontSize.EditValueChanged += new EventHandler(this.TextFontSizeChanged);
            // 
            // ribbonEditTextColor
            // 
            this.ribbonEditTextColor.Id = 75;
            this.ribbonEditTextColor.Name = "ribbonEditTextColor";
            this.ribbonEditTextColor.Edit = this.repositoryTextColor;
            this.ribbonEditTextColor.Width = 90;
            // 
            // textColorItem
            // 
            this.textColorItem.Caption = "textColorItem";
            this.textColorItem.Id = 76;
            this.textColorItem.Name = "textColorItem";
            this.textColorItem.ItemClick += new ItemClickEventHandler(this.TextFontColorClick);
            // 
            // ribbonCheckBold
            // 
            this.ribbonCheckBold.Caption = "ribbonCheckBold";
            this.ribbonCheckBold.Id = 77;
            this.ribbonCheckBold.Name = "ribbonCheckBold";
            this.ribbonCheckBold.ItemClick += new ItemClickEventHandler(this.TextBoldToggled);
            // 
            // ribbonCheckItalic
            // 
            this.ribbonCheckItalic.Caption = "ribbonCheckItalic";
            this.ribbonCheckItalic.Id = 78;
            this.ribbonCheckItalic.Name = "ribbonCheckItalic";
            this.ribbonCheckItalic.ItemClick += new ItemClickEventHandler(this.TextItalicToggled);
            // 
            // ribbonCheckUnderline
            // 
            this.ribbonCheckUnderline.Caption = "ribbonCheckUnderline";
            this.ribbonCheckUnderline.Id = 79;
            this.ribbonCheckUnderline.Name = "ribbonCheckUnderline";
            this.ribbonCheckUnderline.ItemClick += new ItemClickEventHandler(this.TextUnderlineToggled);
            // 
            // ribbonCheckStrikeout
            // 
            this.ribbonCheckStrikeout.Caption = "ribbonCheckStrikeout";
            this.ribbonCheckStrikeout.Id = 80;
            this.ribbonCheckStrikeout.Name = "ribbonCheckStrikeout";
            this.ribbonCheckStrikeout.ItemClick += new ItemClickEventHandler(this.TextStrikeoutToggled);
            // 
            // ribbonCheckAlignNear
            // 
            this.ribbonCheckAlignNear.Caption = "ribbonCheckAlignNear";
            this.ribbonCheckAlignNear.Id = 81;
            this.ribbonCheckAlignNear.Name = "ribbonCheckAlignNear";
            this.ribbonCheckAlignNear.GroupIndex = 1;
            this.ribbonCheckAlignNear.ItemClick += new ItemClickEventHandler(this.TextAlignNearClick);
            // 
            // ribbonCheckAlignCenter
            // 
            this.ribbonCheckAlignCenter.Caption = "ribbonCheckAlignCenter";
            this.ribbonCheckAlignCenter.Id = 82;
            this.ribbonCheckAlignCenter.Name = "ribbonCheckAlignCenter";
            this.ribbonCheckAlignCenter.GroupIndex = 1;
            this.ribbonCheckAlignCenter.ItemClick += new ItemClickEventHandler(this.TextAlignCenterClick);
            // 
            // ribbonCheckAlignFar
            // 
            this.ribbonCheckAlignFar.Caption = "ribbonCheckAlignFar";
            this.ribbonCheckAlignFar.Id = 83;
            this.ribbonCheckAlignFar.Name = "ribbonCheckAlignFar";
            this.ribbonCheckAlignFar.GroupIndex = 1;
            this.ribbonCheckAlignFar.ItemClick += new ItemClickEventHandler(this.TextAlignFarClick);
            // 
            // ribbonCheckLineAlignNear
            // 
            this.ribbonCheckLineAlignNear.Caption = "ribbonCheckLineAlignNear";
            this.ribbonCheckLineAlignNear.Id = 84;
            this.ribbonCheckLineAlignNear.Name = "ribbonCheckLineAlignNear";
            this.ribbonCheckLineAlignNear.GroupIndex = 2;
            this.ribbonCheckLineAlignNear.ItemClick += new ItemClickEventHandler(this.TextLineAlignNearClick);
            // 
            // ribbonCheckLineAlignCenter
            // 
            this.ribbonCheckLineAlignCenter.Caption = "ribbonCheckLineAlignCenter";
            this.ribbonCheckLineAlignCenter.Id = 85;
            this.ribbonCheckLineAlignCenter.Name = "ribbonCheckLineAlignCenter";
            this.ribbonCheckLineAlignCenter.GroupIndex = 2;
            this.ribbonCheckLineAlignCenter.ItemClick += new ItemClickEventHandler(this.TextLineAlignCenterClick);
            // 
            // ribbonCheckLineAlignFar
            // 
            this.ribbonCheckLineAlignFar.Caption = "ribbonCheckLineAlignFar";
            this.ribbonCheckLineAlignFar.Id = 86;
            this.ribbonCheckLineAlignFar.Name = "ribbonCheckLineAlignFar";
            this.ribbonCheckLineAlignFar.GroupIndex = 2;
            this.ribbonCheckLineAlignFar.ItemClick += new ItemClickEventHandler(this.TextLineAlignFarClick);
            // 
            // clearOutlinesItem
            // 
            this.clearOutlinesItem.Caption = "clearOutlinesItem";
            this.clearOutlinesItem.Id = 87;
            this.clearOutlinesItem.Name = "clearOutlinesItem";
            this.clearOutlinesItem.ItemClick += new ItemClickEventHandler(this.ClearTextOutlines);
            // 
            // ribbonCheckDropShadow
            // 
            this.ribbonCheckDropShadow.Caption = "ribbonCheckDropShadow";
            this.ribbonCheckDropShadow.Id = 88;
            this.ribbonCheckDropShadow.Name = "ribbonCheckDropShadow";
            this.ribbonCheckDropShadow.ItemClick += new ItemClickEventHandler(this.ApplyDropShadow);
            // 
            // wordArtGalleryItem
            // 
            this.wordArtGalleryItem.Caption = "wordArtGalleryItem";
            this.wordArtGalleryItem.Id = 89;
            this.wordArtGalleryItem.Name = "wordArtGalleryItem";
            this.wordArtGalleryItem.Gallery.ItemClick += new GalleryItemClickEventHandler(this.WordArtGalleryClick);
            // 
            // manageWordArtItem
            // 
            this.manageWordArtItem.Caption = "manageWordArtItem";
            this.manageWordArtItem.Id = 90;
            this.manageWordArtItem.Name = "manageWordArtItem";
            this.manageWordArtItem.ItemClick += new ItemClickEventHandler(this.ManageWordArtStylesClick);
            // 
            // styleGalleryItem
            // 
            this.styleGalleryItem.Caption = "styleGalleryItem";
            this.styleGalleryItem.Id = 91;
            this.styleGalleryItem.Name = "styleGalleryItem";
            this.styleGalleryItem.Gallery.ItemClick += new GalleryItemClickEventHandler(this.ApplyGalleryStyleClick);
            // 
            // manageStylesItem
            // 
            this.manageStylesItem.Caption = "manageStylesItem";
            this.manageStylesItem.Id = 92;
            this.manageStylesItem.Name = "manageStylesItem";
            this.manageStylesItem.ItemClick += new ItemClickEventHandler(this.ManageStylesClick);
            // 
            // bringToFrontItem
            // 
            this.bringToFrontItem.Caption = "bringToFrontItem";
            this.bringToFrontItem.Id = 93;
            this.bringToFrontItem.Name = "bringToFrontItem";
            this.bringToFrontItem.ItemClick += new ItemClickEventHandler(this.OnBringToFrontClick);
            // 
            // sendToBackItem
            // 
            this.sendToBackItem.Caption = "sendToBackItem";
            this.sendToBackItem.Id = 94;
            this.sendToBackItem.Name = "sendToBackItem";
            this.sendToBackItem.ItemClick += new ItemClickEventHandler(this.OnSendToBackClick);
            // 
            // moveForwardItem
            // 
            this.moveForwardItem.Caption = "moveForwardItem";
            this.moveForwardItem.Id = 95;
            this.moveForwardItem.Name = "moveForwardItem";
            this.moveForwardItem.ItemClick += new ItemClickEventHandler(this.OnMoveForwardClick);
            // 
            // sendBackwardsItem
            // 
            this.sendBackwardsItem.Caption = "sendBackwardsItem";
            this.sendBackwardsItem.Id = 96;
            this.sendBackwardsItem.Name = "sendBackwardsItem";
            this.sendBackwardsItem.ItemClick += new ItemClickEventHandler(this.OnSendBackwardsClick);
            // 
            // groupItem
            // 
            this.groupItem.Caption = "groupItem";
            this.groupItem.Id = 97;
            this.groupItem.Name = "groupItem";
            this.groupItem.ItemClick += new ItemClickEventHandler(this.OnGroupSelectionClick);
            // 
            // ungroupItem
            // 
            this.ungroupItem.Caption = "ungroupItem";
            this.ungroupItem.Id = 98;
            this.ungroupItem.Name = "ungroupItem";
            this.ungroupItem.ItemClick += new ItemClickEventHandler(this.OnUngroupSelectionClick);
            // 
            // alignLeftItem
            // 
            this.alignLeftItem.Caption = "alignLeftItem";
            this.alignLeftItem.Id = 99;
            this.alignLeftItem.Name = "alignLeftItem";
            this.alignLeftItem.ItemClick += new ItemClickEventHandler(this.OnAlignLeftClick);
            // 
            // alignCenterItem
            // 
            this.alignCenterItem.Caption = "alignCenterItem";
            this.alignCenterItem.Id = 100;
            this.alignCenterItem.Name = "alignCenterItem";
            this.alignCenterItem.ItemClick += new ItemClickEventHandler(this.OnAlignCenterClick);
            // 
            // centerHorizontallyItem
            // 
            this.centerHorizontallyItem.Caption = "centerHorizontallyItem";
            this.centerHorizontallyItem.Id = 101;
            this.centerHorizontallyItem.Name = "centerHorizontallyItem";
            this.centerHorizontallyItem.ItemClick += new ItemClickEventHandler(this.OnCenterHorizontallyClick);
            // 
            // distributeHorizontallyItem
            // 
            this.distributeHorizontallyItem.Caption = "distributeHorizontallyItem";
            this.distributeHorizontallyItem.Id = 102;
            this.distributeHorizontallyItem.Name = "distributeHorizontallyItem";
            this.distributeHorizontallyItem.ItemClick += new ItemClickEventHandler(this.OnDistributeHorizontallyClick);
            // 
            // alignRightItem
            // 
            this.alignRightItem.Caption = "alignRightItem";
            this.alignRightItem.Id = 103;
            this.alignRightItem.Name = "alignRightItem";
            this.alignRightItem.ItemClick += new ItemClickEventHandler(this.OnAlignRightClick);
            // 
            // alignTopItem
            // 
            this.alignTopItem.Caption = "alignTopItem";
            this.alignTopItem.Id = 104;
            this.alignTopItem.Name = "alignTopItem";
            this.alignTopItem.ItemClick += new ItemClickEventHandler(this.OnAlignTopClick);
            // 
            // alignMiddleItem
            // 
            this.alignMiddleItem.Caption = "alignMiddleItem";
            this.alignMiddleItem.Id = 105;
            this.alignMiddleItem.Name = "alignMiddleItem";
            this.alignMiddleItem.ItemClick += new ItemClickEventHandler(this.OnAlignMiddleClick);
            // 
            // centerVerticallyItem
            // 
            this.centerVerticallyItem.Caption = "centerVerticallyItem";
            this.centerVerticallyItem.Id = 106;
            this.centerVerticallyItem.Name = "centerVerticallyItem";
            this.centerVerticallyItem.ItemClick += new ItemClickEventHandler(this.OnCenterVerticallyClick);
            // 
            // distributeVerticallyItem
            // 
            this.distributeVerticallyItem.Caption = "distributeVerticallyItem";
            this.distributeVerticallyItem.Id = 107;
            this.distributeVerticallyItem.Name = "distributeVerticallyItem";
            this.distributeVerticallyItem.ItemClick += new ItemClickEventHandler(this.OnDistributeVerticallyClick);
            // 
            // alignBottomItem
            // 
            this.alignBottomItem.Caption = "alignBottomItem";
            this.alignBottomItem.Id = 108;
            this.alignBottomItem.Name = "alignBottomItem";
            this.alignBottomItem.ItemClick += new ItemClickEventHandler(this.OnAlignBottomClick);
            // 
            // ribbonEditX
            // 
            this.ribbonEditX.Id = 109;
            this.ribbonEditX.Name = "ribbonEditX";
            this.ribbonEditX.Edit = this.repositoryPositionX;
            this.ribbonEditX.Width = 90;
            this.ribbonEditX.EditValueChanged += new EventHandler(this.OnTranslateXChanged);
            // 
            // ribbonEditY
            // 
            this.ribbonEditY.Id = 110;
            this.ribbonEditY.Name = "ribbonEditY";
            this.ribbonEditY.Edit = this.repositoryPositionY;
            this.ribbonEditY.Width = 90;
            this.ribbonEditY.EditValueChanged += new EventHandler(this.OnTranslateYChanged);
            // 
            // ribbonEditWidth
            // 
            this.ribbonEditWidth.Id = 111;
            this.ribbonEditWidth.Name = "ribbonEditWidth";
            this.ribbonEditWidth.Edit = this.repositoryWidth;
            this.ribbonEditWidth.Width = 90;
            this.ribbonEditWidth.EditValueChanged += new EventHandler(this.OnScaleWidthChanged);
            // 
            // ribbonEditHeight
            // 
            this.ribbonEditHeight.Id = 112;
            this.ribbonEditHeight.Name = "ribbonEditHeight";
            this.ribbonEditHeight.Edit = this.repositoryHeight;
            this.ribbonEditHeight.Width = 90;
            this.ribbonEditHeight.EditValueChanged += new EventHandler(this.OnScaleHeightChanged);
            // 
            // selectionToPolygonItem
            // 
            this.selectionToPolygonItem.Caption = "selectionToPolygonItem";
            this.selectionToPolygonItem.Id = 113;
            this.selectionToPolygonItem.Name = "selectionToPolygonItem";
            this.selectionToPolygonItem.ItemClick += new ItemClickEventHandler(this.OnSelectionToPolygonClick);
            // 
            // selectionToPolylineItem
            // 
            this.selectionToPolylineItem.Caption = "selectionToPolylineItem";
            this.selectionToPolylineItem.Id = 114;
            this.selectionToPolylineItem.Name = "selectionToPolylineItem";
            this.selectionToPolylineItem.ItemClick += new ItemClickEventHandler(this.OnSelectionToPolylineClick);
            // 
            // simplifyPolygonItem
            // 
            this.simplifyPolygonItem.Caption = "simplifyPolygonItem";
            this.simplifyPolygonItem.Id = 115;
            this.simplifyPolygonItem.Name = "simplifyPolygonItem";
            this.simplifyPolygonItem.ItemClick += new ItemClickEventHandler(this.SimplifyPolygonClick);
            // 
            // textToPolygonsItem
            // 
            this.textToPolygonsItem.Caption = "textToPolygonsItem";
            this.textToPolygonsItem.Id = 116;
            this.textToPolygonsItem.Name = "textToPolygonsItem";
            this.textToPolygonsItem.ItemClick += new ItemClickEventHandler(this.OnTextToPolygonsClick);
            // 
            // clipPolygonsItem
            // 
            this.clipPolygonsItem.Caption = "clipPolygonsItem";
            this.clipPolygonsItem.Id = 117;
            this.clipPolygonsItem.Name = "clipPolygonsItem";
            this.clipPolygonsItem.ItemClick += new ItemClickEventHandler(this.OnClipPolygonsClick);
            // 
            // toGuidesItem
            // 
            this.toGuidesItem.Caption = "toGuidesItem";
            this.toGuidesItem.Id = 118;
            this.toGuidesItem.Name = "toGuidesItem";
            this.toGuidesItem.ItemClick += new ItemClickEventHandler(this.OnConvertToGuidesClick);
            // 
            // toAnimationPathsItem
            // 
            this.toAnimationPathsItem.Caption = "toAnimationPathsItem";
            this.toAnimationPathsItem.Id = 119;
            this.toAnimationPathsItem.Name = "toAnimationPathsItem";
            this.toAnimationPathsItem.ItemClick += new ItemClickEventHandler(this.OnConvertToAnimationPathsClick);
            // 
            // cropToImageItem
            // 
            this.cropToImageItem.Caption = "cropToImageItem";
            this.cropToImageItem.Id = 120;
            this.cropToImageItem.Name = "cropToImageItem";
            this.cropToImageItem.ItemClick += new ItemClickEventHandler(this.OnCropToImageClick);
            // 
            // copyToLayerItem
            // 
            this.copyToLayerItem.Caption = "copyToLayerItem";
            this.copyToLayerItem.Id = 121;
            this.copyToLayerItem.Name = "copyToLayerItem";
            this.copyToLayerItem.ItemClick += new ItemClickEventHandler(this.OnCopyToLayerClick);
            // 
            // layerFilterItem
            // 
            this.layerFilterItem.Caption = "layerFilterItem";
            this.layerFilterItem.Id = 122;
            this.layerFilterItem.Name = "layerFilterItem";
            this.layerFilterItem.ItemClick += new ItemClickEventHandler(this.OnLayerFilterClick);
            // 
            // measuresItem
            // 
            this.measuresItem.Caption = "measuresItem";
            this.measuresItem.Id = 123;
            this.measuresItem.Name = "measuresItem";
            this.measuresItem.ItemClick += new ItemClickEventHandler(this.OnMeasuresClick);
            // 
            // inspectorItem
            // 
            this.inspectorItem.Caption = "inspectorItem";
            this.inspectorItem.Id = 124;
            this.inspectorItem.Name = "inspectorItem";
            this.inspectorItem.ItemClick += new ItemClickEventHandler(this.OnInspectorClick);
            // 
            // inspectorEventsItem
            // 
            this.inspectorEventsItem.Caption = "inspectorEventsItem";
            this.inspectorEventsItem.Id = 125;
            this.inspectorEventsItem.Name = "inspectorEventsItem";
            this.inspectorEventsItem.ItemClick += new ItemClickEventHandler(this.OnInspectorEventsClick);
            // 
            // imageFilterItem
            // 
            this.imageFilterItem.Caption = "imageFilterItem";
            this.imageFilterItem.Id = 126;
            this.imageFilterItem.Name = "imageFilterItem";
            this.imageFilterItem.ItemClick += new ItemClickEventHandler(this.OnImageFilterClick);
            // 
            // connectDatabaseItem
            // 
            this.connectDatabaseItem.Caption = "connectDatabaseItem";
            this.connectDatabaseItem.Id = 127;
            this.connectDatabaseItem.Name = "connectDatabaseItem";
            this.connectDatabaseItem.ItemClick += new ItemClickEventHandler(this.OnConnectDatabaseClick);
            // 
            // gradientEditorItem
            // 
            this.gradientEditorItem.Caption = "gradientEditorItem";
            this.gradientEditorItem.Id = 128;
            this.gradientEditorItem.Name = "gradientEditorItem";
            this.gradientEditorItem.ItemClick += new ItemClickEventHandler(this.OnGradientEditorClick);
            // 
            // buttonEditorItem
            // 
            this.buttonEditorItem.Caption = "buttonEditorItem";
            this.buttonEditorItem.Id = 129;
            this.buttonEditorItem.Name = "buttonEditorItem";
            this.buttonEditorItem.ItemClick += new ItemClickEventHandler(this.OnButtonEditorClick);
            // 
            // galleryItem
            // 
            this.galleryItem.Caption = "galleryItem";
            this.galleryItem.Id = 130;
            this.galleryItem.Name = "galleryItem";
            this.galleryItem.Gallery.ItemClick += new GalleryItemClickEventHandler(this.OnButtonGalleryItemClick);
            // 
            // fillGalleryItem
            // 
            this.fillGalleryItem.Caption = "fillGalleryItem";
            this.fillGalleryItem.Id = 131;
            this.fillGalleryItem.Name = "fillGalleryItem";
            this.fillGalleryItem.Gallery.ItemClick += new GalleryItemClickEventHandler(this.OnFillGalleryItemClick);
            // 
            // zoomInItem
            // 
            this.zoomInItem.Caption = "zoomInItem";
            this.zoomInItem.Id = 132;
            this.zoomInItem.Name = "zoomInItem";
            this.zoomInItem.ItemClick += new ItemClickEventHandler(this.OnZoomInClick);
            // 
            // zoomOutItem
            // 
            this.zoomOutItem.Caption = "zoomOutItem";
            this.zoomOutItem.Id = 133;
            this.zoomOutItem.Name = "zoomOutItem";
            this.zoomOutItem.ItemClick += new ItemClickEventHandler(this.OnZoomOutClick);
            // 
            // zoomPreviousItem
            // 
            this.zoomPreviousItem.Caption = "zoomPreviousItem";
            this.zoomPreviousItem.Id = 134;
            this.zoomPreviousItem.Name = "zoomPreviousItem";
            this.zoomPreviousItem.ItemClick += new ItemClickEventHandler(this.OnZoomPreviousClick);
            // 
            // zoomSelectionItem
            // 
            this.zoomSelectionItem.Caption = "zoomSelectionItem";
            this.zoomSelectionItem.Id = 135;
            this.zoomSelectionItem.Name = "zoomSelectionItem";
            this.zoomSelectionItem.ItemClick += new ItemClickEventHandler(this.OnZoomToSelectionClick);
            // 
            // zoomLayerItem
            // 
            this.zoomLayerItem.Caption = "zoomLayerItem";
            this.zoomLayerItem.Id = 136;
            this.zoomLayerItem.Name = "zoomLayerItem";
            this.zoomLayerItem.ItemClick += new ItemClickEventHandler(this.OnZoomToLayerClick);
            // 
            // zoomExtensionItem
            // 
            this.zoomExtensionItem.Caption = "zoomExtensionItem";
            this.zoomExtensionItem.Id = 137;
            this.zoomExtensionItem.Name = "zoomExtensionItem";
            this.zoomExtensionItem.ItemClick += new ItemClickEventHandler(this.OnZoomToExtensionClick);
            // 
            // zoomFitItem
            // 
            this.zoomFitItem.Caption = "zoomFitItem";
            this.zoomFitItem.Id = 138;
            this.zoomFitItem.Name = "zoomFitItem";
            this.zoomFitItem.ItemClick += new ItemClickEventHandler(this.ZoomToFitClick);
            // 
            // centerViewItem
            // 
            this.centerViewItem.Caption = "centerViewItem";
            this.centerViewItem.Id = 139;
            this.centerViewItem.Name = "centerViewItem";
            this.centerViewItem.ItemClick += new ItemClickEventHandler(this.OnCenterViewClick);
            // 
            // regenerateItem
            // 
            this.regenerateItem.Caption = "regenerateItem";
            this.regenerateItem.Id = 140;
            this.regenerateItem.Name = "regenerateItem";
            this.regenerateItem.ItemClick += new ItemClickEventHandler(this.OnRegenerateDrawingClick);
            // 
            // rebuildTreeItem
            // 
            this.rebuildTreeItem.Caption = "rebuildTreeItem";
            this.rebuildTreeItem.Id = 141;
            this.rebuildTreeItem.Name = "rebuildTreeItem";
            this.rebuildTreeItem.ItemClick += new ItemClickEventHandler(this.OnRebuildTreeClick);
            // 
            // updateBoundsItem
            // 
            this.updateBoundsItem.Caption = "updateBoundsItem";
            this.updateBoundsItem.Id = 142;
            this.updateBoundsItem.Name = "updateBoundsItem";
            this.updateBoundsItem.ItemClick += new ItemClickEventHandler(this.OnUpdateBoundsClick);
            // 
            // ribbonCheckCurrentFrameImage
            // 
            this.ribbonCheckCurrentFrameImage.Caption = "ribbonCheckCurrentFrameImage";
            this.ribbonCheckCurrentFrameImage.Id = 143;
            this.ribbonCheckCurrentFrameImage.Name = "ribbonCheckCurrentFrameImage";
            this.ribbonCheckCurrentFrameImage.ItemClick += new ItemClickEventHandler(this.ShowCurrentFrameImageClick);
            // 
            // ribbonCheckShowGrid
            // 
            this.ribbonCheckShowGrid.Caption = "ribbonCheckShowGrid";
            this.ribbonCheckShowGrid.Id = 144;
            this.ribbonCheckShowGrid.Name = "ribbonCheckShowGrid";
            this.ribbonCheckShowGrid.ItemClick += new ItemClickEventHandler(this.OnShowGridChanged);
            // 
            // ribbonCheckSnapToGrid
            // 
            this.ribbonCheckSnapToGrid.Caption = "ribbonCheckSnapToGrid";
            this.ribbonCheckSnapToGrid.Id = 145;
            this.ribbonCheckSnapToGrid.Name = "ribbonCheckSnapToGrid";
            this.ribbonCheckSnapToGrid.ItemClick += new ItemClickEventHandler(this.OnSnapToGridChanged);
            // 
            // configureGridItem
            // 
            this.configureGridItem.Caption = "configureGridItem";
            this.configureGridItem.Id = 146;
            this.configureGridItem.Name = "configureGridItem";
            this.configureGridItem.ItemClick += new ItemClickEventHandler(this.OnConfigureGridClick);
            // 
            // ribbonCheckShowNumbers
            // 
            this.ribbonCheckShowNumbers.Caption = "ribbonCheckShowNumbers";
            this.ribbonCheckShowNumbers.Id = 147;
            this.ribbonCheckShowNumbers.Name = "ribbonCheckShowNumbers";
            this.ribbonCheckShowNumbers.ItemClick += new ItemClickEventHandler(this.OnShowNumbersClick);
            // 
            // ribbonEditArcStyle
            // 
            this.ribbonEditArcStyle.Id = 148;
            this.ribbonEditArcStyle.Name = "ribbonEditArcStyle";
            this.ribbonEditArcStyle.Edit = this.repositoryArcStyle;
            this.ribbonEditArcStyle.Width = 90;
            this.ribbonEditArcStyle.EditValueChanged += new EventHandler(this.OnArcStyleEditValueChanged);
            // 
            // ribbonCheckShowGuides
            // 
            this.ribbonCheckShowGuides.Caption = "ribbonCheckShowGuides";
            this.ribbonCheckShowGuides.Id = 149;
            this.ribbonCheckShowGuides.Name = "ribbonCheckShowGuides";
            this.ribbonCheckShowGuides.ItemClick += new ItemClickEventHandler(this.OnShowGuidesClick);
            // 
            // ribbonCheckSnapToGuides
            // 
            this.ribbonCheckSnapToGuides.Caption = "ribbonCheckSnapToGuides";
            this.ribbonCheckSnapToGuides.Id = 150;
            this.ribbonCheckSnapToGuides.Name = "ribbonCheckSnapToGuides";
            this.ribbonCheckSnapToGuides.ItemClick += new ItemClickEventHandler(this.SnapToGuidesClick);
            // 
            // deleteGuidelineItem
            // 
            this.deleteGuidelineItem.Caption = "deleteGuidelineItem";
            this.deleteGuidelineItem.Id = 151;
            this.deleteGuidelineItem.Name = "deleteGuidelineItem";
            this.deleteGuidelineItem.ItemClick += new ItemClickEventHandler(this.OnDeleteGuidelineClick);
            // 
            // clearGuidesItem
            // 
            this.clearGuidesItem.Caption = "clearGuidesItem";
            this.clearGuidesItem.Id = 152;
            this.clearGuidesItem.Name = "clearGuidesItem";
            this.clearGuidesItem.ItemClick += new ItemClickEventHandler(this.OnClearGuidesClick);
            // 
            // accuSnapConfigItem
            // 
            this.accuSnapConfigItem.Caption = "accuSnapConfigItem";
            this.accuSnapConfigItem.Id = 153;
            this.accuSnapConfigItem.Name = "accuSnapConfigItem";
            this.accuSnapConfigItem.ItemClick += new ItemClickEventHandler(this.OnAccuSnapConfigClick);
            // 
            // accuDrawConfigItem
            // 
            this.accuDrawConfigItem.Caption = "accuDrawConfigItem";
            this.accuDrawConfigItem.Id = 154;
            this.accuDrawConfigItem.Name = "accuDrawConfigItem";
            this.accuDrawConfigItem.ItemClick += new ItemClickEventHandler(this.OnAccuDrawConfigClick);
            // 
            // rotateAccuDrawItem
            // 
            this.rotateAccuDrawItem.Caption = "rotateAccuDrawItem";
            this.rotateAccuDrawItem.Id = 155;
            this.rotateAccuDrawItem.Name = "rotateAccuDrawItem";
            this.rotateAccuDrawItem.ItemClick += new ItemClickEventHandler(this.OnRotateAccuDrawClick);
            // 
            // unrotatedAccuDrawItem
            // 
            this.unrotatedAccuDrawItem.Caption = "unrotatedAccuDrawItem";
            this.unrotatedAccuDrawItem.Id = 156;
            this.unrotatedAccuDrawItem.Name = "unrotatedAccuDrawItem";
            this.unrotatedAccuDrawItem.ItemClick += new ItemClickEventHandler(this.OnShowUnrotatedAccuDrawClick);
            // 
            // snapAccuDrawOriginItem
            // 
            this.snapAccuDrawOriginItem.Caption = "snapAccuDrawOriginItem";
            this.snapAccuDrawOriginItem.Id = 157;
            this.snapAccuDrawOriginItem.Name = "snapAccuDrawOriginItem";
            this.snapAccuDrawOriginItem.ItemClick += new ItemClickEventHandler(this.OnSnapAccuDrawOriginClick);
            // 
            // orthoItem
            // 
            this.orthoItem.Caption = "orthoItem";
            this.orthoItem.Id = 158;
            this.orthoItem.Name = "orthoItem";
            this.orthoItem.ItemClick += new ItemClickEventHandler(this.OnOrthoClick);
            // 
            // clearVertexSnapItem
            // 
            this.clearVertexSnapItem.Caption = "clearVertexSnapItem";
            this.clearVertexSnapItem.Id = 159;
            this.clearVertexSnapItem.Name = "clearVertexSnapItem";
            this.clearVertexSnapItem.ItemClick += new ItemClickEventHandler(this.OnClearVertexSnapClick);
            // 
            // ribbonMenuLayouts
            // 
            this.ribbonMenuLayouts.Caption = "ribbonMenuLayouts";
            this.ribbonMenuLayouts.Id = 160;
            this.ribbonMenuLayouts.Name = "ribbonMenuLayouts";
            this.ribbonMenuLayouts.ItemClick += new ItemClickEventHandler(this.UpdateSkinCheckedItems);
            // 
            // editVertexItem
            // 
            this.editVertexItem.Caption = "editVertexItem";
            this.editVertexItem.Id = 161;
            this.editVertexItem.Name = "editVertexItem";
            this.editVertexItem.ItemClick += new ItemClickEventHandler(this.OnEditSelectedVertexClick);
            // 
            // deleteVertexItem
            // 
            this.deleteVertexItem.Caption = "deleteVertexItem";
            this.deleteVertexItem.Id = 162;
            this.deleteVertexItem.Name = "deleteVertexItem";
            this.deleteVertexItem.ItemClick += new ItemClickEventHandler(this.DeleteVertexClick);
            // 
            // makeVertexTangentItem
            // 
            this.makeVertexTangentItem.Caption = "makeVertexTangentItem";
            this.makeVertexTangentItem.Id = 163;
            this.makeVertexTangentItem.Name = "makeVertexTangentItem";
            this.makeVertexTangentItem.ItemClick += new ItemClickEventHandler(this.MakeVertexTangentClick);
            // 
            // makeVertexBrokenItem
            // 
            this.makeVertexBrokenItem.Caption = "makeVertexBrokenItem";
            this.makeVertexBrokenItem.Id = 164;
            this.makeVertexBrokenItem.Name = "makeVertexBrokenItem";
            this.makeVertexBrokenItem.ItemClick += new ItemClickEventHandler(this.MakeVertexBrokenClick);
            // 
            // vertexToCurveItem
            // 
            this.vertexToCurveItem.Caption = "vertexToCurveItem";
            this.vertexToCurveItem.Id = 165;
            this.vertexToCurveItem.Name = "vertexToCurveItem";
            this.vertexToCurveItem.ItemClick += new ItemClickEventHandler(this.VertexToCurveClick);
            // 
            // vertexToLinearItem
            // 
            this.vertexToLinearItem.Caption = "vertexToLinearItem";
            this.vertexToLinearItem.Id = 166;
            this.vertexToLinearItem.Name = "vertexToLinearItem";
            this.vertexToLinearItem.ItemClick += new ItemClickEventHandler(this.VertexToLinearClick);
            // 
            // allToCurveItem
            // 
            this.allToCurveItem.Caption = "allToCurveItem";
            this.allToCurveItem.Id = 167;
            this.allToCurveItem.Name = "allToCurveItem";
            this.allToCurveItem.ItemClick += new ItemClickEventHandler(this.AllToCurveClick);
            // 
            // allToLinearItem
            // 
            this.allToLinearItem.Caption = "allToLinearItem";
            this.allToLinearItem.Id = 168;
            this.allToLinearItem.Name = "allToLinearItem";
            this.allToLinearItem.ItemClick += new ItemClickEventHandler(this.AllToLinearClick);
            // 
            // selectNextNodeItem
            // 
            this.selectNextNodeItem.Caption = "selectNextNodeItem";
            this.selectNextNodeItem.Id = 169;
            this.selectNextNodeItem.Name = "selectNextNodeItem";
            this.selectNextNodeItem.ItemClick += new ItemClickEventHandler(this.OnSelectNextNodeClick);
            // 
            // staticItemStatusMessage
            // 
            this.staticItemStatusMessage.Id = 170;
            this.staticItemStatusMessage.Name = "staticItemStatusMessage";
            this.staticItemStatusMessage.AutoSize = BarStaticItemSize.Spring;
            // 
            // staticItemStatusPosition
            // 
            this.staticItemStatusPosition.Id = 171;
            this.staticItemStatusPosition.Name = "staticItemStatusPosition";
            // 
            // staticItemStatusCoordinates
            // 
            this.staticItemStatusCoordinates.Id = 172;
            this.staticItemStatusCoordinates.Name = "staticItemStatusCoordinates";
            // 
            // staticItemStatusScale
            // 
            this.staticItemStatusScale.Id = 173;
            this.staticItemStatusScale.Name = "staticItemStatusScale";
            // 
            // repositoryFont
            // 
            this.repositoryFont.AutoHeight = false;
            this.repositoryFont.Name = "repositoryFont";
            // 
            // repositoryFontSize
            // 
            this.repositoryFontSize.AutoHeight = false;
            this.repositoryFontSize.Name = "repositoryFontSize";
            // 
            // repositoryTextColor
            // 
            this.repositoryTextColor.AutoHeight = false;
            this.repositoryTextColor.Name = "repositoryTextColor";
            // 
            // repositoryPositionX
            // 
            this.repositoryPositionX.AutoHeight = false;
            this.repositoryPositionX.Name = "repositoryPositionX";
            // 
            // repositoryPositionY
            // 
            this.repositoryPositionY.AutoHeight = false;
            this.repositoryPositionY.Name = "repositoryPositionY";
            // 
            // repositoryWidth
            // 
            this.repositoryWidth.AutoHeight = false;
            this.repositoryWidth.Name = "repositoryWidth";
            // 
            // repositoryHeight
            // 
            this.repositoryHeight.AutoHeight = false;
            this.repositoryHeight.Name = "repositoryHeight";
            // 
            // repositoryArcStyle
            // 
            this.repositoryArcStyle.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryArcStyle.Name = "repositoryArcStyle";
            // 
            // ribbonPageHome
            // 
            this.ribbonPageHome.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupFile,
                this.ribbonGroupTemplates,
                this.ribbonGroupMedia,
                this.ribbonGroupEdit,
                this.ribbonGroupSelect});
            this.ribbonPageHome.Name = "ribbonPageHome";
            this.ribbonPageHome.Text = "ribbonPageHome";
            // 
            // ribbonGroupFile
            // 
            this.ribbonGroupFile.ItemLinks.Add(this.saveChangesItem);
            this.ribbonGroupFile.ItemLinks.Add(this.applyCloseItem);
            this.ribbonGroupFile.ItemLinks.Add(this.exitItem);
            this.ribbonGroupFile.ItemLinks.Add(this.playPreviewItem);
            this.ribbonGroupFile.ItemLinks.Add(this.editTimelineItem);
            this.ribbonGroupFile.Name = "ribbonGroupFile";
            this.ribbonGroupFile.Text = "ribbonGroupFile";
            // 
            // ribbonGroupTemplates
            // 
            this.ribbonGroupTemplates.ItemLinks.Add(this.saveTemplateItem);
            this.ribbonGroupTemplates.ItemLinks.Add(this.loadTemplateItem);
            this.ribbonGroupTemplates.ItemLinks.Add(this.openAnimatorItem);
            this.ribbonGroupTemplates.ItemLinks.Add(this.editAnimatorItem);
            this.ribbonGroupTemplates.Name = "ribbonGroupTemplates";
            this.ribbonGroupTemplates.Text = "ribbonGroupTemplates";
            // 
            // ribbonGroupMedia
            // 
            this.ribbonGroupMedia.ItemLinks.Add(this.mediaImageItem);
            this.ribbonGroupMedia.ItemLinks.Add(this.mediaImageFromTimelineItem);
            this.ribbonGroupMedia.ItemLinks.Add(this.mediaAnimatedGifItem);
            this.ribbonGroupMedia.ItemLinks.Add(this.mediaVideoItem);
            this.ribbonGroupMedia.ItemLinks.Add(this.mediaVideoFromTimelineItem);
            this.ribbonGroupMedia.ItemLinks.Add(this.mediaRectangleItem);
            this.ribbonGroupMedia.Name = "ribbonGroupMedia";
            this.ribbonGroupMedia.Text = "ribbonGroupMedia";
            // 
            // ribbonGroupEdit
            // 
            this.ribbonGroupEdit.ItemLinks.Add(this.deleteSelectionItem);
            this.ribbonGroupEdit.ItemLinks.Add(this.copyBoundsItem);
            this.ribbonGroupEdit.ItemLinks.Add(this.copyPointItem);
            this.ribbonGroupEdit.ItemLinks.Add(this.deleteFileItem);
            this.ribbonGroupEdit.ItemLinks.Add(this.preferencesItem);
            this.ribbonGroupEdit.Name = "ribbonGroupEdit";
            this.ribbonGroupEdit.Text = "ribbonGroupEdit";
            // 
            // ribbonGroupSelect
            // 
            this.ribbonGroupSelect.ItemLinks.Add(this.selectItem);
            this.ribbonGroupSelect.ItemLinks.Add(this.circleSelectItem);
            this.ribbonGroupSelect.ItemLinks.Add(this.polygonSelectItem);
            this.ribbonGroupSelect.ItemLinks.Add(this.selectAllItem);
            this.ribbonGroupSelect.ItemLinks.Add(this.unselectAllItem);
            this.ribbonGroupSelect.ItemLinks.Add(this.clearItem);
            this.ribbonGroupSelect.Name = "ribbonGroupSelect";
            this.ribbonGroupSelect.Text = "ribbonGroupSelect";
            // 
            // ribbonPageDraw
            // 
            this.ribbonPageDraw.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupCommands,
                this.ribbonGroupShapes,
                this.ribbonGroupPaths});
            this.ribbonPageDraw.Name = "ribbonPageDraw";
            this.ribbonPageDraw.Text = "ribbonPageDraw";
            // 
            // ribbonGroupCommands
            // 
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeOneItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeTwoItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeThreeItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeFourItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeFiveItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeSixItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeSevenItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeEightItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeNineItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeTenItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeElevenItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeTwelveItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeThirteenItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeFourteenItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeFifteenItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeSixteenItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeSeventeenItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.startModeEighteenItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.drawCommandOneItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.drawCommandTwoItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.drawCommandThreeItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.drawCommandFourItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.drawCommandFiveItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.drawCommandSixItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.ellipseSegmentsItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.clearCanvasItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.textCommandItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.doCommandItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.firstCommandItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.secondCommandItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.resetCommandItem);
            this.ribbonGroupCommands.ItemLinks.Add(this.deleteAllItem);
            this.ribbonGroupCommands.Name = "ribbonGroupCommands";
            this.ribbonGroupCommands.Text = "ribbonGroupCommands";
            // 
            // ribbonGroupShapes
            // 
            this.ribbonGroupShapes.ItemLinks.Add(this.roundRectangleItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.triangleItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.arrowItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.rectCalloutItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.doubleArrowItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.diamondItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.roundRectCalloutItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.roundedRectangleItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.diagonalRoundRectItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.fourPointStarItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.fivePointStarItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.sixPointStarItem);
            this.ribbonGroupShapes.ItemLinks.Add(this.guideAreaItem);
            this.ribbonGroupShapes.Name = "ribbonGroupShapes";
            this.ribbonGroupShapes.Text = "ribbonGroupShapes";
            // 
            // ribbonGroupPaths
            // 
            this.ribbonGroupPaths.ItemLinks.Add(this.polylineItem);
            this.ribbonGroupPaths.ItemLinks.Add(this.polygonItem);
            this.ribbonGroupPaths.ItemLinks.Add(this.animationPathItem);
            this.ribbonGroupPaths.ItemLinks.Add(this.polygonGuideItem);
            this.ribbonGroupPaths.ItemLinks.Add(this.polylineGuideItem);
            this.ribbonGroupPaths.ItemLinks.Add(this.ellipseGuideItem);
            this.ribbonGroupPaths.ItemLinks.Add(this.ribbonCheckTextTool);
            this.ribbonGroupPaths.Name = "ribbonGroupPaths";
            this.ribbonGroupPaths.Text = "ribbonGroupPaths";
            // 
            // ribbonPageFormat
            // 
            this.ribbonPageFormat.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupFont,
                this.ribbonGroupTextAlign,
                this.ribbonGroupTextEffects,
                this.ribbonGroupStyles});
            this.ribbonPageFormat.Name = "ribbonPageFormat";
            this.ribbonPageFormat.Text = "ribbonPageFormat";
            // 
            // ribbonGroupFont
            // 
            this.ribbonGroupFont.ItemLinks.Add(this.ribbonEditFont);
            this.ribbonGroupFont.ItemLinks.Add(this.ribbonEditFontSize);
            this.ribbonGroupFont.ItemLinks.Add(this.ribbonEditTextColor);
            this.ribbonGroupFont.ItemLinks.Add(this.textColorItem);
            this.ribbonGroupFont.ItemLinks.Add(this.ribbonCheckBold);
            this.ribbonGroupFont.ItemLinks.Add(this.ribbonCheckItalic);
            this.ribbonGroupFont.ItemLinks.Add(this.ribbonCheckUnderline);
            this.ribbonGroupFont.ItemLinks.Add(this.ribbonCheckStrikeout);
            this.ribbonGroupFont.Name = "ribbonGroupFont";
            this.ribbonGroupFont.Text = "ribbonGroupFont";
            // 
            // ribbonGroupTextAlign
            // 
            this.ribbonGroupTextAlign.ItemLinks.Add(this.ribbonCheckAlignNear);
            this.ribbonGroupTextAlign.ItemLinks.Add(this.ribbonCheckAlignCenter);
            this.ribbonGroupTextAlign.ItemLinks.Add(this.ribbonCheckAlignFar);
            this.ribbonGroupTextAlign.ItemLinks.Add(this.ribbonCheckLineAlignNear);
            this.ribbonGroupTextAlign.ItemLinks.Add(this.ribbonCheckLineAlignCenter);
            this.ribbonGroupTextAlign.ItemLinks.Add(this.ribbonCheckLineAlignFar);
            this.ribbonGroupTextAlign.Name = "ribbonGroupTextAlign";
            this.ribbonGroupTextAlign.Text = "ribbonGroupTextAlign";
            // 
            // ribbonGroupTextEffects
            // 
            this.ribbonGroupTextEffects.ItemLinks.Add(this.clearOutlinesItem);
            this.ribbonGroupTextEffects.ItemLinks.Add(this.ribbonCheckDropShadow);
            this.ribbonGroupTextEffects.ItemLinks.Add(this.wordArtGalleryItem);
            this.ribbonGroupTextEffects.ItemLinks.Add(this.manageWordArtItem);
            this.ribbonGroupTextEffects.Name = "ribbonGroupTextEffects";
            this.ribbonGroupTextEffects.Text = "ribbonGroupTextEffects";
            // 
            // ribbonGroupStyles
            // 
            this.ribbonGroupStyles.ItemLinks.Add(this.styleGalleryItem);
            this.ribbonGroupStyles.ItemLinks.Add(this.manageStylesItem);
            this.ribbonGroupStyles.Name = "ribbonGroupStyles";
            this.ribbonGroupStyles.Text = "ribbonGroupStyles";
            // 
            // ribbonPageArrange
            // 
            this.ribbonPageArrange.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupOrder,
                this.ribbonGroupAlign,
                this.ribbonGroupPosition,
                this.ribbonGroupGeometry});
            this.ribbonPageArrange.Name = "ribbonPageArrange";
            this.ribbonPageArrange.Text = "ribbonPageArrange";
            // 
            // ribbonGroupOrder
            // 
            this.ribbonGroupOrder.ItemLinks.Add(this.bringToFrontItem);
            this.ribbonGroupOrder.ItemLinks.Add(this.sendToBackItem);
            this.ribbonGroupOrder.ItemLinks.Add(this.moveForwardItem);
            this.ribbonGroupOrder.ItemLinks.Add(this.sendBackwardsItem);
            this.ribbonGroupOrder.ItemLinks.Add(this.groupItem);
            this.ribbonGroupOrder.ItemLinks.Add(this.ungroupItem);
            this.ribbonGroupOrder.Name = "ribbonGroupOrder";
            this.ribbonGroupOrder.Text = "ribbonGroupOrder";
            // 
            // ribbonGroupAlign
            // 
            this.ribbonGroupAlign.ItemLinks.Add(this.alignLeftItem);
            this.ribbonGroupAlign.ItemLinks.Add(this.alignCenterItem);
            this.ribbonGroupAlign.ItemLinks.Add(this.centerHorizontallyItem);
            this.ribbonGroupAlign.ItemLinks.Add(this.distributeHorizontallyItem);
            this.ribbonGroupAlign.ItemLinks.Add(this.alignRightItem);
            this.ribbonGroupAlign.ItemLinks.Add(this.alignTopItem);
            this.ribbonGroupAlign.ItemLinks.Add(this.alignMiddleItem);
            this.ribbonGroupAlign.ItemLinks.Add(this.centerVerticallyItem);
            this.ribbonGroupAlign.ItemLinks.Add(this.distributeVerticallyItem);
            this.ribbonGroupAlign.ItemLinks.Add(this.alignBottomItem);
            this.ribbonGroupAlign.Name = "ribbonGroupAlign";
            this.ribbonGroupAlign.Text = "ribbonGroupAlign";
            // 
            // ribbonGroupPosition
            // 
            this.ribbonGroupPosition.ItemLinks.Add(this.ribbonEditX);
            this.ribbonGroupPosition.ItemLinks.Add(this.ribbonEditY);
            this.ribbonGroupPosition.ItemLinks.Add(this.ribbonEditWidth);
            this.ribbonGroupPosition.ItemLinks.Add(this.ribbonEditHeight);
            this.ribbonGroupPosition.Name = "ribbonGroupPosition";
            this.ribbonGroupPosition.Text = "ribbonGroupPosition";
            // 
            // ribbonGroupGeometry
            // 
            this.ribbonGroupGeometry.ItemLinks.Add(this.selectionToPolygonItem);
            this.ribbonGroupGeometry.ItemLinks.Add(this.selectionToPolylineItem);
            this.ribbonGroupGeometry.ItemLinks.Add(this.simplifyPolygonItem);
            this.ribbonGroupGeometry.ItemLinks.Add(this.textToPolygonsItem);
            this.ribbonGroupGeometry.ItemLinks.Add(this.clipPolygonsItem);
            this.ribbonGroupGeometry.ItemLinks.Add(this.toGuidesItem);
            this.ribbonGroupGeometry.ItemLinks.Add(this.toAnimationPathsItem);
            this.ribbonGroupGeometry.ItemLinks.Add(this.cropToImageItem);
            this.ribbonGroupGeometry.ItemLinks.Add(this.copyToLayerItem);
            this.ribbonGroupGeometry.ItemLinks.Add(this.layerFilterItem);
            this.ribbonGroupGeometry.ItemLinks.Add(this.measuresItem);
            this.ribbonGroupGeometry.Name = "ribbonGroupGeometry";
            this.ribbonGroupGeometry.Text = "ribbonGroupGeometry";
            // 
            // ribbonPageEffects
            // 
            this.ribbonPageEffects.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupEditors,
                this.ribbonGroupLibrary});
            this.ribbonPageEffects.Name = "ribbonPageEffects";
            this.ribbonPageEffects.Text = "ribbonPageEffects";
            // 
            // ribbonGroupEditors
            // 
            this.ribbonGroupEditors.ItemLinks.Add(this.inspectorItem);
            this.ribbonGroupEditors.ItemLinks.Add(this.inspectorEventsItem);
            this.ribbonGroupEditors.ItemLinks.Add(this.imageFilterItem);
            this.ribbonGroupEditors.ItemLinks.Add(this.connectDatabaseItem);
            this.ribbonGroupEditors.ItemLinks.Add(this.gradientEditorItem);
            this.ribbonGroupEditors.Name = "ribbonGroupEditors";
            this.ribbonGroupEditors.Text = "ribbonGroupEditors";
            // 
            // ribbonGroupLibrary
            // 
            this.ribbonGroupLibrary.ItemLinks.Add(this.buttonEditorItem);
            this.ribbonGroupLibrary.ItemLinks.Add(this.galleryItem);
            this.ribbonGroupLibrary.ItemLinks.Add(this.fillGalleryItem);
            this.ribbonGroupLibrary.Name = "ribbonGroupLibrary";
            this.ribbonGroupLibrary.Text = "ribbonGroupLibrary";
            // 
            // ribbonPageView
            // 
            this.ribbonPageView.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupZoom,
                this.ribbonGroupGrid,
                this.ribbonGroupGuides,
                this.ribbonGroupAccuDraw});
            this.ribbonPageView.Name = "ribbonPageView";
            this.ribbonPageView.Text = "ribbonPageView";
            // 
            // ribbonGroupZoom
            // 
            this.ribbonGroupZoom.ItemLinks.Add(this.zoomInItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.zoomOutItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.zoomPreviousItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.zoomSelectionItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.zoomLayerItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.zoomExtensionItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.zoomFitItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.centerViewItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.regenerateItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.rebuildTreeItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.updateBoundsItem);
            this.ribbonGroupZoom.ItemLinks.Add(this.ribbonCheckCurrentFrameImage);
            this.ribbonGroupZoom.Name = "ribbonGroupZoom";
            this.ribbonGroupZoom.Text = "ribbonGroupZoom";
            // 
            // ribbonGroupGrid
            // 
            this.ribbonGroupGrid.ItemLinks.Add(this.ribbonCheckShowGrid);
            this.ribbonGroupGrid.ItemLinks.Add(this.ribbonCheckSnapToGrid);
            this.ribbonGroupGrid.ItemLinks.Add(this.configureGridItem);
            this.ribbonGroupGrid.ItemLinks.Add(this.ribbonCheckShowNumbers);
            this.ribbonGroupGrid.ItemLinks.Add(this.ribbonEditArcStyle);
            this.ribbonGroupGrid.Name = "ribbonGroupGrid";
            this.ribbonGroupGrid.Text = "ribbonGroupGrid";
            // 
            // ribbonGroupGuides
            // 
            this.ribbonGroupGuides.ItemLinks.Add(this.ribbonCheckShowGuides);
            this.ribbonGroupGuides.ItemLinks.Add(this.ribbonCheckSnapToGuides);
            this.ribbonGroupGuides.ItemLinks.Add(this.deleteGuidelineItem);
            this.ribbonGroupGuides.ItemLinks.Add(this.clearGuidesItem);
            this.ribbonGroupGuides.Name = "ribbonGroupGuides";
            this.ribbonGroupGuides.Text = "ribbonGroupGuides";
            // 
            // ribbonGroupAccuDraw
            // 
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.accuSnapConfigItem);
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.accuDrawConfigItem);
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.rotateAccuDrawItem);
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.unrotatedAccuDrawItem);
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.snapAccuDrawOriginItem);
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.orthoItem);
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.clearVertexSnapItem);
            this.ribbonGroupAccuDraw.ItemLinks.Add(this.ribbonMenuLayouts);
            this.ribbonGroupAccuDraw.Name = "ribbonGroupAccuDraw";
            this.ribbonGroupAccuDraw.Text = "ribbonGroupAccuDraw";
            // 
            // ribbonPageNodes
            // 
            this.ribbonPageNodes.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonGroupNodes});
            this.ribbonPageNodes.Name = "ribbonPageNodes";
            this.ribbonPageNodes.Text = "extraPage";
            this.ribbonPageNodes.Visible = false;
            // 
            // ribbonGroupNodes
            // 
            this.ribbonGroupNodes.ItemLinks.Add(this.editVertexItem);
            this.ribbonGroupNodes.ItemLinks.Add(this.deleteVertexItem);
            this.ribbonGroupNodes.ItemLinks.Add(this.makeVertexTangentItem);
            this.ribbonGroupNodes.ItemLinks.Add(this.makeVertexBrokenItem);
            this.ribbonGroupNodes.ItemLinks.Add(this.vertexToCurveItem);
            this.ribbonGroupNodes.ItemLinks.Add(this.vertexToLinearItem);
            this.ribbonGroupNodes.ItemLinks.Add(this.allToCurveItem);
            this.ribbonGroupNodes.ItemLinks.Add(this.allToLinearItem);
            this.ribbonGroupNodes.ItemLinks.Add(this.selectNextNodeItem);
            this.ribbonGroupNodes.Name = "ribbonGroupNodes";
            this.ribbonGroupNodes.Text = "ribbonGroupNodes";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.staticItemStatusMessage);
            this.ribbonStatusBar.ItemLinks.Add(this.staticItemStatusPosition);
            this.ribbonStatusBar.ItemLinks.Add(this.staticItemStatusCoordinates);
            this.ribbonStatusBar.ItemLinks.Add(this.staticItemStatusScale);
            this.ribbonStatusBar.Location = new Point(0, 705);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.MainRibbon;
            this.ribbonStatusBar.Size = new Size(1024, 23);
            // 
            // mediaCommander
            // 
            this.mediaCommander.AccuSnap.HiliteSnapped = true;
            this.mediaCommander.AccuSnap.OsnapSetting = Lorbefen.MediaGis.Core.OsnapSetting.Endpoint | Lorbefen.MediaGis.Core.OsnapSetting.Center;
            this.mediaCommander.AccuSnap.SnapLayerName = null;
            this.mediaCommander.DynamicUpdate = false;
            this.mediaCommander.GuideSnapAperture = new Point(12, 12);
            this.mediaCommander.UseFullViewCursor = true;
            this.mediaCommander.UseOrto = false;
            this.mediaCommander.UseRepaintThread = true;
            this.mediaCommander.ExecCommand += new ExecCommandEventHandler(this.OnExecCommand);
            this.mediaCommander.AccuDrawChange += new EventHandler(this.OnAccuDrawAttach);
            this.mediaCommander.AccuSnapChange += new EventHandler(this.OnResetToDefaultRequested);
            this.mediaCommander.SetStatusMessage += new StatusMessageEventHandler(this.OnStatusMessageChanged);
            this.mediaCommander.BeforeCommand += new BeforeCommandEventHandler(this.OnBeforeCommand);
            this.mediaCommander.AfterCommand += new AfterCommandEventHandler(this.HandleAfterCommand);
            this.mediaCommander.GetCaption += new TextEventHandler(this.OnGetCaption);
            this.mediaCommander.SetCaption += new TextEventHandler(this.OnSetCaption);
            this.mediaCommander.SetText += new TextEventHandler(this.OnSetText);
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DockPanel[] {
                this.dockPanelRight});
            // 
            // dockPanelRight
            // 
            this.dockPanelRight.Controls.Add(this.controlContainerRight);
            this.dockPanelRight.Dock = DockingStyle.Right;
            this.dockPanelRight.Location = new Point(804, 148);
            this.dockPanelRight.Name = "dockPanelRight";
            this.dockPanelRight.OriginalSize = new Size(220, 200);
            this.dockPanelRight.Size = new Size(220, 557);
            this.dockPanelRight.Text = "dockPanelRight";
            // 
            // controlContainerRight
            // 
            this.controlContainerRight.Controls.Add(this.navBarControl);
            this.controlContainerRight.Controls.Add(this.accuDrawControl);
            this.controlContainerRight.Controls.Add(this.accuSnapPanel);
            this.controlContainerRight.Location = new Point(2, 24);
            this.controlContainerRight.Name = "controlContainerRight";
            this.controlContainerRight.Size = new Size(216, 531);
            this.controlContainerRight.TabIndex = 0;
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = null;
            this.navBarControl.AllowSelectedLink = true;
            this.navBarControl.Dock = DockStyle.Fill;
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 214;
            this.navBarControl.TabIndex = 2;
            this.navBarControl.LinkClicked += new NavBarLinkEventHandler(this.OnNavBarLinkClicked);
            // 
            // accuDrawControl
            // 
            this.accuDrawControl.Dock = DockStyle.Top;
            this.accuDrawControl.Name = "accuDrawControl";
            this.accuDrawControl.TabIndex = 1;
            // 
            // accuSnapPanel
            // 
            this.accuSnapPanel.Dock = DockStyle.Top;
            this.accuSnapPanel.Name = "accuSnapPanel";
            this.accuSnapPanel.TabIndex = 0;
            // 
            // panelCanvas
            // 
            this.panelCanvas.Controls.Add(this.drawEditor);
            this.panelCanvas.Controls.Add(this.verticalScrollBar);
            this.panelCanvas.Controls.Add(this.horizontalScrollBar);
            this.panelCanvas.Dock = DockStyle.Fill;
            this.panelCanvas.Location = new Point(0, 148);
            this.panelCanvas.Name = "panelCanvas";
            this.panelCanvas.Size = new Size(804, 557);
            this.panelCanvas.TabIndex = 1;
            // 
            // drawEditor
            // 
            this.drawEditor.BackColor = Color.FromArgb(154, 192, 236);
            this.drawEditor.Dock = DockStyle.Fill;
            this.drawEditor.DoubleBufferPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
            this.drawEditor.EditingMode = EditingMode.Drawing;
            this.drawEditor.Name = "drawEditor";
            this.drawEditor.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.drawEditor.TabIndex = 0;
            this.drawEditor.MouseMove2D += new Lorbefen.MediaGis.Core.MouseEventHandler2D(this.OnMouseCoordsChanged);
            this.drawEditor.ShapeDblClick += new Lorbefen.MediaGis.Core.ShapeSelectEventHandler(this.OnShapeDoubleClick);
            this.drawEditor.ZoomChange += new Lorbefen.MediaGis.Core.ZoomChangeEventHandler(this.OnZoomChanged);
            // 
            // horizontalScrollBar
            // 
            this.horizontalScrollBar.Dock = DockStyle.Bottom;
            this.horizontalScrollBar.LargeChange = 10;
            this.horizontalScrollBar.Maximum = 1000;
            this.horizontalScrollBar.Name = "horizontalScrollBar";
            this.horizontalScrollBar.Scroll += new ScrollEventHandler(this.OnHorizontalScroll);
            // 
            // verticalScrollBar
            // 
            this.verticalScrollBar.Dock = DockStyle.Right;
            this.verticalScrollBar.LargeChange = 10;
            this.verticalScrollBar.Maximum = 1000;
            this.verticalScrollBar.Name = "verticalScrollBar";
            this.verticalScrollBar.Scroll += new ScrollEventHandler(this.OnVerticalScroll);
            // 
            // Frm_AnimatorEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 728);
            this.Controls.Add(this.panelCanvas);
            this.Controls.Add(this.dockPanelRight);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.MainRibbon);
            this.KeyPreview = true;
            this.Name = "Frm_AnimatorEditor";
            this.Ribbon = this.MainRibbon;
            this.StartPosition = FormStartPosition.CenterParent;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Frm_AnimatorEditor";
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.Shown += new EventHandler(this.ZoomToFitClick);
            this.ResizeBegin += new EventHandler(this.MarkInRepaint);
            this.ResizeEnd += new EventHandler(this.OnViewReset);
            ((ISupportInitialize)this.repositoryFont).EndInit();
            ((ISupportInitialize)this.repositoryFontSize).EndInit();
            ((ISupportInitialize)this.repositoryTextColor).EndInit();
            ((ISupportInitialize)this.repositoryPositionX).EndInit();
            ((ISupportInitialize)this.repositoryPositionY).EndInit();
            ((ISupportInitialize)this.repositoryWidth).EndInit();
            ((ISupportInitialize)this.repositoryHeight).EndInit();
            ((ISupportInitialize)this.repositoryArcStyle).EndInit();
            ((ISupportInitialize)this.dockManager).EndInit();
            this.dockPanelRight.ResumeLayout(false);
            this.controlContainerRight.ResumeLayout(false);
            ((ISupportInitialize)this.panelCanvas).EndInit();
            this.panelCanvas.ResumeLayout(false);
            ((ISupportInitialize)this.MainRibbon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl MainRibbon;
        private DevExpress.XtraBars.BarButtonItem saveChangesItem;
        private DevExpress.XtraBars.BarButtonItem applyCloseItem;
        private DevExpress.XtraBars.BarButtonItem exitItem;
        private DevExpress.XtraBars.BarButtonItem playPreviewItem;
        private DevExpress.XtraBars.BarButtonItem editTimelineItem;
        private DevExpress.XtraBars.BarButtonItem saveTemplateItem;
        private DevExpress.XtraBars.BarButtonItem loadTemplateItem;
        private DevExpress.XtraBars.BarButtonItem openAnimatorItem;
        private DevExpress.XtraBars.BarButtonItem editAnimatorItem;
        private DevExpress.XtraBars.BarButtonItem mediaImageItem;
        private DevExpress.XtraBars.BarButtonItem mediaImageFromTimelineItem;
        private DevExpress.XtraBars.BarButtonItem mediaAnimatedGifItem;
        private DevExpress.XtraBars.BarButtonItem mediaVideoItem;
        private DevExpress.XtraBars.BarButtonItem mediaVideoFromTimelineItem;
        private DevExpress.XtraBars.BarButtonItem mediaRectangleItem;
        private DevExpress.XtraBars.BarButtonItem deleteSelectionItem;
        private DevExpress.XtraBars.BarButtonItem copyBoundsItem;
        private DevExpress.XtraBars.BarButtonItem copyPointItem;
        private DevExpress.XtraBars.BarButtonItem deleteFileItem;
        private DevExpress.XtraBars.BarButtonItem preferencesItem;
        private DevExpress.XtraBars.BarButtonItem selectItem;
        private DevExpress.XtraBars.BarButtonItem circleSelectItem;
        private DevExpress.XtraBars.BarButtonItem polygonSelectItem;
        private DevExpress.XtraBars.BarButtonItem selectAllItem;
        private DevExpress.XtraBars.BarButtonItem unselectAllItem;
        private DevExpress.XtraBars.BarButtonItem clearItem;
        private DevExpress.XtraBars.BarButtonItem startModeOneItem;
        private DevExpress.XtraBars.BarButtonItem startModeTwoItem;
        private DevExpress.XtraBars.BarButtonItem startModeThreeItem;
        private DevExpress.XtraBars.BarButtonItem startModeFourItem;
        private DevExpress.XtraBars.BarButtonItem startModeFiveItem;
        private DevExpress.XtraBars.BarButtonItem startModeSixItem;
        private DevExpress.XtraBars.BarButtonItem startModeSevenItem;
        private DevExpress.XtraBars.BarButtonItem startModeEightItem;
        private DevExpress.XtraBars.BarButtonItem startModeNineItem;
        private DevExpress.XtraBars.BarButtonItem startModeTenItem;
        private DevExpress.XtraBars.BarButtonItem startModeElevenItem;
        private DevExpress.XtraBars.BarButtonItem startModeTwelveItem;
        private DevExpress.XtraBars.BarButtonItem startModeThirteenItem;
        private DevExpress.XtraBars.BarButtonItem startModeFourteenItem;
        private DevExpress.XtraBars.BarButtonItem startModeFifteenItem;
        private DevExpress.XtraBars.BarButtonItem startModeSixteenItem;
        private DevExpress.XtraBars.BarButtonItem startModeSeventeenItem;
        private DevExpress.XtraBars.BarButtonItem startModeEighteenItem;
        private DevExpress.XtraBars.BarButtonItem drawCommandOneItem;
        private DevExpress.XtraBars.BarButtonItem drawCommandTwoItem;
        private DevExpress.XtraBars.BarButtonItem drawCommandThreeItem;
        private DevExpress.XtraBars.BarButtonItem drawCommandFourItem;
        private DevExpress.XtraBars.BarButtonItem drawCommandFiveItem;
        private DevExpress.XtraBars.BarButtonItem drawCommandSixItem;
        private DevExpress.XtraBars.BarButtonItem ellipseSegmentsItem;
        private DevExpress.XtraBars.BarButtonItem clearCanvasItem;
        private DevExpress.XtraBars.BarButtonItem textCommandItem;
        private DevExpress.XtraBars.BarButtonItem doCommandItem;
        private DevExpress.XtraBars.BarButtonItem firstCommandItem;
        private DevExpress.XtraBars.BarButtonItem secondCommandItem;
        private DevExpress.XtraBars.BarButtonItem resetCommandItem;
        private DevExpress.XtraBars.BarButtonItem deleteAllItem;
        private DevExpress.XtraBars.BarButtonItem roundRectangleItem;
        private DevExpress.XtraBars.BarButtonItem triangleItem;
        private DevExpress.XtraBars.BarButtonItem arrowItem;
        private DevExpress.XtraBars.BarButtonItem rectCalloutItem;
        private DevExpress.XtraBars.BarButtonItem doubleArrowItem;
        private DevExpress.XtraBars.BarButtonItem diamondItem;
        private DevExpress.XtraBars.BarButtonItem roundRectCalloutItem;
        private DevExpress.XtraBars.BarButtonItem roundedRectangleItem;
        private DevExpress.XtraBars.BarButtonItem diagonalRoundRectItem;
        private DevExpress.XtraBars.BarButtonItem fourPointStarItem;
        private DevExpress.XtraBars.BarButtonItem fivePointStarItem;
        private DevExpress.XtraBars.BarButtonItem sixPointStarItem;
        private DevExpress.XtraBars.BarButtonItem guideAreaItem;
        private DevExpress.XtraBars.BarButtonItem polylineItem;
        private DevExpress.XtraBars.BarButtonItem polygonItem;
        private DevExpress.XtraBars.BarButtonItem animationPathItem;
        private DevExpress.XtraBars.BarButtonItem polygonGuideItem;
        private DevExpress.XtraBars.BarButtonItem polylineGuideItem;
        private DevExpress.XtraBars.BarButtonItem ellipseGuideItem;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckTextTool;
        private DevExpress.XtraBars.BarEditItem ribbonEditFont;
        private DevExpress.XtraBars.BarEditItem ribbonEditFontSize;
        private DevExpress.XtraBars.BarEditItem ribbonEditTextColor;
        private DevExpress.XtraBars.BarButtonItem textColorItem;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckBold;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckItalic;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckUnderline;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckStrikeout;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckAlignNear;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckAlignCenter;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckAlignFar;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckLineAlignNear;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckLineAlignCenter;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckLineAlignFar;
        private DevExpress.XtraBars.BarButtonItem clearOutlinesItem;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckDropShadow;
        private DevExpress.XtraBars.RibbonGalleryBarItem wordArtGalleryItem;
        private DevExpress.XtraBars.BarButtonItem manageWordArtItem;
        private DevExpress.XtraBars.RibbonGalleryBarItem styleGalleryItem;
        private DevExpress.XtraBars.BarButtonItem manageStylesItem;
        private DevExpress.XtraBars.BarButtonItem bringToFrontItem;
        private DevExpress.XtraBars.BarButtonItem sendToBackItem;
        private DevExpress.XtraBars.BarButtonItem moveForwardItem;
        private DevExpress.XtraBars.BarButtonItem sendBackwardsItem;
        private DevExpress.XtraBars.BarButtonItem groupItem;
        private DevExpress.XtraBars.BarButtonItem ungroupItem;
        private DevExpress.XtraBars.BarButtonItem alignLeftItem;
        private DevExpress.XtraBars.BarButtonItem alignCenterItem;
        private DevExpress.XtraBars.BarButtonItem centerHorizontallyItem;
        private DevExpress.XtraBars.BarButtonItem distributeHorizontallyItem;
        private DevExpress.XtraBars.BarButtonItem alignRightItem;
        private DevExpress.XtraBars.BarButtonItem alignTopItem;
        private DevExpress.XtraBars.BarButtonItem alignMiddleItem;
        private DevExpress.XtraBars.BarButtonItem centerVerticallyItem;
        private DevExpress.XtraBars.BarButtonItem distributeVerticallyItem;
        private DevExpress.XtraBars.BarButtonItem alignBottomItem;
        private DevExpress.XtraBars.BarEditItem ribbonEditX;
        private DevExpress.XtraBars.BarEditItem ribbonEditY;
        private DevExpress.XtraBars.BarEditItem ribbonEditWidth;
        private DevExpress.XtraBars.BarEditItem ribbonEditHeight;
        private DevExpress.XtraBars.BarButtonItem selectionToPolygonItem;
        private DevExpress.XtraBars.BarButtonItem selectionToPolylineItem;
        private DevExpress.XtraBars.BarButtonItem simplifyPolygonItem;
        private DevExpress.XtraBars.BarButtonItem textToPolygonsItem;
        private DevExpress.XtraBars.BarButtonItem clipPolygonsItem;
        private DevExpress.XtraBars.BarButtonItem toGuidesItem;
        private DevExpress.XtraBars.BarButtonItem toAnimationPathsItem;
        private DevExpress.XtraBars.BarButtonItem cropToImageItem;
        private DevExpress.XtraBars.BarButtonItem copyToLayerItem;
        private DevExpress.XtraBars.BarButtonItem layerFilterItem;
        private DevExpress.XtraBars.BarButtonItem measuresItem;
        private DevExpress.XtraBars.BarButtonItem inspectorItem;
        private DevExpress.XtraBars.BarButtonItem inspectorEventsItem;
        private DevExpress.XtraBars.BarButtonItem imageFilterItem;
        private DevExpress.XtraBars.BarButtonItem connectDatabaseItem;
        private DevExpress.XtraBars.BarButtonItem gradientEditorItem;
        private DevExpress.XtraBars.BarButtonItem buttonEditorItem;
        private DevExpress.XtraBars.RibbonGalleryBarItem galleryItem;
        private DevExpress.XtraBars.RibbonGalleryBarItem fillGalleryItem;
        private DevExpress.XtraBars.BarButtonItem zoomInItem;
        private DevExpress.XtraBars.BarButtonItem zoomOutItem;
        private DevExpress.XtraBars.BarButtonItem zoomPreviousItem;
        private DevExpress.XtraBars.BarButtonItem zoomSelectionItem;
        private DevExpress.XtraBars.BarButtonItem zoomLayerItem;
        private DevExpress.XtraBars.BarButtonItem zoomExtensionItem;
        private DevExpress.XtraBars.BarButtonItem zoomFitItem;
        private DevExpress.XtraBars.BarButtonItem centerViewItem;
        private DevExpress.XtraBars.BarButtonItem regenerateItem;
        private DevExpress.XtraBars.BarButtonItem rebuildTreeItem;
        private DevExpress.XtraBars.BarButtonItem updateBoundsItem;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckCurrentFrameImage;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckShowGrid;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckSnapToGrid;
        private DevExpress.XtraBars.BarButtonItem configureGridItem;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckShowNumbers;
        private DevExpress.XtraBars.BarEditItem ribbonEditArcStyle;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckShowGuides;
        private DevExpress.XtraBars.BarCheckItem ribbonCheckSnapToGuides;
        private DevExpress.XtraBars.BarButtonItem deleteGuidelineItem;
        private DevExpress.XtraBars.BarButtonItem clearGuidesItem;
        private DevExpress.XtraBars.BarButtonItem accuSnapConfigItem;
        private DevExpress.XtraBars.BarButtonItem accuDrawConfigItem;
        private DevExpress.XtraBars.BarButtonItem rotateAccuDrawItem;
        private DevExpress.XtraBars.BarButtonItem unrotatedAccuDrawItem;
        private DevExpress.XtraBars.BarButtonItem snapAccuDrawOriginItem;
        private DevExpress.XtraBars.BarCheckItem orthoItem;
        private DevExpress.XtraBars.BarButtonItem clearVertexSnapItem;
        private DevExpress.XtraBars.BarSubItem ribbonMenuLayouts;
        private DevExpress.XtraBars.BarButtonItem editVertexItem;
        private DevExpress.XtraBars.BarButtonItem deleteVertexItem;
        private DevExpress.XtraBars.BarButtonItem makeVertexTangentItem;
        private DevExpress.XtraBars.BarButtonItem makeVertexBrokenItem;
        private DevExpress.XtraBars.BarButtonItem vertexToCurveItem;
        private DevExpress.XtraBars.BarButtonItem vertexToLinearItem;
        private DevExpress.XtraBars.BarButtonItem allToCurveItem;
        private DevExpress.XtraBars.BarButtonItem allToLinearItem;
        private DevExpress.XtraBars.BarButtonItem selectNextNodeItem;
        private DevExpress.XtraBars.BarStaticItem staticItemStatusMessage;
        private DevExpress.XtraBars.BarStaticItem staticItemStatusPosition;
        private DevExpress.XtraBars.BarStaticItem staticItemStatusCoordinates;
        private DevExpress.XtraBars.BarStaticItem staticItemStatusScale;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryFont;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryFontSize;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryTextColor;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryPositionX;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryPositionY;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryWidth;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryHeight;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryArcStyle;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupTemplates;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupMedia;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupSelect;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageDraw;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupCommands;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupShapes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupPaths;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageFormat;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupFont;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupTextAlign;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupTextEffects;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupStyles;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageArrange;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupOrder;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupAlign;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupPosition;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupGeometry;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageEffects;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupEditors;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupLibrary;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageView;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupZoom;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupGrid;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupGuides;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupAccuDraw;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageNodes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupNodes;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private Lorbefen.MediaGis.WinForms.Commander mediaCommander;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelRight;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainerRight;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private Animator.MediaDrawEditor.AccuSnap.UserControl_AccuSnap accuSnapPanel;
        private Animator.MediaDrawEditor.AccuDraw.UserControl_AccuDraw accuDrawControl;
        private DevExpress.XtraEditors.PanelControl panelCanvas;
        private DrawEditorControl drawEditor;
        private DevExpress.XtraEditors.HScrollBar horizontalScrollBar;
        private DevExpress.XtraEditors.VScrollBar verticalScrollBar;
    }
}
