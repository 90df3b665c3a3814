using System;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms.Actions
{
  /// <summary>
  /// Event arguments for EditVertexAction
  /// </summary>
  public class EditVertexEventArgs : EventArgs
	{
    #region Private data
    /// <summary>
    /// Editable shape
    /// </summary>
    private BaseShape shape;
    /// <summary>
    /// Finded index of editable point
    /// </summary>
    private int pickedPoint;
    /// <summary>
    /// Indicate that shape was changed
    /// </summary>
    private bool changed;
    #endregion

    #region Properties
    /// <summary>
    /// Editable shape
    /// </summary>
    public BaseShape Shape
    {
      // Shape and PickedPoint are read-only; only Changed can be set by a handler.
      get { return shape; }
    }
    /// <summary>
    /// Finded index of vertex which selected by customer
    /// </summary>
    public int PickedPoint
    {
      get { return pickedPoint; }
    }
    /// <summary>
    /// Indicate that shape was changed
    /// </summary>
    public bool Changed
    {
      get { return changed; }
      // Set by a handler to report that it modified Shape.
      set { changed = value; }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="shape"></param>
    /// <param name="pp"></param>
    public EditVertexEventArgs( BaseShape shape, int pp )
    {
      this.shape = shape;
      this.pickedPoint = pp;
    }
    #endregion
  }
}
