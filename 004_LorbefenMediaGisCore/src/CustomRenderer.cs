/*
 * Renderer whose look comes from subscribers and from optional Pen and Brush overrides. Prepare
 * builds the base filter and then raises BeforeCustomRenderer. Draw skips shapes the filter
 * rejects and lets a CustomDraw subscriber take over entirely. Otherwise it applies the overrides
 * to the shape, asks BeforePaintShape whether to show it, draws it and raises AfterPaintShape.
 * UnPrepare disposes the Pen and Brush, so both must be assigned again before the next pass.
 */
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
  public class CustomRenderer : BaseRenderer
  {
    /// <summary>
    /// Once assigned, the pen and brush belong to this renderer: UnPrepare disposes them and resets
    /// the fields to null.
    /// </summary>
    private Pen fPen = null;
    private Brush fBrush = null;
    private SymbolStyle fSymbolStyle = null;

    #region Properties
    public Pen Pen
    {
      get { return fPen; }
      set { fPen = value; }
    }

    public Brush Brush
    {
      get { return fBrush; }
      set { fBrush = value; }
    }

    public SymbolStyle SymbolStyle
    {
      get { return fSymbolStyle; }
    }
    #endregion

    #region EventHandling

    /// <summary>
    /// Kept in the EventHandlerList inherited from BaseRenderer under its own string key, like the
    /// other events below.
    /// </summary>
    public event BeforeCustomRendererEventHandler BeforeCustomRenderer
    {
      add
      {
        this.handlers.AddHandler("BeforeCustomRenderer", value);
      }
      remove
      {
        this.handlers.RemoveHandler("BeforeCustomRenderer", value);
      }
    }
    public void OnBeforeCustomRenderer(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea, IShapeEnumerator enumerator)
    {
      BeforeCustomRendererEventHandler handler = (this.handlers["BeforeCustomRenderer"] as BeforeCustomRendererEventHandler);
      if (handler != null)
      {
        BeforeCustomRendererEventArgs e = new BeforeCustomRendererEventArgs(layer, grapher, graphics, clipArea, enumerator);
        handler(this, e);
      }
    }
    public bool OnIsBeforeCustomRenderer()
    {
      return ((this.handlers["BeforeCustomRenderer"] as BeforeCustomRendererEventHandler) != null);
    }

    public event BeforePaintShapeEventHandler BeforePaintShape
    {
      add
      {
        this.handlers.AddHandler("BeforePaintShape", value);
      }
      remove
      {
        this.handlers.RemoveHandler("BeforePaintShape", value);
      }
    }
    /// <summary>
    /// canShow starts true and takes whatever CanShow the subscribers leave in the event args, so
    /// with no subscriber the shape is always shown.
    /// </summary>
    public void OnBeforePaintShape(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal worldRect, ShapeDrawMode drawMode, out bool canShow)
    {
      canShow = true;
      BeforePaintShapeEventHandler handler = (this.handlers["BeforePaintShape"] as BeforePaintShapeEventHandler);
      if (handler != null)
      {
        BeforePaintShapeEventArgs e = new BeforePaintShapeEventArgs(layer, oid, shape, grapher, graphics, worldRect, drawMode, canShow);
        handler(this, e);
        canShow = e.CanShow;
      }
    }
    public bool OnIsBeforePaintShape()
    {
      return ((this.handlers["BeforePaintShape"] as BeforePaintShapeEventHandler) != null);
    }

    public event AfterPaintShapeEventHandler AfterPaintShape
    {
      add
      {
        this.handlers.AddHandler("AfterPaintShape", value);
      }
      remove
      {
        this.handlers.RemoveHandler("AfterPaintShape", value);
      }
    }
    public void OnAfterPaintShape(Layer layer, int oid, BaseShape shape, Grapher grapher, Bitmap bitmap, Graphics graphics, RectReal worldRect, ShapeDrawMode drawMode)
    {
      AfterPaintShapeEventHandler handler = (this.handlers["AfterPaintShape"] as AfterPaintShapeEventHandler);
      if (handler != null)
      {
        AfterPaintShapeEventArgs e = new AfterPaintShapeEventArgs(layer, oid, shape, grapher, graphics, worldRect, drawMode);
        handler(this, e);
      }
    }
    public bool OnIsAfterPaintShape()
    {
      return ((this.handlers["AfterPaintShape"] as AfterPaintShapeEventHandler) != null);
    }
    #endregion

    public override void DrawSample(Graphics graphics, Rectangle drawArea, Color backColor)
    {
      if (this.OnIsCustomDrawSample())
        this.OnCustomDrawSample(graphics, drawArea, backColor);
    }

    /// <summary>
    /// Subscribers run only after base preparation succeeds, so the filter solver already exists
    /// when BeforeCustomRenderer fires.
    /// </summary>
    public override bool Prepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea, IShapeEnumerator enumerator)
    {
      if (!base.Prepare(layer, grapher, graphics, clipArea, enumerator)) return false;
      this.OnBeforeCustomRenderer(layer, grapher, graphics, clipArea, enumerator);
      return true;
    }

    public override bool Draw(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode mode)
    {
      // The filter is tested before any subscriber runs, so a shape the expression rejects reaches
      // neither CustomDraw nor the paint events, and Draw returns false.
      if (Solver != null && !Solver.Expression.AsBoolean)
        return false;

      // A CustomDraw subscriber replaces the built-in drawing: pen, brush and paint events are
      // skipped, and the shape counts as drawn.
      if (this.OnIsCustomDraw())
      {
        this.OnCustomDraw(layer, oid, shape, grapher, graphics, clipArea, region, mode);
        return true;
      }

      // Overrides are written into the shape's own style objects, and only when both the shape's
      // style and the override exist.
      if (shape.PenStyle != null && fPen != null)
        shape.PenStyle.CustomPen = fPen;
      if (shape.BrushStyle != null && fBrush != null)
        shape.BrushStyle.CustomBrush = fBrush;
      if (shape.SymbolStyle != null && fSymbolStyle != null)
        shape.SymbolStyle = fSymbolStyle;
      
      // A veto from BeforePaintShape returns false before the shape is drawn and before
      // AfterPaintShape fires.
      bool canShow;
      this.OnBeforePaintShape(layer, oid, shape, grapher, graphics, clipArea, mode, out canShow);
      if (!canShow) return false;

      // The shape receives a null bitmap by reference, and AfterPaintShape is raised with null as
      // its bitmap argument.
      Bitmap fBmp = null;
      shape.Draw(grapher, ref fBmp, graphics, clipArea, region, mode);

      this.OnAfterPaintShape(layer, oid, shape, grapher, null, graphics, clipArea, mode);
      return true;
    }

    public override void UnPrepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea)
    {
      if (fPen != null)
      {
        fPen.Dispose();
        fPen = null;
      }
      if (fBrush != null)
      {
        fBrush.Dispose();
        fBrush = null;
      }
      if (fSymbolStyle != null)
      {
        fSymbolStyle = null;
      }
    }
  }
}
