/*
 * Base for renderers that draw one shape at a time. Prepare builds an optional boolean filter from
 * the Expression text, CanRender or a subclass Draw consults it for each shape, and UnPrepare
 * drops it, so the call order is Prepare, then Draw per shape, then UnPrepare. Drawing and legend
 * samples can be handed to CustomDraw and CustomDrawSample subscribers. Their handlers live in a
 * delegate field and in a protected EventHandlerList that subclasses reuse for their own events.
 * Expression, Legend, Frequency and Tag persist through a fixed binary layout that SaveToStream
 * and LoadFromStream share.
 */
using System;
using System.Drawing;
using Lorbefen.MediaGis.Core.Expressions;
using System.IO;
using System.ComponentModel;
using System.Threading;

namespace Lorbefen.MediaGis.Core
{
  public abstract class BaseRenderer
  {
    /// <summary>
    /// Built by Prepare and cleared by UnPrepare; null means no filter, so every shape passes
    /// CanRender.
    /// </summary>
    private ExpressionSolver _Solver;
    private string _Expression;
    private string _Legend;
    private int _Frequency;
    private int _Tag;
    private CustomDrawEventHandler CustomDrawEvent;

    #region Properties
    internal ExpressionSolver Solver
    {
      get { return _Solver; }
      set { _Solver = value; }
    }

    public string Expression
    {
      get { return _Expression; }
      set { _Expression = value; }
    }

    public string Legend
    {
      get { return _Legend; }
      set { _Legend = value; }
    }

    public int Frequency
    {
      get { return _Frequency; }
      set { _Frequency = value; }
    }

    public int Tag
    {
      get { return _Tag; }
      set { _Tag = value; }
    }
    #endregion

    #region CustomDraw
    /// <summary>
    /// Add and remove swap the delegate without a lock: each combines or removes against a snapshot
    /// and retries whenever CompareExchange finds that another thread changed the field in between.
    /// </summary>
    public event CustomDrawEventHandler CustomDraw
    {
      add
      {
        CustomDrawEventHandler prevHandler;
        CustomDrawEventHandler newHandler;
        do
        {
          prevHandler = CustomDrawEvent;
          newHandler = (CustomDrawEventHandler)Delegate.Combine(prevHandler, value);
        }
        while (Interlocked.CompareExchange<CustomDrawEventHandler>(ref CustomDrawEvent, newHandler, prevHandler) !=
               prevHandler);
      }
      remove
      {
        CustomDrawEventHandler prevHandler;
        CustomDrawEventHandler newHandler;
        do
        {
          prevHandler = CustomDrawEvent;
          newHandler = (CustomDrawEventHandler)Delegate.Remove(prevHandler, value);
        }
        while (Interlocked.CompareExchange<CustomDrawEventHandler>(ref CustomDrawEvent, newHandler, prevHandler) !=
              prevHandler);
      }
    }

    protected bool OnIsCustomDraw()
    {
      return CustomDrawEvent != null;
    }

    /// <summary>
    /// Returns true only when subscribers were called, which lets a caller fall back to its own
    /// drawing when it gets false.
    /// </summary>
    protected bool OnCustomDraw(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode mode)
    {
      if (CustomDrawEvent != null)
      {
        CustomDrawEventArgs e = new CustomDrawEventArgs(layer, oid, shape, grapher, graphics, clipArea, region, mode);
        CustomDrawEvent(this, e);
        return true;
      }
      else
        return false;
    }
    #endregion

    #region CustomDrawSample
    /// <summary>
    /// Subclasses share this list for their events. Each event uses one string literal as its key
    /// for add, remove and lookup, and EventHandlerList matches keys by reference, which works
    /// because identical literals are interned.
    /// </summary>
    protected EventHandlerList handlers = new EventHandlerList();

    public event CustomDrawSampleEventHandler CustomDrawSample
    {
      add
      {
        this.handlers.AddHandler("CustomDrawSample", value);
      }
      remove
      {
        this.handlers.RemoveHandler("CustomDrawSample", value);
      }
    }

    protected bool OnIsCustomDrawSample()
    {
      return (handlers["CustomDrawSample"] as CustomDrawSampleEventHandler != null);
    }

    protected bool OnCustomDrawSample(Graphics graphics, Rectangle drawArea, Color backColor)
    {
      CustomDrawSampleEventHandler handler = handlers["CustomDrawSample"] as CustomDrawSampleEventHandler;
      if (handler != null)
      {
        CustomDrawSampleEventArgs e = new CustomDrawSampleEventArgs(graphics, drawArea, backColor);
        handler(this, e);
        return true;
      }
      else
        return false;
    }
    #endregion

    /// <summary>
    /// Each inherited classs should override this method
    /// </summary>
    public virtual void DrawSample(Graphics graphics, Rectangle drawArea, Color backColor)
    {
      this.OnCustomDrawSample(graphics, drawArea, backColor);
    }

    /// <summary>
    /// Evaluates the parsed filter against whatever row the solver currently sees; with no solver,
    /// rendering is always allowed.
    /// </summary>
    public bool CanRender(Layer layer)
    {
      if (_Solver == null) return true;
      return _Solver.Expression.AsBoolean;
    }

    /// <summary>
    /// Each inherited classs should override this method if no custom draw is available
    /// </summary>
    public virtual bool Draw(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode mode)
    {
      return this.OnCustomDraw(layer, oid, shape, grapher, graphics, clipArea, region, mode);
    }

    /// <summary>
    /// Reads in the order SaveToStream writes: Int16 version, a flag byte and optional string for
    /// Expression, a flag byte and optional string for Legend, then Int32 Frequency and Int32 Tag.
    /// A zero flag yields null. An override that adds fields must read them in the same order its
    /// SaveToStream writes them.
    /// </summary>
    public virtual void LoadFromStream(BinaryReader r)
    {
      short version = r.ReadInt16();
      byte size = r.ReadByte();
      if (size != 0)
        _Expression = r.ReadString();
      else
        _Expression = null;

      if (r.ReadByte() != 0)
        _Legend = r.ReadString();
      else
        _Legend = null;

      _Frequency = r.ReadInt32();
      _Tag = r.ReadInt32();
    }

    public virtual void SaveToStream(BinaryWriter w)
    {
      short version = 100; // To add older ones
      w.Write(version);

      // Null, empty or whitespace-only text is written as a zero flag with no string, so it loads
      // back as null; for example a Legend of two spaces round-trips to null.
      byte size = (_Expression != null && _Expression.Trim().Length > 0) ? (byte)1 : (byte)0;
      w.Write(size);
      if (size != 0)
        w.Write(_Expression);

      size = (_Legend != null && _Legend.Trim().Length > 0) ? (byte)1 : (byte)0;
      w.Write(size);
      if (size != 0)
        w.Write(_Legend);

      w.Write(_Frequency);
      w.Write(_Tag);
    }

    public bool Prepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea)
    {
      // Passes no enumerator, so the solver built by the five-argument Prepare receives null for
      // it.
      return this.Prepare(layer, grapher, graphics, clipArea, null);
    }

    /// <summary>
    /// Each inherited classs should override this method for initialization
    /// </summary>
    public virtual bool Prepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea, IShapeEnumerator enumerator)
    {
      // Clearing first means that a renderer prepared again after its Expression was emptied runs
      // unfiltered rather than keeping an earlier solver.
      _Solver = null;
      if (layer != null && !String.IsNullOrEmpty(_Expression))
      {
        // The solver is bound to this layer and to the caller's enumerator; the expression must
        // parse to a Boolean, otherwise GisError is reported.
        _Solver = new ExpressionSolver(layer, enumerator);
        _Solver.ParseExpression(_Expression);
        if (_Solver.Expression == null || _Solver.Expression.ExpressionType != ExpressionType.Boolean)
          Globals.GisError(StringManager.Strings.Layer_WrongExpression);
      }
      return true;
    }

    /// <summary>
    /// Each inherited classs should override this method for clean up (like in/out files or records) 
    /// </summary>
    public virtual void UnPrepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea)
    {
      // With the solver gone, CanRender returns true for every shape until the next Prepare.
      if (_Solver != null)
        _Solver = null;
    }
  }
}
