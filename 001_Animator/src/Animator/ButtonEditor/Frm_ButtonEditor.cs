/*
 * A modal ribbon form for editing buttons, which also acts as the draw-editor host. EnterDialog
 * prepares the layer control, scroll bars and preference toggles, makes sure a button exists and
 * shows the first one. It then runs the dialog and, after it closes, unhooks the shape events,
 * clears the session host and saves the buttons library. While the form is open it sits in the
 * Windows clipboard viewer chain so it can refresh paste availability. The suppressEvents flag is
 * raised around programmatic control changes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using FontStyle = System.Drawing.FontStyle;
using System.IO;

using Lorbefen.MediaGis.Core;
using ShapeEventHandler = Lorbefen.MediaGis.Core.ShapeEventHandler;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline;
using VideoTimeline.MemCad;
using VideoTimeline.MediaDraw;
using VideoTimeline.Pages;
using System.Timers;
using DevExpress.XtraEditors.Repository;
using Animator.MediaDrawEditor.Miscel;
using Lorbefen.MediaGis.StringManager;
using Licensing;

namespace Animator.ButtonEditor
{
  public partial class Frm_ButtonEditor : DevExpress.XtraBars.Ribbon.RibbonForm, IDrawEditorHost
  {

    #region Clipboard Variables
    /// <summary>
    /// Handle of the window that follows this form in the clipboard viewer chain; clipboard
    /// notifications are forwarded to it so later viewers still receive them.
    /// </summary>
    private IntPtr nextClipboardViewer;

    [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);
    #endregion

    ButtonEditorControl buttonEditorControl;
    bool suppressEvents = false;
    DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHome;

    private float defaultTextSize = 12f;
    private string textFontName = StringResources.GetString(33729);
    private Color textColor = Color.Black;

    public Frm_ButtonEditor()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Puts this form at the head of the clipboard viewer chain and keeps the returned handle of
    /// the previous head as the next viewer.
    /// </summary>
    void RegisterClipboardViewer()
    {
      nextClipboardViewer = Animator.MediaDrawEditor.User32.SetClipboardViewer(Handle);
    }

    /// <summary>
    /// Takes this form out of the clipboard viewer chain, linking its stored next viewer back in
    /// its place.
    /// </summary>
    void UnregisterClipboardViewer()
    {
      bool ret = Animator.MediaDrawEditor.User32.ChangeClipboardChain(Handle, nextClipboardViewer);
    }

    /// <summary>
    /// Both clipboard messages are handled here without calling base.WndProc; every other message
    /// goes to the base form.
    /// </summary>
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
      switch ((Animator.MediaDrawEditor.Msgs)m.Msg)
      {
        case Animator.MediaDrawEditor.Msgs.WM_DRAWCLIPBOARD:
          // this application's next 
          // viewer.
          UpdatePasteAvailability();
          Animator.MediaDrawEditor.User32.SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
          break;
        case Animator.MediaDrawEditor.Msgs.WM_CHANGECBCHAIN:
          // If the window leaving the chain is this form's direct successor, LParam holds the
          // window after it, which becomes the new link; otherwise the notice is passed down the
          // chain.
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

      // Any previous inspector is disposed before being replaced; suppressEvents is raised while
      // the check item is synced so handlers that test it can ignore the programmatic change.
      set
      {
        if (inspectorForm != null)
        {
          inspectorForm.Dispose();
        }

        inspectorForm = value;
        suppressEvents = true;
        barCheckInspector.Checked = inspectorForm != null;
        suppressEvents = false; 
      }
    }

    #region OnStartUp
    public DialogResult EnterDialog(TracksSource source)
    {
      tracksSource = source;
      layerControl.layersVisibilityItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      layerControl.mainMenuBar.Visible = false;
      layerControl.CurrentLayerChanged += new EventHandler<EventArgs>(OnCurrentLayerChanged);

      // The host is set before InitializeEditor runs and is cleared only after the dialog closes.
      EditorSession.Host = this;

      InitializeEditor();

      suppressEvents = true;
      barCheckGuides.Checked = Lorbefen.MediaGis.Core.Globals.Preferences.ShowGuides;
      suppressEvents = false;
      suppressEvents = true;

      // Centers each scroll bar between its limits and records that value as the reference center.
      // For example, with Minimum 0 and Maximum 1000 the value becomes 500.
      horizontalScrollBar.Value = (horizontalScrollBar.Minimum + horizontalScrollBar.Maximum) / 2;
      horizontalScrollCenter = horizontalScrollBar.Value;

      verticalScrollBar.Value = (verticalScrollBar.Minimum + verticalScrollBar.Maximum) / 2;
      verticalScrollCenter = verticalScrollBar.Value;
      suppressEvents = false;
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

      barCheckShowNumbers.Checked = Lorbefen.MediaGis.Core.Globals.Preferences.ControlPointsShowNumber;
      showGrid = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid;

      // A button is guaranteed to exist before the first one is displayed.
      EnsureDefaultButton();
      ShowFirstButton();

      System.Windows.Forms.DialogResult oDlgRes = this.ShowDialog();
      
      this.UnhookEvents();

      EditorSession.Host = null;

      //Store
      MediaGlobals.ButtonsLibrary.Save(Path.Combine(EditorSession.LastMessage, StringResources.GetString(43814)));

      return oDlgRes;
    }

    /// <summary>
    /// Clears the selection, then makes visible only the layer whose name matches CurrentLayerName,
    /// compared case-insensitively, and repaints. Does nothing when there is no CadMemory.
    /// </summary>
    void OnCurrentLayerChanged(object sender, EventArgs e)
    {
      if (CadMemory == null)
      {
        return;
      }
      buttonEditorControl.Selection.Clear();

      foreach (Layer layer in CadMemory.Layers)
      {
        if (string.Compare(layer.Name, CadMemory.CurrentLayerName, true) == 0)
        {
          layer.Visible = true;
        }
        else
        {
          layer.Visible = false;
        }
      }
      buttonEditorControl.Repaint();
    }
    #endregion

    public void HookEvents()
    {
      if (CadMemory == null)
      {
        return;
      }

      CadMemory.AfterInsertShape += new ShapeEventHandler(OnShapeInserted);
      CadMemory.AfterDeleteShape += new ShapeEventHandler(OnShapeDeleted);
      CadMemory.ShapeChanged += new ShapeEventHandler(OnShapeChanged);

      
    }

    public void UnhookEvents()
    {
      if (CadMemory == null)
      {
        return;
      }

      // A new delegate for the same target and method compares equal, so each line detaches one
      // subscription that HookEvents added.
      CadMemory.AfterInsertShape -= new ShapeEventHandler(OnShapeInserted);
      CadMemory.AfterDeleteShape -= new ShapeEventHandler(OnShapeDeleted);
      CadMemory.ShapeChanged -= new ShapeEventHandler(OnShapeChanged);

    }

    private Animator.MediaDrawEditor.AccuDraw.UserControl_AccuDraw accuDrawControl;
    private Animator.MediaDrawEditor.AccuSnap.UserControl_AccuSnap accuSnapControl;
    private bool showGrid;
    private MediaCanvasButton canvasButton;
    private TracksSource tracksSource;
    private int buttonIndex;
    private bool isZooming;
    private FontStyle fontStyle;
    private Frm_AddText addTextForm;
    /// <summary>
    /// Scroll positions captured at startup as the midpoint of each bar's range.
    /// </summary>
    private int verticalScrollCenter;
    private int horizontalScrollCenter;
  }
}
