using System;
using System.Windows.Forms;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Evento per la notifica di selezionamento forme
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  public delegate void ShapeSelectEventHandler(Object sender, ShapeSelectEventArgs e);

  /// <summary>
  /// Parametri relativi all'evento SelectionChanged (Layer su cui è stata modificata la selezione  )
  /// </summary>
  public class ShapeSelectEventArgs : System.EventArgs
  {
    private Layer _Layer;
    private int _Oid;

    public Layer Layer
    {
      get { return this._Layer; }
    }

    public int Oid
    {
      get { return this._Oid; }
    }

    /// <summary>
    /// recordNo is stored as Oid; both names refer to the same value. Layer is the layer whose
    /// selection changed.
    /// </summary>
    public ShapeSelectEventArgs(Layer layer, int recordNo)
    {
      this._Layer = layer;
      this._Oid = recordNo;
    }
  }
}
