using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Memorizzo le informazioni riguardanti l'immagine magnificata con il dinamico
  /// </summary>
  public class DisplayImage
  {
    private Image _image;
    private int _x;
    private int _y;

    public Image Image 
    {
      get { return this._image; }
    }

    public int X
    {
      get { return this._x; }
    }

    public int Y
    {
      get { return this._y; }
    }

    /// <summary>
    /// x and y are the pixel position of the top-left corner. RubberList draws the image there at
    /// its own size.
    /// </summary>
    public DisplayImage(Image image, int x, int y)
    {
      this._image = image;
      this._x = x;
      this._y = y;
    }
  }
}
