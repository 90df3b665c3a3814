/*
 * Bundles a Graphics, a pixel rectangle to draw in and a background colour for a custom-draw
 * callback; unlike CustomDrawEventArgs it does not derive from EventArgs, and all three properties
 * are writable.
 */
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
  public class CustomDrawSampleEventArgs
  {
    private Graphics _graphics;
    private Rectangle _drawArea;
    private Color _backColor;

    public Graphics Graphics { get { return _graphics; } set { _graphics = value; } }
    public Rectangle DrawArea { get { return _drawArea; } set { _drawArea = value; } }
    public Color BackColor { get { return _backColor; } set { _backColor = value; } }

    public CustomDrawSampleEventArgs(Graphics graphics, Rectangle drawArea, Color backColor)
    {
      _graphics = graphics;
      _drawArea = drawArea;
      _backColor = backColor;
    }
  }
}
