/*
 * Declares the Animator application's main window as a DevExpress ribbon form. Its fields hold the
 * ribbon pages, groups, buttons, check items, galleries, editor repositories, image collections,
 * file dialogs, popups, and the track editor and current-frame panels. Apart from the controls,
 * the form keeps a current file path, a memory cache object, an animation engine, a further ribbon
 * page reference, and a progress handler that is static and so shared by every instance. The
 * constructor only calls InitializeComponent. Dispose releases the components container before
 * handing off to the base form.
 */
namespace Animator
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using Lorbefen.MediaGis.Core;
    using VideoTimeline;

    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Container that Dispose releases along with the form. It has no initializer and stays
        /// null until something assigns it, which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonPage homePage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup homePageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar statusBar;
        private DevExpress.XtraEditors.PanelControl sidePanel;
        /// <summary>
        /// Internal rather than private, so other types in the Animator assembly can reach the
        /// look-and-feel component directly.
        /// </summary>
        internal DevExpress.LookAndFeel.DefaultLookAndFeel LookAndFeelComponent;
        private DevExpress.XtraEditors.SplitContainerControl mainSplitContainer;
        /// <summary>
        /// Clipboard and history command buttons. As DevExpress bar items they do nothing on click
        /// until an ItemClick handler is attached to them.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem cutButton;
        private DevExpress.XtraBars.BarButtonItem copyButton;
        private DevExpress.XtraBars.BarButtonItem pasteButton;
        private DevExpress.XtraBars.BarButtonItem deleteButton;
        private DevExpress.XtraBars.BarButtonItem undoButton;
        private DevExpress.XtraBars.BarButtonItem redoButton;
        private DevExpress.XtraBars.Ribbon.RibbonPage editPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup editPageGroup;
        private DevExpress.XtraBars.BarButtonItem editButton;
        private DevExpress.XtraBars.Ribbon.RibbonPage mainPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup viewPageGroup;
        private DevExpress.XtraBars.BarButtonItem videoAudioItemButton;
        private DevExpress.XtraBars.BarButtonItem audioItemButton;
        private DevExpress.XtraBars.BarButtonItem animatorItemButton;
        private DevExpress.XtraBars.BarButtonItem imageItemButton;
        private DevExpress.XtraBars.BarButtonItem textItemButton;
        private DevExpress.XtraBars.RibbonGalleryBarItem galleryItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup styleGroup;
        /// <summary>
        /// Repository items are editor templates, not controls. A BarEditItem builds its in-place
        /// editor from the repository item assigned to its Edit property, so one repository item
        /// can back several bar items.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEditRepository;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEditRepository;
        private DevExpress.XtraBars.BarButtonItem previewVideoButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup insertGroup;
        private DevExpress.Utils.ImageCollection smallImages;
        private DevExpress.XtraBars.BarButtonItem selectTransitionButton;
        private DevExpress.XtraBars.BarButtonItem saveButton;
        private DevExpress.XtraBars.BarButtonItem saveAsButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup alignGroup;
        private DevExpress.XtraBars.BarButtonItem openProjectButton;
        private DevExpress.XtraBars.BarButtonItem newProjectButton;
        private DevExpress.XtraBars.BarButtonItem gifItemButton;
        private DevExpress.XtraBars.BarButtonItem createVideoButton;
        private DevExpress.XtraBars.BarButtonItem text2SpeechItemButton;
        private DevExpress.XtraBars.BarButtonItem defaultActionButton;
        private DevExpress.XtraBars.BarButtonItem reshapeButton;
        private DevExpress.XtraBars.BarStaticItem statusLabelItem;
        /// <summary>
        /// Internal like LookAndFeelComponent, so other assembly types can work with the ribbon,
        /// the tracks editor and the main splitter without going through the form.
        /// </summary>
        internal DevExpress.XtraBars.Ribbon.RibbonControl Ribbon;
        internal UserControl_TracksEditor TracksEditor;
        /// <summary>
        /// A second SplitContainerControl field, separate from mainSplitContainer. They are
        /// distinct references, so assigning one leaves the other unchanged.
        /// </summary>
        internal DevExpress.XtraEditors.SplitContainerControl MainSplitter;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DevExpress.XtraBars.BarButtonItem editTransitionButton;
        private DevExpress.XtraBars.BarButtonItem videoParametersButton;
        private DevExpress.XtraBars.BarButtonItem barButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage toolsPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup toolsPageGroup;
        private DevExpress.XtraBars.BarSubItem optionsMenu;
        private DevExpress.XtraBars.BarButtonItem zoomToRulerSelectionButton;
        private DevExpress.XtraBars.BarButtonItem zoomToWholeProjectButton;
        private DevExpress.XtraBars.BarButtonItem selectItemsInRulerSelectionButton;
        private DevExpress.XtraBars.BarButtonItem addItemsInRulerSelectionButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup renderGroup;
        private DevExpress.XtraBars.BarButtonItem goToRulerSelectionStartButton;
        private DevExpress.XtraBars.BarButtonItem goToRulerSelectionEndButton;
        private DevExpress.XtraBars.BarButtonItem clearRulerSelectionButton;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.BarButtonItem importTracksButton;
        private System.Windows.Forms.SaveFileDialog exportDialog;
        private DevExpress.XtraBars.BarButtonItem subtitlesItemButton;
        private DevExpress.XtraBars.Ribbon.RibbonPage animationPage;
        private DevExpress.XtraBars.RibbonGalleryBarItem effectGallery;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup effectGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup transitionGroup;
        private DevExpress.XtraBars.BarEditItem fontEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit fontEditRepository;
        private DevExpress.XtraBars.BarEditItem fontSizeEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox fontSizeRepository;
        private DevExpress.XtraBars.BarEditItem fontColorEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit fontColorRepository;
        private DevExpress.XtraBars.BarButtonGroup fontStyleGroup;
        /// <summary>
        /// Check items keep a Checked state between clicks, unlike the plain BarButtonItems. The
        /// font style, text alignment and line alignment toggles are each collected in a
        /// BarButtonGroup.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem boldCheck;
        private DevExpress.XtraBars.BarCheckItem italicCheck;
        private DevExpress.XtraBars.BarCheckItem underlineCheck;
        private DevExpress.XtraBars.BarCheckItem strikeoutCheck;
        private DevExpress.XtraBars.BarButtonGroup textAlignGroup;
        private DevExpress.XtraBars.BarCheckItem textAlignNearCheck;
        private DevExpress.XtraBars.BarCheckItem textAlignFarCheck;
        private DevExpress.XtraBars.BarCheckItem textAlignCenterCheck;
        private DevExpress.XtraBars.BarButtonGroup lineAlignGroup;
        private DevExpress.XtraBars.BarCheckItem lineAlignNearCheck;
        private DevExpress.XtraBars.BarCheckItem lineAlignCenterCheck;
        private DevExpress.XtraBars.BarCheckItem lineAlignFarCheck;
        private DevExpress.Utils.ImageCollection largeImages;
        private DevExpress.XtraBars.BarButtonItem resetTextOutlineButton;
        private DevExpress.XtraBars.BarCheckItem dropShadowCheck;
        private DevExpress.XtraBars.BarButtonItem reselectTracksButton;
        private DevExpress.XtraBars.Ribbon.RibbonPage previewPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup previewPageGroup;
        private DevExpress.XtraBars.BarButtonItem helpButton;
        private DevExpress.XtraBars.BarButtonItem registerButton;
        private DevExpress.XtraBars.BarButtonItem aboutButton;
        private DevExpress.XtraBars.BarStaticItem StatusItem;
        private DevExpress.XtraBars.PopupControlContainer colorPopup;
        private DevExpress.XtraEditors.PanelControl colorPopupPanel;
        private DevExpress.XtraEditors.LabelControl colorPreviewLabel;
        private DevExpress.XtraEditors.PanelControl colorPreviewPanel;
        private DevExpress.XtraBars.PopupControlContainer previewPopup;
        private DevExpress.XtraEditors.SimpleButton closePreviewButton;
        private DevExpress.Utils.ImageCollection toolbarImages;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup fileGroup;
        private DevExpress.XtraBars.BarButtonItem moveTrackItemsButton;
        private DevExpress.XtraBars.BarButtonItem selectAllTrackItemsButton;
        private DevExpress.XtraBars.BarButtonItem websiteButton;
        private DevExpress.XtraBars.BarButtonItem loadPluginsButton;
        private DevExpress.XtraBars.BarButtonItem exportTimelineTextButton;
        private DevExpress.XtraBars.BarButtonItem copyFrameImageButton;
        private DevExpress.XtraBars.BarButtonItem voiceRecorderButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup clipboardGroup;
        private DevExpress.XtraBars.BarButtonItem exitButton;
        private DevExpress.XtraBars.BarButtonItem generateJavascriptButton;
        private DevExpress.XtraBars.Ribbon.RibbonPage homeToolsPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup navigationGroup;
        private DevExpress.XtraBars.BarButtonItem playAllButton;
        private DevExpress.XtraBars.BarButtonItem stepButton;
        private DevExpress.XtraBars.BarButtonItem rewindButton;
        private DevExpress.XtraBars.BarButtonItem forwardButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup timelineToolsGroup;
        private DevExpress.XtraBars.BarButtonItem splitButton;
        private DevExpress.XtraBars.BarButtonItem mergeButton;
        private DevExpress.XtraBars.BarButtonItem trimButton;
        /// <summary>
        /// Engine of type Licensing.AnimationEngine. The declaration gives it no value, so it is
        /// null until assigned.
        /// </summary>
        private Licensing.AnimationEngine animationEngine;
        private UserControl_CurrentFrameContainer currentFrameContainer;
        private DevExpress.XtraBars.Ribbon.RibbonPage previousPage;
        private VideoTimeline.MemCad.MemoryCad memoryCache;
        /// <summary>
        /// Path string with no initializer, so it is null until some code assigns it.
        /// </summary>
        private string currentFilePath;
        /// <summary>
        /// Static, so one handler is shared by every MainForm instance. Replacing it from one form
        /// replaces it for all of them.
        /// </summary>
        private static Lorbefen.MediaGis.Core.ProgressEventHandler progressHandler;
        /// <summary>
        /// Field initializers run before the constructor body. This name is therefore looked up by
        /// numeric id from Licensing.StringResources before InitializeComponent is called.
        /// </summary>
        private string recentFilesFileName = Licensing.StringResources.GetString(86991);

        /// <summary>
        /// The constructor does nothing beyond InitializeComponent. Any reference field not
        /// assigned during that call keeps its default of null after construction.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// disposing is true when reached through Dispose() and false when reached from the
        /// finalizer. Other managed objects, such as the components container, should only be
        /// touched in the true case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Guard against a container that was never created. Without it, disposing the form
                // would throw a NullReferenceException.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both cases and only after the container has been released, so the base
            // RibbonForm always cleans up its own resources whatever the disposing flag is.
            base.Dispose(disposing);
        }
    }
}
