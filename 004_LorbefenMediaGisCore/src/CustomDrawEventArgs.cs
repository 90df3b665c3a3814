/*
 * Carries one shape's draw request to a custom-draw handler. It holds the layer, the shape and its
 * oid, the Grapher for coordinate conversion, the target Graphics, the world clip area and the
 * draw mode.
 */
using System;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
  public class CustomDrawEventArgs: EventArgs
  {
    private Layer _Layer;
    private int _Oid;
    private BaseShape _Shape;
    private Grapher _Grapher;
    private Graphics _Graphics;
    private ShapeDrawMode _DrawMode;
    private RectReal _ClipArea;

    public Layer Layer { get { return _Layer; } }
    public int Oid { get { return _Oid; } }
    public BaseShape Shape { get { return _Shape; } }
    public Grapher Grapher { get { return _Grapher; } }
    public Graphics Graphics { get { return _Graphics; } }
    /// <summary>
    /// This is the only writable member, so a handler can replace the clip region that the
    /// constructor received.
    /// </summary>
    public Region Region { get; set; }
    public ShapeDrawMode DrawMode { get { return _DrawMode; } }
    public RectReal ClipArea { get { return _ClipArea; } }

    public CustomDrawEventArgs(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clip, 
      Region region, ShapeDrawMode drawMode)
    {
      _Layer = layer;
      _Oid = oid;
      _Shape = shape;
      _Grapher = grapher;
      _Graphics = graphics;
      _ClipArea = clip;
      _DrawMode = drawMode;
      Region = region;
    }
  }
}
