using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Struttura che contiene le coordinate al suolo di una forma e un eventuale colore da utilizzare per evidenziare la forma stessa
  /// I RubberItem vengono utilizzati per fare del liquido, in relazione a questi viene disegnato l'extent per editare le forme
  /// </summary>
  public class RubberItem
  {
    private bool _showControlPoints;
    private bool _showTransformPoints;
    private bool _showDisabledControlPoints;
    /// <summary>
    /// Forma da editare
    /// </summary>
    private BaseShape _shape;

    /// <summary>
    /// Colore da usare per disegnare la forma
    /// </summary>
    private Color _color = Color.Empty;
    /// <summary>
    /// Color.Empty means no highlight color. RubberList then draws the shape with the rubber pen.
    /// Otherwise it draws the shape normally in this color, provided the shape has a pen style.
    /// </summary>
    public Color Color
    {
        get { return this._color; }
        set { this._color = value; }
    }

    public bool ShowControlPoints
    {
        get { return this._showControlPoints; }
        set { this._showControlPoints = value; }
    }
    public bool ShowTransformPoints
    {
        get { return this._showTransformPoints; }
        set { this._showTransformPoints = value; }
    }
    public bool ShowDisabledControlPoints
    {
        get { return this._showDisabledControlPoints; }
        set { this._showDisabledControlPoints = value; }
    }
    public BaseShape Shape
    {
        get { return this._shape; }
        set { this._shape = value; }
    }

    /// <summary>
    /// Leaves Color as Color.Empty. Note the argument order: showDisabledControlPoints comes before
    /// showControlPoints and does not match the field order.
    /// </summary>
    public RubberItem(BaseShape shape, bool showDisabledControlPoints, bool showControlPoints, bool showTransformPoints)
    {
        this._shape = shape;
        this._showControlPoints = showControlPoints;
        this._showTransformPoints = showTransformPoints;
        this._showDisabledControlPoints = showDisabledControlPoints;
    }
    /// <summary>
    /// Same argument order as the other constructor, with the highlight color added after the
    /// shape.
    /// </summary>
    public RubberItem(BaseShape shape, Color color, bool showDisabledControlPoints, bool showControlPoints, bool showTransformPoints)
    {
        this._shape = shape;
        this._color = color;
        this._showControlPoints = showControlPoints;
        this._showTransformPoints = showTransformPoints;
        this._showDisabledControlPoints = showDisabledControlPoints;
    }
  }
}
