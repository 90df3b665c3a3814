/*
 * Maps between world coordinates and device pixels. ViewportArea holds the pixel rectangle, and
 * CurrentParams holds the visible world window, its midpoint and per-axis scales in pixels per
 * world unit. Window derives OriginalParams and CurrentParams from the current ViewportArea, so
 * the viewport must be set first for the scales to fit it. Zoom, SetViewTo and ReCentre then
 * reshape CurrentParams, saving the previous view on a bounded stack unless InUpdate is set, and
 * Pop restores it. The other methods convert points, distances and sizes between world units,
 * pixels, typographic points, inches and millimetres, using printer or screen DPI by IsPrinter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Класс - преобразователь графиков
  /// </summary>
  /// 
  public class Grapher: ICloneable
  {
    /// <summary>
    /// Pixel rectangle of the output. The SetViewPort overloads store left in Emin.X, right in
    /// Emax.X, top in Emax.Y and bottom in Emin.Y, so pixel Y is stored opposite to world Y.
    /// </summary>
    private RectReal _ViewportArea;
    /// <summary>
    /// When true, Window and SetViewTo use one scale for both axes.
    /// </summary>
    private bool _PreserveAspectRatio = true;
    private bool _IsPrinter;
    private bool _UseHistory = true;
    /// <summary>
    /// Earlier CurrentParams values saved by Push and restored by Pop.
    /// </summary>
    private Stack<TransformParams> _ViewsHistory;
    /// <summary>
    /// While true, Zoom, SetViewTo and ReCentre skip Push; Pop and SetViewTo set it around nested
    /// calls so one action records at most one history entry.
    /// </summary>
    private bool _InUpdate = false;
    /// <summary>
    /// Base view computed by Window from the world extent and the viewport.
    /// </summary>
    public TransformParams OriginalParams;
    /// <summary>
    /// The view every conversion reads: VisualWindow is the visible world rectangle, MidPoint its
    /// centre, XScale and YScale pixels per world unit.
    /// </summary>
    public TransformParams CurrentParams;
    private float _ScreenDpiX;
    private float _ScreenDpiY;
    private float _PrinterDpiX;
    private float _PrinterDpiY;
    /// <summary>
    /// Holds Change subscribers; Clone builds a new instance, so subscribers stay with the
    /// original.
    /// </summary>
    private EventHandlerList _Handlers = new EventHandlerList();

    public RectReal ViewportArea { get { return _ViewportArea; } set { _ViewportArea = value; } }
    public bool PreserveAspectRatio { get { return _PreserveAspectRatio; } set { _PreserveAspectRatio = value; } }
    public bool IsPrinter { get { return _IsPrinter; } set { _IsPrinter = value; } }
    public bool UseHistory { get { return _UseHistory; } set { _UseHistory = value; } }
    public Stack<TransformParams> ViewsHistory { get { return _ViewsHistory; } set { _ViewsHistory = value; } }
    public bool InUpdate { get { return _InUpdate; } set { _InUpdate = value; } }
    public float ScreenDpiX { get { return _ScreenDpiX; } set { _ScreenDpiX = value; } }
    public float ScreenDpiY { get { return _ScreenDpiY; } set { _ScreenDpiY = value; } }
    public float PrinterDpiX { get { return _PrinterDpiX; } set { _PrinterDpiX = value; } }
    public float PrinterDpiY { get { return _PrinterDpiY; } set { _PrinterDpiY = value; } }

    public event EventHandler Change
    {
      add { _Handlers.AddHandler("Change", value); }
      remove { _Handlers.RemoveHandler("Change", value); }
    }

    /// <summary>
    /// Raised after Window, Zoom and ReCentre, and by SetViewTo when the requested window equals
    /// the current one.
    /// </summary>
    public void OnChange()
    {
      EventHandler handler = (EventHandler)_Handlers["Change"];
      if (handler != null)
        handler(this, EventArgs.Empty);
    }
    #region GR_ConstructorsAndDestructor
    /// <summary>
    /// Copies only the printer flag and DPI values; view state and viewport start at their defaults
    /// with an empty history, and Clone copies the rest.
    /// </summary>
    public Grapher(Grapher grapher) : this(grapher.IsPrinter, grapher.ScreenDpiX, grapher.ScreenDpiY, grapher.PrinterDpiX, grapher.PrinterDpiY) { }
    /// <summary>
    /// Screen grapher with printer DPI preset to 600 on both axes.
    /// </summary>
    public Grapher(float scrDpiX, float scrDpiY) : this(false, scrDpiX, scrDpiY, 600, 600) { }
    #endregion

    public Grapher(bool isPrinter, float scrDpiX, float scrDpiY, float prnDpiX, float prnDpiY)
    {
      _IsPrinter = isPrinter;
      _ScreenDpiX = scrDpiX;
      _ScreenDpiY = scrDpiY;
      _PrinterDpiX = prnDpiX;
      _PrinterDpiY = prnDpiY;
      _ViewsHistory = new Stack<TransformParams>();
    }

    #region GR_Methods

    /// <summary>
    /// Vertical printer-to-screen DPI ratio, e.g. 600 / 96 = 6.25 printer dots per screen pixel.
    /// </summary>
    public float PrinterFactor()
    {
      return (_PrinterDpiY / _ScreenDpiY);
    }

    /// <summary>
    /// Printer values when IsPrinter is set, otherwise screen values.
    /// </summary>
    public float DpiX
    {
      get
      {
        if (_IsPrinter)
          return _PrinterDpiX;
        return _ScreenDpiX;
      }
    }

    public float DpiY
    {
      get
      {
        if (_IsPrinter)
          return _PrinterDpiY;
        return _ScreenDpiY;
      }
    }
    #endregion
    #region GR_VIEW_WINDOW_CONTROL
    /// <summary>
    /// Окно вывода может быть проекцией геометрической области, однако связанной с ней преобразованием
    /// при этом, соотношение ( ViewWin.Width() / ViewWin.Height() ) != ( X_Scale / Y_Scale )
    /// </summary>
    public RectReal VisualWindow
    {
      get { return CurrentParams.VisualWindow; }
      set { CurrentParams.VisualWindow = value; }
    }

    /// <summary>
    /// Takes view, viewport and printer flag from source and empties this instance's own history;
    /// DPI, PreserveAspectRatio and UseHistory keep their current values.
    /// </summary>
    public void CopyFrom(Grapher source)
    {
      OriginalParams = source.OriginalParams;
      CurrentParams = source.CurrentParams;
      _ViewportArea = source._ViewportArea;
      _IsPrinter = source._IsPrinter;
      _InUpdate = false;
      _ViewsHistory.Clear();

    }

    /// <summary>
    /// The stack is capped at Globals.Preferences.MaxSavedViews; when full, Pop drops the top
    /// entry, the most recently saved view, before the current view is pushed.
    /// </summary>
    public void Push()
    {
      if (!_UseHistory)
        return;
      TransformParams view;
      if (_ViewsHistory.Count > 0)
        if (_ViewsHistory.Count >= Globals.Preferences.MaxSavedViews)
          _ViewsHistory.Pop();

      view = CurrentParams;
      _ViewsHistory.Push(view);
    }

    /// <summary>
    /// Reapplies the restored window through SetViewTo with InUpdate set, so the restore itself is
    /// not pushed back onto the history.
    /// </summary>
    public void Pop()
    {
      if (!_UseHistory || (_ViewsHistory.Count == 0))
        return;
      CurrentParams = _ViewsHistory.Pop();
      _InUpdate = true;
      SetViewTo(CurrentParams.VisualWindow);
      _InUpdate = false;
    }

    public bool CanPop()
    {
      return (_UseHistory && (_ViewsHistory.Count > 0));
    }

    /// <summary>
    /// Zooms about the current midpoint.
    /// </summary>
    public void Zoom(double factor)
    {
      Zoom(factor, CurrentParams.MidPoint);
    }

    /// <summary>
    /// Scales about midPoint: factor 0.5 halves the visible width (ZoomIn passes 0.85). The pixel
    /// span is kept, so the window width becomes old width * factor.
    /// </summary>
    public void Zoom(double factor, PointReal midPoint)
    {
      // dx and dy are the current window size in pixels; dividing them by the new scales keeps
      // that pixel span, e.g. a 100-unit window at XScale 2 spans 200 pixels, factor 0.5 gives
      // XScale 4, and 200 / 4 = 50 units centred on midPoint.
      double dx, dy;

      // A zero or negative factor is ignored without touching history or raising Change.
      if (factor <= 0)
        return;
      if (!_InUpdate)
        Push();

      CurrentParams.MidPoint.X = midPoint.X;
      CurrentParams.MidPoint.Y = midPoint.Y;
      dx = (CurrentParams.VisualWindow.Emax.X - CurrentParams.VisualWindow.Emin.X) * CurrentParams.XScale;
      dy = (CurrentParams.VisualWindow.Emax.Y - CurrentParams.VisualWindow.Emin.Y) * CurrentParams.YScale;
      CurrentParams.XScale /= factor;
      CurrentParams.YScale /= factor;

      CurrentParams.VisualWindow.Emax.X = CurrentParams.MidPoint.X + dx / CurrentParams.XScale / 2.0;
      CurrentParams.VisualWindow.Emin.X = CurrentParams.MidPoint.X - dx / CurrentParams.XScale / 2.0;
      CurrentParams.VisualWindow.Emax.Y = CurrentParams.MidPoint.Y + dy / CurrentParams.YScale / 2.0;
      CurrentParams.VisualWindow.Emin.Y = CurrentParams.MidPoint.Y - dy / CurrentParams.YScale / 2.0;

      OnChange();
    }
    #endregion

    #region GR_TRANSFORMATIONS_IO
    /// <summary>
    /// Задать окно вывода в пикселах
    /// </summary>
    public void SetViewPort(double left, double top, double right, double bottom)
    {
      // Top goes into Emax.Y and bottom into Emin.Y, matching how the conversions read the
      // viewport.
      _ViewportArea.Emin.X = left;
      _ViewportArea.Emax.Y = top;
      _ViewportArea.Emax.X = right;
      _ViewportArea.Emin.Y = bottom;
    }

    public void SetViewPort(RectReal viewport)
    {
      _ViewportArea = viewport;
    }

    /// <summary>
    /// Viewport with its top-left at pixel (0, 0).
    /// </summary>
    public void SetViewPort(Size size)
    {
      _ViewportArea.Emin.X = 0.0;
      _ViewportArea.Emax.Y = 0.0;
      _ViewportArea.Emax.X = size.Width;
      _ViewportArea.Emin.Y = size.Height;
    }

    /// <summary>
    /// Right and bottom are Left + Width and Top + Height, one past the last pixel inside the
    /// rectangle.
    /// </summary>
    public void SetViewPort(Rectangle area)
    {
      _ViewportArea.Emin.X = area.Left;
      _ViewportArea.Emax.Y = area.Top;
      _ViewportArea.Emax.X = area.Left + area.Width;
      _ViewportArea.Emin.Y = area.Top + area.Height;
    }

    /// <summary>
    /// Задать область в метрах, соответствующую основному окну вывода
    /// </summary>
    /// <param name="xi">minimum  x coordinate, in meters</param>
    /// <param name="xf">maximum x- result, meters</param>
    /// <param name="yi">minimum Y - result, meters</param>
    /// <param name="yf">maximum y - result, meters</param>
    public void Window(double xi, double xf, double yi, double yf)
    {
      TransformParams saveParams = OriginalParams;
      try
      {
        // Pixel counts include both edge pixels, e.g. viewport 0..799 by 0..599 gives 800 by 600,
        // and world 0..1000 by 0..500 then gives xfactor 0.8 and yfactor 1.2; a world axis of zero
        // length gets factor 1.
        double xPixels = Math.Abs(_ViewportArea.Xmax - _ViewportArea.Xmin) + 1;
        double yPixels = Math.Abs(_ViewportArea.Ymax - _ViewportArea.Ymin) + 1;
        double xm = xf - xi;
        double xfactor = xm != 0 ? xPixels / Math.Abs(xm) : 1;
        double ym = yf - yi;
        double yfactor = ym != 0 ? yPixels / Math.Abs(ym) : 1;

        // The smaller factor lets the whole requested extent fit; in the example both scales
        // become 0.8.
        if (_PreserveAspectRatio)
        {
          double factor = yfactor < xfactor ? yfactor : xfactor;
          // Returns before CurrentParams is set or Change raised.
          if (factor == 0)
            return;

          OriginalParams.XScale = factor;
          OriginalParams.YScale = factor;
        }
        else
        {
          OriginalParams.XScale = xfactor;
          OriginalParams.YScale = yfactor;
        }

        OriginalParams.MidPoint.X = (xf + xi) / 2.0;
        OriginalParams.MidPoint.Y = (yf + yi) / 2.0;

        // The window is rebuilt from the full pixel span, so the axis with spare pixels shows more
        // than requested: in the example X stays 0..1000 while Y becomes 250 ± 375, that is
        // -125..625.
        OriginalParams.VisualWindow.Emin.X = OriginalParams.MidPoint.X - (xPixels / 2.0 / OriginalParams.XScale);
        OriginalParams.VisualWindow.Emax.X = OriginalParams.MidPoint.X + (xPixels / 2.0 / OriginalParams.XScale);
        OriginalParams.VisualWindow.Emin.Y = OriginalParams.MidPoint.Y - (yPixels / 2.0 / OriginalParams.YScale);
        OriginalParams.VisualWindow.Emax.Y = OriginalParams.MidPoint.Y + (yPixels / 2.0 / OriginalParams.YScale);
      }
      catch (Exception e)
      {
        // The previous base view is restored and the error reported; CurrentParams is still set
        // from OriginalParams and Change still raised below.
        OriginalParams = saveParams;
        Globals.Preferences.OnGeneralError(e, false);
      }

      CurrentParams = OriginalParams;

      OnChange();
    }

    /// <summary>
    /// Same as Window, then empties the view history.
    /// </summary>
    public void SetWindow(double xi, double xf, double yi, double yf)
    {
      Window(xi, xf, yi, yf);
      _ViewsHistory.Clear();
    }

    public void SetWindow(RectReal area)
    {
      Window(area.Emin.X, area.Emax.X, area.Emin.Y, area.Emax.Y);
      _ViewsHistory.Clear();
    }

    /// <summary>
    /// Установить отображаемую область в соответствии с переданной в параметре WinView
    /// </summary>
    public void SetViewTo(RectReal viewWin)
    {
      // The request is normalised; an empty or invalid rectangle is replaced by RectReal.Default.
      RectReal visualWindow = viewWin;
      visualWindow.Normalize();
      if (visualWindow.IsEmpty() || visualWindow.IsInvalid())
        visualWindow = RectReal.Default;
      // An unchanged window only raises Change; nothing is pushed.
      if (visualWindow == CurrentParams.VisualWindow)
      {
        OnChange();
        return;
      }
      if (!_InUpdate)
        Push();
      //преобразуем окно вывода к новым координатам
      double deltaX = visualWindow.Emax.X - visualWindow.Emin.X;
      double deltaY = visualWindow.Emax.Y - visualWindow.Emin.Y;
      // Ratios of requested to current world extent; the new window keeps the current pixel span
      // and is resized by these ratios.
      double dx = Math.Abs(CurrentParams.VisualWindow.Emax.X - CurrentParams.VisualWindow.Emin.X);
      double dy = Math.Abs(CurrentParams.VisualWindow.Emax.Y - CurrentParams.VisualWindow.Emin.Y);
      // With no current width or height both scales reset to 1 and the method returns without
      // setting a window or raising Change; any Push above has already happened.
      if ((dx == 0) || (dy == 0))
      {
        CurrentParams.XScale = 1;
        CurrentParams.YScale = 1;
        return;
      }
      
      double xScale = deltaX / dx;
      double yScale = deltaY / dy;
      double xNewScale;
      double yNewScale;

      // With aspect kept, the larger ratio lets the request fit on both axes, e.g. current 100 by
      // 50 and request 50 by 50 give ratios 0.5 and 1, so both become 1 and the window stays 100
      // by 50, wider than requested and centred on its width.
      if (_PreserveAspectRatio)
      {
        xNewScale = xScale > yScale ? xScale : yScale;
        yNewScale = xNewScale;
      }
      else
      {
        xNewScale = xScale;
        yNewScale = yScale;
      }

      CurrentParams.VisualWindow.Emin.X = visualWindow.Emin.X - (dx * xNewScale - deltaX) / 2; //центрируем по ширине
      // The top edge is aligned with the request; ReCentre below then moves the window onto the
      // request's centre.
      CurrentParams.VisualWindow.Emax.Y = visualWindow.Emax.Y;

      CurrentParams.VisualWindow.Emax.X = CurrentParams.VisualWindow.Emin.X + (dx * xNewScale);
      CurrentParams.VisualWindow.Emin.Y = CurrentParams.VisualWindow.Emax.Y - (dy * yNewScale);

      CurrentParams.MidPoint.X = (CurrentParams.VisualWindow.Emin.X + CurrentParams.VisualWindow.Emax.X) / 2.0;
      CurrentParams.MidPoint.Y = (CurrentParams.VisualWindow.Emin.Y + CurrentParams.VisualWindow.Emax.Y) / 2.0;
      // Scales are divided by the same ratio the window was resized by, so its pixel span stays
      // the same.
      CurrentParams.XScale /= xNewScale;
      CurrentParams.YScale /= yNewScale;

      // InUpdate keeps ReCentre from pushing a second entry; ReCentre raises Change.
      _InUpdate = true;
      ReCentre((viewWin.Emin.X + viewWin.Emax.X) / 2.0, (viewWin.Emin.Y + viewWin.Emax.Y) / 2.0);
      _InUpdate = false;
    }

    /// <summary>
    /// Moves the window so its centre is (mx, my), keeping its size and scales.
    /// </summary>
    public void ReCentre(double mx, double my)
    {
      if (!_InUpdate)
        Push();

      CurrentParams.MidPoint.X = mx;
      CurrentParams.MidPoint.Y = my;

      double dx = (CurrentParams.VisualWindow.Emax.X - CurrentParams.VisualWindow.Emin.X) / 2.0;
      double dy = (CurrentParams.VisualWindow.Emax.Y - CurrentParams.VisualWindow.Emin.Y) / 2.0;
      CurrentParams.VisualWindow.Emin.X = mx - dx;
      CurrentParams.VisualWindow.Emax.X = mx + dx;
      CurrentParams.VisualWindow.Emin.Y = my - dy;
      CurrentParams.VisualWindow.Emax.Y = my + dy;

      OnChange();
    }
    #endregion


    #region GR_CONVERSIONS
    /// <summary>
    /// Преобразование экранных - в мировые
    /// </summary>
    public PointReal PointToReal(Point point)
    {
      // Inverse of RealToPoint: pixel offsets from the viewport's left and top are divided by the
      // scales, and Y is subtracted from the window's top because pixel Y grows downward, e.g.
      // viewport left 0, window Emin.X 100, XScale 2 and pixel X 50 give 125.
      return new PointReal(CurrentParams.VisualWindow.Emin.X + (point.X - _ViewportArea.Emin.X) / CurrentParams.XScale,
        CurrentParams.VisualWindow.Emax.Y - (point.Y - _ViewportArea.Emax.Y) / CurrentParams.YScale);
    }

    public PointReal PointToReal(PointF point)
    {
      return new PointReal(CurrentParams.VisualWindow.Emin.X + (point.X - _ViewportArea.Emin.X) / CurrentParams.XScale,
        CurrentParams.VisualWindow.Emax.Y - (point.Y - _ViewportArea.Emax.Y) / CurrentParams.YScale);
    }

    /// <summary>
    /// Преобразование мировых - в экранные
    /// </summary>
    public Point RealToPoint(PointReal point)
    {
      // Offsets from the window's left and top edges are scaled to pixels and rounded to the
      // nearest whole pixel.
      double dx = point.X - CurrentParams.VisualWindow.Emin.X;
      double dy = CurrentParams.VisualWindow.Emax.Y - point.Y;
      return new Point((int)Math.Round(_ViewportArea.Emin.X + dx * CurrentParams.XScale),
        (int)Math.Round(_ViewportArea.Emax.Y + dy * CurrentParams.YScale));
    }

    /// <summary>
    /// Same mapping as RealToPoint, returned as floats but still rounded to whole pixels.
    /// </summary>
    public PointF RealToPointF(PointReal point)
    {
      return new PointF((float)Math.Round(_ViewportArea.Emin.X + (point.X - CurrentParams.VisualWindow.Emin.X) * CurrentParams.XScale),
        (float)Math.Round(_ViewportArea.Emax.Y + (CurrentParams.VisualWindow.Emax.Y - point.Y) * CurrentParams.YScale));
    }

    public RectReal RectToReal(Rectangle rect)
    {
      // The top-left pixel maps to the larger world Y, so the result is normalised.
      RectReal r = new RectReal(PointToReal(new Point(rect.Left, rect.Top)), PointToReal(new Point(rect.Right, rect.Bottom)));
      r.Normalize();

      return r;
    }

    public RectReal RectToReal(RectangleF rect)
    {
      RectReal r = new RectReal(PointToReal(new PointF(rect.Left, rect.Top)), PointToReal(new PointF(rect.Right, rect.Bottom)));
      r.Normalize();

      return r;
    }

    public Rectangle RealToRect(RectReal rect)
    {
      RectReal r = rect;
      r.Normalize();
      // After normalising, Emin maps to the bottom-left pixel and Emax to the top-right, so p2.Y
      // is the top edge; width and height count both edge pixels and are clamped at 0.
      Point p1 = RealToPoint(r.Emin);
      Point p2 = RealToPoint(r.Emax);
      return new Rectangle(p1.X, p2.Y, Math.Max(0, p2.X - p1.X + 1), Math.Max(0, p1.Y - p2.Y + 1));
    }

    public RectangleF RealToRectF(RectReal rect)
    {
      RectReal r = rect;
      r.Normalize();
      PointF p1 = RealToPointF(r.Emin);
      PointF p2 = RealToPointF(r.Emax);
      return new RectangleF(p1.X, p2.Y, Math.Max(0, p2.X - p1.X + 1), Math.Max(0, p1.Y - p2.Y));
    }

    /// <summary>
    /// Преобразование расстояния из пикселов в метры ( горизонтальное )
    /// </summary>
    public double DistToRealX(float value)
    {
      // World units per viewport pixel times value; a zero-width viewport counts as 1, e.g. a
      // 1000-unit window over viewport 0..800 gives 1.25, so 10 pixels are 12.5 units.
      double k = Math.Abs(_ViewportArea.Xmax - _ViewportArea.Xmin);
      if (k == 0)
        k = 1;
      return (CurrentParams.VisualWindow.Xmax - CurrentParams.VisualWindow.Xmin) / k * value;
    }

    /// <summary>
    /// Преобразование расстояния из пикселов в метры ( вертикальное)
    /// </summary>
    public double DistToRealY(float value)
    {
      // Vertical counterpart of DistToRealX.
      double k = Math.Abs(_ViewportArea.Ymax - _ViewportArea.Ymin);
      if (k == 0)
        k = 1;
      return (CurrentParams.VisualWindow.Ymax - CurrentParams.VisualWindow.Ymin) / k * value;
    }

    /// <summary>
    /// Преобразование расстояния из метров в пикселы ( горизонтальное )
    /// </summary>
    public float RealToDistX(double value)
    {
      // Inverse of DistToRealX; a zero value returns 0 without dividing.
      return value == 0 ? 0 : (float)(value / (CurrentParams.VisualWindow.Emax.X - CurrentParams.VisualWindow.Emin.X) * Math.Abs(_ViewportArea.Emax.X - _ViewportArea.Emin.X));
    }

    /// <summary>
    /// Преобразование расстояния из метров в пикселы ( вертикальное)
    /// </summary>
    public float RealToDistY(double value)
    {
      return value == 0 ? 0 : (float)(value / (CurrentParams.VisualWindow.Emax.Y - CurrentParams.VisualWindow.Emin.Y) * Math.Abs(_ViewportArea.Emax.Y - _ViewportArea.Emin.Y));
    }

    /// <summary>
    /// Extension: прямые преобразования (для удобства) из маштабированных значений
    /// только для случая GdiPlus_PointUnits == Unit_Pixel
    /// </summary>
    public double PointsToRealX(float value)
    {
      return DistToRealX(PointsToPixelsX(value));
    }

    public double PointsToRealY(float value)
    {
      return DistToRealY(PointsToPixelsY(value));
    }

    public float PointsToPixelsX(float value) // сколько пикселов приходится на точку GDI+
    {
      // On a printer the result is in hundredths of an inch at 72 points per inch; on screen it is
      // pixels at DpiX, e.g. 12 points at 96 DPI give 16 pixels.
      return _IsPrinter ? value / 72 * 100 : value * DpiX / 72; //72 = PointsUnitsPerInch;
    }

    public float PointsToPixelsY(float value)// сколько пикселов приходится на точку GDI+
    {
      return _IsPrinter ? value / 72 * 100 : value * DpiY / 72;//72 = GdiPlus_PointUnitsPerInch;
    }


    /// <summary>
    /// Extension: прямые преобразования (для удобства) в маштабированные значения
    /// только для случая GdiPlus_PointUnits == Unit_Pixel
    /// </summary>
    public float RealToPointsX(double value)
    {
      // On a printer the world value is multiplied by 72 directly; on screen it goes to pixels
      // through the view, then to points at DpiX.
      return (float)(_IsPrinter ? value * 72 : RealToDistX(value) * 72 / DpiX); //72 = PointsUnitsPerInch;
    }

    public float RealToPointsY(double value)
    {
      return (float)(_IsPrinter ? value * 72 : RealToDistY(value) * 72 / DpiY);//72 = GdiPlus_PointUnitsPerInch;
    }

    /// <summary>
    /// Uses the vertical axis for every unit type; Points and unlisted types are returned
    /// unchanged.
    /// </summary>
    public double GetSizeInPoints(Unit value)
    {
      switch (value.UnitType)
      {
        case UnitType.World:
          return RealToPointsY(value.Value);
        case UnitType.Points:
          return value.Value;
        case UnitType.Pixel:
          return RealToPointsY(DistToRealY((float)value.Value));
        default:
          return value.Value;
      }
    }

    /// <summary>
    /// Converts through the vertical axis; types other than Points and Pixel are returned as they
    /// are.
    /// </summary>
    public double GetRealSize(Unit value)
    {
      switch (value.UnitType)
      {
        case UnitType.Points:
          return PointsToRealY((float)value.Value);
        case UnitType.Pixel:
          return DistToRealY(((float)value.Value));
        default:
          return value.Value;
      }
    }

    public double InchesToRealX(float value)
    {
      // Inches become a whole number of pixels before the world conversion, e.g. 0.5 inch at 96
      // DPI is 48 pixels.
      return value == 0 ? 0 : DistToRealX((float)Math.Round((double)(DpiX * value)));
    }

    public double InchesToRealY(float value)
    {
      return value == 0 ? 0 : DistToRealY((float)Math.Round((double)(DpiY * value)));
    }

    public double MmsToRealX(float value)
    {
      // At 25.4 mm per inch, 10 mm at 96 DPI is 37.8, rounded to 38 pixels.
      return value == 0 ? 0 : DistToRealX((float)Math.Round((DpiX * value / 25.4)));
    }

    public double MmsToRealY(float value)
    {
      return value == 0 ? 0 : DistToRealY((float)Math.Round((DpiY * value / 25.4)));
    }

    public float DistToInchesX(float value)
    {
      return value == 0 ? 0 : value / DpiX;
    }

    public float DistToInchesY(float value)
    {
      return value == 0 ? 0 : Math.Abs(value) / DpiY;
    }

    /// <summary>
    /// из пикселов в миллиметры для DpiX == 96
    /// </summary>
    public float DistToMmsX(float value)
    {
      // Uses the absolute value, so a negative distance gives a positive length.
      return value == 0 ? 0 : Math.Abs(value) / DpiX * 25.4f;
    }

    /// <summary>
    /// из пикселов в миллиметры для DpiY == 96
    /// </summary>
    public float DistToMmsY(float value)
    {
      return value == 0 ? 0 : Math.Abs(value) / DpiY * 25.4f;
    }

    public float InchesToDistX(float value)
    {
      return value == 0 ? 0 : Math.Abs(value) * DpiX;
    }

    public float InchesToDistY(float value)
    {
      return value == 0 ? 0 : Math.Abs(value) * DpiY;
    }

    public float MmsToDistX(float value)
    {
      // Millimetres to inches at 25.4 per inch, then to pixels at DpiX.
      return value == 0 ? 0 : Math.Abs(value) / 25.4f * DpiX;
    }

    public float MmsToDistY(float value)
    {
      return value == 0 ? 0 : Math.Abs(value) / 25.4f * DpiY;
    }

    public float GetPixelsForPen(float lineWeight)
    {
      float lineSize = -1;

      if (!_IsPrinter)
      {
        // With ScalePen the weight is multiplied by the smaller pixels-per-world-unit ratio of the
        // two axes and kept at 1 or more; a non-positive weight gives -1, and without ScalePen the
        // weight is returned as given.
        if (Globals.Preferences.ScalePen)
        {
          if (lineWeight <= 0)
            return lineSize;
          float prX = (float)(_ViewportArea.Width / CurrentParams.VisualWindow.Width);
          float prY = (float)(_ViewportArea.Height / CurrentParams.VisualWindow.Height);
          float pr = prX < prY ? prX : prY;
          return Math.Max(1, lineWeight * pr);
        }

        return lineWeight;
      }

      if (lineWeight <= 0 || _ScreenDpiY <= 0)
        return lineSize;
      // Screen pixels become inches at the screen DPI, then printer dots, e.g. 2 at 96 and 600 DPI
      // gives 12.5; -1 comes back for a non-positive weight or screen DPI.
      float ptLineSize = lineWeight / _ScreenDpiY;
      return ptLineSize * _PrinterDpiY;
    }

    public Size RealToSize(SizeReal size)
    {
      // The casts truncate the pixel sizes toward zero.
      return new Size((int)RealToDistX(size.Width), (int)RealToDistY(size.Height));
    }

    public SizeF RealToSizeF(SizeReal size)
    {
      return new SizeF(RealToDistX(size.Width), RealToDistY(size.Height));
    }

    public SizeReal SizeToReal(Size size)
    {
      return new SizeReal(DistToRealX(size.Width), DistToRealY(size.Height));
    }

    public SizeReal SizeToReal(SizeF size)
    {
      return new SizeReal(DistToRealX(size.Width), DistToRealY(size.Height));
    }
    #endregion

    /// <summary>
    /// Same as the four-value Window on the rectangle's corners; unlike SetWindow(RectReal) it
    /// keeps the history.
    /// </summary>
    public void Window(RectReal area)
    {
      Window(area.Emin.X, area.Emax.X, area.Emin.Y, area.Emax.Y);
    }

    #region ICloneable Members

    /// <summary>
    /// The copy constructor supplies the printer flag and DPI; view state, viewport and history
    /// settings are copied here, the history starts empty and no Change subscribers are carried
    /// over.
    /// </summary>
    public object Clone()
    {
      Grapher g = new Grapher(this);
      g.ViewportArea = this.ViewportArea;
      g.PreserveAspectRatio = this.PreserveAspectRatio;
      g.UseHistory = this.UseHistory;
      g.OriginalParams = this.OriginalParams;
      g.CurrentParams = this.CurrentParams;
      g._ScreenDpiX = this._ScreenDpiX;
      g._ScreenDpiY = this._ScreenDpiY;
      g._PrinterDpiX = this._PrinterDpiX;
      g._PrinterDpiY = this._PrinterDpiY;
      g.ViewsHistory.Clear();
      g.InUpdate = false;

      return g;
    }

    #endregion
  }
}
