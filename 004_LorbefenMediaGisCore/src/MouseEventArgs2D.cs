/*
 * Carries one mouse event's button, click count, delta and integer X/Y together with the double
 * WX/WY pair; every value is fixed by the constructor and exposed read-only.
 */
using System;
using System.Windows.Forms;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// MouseEventArgs2D serve per passare le proprietà del mouse con le coordinate UTM
  /// </summary>
  public class MouseEventArgs2D : EventArgs
  {
    private MouseButtons _button;
    private int _clicks;
    private int _delta;
    private int _x;
    private int _y;
    private double _wx;
    private double _wy;

    public MouseButtons Button
    {
      get { return this._button; }
    }

    public int Clicks
    {
      get { return this._clicks; }
    }

    public int Delta
    {
      get { return this._delta; }
    }

    public int X
    {
      get { return this._x; }
    }

    public int Y
    {
      get { return this._y; }
    }

    public double WX
    {
      get { return this._wx; }
    }

    public double WY
    {
      get { return this._wy; }
    }

    /// <summary>
    /// Arguments are stored as given, with no conversion between X/Y and WX/WY, so the caller must
    /// supply both coordinate pairs already computed.
    /// </summary>
    public MouseEventArgs2D(MouseButtons button, int clicks, int delta, int x, int y, double wx, double wy)
    {
      this._button = button;
      this._clicks = clicks;
      this._delta  = delta;
      this._x = x;
      this._y = y;
      this._wx = wx;
      this._wy = wy;
    }
  }
}
