/*
 * Holds a selection together with a transform matrix and a draw mode, and repaints the selected
 * shapes through that matrix; RubberList.Draw calls Draw for each DisplaySelection it holds. The
 * two-argument constructor falls back to ShapeDrawMode.Normal.
 */
using System;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Memorizzo le informazioni riguardanti le forme selezionate e da visualizzare
  /// in seguito ad un dissolving
  /// </summary>
  public class DisplaySelection
  {
    private ShapeDrawMode _drawMode;
    private MatrixReal _transform;
    private Selection _selection;

    public ShapeDrawMode DrawMode
    {
      get { return this._drawMode; }
      set { this._drawMode = value; }
    }
    
    public MatrixReal Transform
    {
      get { return this._transform; }
    }
    
    public Selection Selection
    {
      get { return this._selection; }
    }

    public DisplaySelection(MatrixReal transform, Selection selection,ShapeDrawMode drawMode)
    {
      this._transform = transform;
      this._selection = selection;
      this._drawMode = drawMode;
    }

    public DisplaySelection(MatrixReal transform, Selection selection)
    {
      this._transform = transform;
      this._selection = selection;
      this._drawMode = ShapeDrawMode.Normal;
    }

    /// <summary>
    /// Walks every layer in the selection and each of its selected oids, reloading each shape from
    /// its layer; oids on layers that are not Editable, and oids whose LoadShape returns null, are
    /// skipped.
    /// </summary>
    public void Draw(GraphicMaster graphicMaster, Graphics graphics)
    {
      
      for (int i = 0; i < this._selection.Count; i++)
      {
        SelectionLayer sl = this._selection[i];
        for (int j = 0; j < sl.SelectedOids.Count; j++)
        {
          if (sl.Layer.Editable)
          {
            Int32 oid = sl.SelectedOids[j];
            BaseShape originalShape = sl.LoadShape(oid);
            if (originalShape != null)
            {
              // The matrix is set on the loaded shape just before drawing and is not cleared
              // afterwards.
              originalShape.TransformMatrix = this._transform;
              graphicMaster.DrawShape(graphics, originalShape, this._drawMode);
            }
          }
        }
      }
    }
  }
}
