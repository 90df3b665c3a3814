/*
 * Declares the delegate for shape click notifications and its arguments, which pair the mouse data
 * (button, clicks, delta, X/Y and WX/WY) with the Layer and Oid of the clicked shape.
 */
using System;
using System.Windows.Forms;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Evento per la notifica del click sulle forme
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  public delegate void ShapeClickEventHandler(Object sender,ShapeClickEventArgs e);

  public class ShapeClickEventArgs : System.EventArgs
  {
    private MouseButtons _Button;
    private int _Clicks;
    private int _Delta;
    private int _X;
    private int _Y;
    private double _WX;
    private double _WY;
    private Layer _Layer;
    private int _Oid;
    /// <summary>
    /// Handled is the only field with a setter, so it is the one value handlers can pass back to
    /// whoever raised the event.
    /// </summary>
    private bool _Handled;

    public MouseButtons Button
    {
      get { return this._Button; }
    }

    public int Clicks
    {
      get { return this._Clicks; }
    }

    public int Delta
    {
      get { return this._Delta; }
    }

    public int X
    {
      get { return this._X; }
    }

    public int Y
    {
      get { return this._Y; }
    }

    public double WX
    {
      get { return this._WX; }
    }

    public double WY
    {
      get { return this._WY; }
    }

    public Layer Layer
    {
      get { return this._Layer; }
    }

    public int Oid
    {
      get { return this._Oid; }
    }

    public bool Handled
    {
      get { return this._Handled; }
      set { this._Handled = value; }
    }

    /// <summary>
    /// The initial Handled state comes from the caller rather than defaulting to false; Layer and
    /// Oid are stored as given, with no check that the oid exists in the layer.
    /// </summary>
    public ShapeClickEventArgs(MouseButtons button, int clicks, int delta, int x, int y, double wx, double wy, 
                               Layer layer, int oid, bool handled)
    {
      this._Button = button;
      this._Clicks = clicks;
      this._Delta = delta;
      this._X = x;
      this._Y = y;
      this._WX = wx;
      this._WY = wy;
      this._Layer = layer;
      this._Oid = oid;
      this._Handled = handled;
    }
  }
}
