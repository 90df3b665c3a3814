using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline;
using VideoTimeline.MemCad;
using VideoTimeline.MediaDraw;
using VideoTimeline.Pages;
using Lorbefen.MediaGis.WinForms.Vertical;
using System.Timers;
using VideoTimeline.MediaDraw.Library;
using DevExpress.XtraEditors.Repository;
using VideoTimeline.Variables;
using VideoTimeline.MediaDraw.Vector.Misc;
using Animator.MediaDrawEditor.Miscel;
using Animator.AnimatorTreasuries;
using Lorbefen.MediaGis.StringManager;
using Licensing;

namespace Animator.ButtonEditor
{
  public partial class Frm_ButtonEditor : DevExpress.XtraBars.Ribbon.RibbonForm, IDrawEditorHost
  {

    #region Clipboard Variables
    private IntPtr nextClipboardViewer;

    [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);
    #endregion

    ButtonEditorControl buttonEditorControl;
    bool suppressEvents = false;
    DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHome;

    private float defaultTextSize = 12f;
    private string libraryFileName = StringResources.GetString(33729);
    private Color textColor = Color.Black;

    public Frm_ButtonEditor()
    {
      InitializeComponent();
    }

    void RegisterClipboardViewer()
    {
      // SetClipboardViewer returns the window that was first in the chain before this one. It is
      // stored so that messages can be forwarded to it and so the chain can be restored on
      // unregister.
      nextClipboardViewer = Animator.MediaDrawEditor.User32.SetClipboardViewer(Handle);
    }

    void UnregisterClipboardViewer()
    {
      // Removing this window from the chain needs the stored successor handle so Windows can link
      // the previous viewer directly to it. The handle must therefore still be current at this
      // point, which the WM_CHANGECBCHAIN handling keeps true.
      bool ret = Animator.MediaDrawEditor.User32.ChangeClipboardChain(Handle, nextClipboardViewer);
    }

    /// <summary>
    /// Both clipboard chain messages are fully handled here and are deliberately not passed to
    /// base.WndProc. Every other message falls through to the default handling.
    /// </summary>
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
      switch ((Animator.MediaDrawEditor.Msgs)m.Msg)
      {
        case Animator.MediaDrawEditor.Msgs.WM_DRAWCLIPBOARD:
          // this application's next 
          // viewer.
          UpdatePasteAvailability();
          // Viewers in a clipboard chain must forward WM_DRAWCLIPBOARD to the next window, or
          // every viewer registered after this one stops hearing about clipboard changes. When
          // this form is the last viewer the handle is zero and the send goes nowhere.
          Animator.MediaDrawEditor.User32.SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
          break;
        case Animator.MediaDrawEditor.Msgs.WM_CHANGECBCHAIN:
          // WParam is the window leaving the chain and LParam is the window that followed it. If
          // the leaving window is our direct successor we splice it out by adopting its successor,
          // and the message must not be forwarded. Otherwise the chain is repaired further down,
          // so the message is passed on.
          if (m.WParam == nextClipboardViewer)
          {
            // The next window is closing
            // update the next handle
            nextClipboardViewer = m.LParam;
          }
          else
          {
            // pass the message on 
            // to the next viewer
            Animator.MediaDrawEditor.User32.SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
          }
          break;
        default:
          base.WndProc(ref m);
          break;
      }
    }

    /// <summary>
    /// AccuDrawUserControl: The user control which appears on the top of AccuDraw form.
    /// </summary>
    public Animator.MediaDrawEditor.AccuDraw.UserControl_AccuDraw AccuDrawUserControl
    {
      get { return accuDrawControl; }
    }

    /// <summary>
    ///  AccuSnapUserControl: The user control which appears on the top of AccuSnap form.
    /// </summary>
    public Animator.MediaDrawEditor.AccuSnap.UserControl_AccuSnap AccuSnapUserControl
    {
      get { return accuSnapControl; }
    }

    MediaDrawEditor.GlobalEditors.Frm_Inspector inspectorForm;

    public MediaDrawEditor.GlobalEditors.Frm_Inspector FormInspector
    {
      get { return inspectorForm; }

      // Setting a new inspector disposes the previous one, so this form owns whatever inspector is
      // assigned. Assigning the same instance again disposes it and then keeps a reference to the
      // disposed object. Assigning null closes the current inspector.
      set
      {
        if (inspectorForm != null)
        {
          inspectorForm.Dispose();
        }

        inspectorForm = value;
        // Updating the check item raises its event, and suppressEvents is set so the handler can
        // tell a programmatic sync apart from a user click. Without it, reflecting state here
        // would be treated as a request to open or close the inspector again.
        suppressEvents = true;
        barCheckInspector.Checked = inspectorForm != null;
        suppressEvents = false; 
      }
    }

    #region OnStartUp
    /// <summary>
    /// Runs the dialog modally and returns its result. Setup has to finish before ShowDialog, and
    /// event unhooking, session reset and the library save happen only after the dialog closes,
    /// whatever result it returns.
    /// </summary>
    public DialogResult EnterDialog(TracksSource source)
    {
      tracksSource = source;
      // The layer list is hidden because only one layer is shown at a time; OnCurrentLayerChanged
      // makes the current layer the only visible one.
      layerControl.layersVisibilityItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      layerControl.mainMenuBar.Visible = false;
      layerControl.CurrentLayerChanged += new EventHandler<EventArgs>(OnCurrentLayerChanged);

      // The host is registered before InitializeEditor, so the editor can reach this form while it
      // sets itself up. The host is cleared again after the dialog closes.
      EditorSession.Host = this;

      InitializeEditor();

      suppressEvents = true;
      barCheckGuides.Checked = Lorbefen.MediaGis.Core.Globals.Preferences.ShowGuides;
      suppressEvents = false;
      suppressEvents = true;

      // Both scrollbars start at the midpoint of their range. For example, a range of 0 to 1000
      // gives 500. That value is kept as the center, so later scroll positions can be measured as
      // offsets from it. suppressEvents stays set while the values change so that scroll handlers
      // do not react to this initial placement.
      horizontalScrollBar.Value = (horizontalScrollBar.Minimum + horizontalScrollBar.Maximum) / 2;
      horizontalScrollCenter = horizontalScrollBar.Value;

      verticalScrollBar.Value = (verticalScrollBar.Minimum + verticalScrollBar.Maximum) / 2;
      verticalScrollCenter = verticalScrollBar.Value;
      suppressEvents = false;
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

      barCheckShowNumbers.Checked = Lorbefen.MediaGis.Core.Globals.Preferences.ControlPointsShowNumber;
      showGrid = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid;

      // A default button is ensured first, so ShowFirstButton always has a button to display, even
      // when the library is empty.
      EnsureDefaultButton();
      ShowFirstButton();

      System.Windows.Forms.DialogResult oDlgRes = this.ShowDialog();
      
      // Handlers are removed before the host is cleared and the library is saved, so shape events
      // raised during teardown no longer reach this form.
      this.UnhookEvents();

      EditorSession.Host = null;

      //Store
      MediaGlobals.ButtonsLibrary.Save(Path.Combine(EditorSession.LastMessage, StringResources.GetString(43814)));

      return oDlgRes;
    }

    /// <summary>
    /// This does nothing until CadMemory exists, because the layer control can raise the event
    /// before the editor is initialized.
    /// </summary>
    void OnCurrentLayerChanged(object sender, EventArgs e)
    {
      if (CadMemory == null)
      {
        return;
      }
      // The selection is cleared first, because shapes on a layer that is about to be hidden must
      // not stay selected or editable.
      buttonEditorControl.Selection.Clear();

      foreach (Layer layer in CadMemory.Layers)
      {
        // Layer names are compared case-insensitively. Every layer whose name matches the current
        // name ignoring case becomes visible, and all other layers are hidden.
        if (string.Compare(layer.Name, CadMemory.CurrentLayerName, true) == 0)
        {
          layer.Visible = true;
        }
        else
        {
          layer.Visible = false;
        }
      }
      // A repaint is needed because changing the visibility flags alone does not redraw the
      // canvas.
      buttonEditorControl.Repaint();
    }
    #endregion

    public void HookEvents()
    {
      if (CadMemory == null)
      {
        return;
      }

      // HookEvents subscribes to shape changes in CadMemory. It must be paired with UnhookEvents
      // using the same handlers; calling it twice subscribes each handler twice.
      CadMemory.AfterInsertShape += new ShapeEventHandler(OnLayersChangedRebuild);
      CadMemory.AfterDeleteShape += new ShapeEventHandler(OnShapeDblClickRebuild);
      CadMemory.ShapeChanged += new ShapeEventHandler(OnShapeSelectionUpdated);

      
    }

    public void UnhookEvents()
    {
      if (CadMemory == null)
      {
        return;
      }

      // Each removal builds a new delegate, which still matches the one that was added because
      // delegate equality compares the target and the method. If CadMemory has been replaced since
      // hooking, the old instance keeps its handlers.
      CadMemory.AfterInsertShape -= new ShapeEventHandler(OnLayersChangedRebuild);
      CadMemory.AfterDeleteShape -= new ShapeEventHandler(OnShapeDblClickRebuild);
      CadMemory.ShapeChanged -= new ShapeEventHandler(OnShapeSelectionUpdated);

    }

    private Animator.MediaDrawEditor.AccuDraw.UserControl_AccuDraw accuDrawControl;
    private Animator.MediaDrawEditor.AccuSnap.UserControl_AccuSnap accuSnapControl;
    private bool showGrid;
    private MediaCanvasButton canvasButton;
    private TracksSource tracksSource;
    private int pendingScrollValue;
    private bool isLoaded;
    private FontStyle fontStyle;
    private Frm_AddText addTextForm;
    private int verticalScrollCenter;
    private int horizontalScrollCenter;

    #region Designer fields
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageEdit;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupEdit;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
    private DevExpress.Utils.ImageCollection imagesSmall;
    private DevExpress.Utils.ImageCollection imagesLarge;
    private DevExpress.XtraBars.BarButtonItem barItemNew;
    private DevExpress.XtraBars.BarButtonItem barItemOpen;
    private DevExpress.XtraBars.BarButtonItem barItemSave;
    private DevExpress.XtraBars.BarSubItem barSubItemExport;
    private DevExpress.XtraBars.BarButtonItem barItemPrint;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupView;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageView;
    internal Lorbefen.MediaGis.WinForms.Commander mediaCommander;
    private DevExpress.XtraBars.BarButtonItem barItemUndo;
    private DevExpress.XtraBars.BarButtonItem barItemRedo;
    private DevExpress.XtraBars.BarButtonItem barItemCut;
    private DevExpress.XtraBars.BarButtonItem barItemCopy;
    private DevExpress.XtraBars.BarButtonItem barItemPaste;
    private DevExpress.XtraBars.BarButtonItem barItemDelete;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupClipboard;
    private DevExpress.XtraBars.BarSubItem barSubItemAlign;
    private DevExpress.XtraBars.BarButtonItem barItemAlignLeft;
    private DevExpress.XtraBars.BarButtonItem barItemAlignRight;
    private DevExpress.XtraBars.BarButtonItem barItemAlignTop;
    private DevExpress.XtraBars.BarButtonItem barItemAlignBottom;
    private DevExpress.XtraBars.BarSubItem barSubItemGroup;
    private DevExpress.XtraBars.BarButtonItem barItemGroup;
    private DevExpress.XtraBars.BarButtonItem barItemUngroup;
    private DevExpress.XtraBars.BarButtonItem barItemLock;
    private DevExpress.XtraBars.BarButtonItem barItemUnlock;
    private DevExpress.XtraBars.BarButtonItem barItemFlip;
    private DevExpress.XtraBars.BarSubItem barSubItemOrder;
    private DevExpress.XtraBars.BarButtonItem barItemBringFront;
    private DevExpress.XtraBars.BarButtonItem barItemSendBack;
    private DevExpress.XtraBars.BarButtonItem barItemBringForward;
    private DevExpress.XtraBars.BarButtonItem barItemSendBackward;
    private DevExpress.XtraBars.BarButtonItem barItemRotate;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupArrange;
    private DevExpress.XtraBars.BarCheckItem barCheckShowNumbers;
    private DevExpress.XtraBars.BarButtonItem barItemZoomIn;
    private DevExpress.XtraBars.BarButtonItem barItemZoomOut;
    private DevExpress.XtraBars.BarButtonItem barItemZoomFit;
    private DevExpress.XtraBars.BarButtonItem barItemZoomSelection;
    private DevExpress.XtraBars.BarButtonItem barItemZoomAll;
    private DevExpress.XtraBars.BarButtonItem barItemPan;
    private DevExpress.XtraBars.BarButtonItem barItemSelectAll;
    private DevExpress.XtraBars.BarCheckItem barCheckSnap;
    private DevExpress.XtraBars.BarCheckItem barCheckGrid;
    private DevExpress.XtraBars.BarButtonItem barItemOptions;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageDisplay;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupDisplayA;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupDisplayB;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupDisplayC;
    private DevExpress.XtraBars.BarButtonItem barItemHelp;
    private DevExpress.XtraBars.BarButtonItem barItemAbout;
    private DevExpress.XtraBars.BarButtonItem barItemSupport;
    private DevExpress.XtraBars.BarButtonItem barItemUpdate;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHelp;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupHelp;
    private DevExpress.XtraBars.BarButtonItem barItemPreview;
    private DevExpress.XtraBars.BarButtonItem barItemExportImage;
    private DevExpress.XtraBars.BarButtonItem barItemImport;
    private DevExpress.XtraBars.BarButtonItem barItemReset;
    private DevExpress.XtraBars.BarButtonItem barItemClear;
    private DevExpress.XtraBars.BarButtonItem barItemRefresh;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageLayers;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupLayers;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupLayerTools;
    private DevExpress.XtraBars.BarButtonItem barItemAddLayer;
    private DevExpress.XtraBars.BarButtonItem barItemRemoveLayer;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupOptions;
    private DevExpress.XtraBars.BarSubItem barSubItemTools;
    private DevExpress.XtraBars.BarSubItem barSubItemSettings;
    private DevExpress.XtraBars.BarButtonItem barItemTextTool;
    private DevExpress.XtraBars.BarButtonItem barItemShapeTool;
    private DevExpress.XtraBars.BarButtonItem barItemLineTool;
    private DevExpress.XtraBars.BarButtonItem barItemPolygonTool;
    private DevExpress.XtraBars.BarButtonItem barItemCircleTool;
    private DevExpress.XtraBars.BarButtonItem barItemImageTool;
    private DevExpress.XtraBars.BarButtonItem barItemEraseTool;
    private DevExpress.XtraBars.BarButtonItem barItemFillTool;
    private DevExpress.XtraBars.BarButtonItem barItemPickTool;
    private DevExpress.XtraBars.BarCheckItem barCheckAutoSave;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageAnimate;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupAnimateA;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupAnimateB;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupAnimateC;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageTimeline;
    private DevExpress.XtraBars.BarButtonItem barItemPlay;
    private DevExpress.XtraBars.BarButtonItem barItemStop;
    private DevExpress.XtraBars.BarButtonItem barItemRewind;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupPlayback;
    private DevExpress.XtraBars.BarButtonItem barItemFrameBack;
    private DevExpress.XtraBars.BarButtonItem barItemFrameForward;
    private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategory;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageStyle;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageFormat;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupFont;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupColor;
    private DevExpress.XtraBars.RibbonGalleryBarItem galleryShapes;
    private DevExpress.XtraBars.BarEditItem barEditSize;
    private RepositoryItemSpinEdit repositorySize;
    private DevExpress.XtraBars.BarEditItem barEditWidth;
    private RepositoryItemSpinEdit repositoryWidth;
    private DevExpress.XtraBars.BarEditItem barEditHeight;
    private RepositoryItemSpinEdit repositoryHeight;
    private DevExpress.XtraBars.BarEditItem barEditRotation;
    private RepositoryItemSpinEdit repositoryRotation;
    private DevExpress.XtraBars.RibbonGalleryBarItem galleryStyles;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupStyles;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupFormat;
    private DevExpress.XtraBars.BarEditItem barEditFont;
    private RepositoryItemFontEdit repositoryFont;
    private DevExpress.XtraBars.BarEditItem barEditFontSize;
    private RepositoryItemComboBox repositoryFontSize;
    private DevExpress.XtraBars.BarEditItem barEditColor;
    private RepositoryItemColorEdit repositoryColor;
    private DevExpress.XtraBars.BarButtonItem barItemDefaultStyle;
    private DevExpress.XtraBars.BarCheckItem barCheckPanels;
    private DevExpress.XtraBars.Docking.DockManager dockManager;
    private DevExpress.XtraBars.Docking.DockPanel dockPanelLeft;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainerLeft;
    private DevExpress.XtraEditors.PanelControl panelCanvas;
    private DevExpress.XtraEditors.HScrollBar horizontalScrollBar;
    private DevExpress.XtraEditors.VScrollBar verticalScrollBar;
    private DevExpress.XtraBars.Docking.DockPanel dockPanelRight;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainerRight;
    private DevExpress.XtraNavBar.NavBarControl navBarControl;
    private DevExpress.XtraBars.BarStaticItem statusPosition;
    private DevExpress.XtraBars.BarStaticItem statusZoom;
    private DevExpress.XtraBars.BarStaticItem statusSelection;
    private DevExpress.XtraBars.BarStaticItem statusMessage;
    private Animator.MediaDrawEditor.LayerControl.UserControl_Layer layerControl;
    private DevExpress.XtraBars.BarButtonItem barItemLayerUp;
    private DevExpress.XtraBars.BarButtonItem barItemLayerDown;
    private DevExpress.XtraBars.BarButtonItem barItemLayerShow;
    private DevExpress.XtraBars.BarButtonItem barItemLayerHide;
    private DevExpress.XtraBars.BarButtonItem barItemLayerLock;
    private DevExpress.XtraBars.BarSubItem barSubItemLayerMenu;
    private DevExpress.XtraBars.BarButtonItem barItemLayerNew;
    private DevExpress.XtraBars.BarButtonItem barItemLayerDelete;
    private DevExpress.XtraBars.BarButtonItem barItemLayerRename;
    private DevExpress.XtraBars.BarButtonItem barItemLayerDuplicate;
    private DevExpress.XtraBars.BarButtonItem barItemLayerMerge;
    private DevExpress.XtraBars.BarButtonItem barItemLayerFlatten;
    private DevExpress.XtraBars.BarButtonItem barItemLayerMove;
    private DevExpress.XtraBars.BarButtonItem barItemLayerCopy;
    private DevExpress.XtraBars.BarButtonItem barItemLayerPaste;
    private DevExpress.XtraBars.BarButtonItem barItemLayerSettings;
    private DevExpress.XtraBars.BarButtonItem barItemLayerExport;
    private DevExpress.XtraBars.BarButtonItem barItemLayerImport;
    private DevExpress.XtraBars.BarButtonItem barItemLayerReorder;
    private DevExpress.XtraBars.BarButtonItem barItemLayerSort;
    private DevExpress.XtraBars.BarButtonItem barItemLayerFilter;
    private DevExpress.XtraBars.BarCheckItem barCheckGuides;
    private DevExpress.XtraBars.BarButtonItem barItemGuidesAdd;
    private DevExpress.XtraBars.BarButtonItem barItemGuidesRemove;
    private DevExpress.XtraBars.BarButtonGroup buttonGroupAlign;
    private DevExpress.XtraBars.BarCheckItem barCheckAlignLeft;
    private DevExpress.XtraBars.BarCheckItem barCheckAlignCenter;
    private DevExpress.XtraBars.BarCheckItem barCheckAlignRight;
    private DevExpress.XtraBars.BarCheckItem barCheckAlignMiddle;
    private DevExpress.XtraBars.BarButtonGroup buttonGroupSnap;
    private DevExpress.XtraBars.BarCheckItem barCheckSnapGrid;
    private DevExpress.XtraBars.BarCheckItem barCheckSnapObjects;
    private DevExpress.XtraBars.BarCheckItem barCheckSnapPoints;
    private DevExpress.XtraBars.BarButtonGroup buttonGroupView;
    private DevExpress.XtraBars.BarCheckItem barCheckViewRulers;
    private DevExpress.XtraBars.BarCheckItem barCheckViewGuides;
    private DevExpress.XtraBars.BarCheckItem barCheckViewGrid;
    private DevExpress.XtraBars.BarButtonItem barItemViewReset;
    private DevExpress.XtraBars.BarCheckItem barCheckInspector;
    private System.Windows.Forms.ToolTip toolTip;
    private DevExpress.XtraBars.BarButtonItem barItemBackground;
    private DevExpress.XtraBars.BarButtonItem barItemBorder;
    private DevExpress.XtraBars.BarButtonItem barItemShadow;
    private DevExpress.XtraBars.BarButtonItem barItemOpacity;
    private DevExpress.XtraBars.BarButtonItem barItemRotateLeft;
    private DevExpress.XtraBars.BarButtonItem barItemRotateRight;
    private DevExpress.XtraBars.BarButtonItem barItemFlipHorizontal;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonGroupTransform;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup buttonGroup;
    #endregion
  }
}
