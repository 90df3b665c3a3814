/*
 * Carries read-only references to the layer, grapher, graphics, clip area and shape enumerator
 * that CustomRenderer.Prepare hands to BeforeCustomRenderer subscribers before any shape is drawn.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;

namespace Lorbefen.MediaGis.Core
{
  public class BeforeCustomRendererEventArgs : EventArgs
  {
    private Layer _layer;
    private Grapher _grapher;
    private Graphics _graphics;
    private RectReal _clipArea;
    private IShapeEnumerator _enumerator;

    public Layer Layer { get { return _layer; } }
    public Grapher Grapher { get { return _grapher; } }
    public Graphics Graphics { get { return _graphics; } }
    public RectReal ClipArea { get { return _clipArea; } }
    public IShapeEnumerator Enumerator { get { return _enumerator; } }


    /// <summary>
    /// Stores each argument as given without checks, so a null enumerator from the four-argument
    /// Prepare stays null.
    /// </summary>
    public BeforeCustomRendererEventArgs(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea,
                                         IShapeEnumerator enumerator)
    {
      _layer = layer;
      _grapher = grapher;
      _graphics = graphics;
      _clipArea = clipArea;
      _enumerator = enumerator;
    }
  }
}
