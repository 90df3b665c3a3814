using System;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms.Actions
{
  /// <summary>
  /// Event arguments for EditVertexAction
  /// </summary>
  public class SelectWhenReshapingEventArgs : EventArgs
  {
    #region Private data
    /// <summary>
    /// Mouse arguments
    /// </summary>
    private MouseEventArgs2D _mouseEventArgs;
    /// <summary>
    /// Finded layer
    /// </summary>
    private Layer _layer;
    /// <summary>
    /// Finded oid
    /// </summary>
    private int _oid;
    /// <summary>
    /// Can reshape shape?
    /// </summary>
    private bool _accepted;
    #endregion

    #region Properties
    /// <summary>
    /// Mouse event arguments
    /// </summary>
    public MouseEventArgs2D MouseEventArgs
    {
      // The mouse event that triggered the search for a shape to reshape.
      get { return _mouseEventArgs; }
      set { _mouseEventArgs = value; }
    }
    /// <summary>
    /// Finded layer
    /// </summary>
    public Layer Layer
    {
      get { return _layer; }
      set { _layer = value; }
    }
    /// <summary>
    /// Finded Oid
    /// </summary>
    public int Oid
    {
      // Object id of the shape found under the mouse, within Layer.
      get { return _oid; }
      set { _oid = value; }
    }
    /// <summary>
    /// Can reshape shape?
    /// </summary>
    public bool Accepted
    {
      get { return _accepted; }
      set { _accepted = value; }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Construtor
    /// </summary>
    /// <param name="mouseEventArgs">Mouse arguments</param>
    /// <param name="layer">Finded layer</param>
    /// <param name="oid">Finded oid</param>
    /// <param name="accepted">Can reshape shape?</param>
    public SelectWhenReshapingEventArgs( MouseEventArgs2D mouseEventArgs,
                                         Layer layer,
                                         int oid,
                                         bool accepted )
    {
      // All values are stored as given; none are checked.
      _mouseEventArgs = mouseEventArgs;
      _layer = layer;
      _oid = oid;
      _accepted = accepted;
    }
    #endregion
  }
}
