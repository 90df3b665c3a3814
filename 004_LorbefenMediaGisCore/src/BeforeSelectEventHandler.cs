using System;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Evento per permettere di definire se la selezione di una forma è ammessa (CanSelect = false)
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  public delegate void BeforeSelectEventHandler(Object sender,BeforeSelectEventArgs e);

  public class BeforeSelectEventArgs : System.EventArgs
  {
    private Layer _layer;
    private int _oid;

    public Layer Layer 
    {
      get { return this._layer; }
    }

    public int Oid
    {
      get { return this._oid; }
    }

    /// <summary>
    /// Defaults to true, so selection is allowed unless a handler sets this to false. When several
    /// handlers run, the last value written wins.
    /// </summary>
    private bool _canSelect = true;
    public bool CanSelect
    {
      get { return this._canSelect; }
      set { this._canSelect = value; }
    }

    public BeforeSelectEventArgs(Layer layer, int oid)
    {
      this._layer = layer;
      this._oid = oid;

    }
  }
}
