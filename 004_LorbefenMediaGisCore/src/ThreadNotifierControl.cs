using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Hidden control so we can inform the UI thread when a repaint background thread finished (BackThreadRepainter)
  /// TECH NOTE - Do not remove this control
  /// </summary>
  [ToolboxItem(false)]
  public class ThreadNotifierControl : Control
  {
    private bool _InUpdate;

    public ThreadNotifierControl()
    {
      this.InitializeComponent();
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool InUpdate
    {
      get { return _InUpdate; }
      set { _InUpdate = value; }
    }

    private static readonly object RepaintAsyncCompletedEventKey = new object();
    /// <summary>
    /// Handlers are stored in the Control's EventHandlerList under a private key instead of a
    /// delegate field.
    /// </summary>
    public event EventHandler RepaintAsyncCompleted
    {
      add { Events.AddHandler(RepaintAsyncCompletedEventKey, value);}
      remove { Events.RemoveHandler(RepaintAsyncCompletedEventKey, value); }
    }


    /// <summary>
    ///  Called when repaint thread is complete
    /// </summary>
    public virtual void OnRepaintAsyncCompleted()
    {
      // While InUpdate is set, the repaint is left to whoever ends the update, but subscribers are
      // still notified.
      if (!_InUpdate) this.Invalidate();
      EventHandler handler = Events[RepaintAsyncCompletedEventKey] as EventHandler;
      if (handler != null)
        handler(this, EventArgs.Empty);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    #endregion
  }
}
