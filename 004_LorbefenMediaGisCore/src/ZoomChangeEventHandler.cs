using System;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Evento per la notifica del cambio di zoom 
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  public delegate void ZoomChangeEventHandler(Object sender,ZoomChangeEventArgs e);

  /// <summary>
  /// Scale is settable on a shared instance, so any handler that changes it affects what later
  /// handlers in the invocation list see.
  /// </summary>
  public class ZoomChangeEventArgs : System.EventArgs
  {
    private double _Scale;
    public double Scale
    {
      get { return this._Scale; }
      set { this._Scale = value; }
    }

    public ZoomChangeEventArgs(double scale)
    {
      this._Scale = scale;
    }
  }
}
