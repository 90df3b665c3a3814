/*
 * Implements a hand tool that pans the track control's view by dragging with the left or middle
 * mouse button. MouseDown records the start point, opens an update on the control and prepares an
 * off-screen bitmap copied from the control's back buffer. Each MouseMove past a small threshold
 * redraws a preview: the back buffer is shifted by the drag offset, and the strips it uncovers are
 * filled and then painted from a shifted copy of the grapher. MouseUp commits the last previewed
 * offset to the control's grapher, clamped to the model's left and top bounds, and closes the
 * update. Return or Escape cancels any open update and marks the action finished.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.CommanderCore
{
  /// <summary>
  /// Hand tool implementation
  /// Implements moving a map or model area relative to the current view/zoom 
  /// level by means of a hand tool. 
  /// </summary>
  public class ScrollAction : TrackAction
  {
    /// <summary>
    /// Client point where the drag began; every preview and the final pan are measured from it.
    /// </summary>
    private Point _Origin;
    /// <summary>
    /// Last point actually previewed, so the committed pan matches what was last drawn rather than
    /// the release point.
    /// </summary>
    private Point _Last;
    /// <summary>
    /// True only from a qualifying MouseDown until MouseUp or a Return/Escape key; gates MouseMove
    /// and Paint.
    /// </summary>
    private bool _Scrolling;
    /// <summary>
    /// Off-screen frame sized like the control's back buffer; it exists between
    /// Initialize/MouseDown and Finalized, and while present all preview drawing goes here first.
    /// </summary>
    private Bitmap _Buffer;
    private System.ComponentModel.IContainer components;

    public ScrollAction()
    {
      InitializeComponent();
      Init();
    }

    public ScrollAction(System.ComponentModel.IContainer container)
    {
      container.Add(this);
      InitializeComponent();
      Init();
    }

    /// <summary>
    /// Shared by both constructors, so handlers and the idle cursor are set up the same way either
    /// way.
    /// </summary>
    private void Init()
    {
      MouseDown += new MouseEventHandler(HandScrollAction_MouseDown);
      MouseUp += new MouseEventHandler(HandScrollAction_MouseUp);
      MouseMove += new MouseEventHandler(HandScrollAction_MouseMove);
      KeyPress += new KeyPressEventHandler(HandScrollAction_KeyPress);
      Initialize += new System.EventHandler(HandScrollAction_Initialize);
      Finalized += new System.EventHandler(HandScrollAction_Finalize);
      Paint += new System.Windows.Forms.PaintEventHandler(HandScrollAction_Paint);
      Cursor = GlobalResources.crScrollUp;
      Caption = "Press Pick button and move the mouse to pan";
    }

    private void HandScrollAction_MouseDown(object sender, MouseEventArgs e)
    {
      if(Commander.TrackControl == null)
        return;
      // Either flag in the button mask starts a drag; right or other buttons alone are ignored.
      if ((e.Button & System.Windows.Forms.MouseButtons.Left) == 0 &&
        (e.Button & System.Windows.Forms.MouseButtons.Middle) == 0)
        return;
      Commander.TrackControl.Cursor = GlobalResources.crScrollDown;
      _Origin = new Point(e.X, e.Y);
      _Last = _Origin;
      _Scrolling = true;
      // This update is closed by MouseUp with EndUpdate or CancelUpdate, or cancelled by
      // Return/Escape.
      Commander.TrackControl.BeginUpdate();
      AdjustBufferBitmap();
    }

    /// <summary>
    /// Corners are inclusive, so x1 = 0, x2 = 9 fills 10 pixels.
    /// </summary>
    private void AreaFillRect(Graphics graphics, Brush b, int x1, int y1, int x2, int y2)
    {
      graphics.FillRectangle(b, x1, y1, x2 - x1 + 1, y2 - y1 + 1);
    }

    /// <summary>
    /// Clips to the inclusive rectangle, converts it to model coordinates with the given (shifted)
    /// grapher and repaints only the tracks there; the clip is reset in finally so later drawing on
    /// the same Graphics is not restricted.
    /// </summary>
    private void PaintArea(Grapher grapher, Graphics graphics, int x1, int y1, int x2, int y2)
    {
      Rectangle R = new Rectangle(x1, y1, x2 - x1 + 1, y2 - y1 + 1);
      using (Region region = new Region(R))
      {
        graphics.SetClip(region, System.Drawing.Drawing2D.CombineMode.Replace);
        try
        {
          RectReal R0 = grapher.RectToReal(R);
          Commander.TrackControl.PaintTracks(grapher, graphics, R0, Commander.TrackControl.Selection);
          Commander.TrackControl.Invalidate();
        }
        finally
        {
          graphics.ResetClip();
        }
      }
    }

    /// <summary>
    /// Builds one preview frame for the offset (x - _Origin.X, y - _Origin.Y) without touching the
    /// control's own grapher.
    /// </summary>
    private void PaintScroll(int x,	int y)

    {
      Rectangle R;
      double x_delta, y_delta;
      RectReal r;
      Grapher grapher;
      Brush b;

      Graphics graphics = Commander.TrackControl.CreateGraphics();
      
      try
      {
        graphics.SmoothingMode = Commander.TrackControl.SmoothingMode;
        Graphics destGraphics;
        // With a buffer, the frame is composed off-screen and blitted once at the end; without one
        // it is drawn straight onto the control.
        if (_Buffer != null)
        {
          AdjustBufferBitmap();
          destGraphics = Graphics.FromImage(_Buffer);
          destGraphics.SmoothingMode = Commander.TrackControl.SmoothingMode;
        }
        else
          destGraphics = graphics;

        b = new SolidBrush(Commander.TrackControl.BackColor);
        using (b)
        {
          // Background-fills the uncovered edge strips: dragging down by 20 clears rows 0..20;
          // dragging up by 20 on a 300-pixel client clears rows 280..300.
          if (y - _Origin.Y > 0)
            AreaFillRect(destGraphics, b, 0, 0,
                Commander.TrackControl.ClientRectangle.Width,
                y - _Origin.Y);
          if (y - _Origin.Y < 0)
            AreaFillRect(destGraphics, b, 0, y - _Origin.Y + Commander.TrackControl.ClientRectangle.Height,
                Commander.TrackControl.ClientRectangle.Width,	Commander.TrackControl.ClientRectangle.Height);
          if (x - _Origin.X > 0)
            AreaFillRect(destGraphics, b, 0, 0, x - _Origin.X,
                Commander.TrackControl.ClientRectangle.Height);
          if (x - _Origin.X < 0)
            AreaFillRect(destGraphics, b, x - _Origin.X + Commander.TrackControl.ClientRectangle.Width, 0,
                Commander.TrackControl.ClientRectangle.Width, Commander.TrackControl.ClientRectangle.Height);
        }
        // The whole previous back-buffer image is drawn offset by the drag distance.
        R = Commander.TrackControl.ClientRectangle;
        R.Offset(x - _Origin.X, y - _Origin.Y);
        destGraphics.DrawImage(Commander.TrackControl.BackBuffer, R,
          Commander.TrackControl.ClientRectangle, System.Drawing.GraphicsUnit.Pixel);

        // A copy of the control's grapher, so shifting the view here affects only this preview.
        grapher = new Grapher(destGraphics.DpiX, destGraphics.DpiY);
        grapher.CopyFrom(Commander.TrackControl.Grapher);
        x_delta = grapher.DistToRealX((float)(x - _Origin.X));
        y_delta = grapher.DistToRealY((float)(y - _Origin.Y));
        r = grapher.CurrentParams.VisualWindow;
        // X is subtracted and Y added, the same signs MouseUp applies, so the preview and the
        // committed view agree.
        r.Emin.X -= x_delta;
        r.Emin.Y += y_delta;
        r.Emax.X -= x_delta;
        r.Emax.Y += y_delta;
        grapher.SetViewTo(r);

        // paint newly exposed area
        if (y - _Origin.Y > 0)
          PaintArea(grapher, destGraphics, 0, 0, Commander.TrackControl.ClientRectangle.Width, y - _Origin.Y);
        if (y - _Origin.Y < 0)
          PaintArea(grapher, destGraphics, 0,
              y - _Origin.Y + Commander.TrackControl.ClientRectangle.Height, 
            Commander.TrackControl.ClientRectangle.Width,
              Commander.TrackControl.ClientRectangle.Height);
        if (x - _Origin.X > 0)
          PaintArea(grapher, destGraphics, 0, 0, x - _Origin.X,
            Commander.TrackControl.ClientRectangle.Height);
        if (x - _Origin.X < 0)
          PaintArea(grapher, destGraphics, x - _Origin.X + Commander.TrackControl.ClientRectangle.Width, 0,
            Commander.TrackControl.ClientRectangle.Width,
            Commander.TrackControl.ClientRectangle.Height);
        // The finished frame goes to the screen in one draw; the buffer's Graphics is released
        // only in this branch because it was created only here.
        if (_Buffer != null)
        {
          graphics.DrawImageUnscaled(_Buffer, 0, 0);
          destGraphics.Dispose();
        }
      }
      finally
      {
        if (graphics != null)
          ((IDisposable )graphics).Dispose();
      }
    }

    private void HandScrollAction_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      // Keeps the preview on screen if the control repaints during a drag.
      if (_Buffer != null && _Scrolling)
        e.Graphics.DrawImageUnscaled(_Buffer, 0, 0);
    }
 
    private void HandScrollAction_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (!_Scrolling)
        return;
      // The move threshold scales with resolution: at 96 DPI delta is 3, so moves shorter than 3
      // pixels on both axes are skipped.
      int delta = (int)(Commander.TrackControl.Grapher.DpiX / 30.0f);
      if (Math.Abs(_Last.X - e.X) < delta && Math.Abs(_Last.Y - e.Y) < delta)
        return;

      PaintScroll(e.X, e.Y);
      // Updated only after a repaint, so skipped small moves never shift the committed position.
      _Last = new Point(e.X, e.Y);
    }


    private void HandScrollAction_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      double x_delta, y_delta;
      RectReal r;

      if ((e.Button & System.Windows.Forms.MouseButtons.Left) == 0 &&
          (e.Button & System.Windows.Forms.MouseButtons.Middle) == 0)
        return;
      if (!_Scrolling)
        return;

      Commander.TrackControl.Cursor = GlobalResources.crScrollUp;
      _Scrolling = false;
      // Offsets come from _Last, not the mouse-up position, so the result matches the last
      // preview.
      x_delta = Commander.TrackControl.Grapher.DistToRealX((float)(_Last.X - _Origin.X));
      y_delta = Commander.TrackControl.Grapher.DistToRealY((float)(_Last.Y - _Origin.Y));
      r = Commander.TrackControl.Grapher.CurrentParams.VisualWindow;
      r.Emin.X -= x_delta;
      r.Emin.Y += y_delta;
      r.Emax.X -= x_delta;
      
      r.Emax.Y += y_delta;

      // make sure we aren't scrolling past the top or left boundaries of the model
      if (r.Xmin < 0)
      {
        // Shifts the window right so Xmin becomes 0: Xmin = -5, Xmax = 95 becomes 0..100 with the
        // same width.
        x_delta = -r.Xmin;
        r.Emin.X += x_delta;
        r.Emax.X += x_delta;
      }
      if (r.Ymax > 0)
      {
        // Shifts the window down so Ymax becomes 0, keeping the height.
        y_delta = -r.Ymax;
        r.Emin.Y += y_delta;
        r.Emax.Y += y_delta;
      }
      Commander.TrackControl.Grapher.SetViewTo(r);
      // With a buffer, the open update is cancelled and the control is repainted at the new view;
      // otherwise the update is ended normally.
      if (_Buffer != null)
      {
        Commander.TrackControl.CancelUpdate();
        Commander.TrackControl.Repaint();
      }
      else
        Commander.TrackControl.EndUpdate();
    }

    private void HandScrollAction_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Both keys abort a drag and end the tool; the grapher view is not changed here.
      if (e.KeyChar == Convert.ToChar(Keys.Return) ||
        e.KeyChar == Convert.ToChar(Keys.Escape))
      {
        if (Commander.TrackControl.IsUpdating)
          Commander.TrackControl.CancelUpdate();
        _Scrolling = false;
        Finished = true;
      }
    }

    /// <summary>
    /// Clones the back buffer when no buffer exists or its size differs, such as after a resize; a
    /// same-sized buffer is kept because each preview redraws the whole client area over it.
    /// </summary>
    private void AdjustBufferBitmap()
    {
      if (_Buffer == null)
      {
        _Buffer = (Bitmap)Commander.TrackControl.BackBuffer.Clone();
        return;
      }

      if (_Buffer.Width != Commander.TrackControl.BackBuffer.Width
        || _Buffer.Height != Commander.TrackControl.BackBuffer.Height)
      {
        _Buffer.Dispose();
        _Buffer = (Bitmap)Commander.TrackControl.BackBuffer.Clone();
      }
    }

    /// <summary>
    /// The buffer lives from Initialize until Finalized.
    /// </summary>
    private void HandScrollAction_Initialize(object sender, System.EventArgs e)
    {
      AdjustBufferBitmap();
    }

    private void HandScrollAction_Finalize(object sender, System.EventArgs e)
    {
      if (_Buffer != null)
      {
        _Buffer.Dispose();
        _Buffer = null;
      }
    }

    /// <summary>
    /// Disposes the designer container created in InitializeComponent before the base cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }

  }
}
