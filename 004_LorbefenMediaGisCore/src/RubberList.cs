using System;
using System.Collections;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Definisco una lista di ShapeList che verrà mostrata a parte rispetto ai vari layer e
  /// per la quale non vengono eseguiti i controlli di abilitazione
  /// Questa lista viene usata in fase di creazione delle forme in modo da visualizzarle
  /// insieme agli altri ShapeLayer ma senza che poi siano nei layer
  /// Inoltre vengono usate per poter mostrare liberamente forme senza dover utilizzare layer.
  /// </summary>
  public class RubberList
  {
    /// <summary>
    /// Lista degli elementi da mostrare che non sono gestiti dai Layer
    /// </summary>
    private ArrayList _rubberList = new ArrayList();
    
    /// <summary>
    /// Variabile temporanea per fare l'update
    /// </summary>
    private bool _inUpdate = false;
    /// <summary>
    /// InUpdate, BeginUpdate and EndUpdate share one flag and calls are not counted. A single
    /// EndUpdate therefore ends any number of nested BeginUpdate calls.
    /// </summary>
    public bool InUpdate
    {
      get { return this._inUpdate; }
      set { this._inUpdate = value; }
    }

    public void BeginUpdate()
    {
      this._inUpdate = true;
    }

    public void EndUpdate()
    {
      this._inUpdate = false;
    }

    public void RemoveAt(int index)
    {
      this._rubberList.RemoveAt(index);
    }

    /// <summary>
    /// Compares references rather than Equals, so an equal but distinct object is not found.
    /// Returns -1 when the object is absent.
    /// </summary>
    public int IndexOf(object obj)
    {
      for (int i = 0; i < this._rubberList.Count; i++)
      {
        if (this._rubberList[i] == obj)
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// Ritorna il numero degli elementi della lista 
    /// </summary>
    public int Count
    {
      get { return this._rubberList.Count; }
    }

    /// <summary>
    /// Elimina tutti gli elementi dalla lista 
    /// </summary>
    public void Clear()
    {
      this._rubberList.Clear();
    }

    /// <summary>
    /// Indexer per leggere un dato della lista
    /// </summary>
    /// <param name="index">index</param>
    /// <returns>Valore inserito</returns>
    public Object this[Int32 index]
    {
      get
      {
        return this._rubberList[index];
      }
    }

    /// <summary>
    /// Aggiunge alla lista un elemento
    /// </summary>
    /// <param name="obj">Elemento da aggiungere, può essere una Forma o un RubberItem</param>
    public void Add(object obj)
    {
      this._rubberList.Add(obj);
    }

    /// <summary>
    /// Items are drawn in list order, so later items paint over earlier ones. Nothing is drawn
    /// while InUpdate is true. Objects of any type not tested below are skipped without error.
    /// </summary>
    public void Draw(GraphicMaster graphicMaster, Graphics graphics, RectReal clipArea)
    {
      if (_inUpdate)
      {
        return;
      }
     // The same bitmap reference is passed by ref to every shape drawn in this pass.
     Bitmap b = null;
      for (int i = 0; i < this._rubberList.Count; i++)
      {
        object obj = this._rubberList[i];
        // Forma, la disegno
        if (obj is BaseShape)
        {
          BaseShape rShape = (BaseShape)obj;

          if (rShape.IsVisibleInRect(clipArea))
          {
              rShape.Draw(graphicMaster.Grapher, ref b, graphics, clipArea, null, ShapeDrawMode.RubberPen);
          }
          continue;
        }
        // RubberItem, liquido
        if (obj.GetType().Equals(typeof(RubberItem)))
        {
          RubberItem rItem = (RubberItem)obj;

          if (rItem.Shape.IsVisibleInRect(clipArea))
          {
            // Disegno l'elemento con il colore definito nel RubberItem
            if (rItem.Color != Color.Empty && rItem.Shape.PenStyle != null)
            {
              // The item color is written into the shape's own pen style for the draw and the
              // previous color is restored afterwards.
              Color oldPenColor = rItem.Shape.PenStyle.Color;
              rItem.Shape.PenStyle.Color = rItem.Color;
              try
              {
                rItem.Shape.Draw(graphicMaster.Grapher, ref b, graphics, clipArea, null, ShapeDrawMode.Normal);
              }
              finally
              {
                rItem.Shape.PenStyle.Color = oldPenColor;
              }
            }
            else 
            {
                rItem.Shape.Draw(graphicMaster.Grapher, ref b, graphics, clipArea, null, ShapeDrawMode.RubberPen);
            }
            if (rItem.ShowControlPoints)
            {
                rItem.Shape.DrawControlPoints(rItem.ShowDisabledControlPoints, graphicMaster.Grapher, graphics, clipArea, rItem.ShowTransformPoints, (!Globals.Preferences.ControlPointsShowNumber), Globals.Preferences.RubberColor, Globals.Preferences.RubberFillColor);
            }
          }
          continue;
        }

        // Dissolving, la disegno
        if (obj.GetType().Equals(typeof(DisplaySelection)))
        {
          DisplaySelection ds = (DisplaySelection)obj;
          ds.Draw(graphicMaster,graphics);
          continue;
        }

        // Immagine, la disegno
        if (obj.GetType().Equals(typeof(DisplayImage)))
        {
          DisplayImage di = (DisplayImage)obj;
          // The image position is in pixels. It is converted to map units only for the visibility
          // test, and the image is then drawn unscaled at X, Y.
          RectReal imageRect = graphicMaster.Grapher.RectToReal(new Rectangle(di.X, di.Y, di.Image.Width, di.Image.Height));
          if (Globals.IsRectVisible(imageRect, clipArea))
          {
            graphics.DrawImageUnscaled(di.Image, di.X, di.Y);
          }
          continue;
        }

        if (obj.GetType().Equals(typeof(LayerOidPair)))
        {
          LayerOidPair d = (LayerOidPair)obj;
          Layer l = d.Layer;

          if (l != null)
          {
            // The shape is loaded from the layer on every draw. A null layer or a null loaded
            // shape draws nothing. No visibility test is made on this path.
            BaseShape dShape = l.LoadShape(d.Oid);
            if (dShape != null)
            {
              dShape.Draw(graphicMaster.Grapher, ref b, graphics, clipArea, null, ShapeDrawMode.Normal);
            }
          }
          continue;
        }

        // ShapeList
        if (obj.GetType().Equals(typeof(ShapeList)))
        {
          ShapeList dList = (ShapeList)obj;
          for (int j = 0; j < dList.Count; j++)
          {
            BaseShape dShape = dList[j];
            if (dShape.IsVisibleInRect(clipArea))
            {
              dShape.Draw(graphicMaster.Grapher, ref b, graphics, clipArea, null, ShapeDrawMode.Normal);
            }
          }
          continue;
        }
      }
    }
  }
}
