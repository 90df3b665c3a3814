using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Lorbefen.MediaGis.StringManager;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    /// <summary>
    /// Hand scroll (pan) action, allow holding the current mouse button (left or middle) and dragging scrolls the map
    /// </summary>
    [ToolboxItem(false)]
    public class HandScrollAction : Action
    {
        private IContainer components = null;
        /// <summary>
        /// Mouse position at button down; every drag offset is measured from here, so it stays
        /// fixed for the whole drag.
        /// </summary>
        private Point _origin;
        /// <summary>
        /// Last position that was painted; moves below the redraw tolerance are measured from here,
        /// not from the origin.
        /// </summary>
        private int _downX, _downY;
        private bool _scrolling;
        private bool _pickedPreview;
        private Layer _previewLayer;
        private int _previewOid;
        private Rectangle _previewRect;
        /// <summary>
        /// Hourglass setting found at Initialize, put back at Finalize.
        /// </summary>
        private bool _savedShowHourglass;
        /// <summary>
        /// Off-screen copy of the double buffer, used only with dynamic update so that exposed
        /// strips can be drawn before being shown.
        /// </summary>
        private System.Drawing.Bitmap _buffer;

        private BaseMapControl _MapControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public HandScrollAction()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container"> Used when this action is in a container. </param>
        public HandScrollAction(IContainer container)
        {
            ///
            /// This method is required to support the action designer.
            /// Do not change the content of this method.
            ///
            container.Add(this);
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Initializes action variables.
        /// </summary>
        private void Init()
        {
            // hook itself system events
            MouseDown += new MouseEventHandler2D(HandScrollAction_MouseDown);
            MouseUp += new MouseEventHandler2D(HandScrollAction_MouseUp);
            MouseMove += new MouseEventHandler2D(HandScrollAction_MouseMove);
            KeyPress += new KeyPressEventHandler(HandScrollAction_KeyPress);
            Initialize += new EventHandler(HandScrollAction_Initialize);
            Finalized += new EventHandler(HandScrollAction_Finalize);
            Paint += new PaintEventHandler(HandScrollAction_Paint);

            Cursor = GlobalResources.crScrollUp;
            Caption = Strings.ScrollAction_MoveMouse;
        }

        /// <summary>
        /// Overriden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandScrollAction_MouseDown(object sender, MouseEventArgs2D e)
        {
            // The focused control is captured again on each press, so a drag always works on the
            // control it started in.
            _MapControl = Commander.FocusedMapControl;
            if (_MapControl == null ||
                (e.Button & MouseButtons.Left) <= 0 && (e.Button & MouseButtons.Middle) <= 0)
                return;

            _MapControl.Cursor = GlobalResources.crScrollDown;
            _origin = new Point(e.X, e.Y);
            _downX = e.X; _downY = e.Y;
            _scrolling = true;
            _pickedPreview = false;
            // Held until MouseUp, where it ends with EndUpdate, or with CancelUpdate when the
            // dynamic buffer is used.
            _MapControl.BeginUpdate();

            // special case design mode
            if (_MapControl is MapPageDesigner && ((Control.ModifierKeys & Keys.Control) > 0))
            {
                int dummyIndex, approxApertureWidth;
                bool found = _MapControl.GraphicMaster.FindShape(e.WX, e.WY,
                                    Globals.Preferences.ApertureWidth, string.Empty,
                                    out _previewLayer, out _previewOid, out dummyIndex, null, false);
                if (found)
                {
                    _previewLayer.Go(_previewOid);
                    // Only a MapShape frame can be dragged this way; any other shape hit falls
                    // back to a normal pan.
                    if (_previewLayer.CurrentRow.ShapeIndex == Globals.GetShapeIndex(typeof(MapShape)))
                    {
                        MapShape preview = _previewLayer.CurrentRow.LoadShape() as MapShape;
                        // Screen rectangle of the frame, inset by its pen width and clipped to the
                        // client area, so only the inner map image is moved.
                        _previewRect = Globals.ReorderRect(_MapControl.Grapher.RealToRect(preview.Points.Bounds));
                        approxApertureWidth = (int)_MapControl.Grapher.GetPixelsForPen(preview.PenStyle.Thickness);
                        _previewRect.Inflate(-approxApertureWidth, -approxApertureWidth);
                        _previewRect.Intersect(_MapControl.ClientRectangle);
                        _pickedPreview = true;
                    }
                }
            }

            // The buffer is sized to the current double buffer before the first move is painted.
            if (Commander.DynamicUpdate)
                AdjustBufferBitmap();
        }

        /// <summary>
        /// Flood-fills rectangle described in screen (pixel) units.
        /// </summary>
        /// <param name="graphics">Graphics object to use.</param>
        /// <param name="b">Brush to use.</param>
        /// <param name="x1">X of upper left corner (inclusive).</param>
        /// <param name="y1">Y of upper left corner (inclusive).</param>
        /// <param name="x2">X of lower right corner (inclusive).</param>
        /// <param name="y2">Y of lower right corner (inclusive).</param>
        private void AreaFillRect(Graphics graphics, Brush b, int x1, int y1, int x2, int y2)
        {
            // Corners are inclusive, so one pixel is added to each size; x1 == x2 still fills a
            // column one pixel wide.
            graphics.FillRectangle(b, x1, y1, x2 - x1 + 1, y2 - y1 + 1);
        }

        /// <summary>
        /// Repaints specified area in screen (pixels) using Grapher.
        /// </summary>
        /// <param name="grapher">Grapher to use.</param>
        /// <param name="graphics">Graphics to draw onto.</param>
        /// <param name="x1">X of upper left corner (inclusive).</param>
        /// <param name="y1">Y of upper left corner (inclusive).</param>
        /// <param name="x2">X of lower right corner (inclusive).</param>
        /// <param name="y2">Y of lower right corner (inclusive).</param>
        private void PaintArea(Grapher grapher, Graphics graphics, int x1, int y1, int x2, int y2)
        {
            // prepare
            Rectangle rScreenArea = new Rectangle(x1, y1, x2 - x1 + 1, y2 - y1 + 1);
            // Refresh frequency is set to zero while a strip is drawn and always restored in the
            // finally block, even if painting throws.
            long saved_RefreshFrequency = _MapControl.DataSource.RefreshFrequency;
            _MapControl.DataSource.RefreshFrequency = 0;

            // clip to area
            using (System.Drawing.Region r = new System.Drawing.Region(rScreenArea))
            {
                // The clip keeps shapes that cross the strip from drawing over the image that was
                // already blitted.
                graphics.SetClip(r, CombineMode.Replace);

                // pan map
                try
                {
                    // repaint this area
                    RectReal rweArea = grapher.RectToReal(rScreenArea);

                    // paint paper if this is designer
                    MapPageDesigner mapdesigner = _MapControl as MapPageDesigner;
                    if (mapdesigner != null)
                        mapdesigner.DrawPageElements(grapher, graphics, rweArea);

                    // map shapes
                    _MapControl.GraphicMaster.PaintShapes(rweArea, _MapControl.DataSource, graphics, grapher,
                        _MapControl.Selection, PrintMode.Normal, null);

                    // update layer viewports
                    _MapControl.UpdateViewport(grapher, graphics, grapher.RectToReal(rScreenArea), false);
                }

                // put everything back
                finally
                {
                    graphics.ResetClip();
                    _MapControl.DataSource.RefreshFrequency = saved_RefreshFrequency;
                }

            }
        }

        /// <summary>
        /// Intelligently paints the preview image while scrolling.
        /// </summary>
        /// <param name="x">X coordinate of current mouse position.</param>
        /// <param name="y">Y coordinate of current mouse position.</param>
        private void DoPaintScroll(int x, int y)
        {

            Rectangle destRect;
            int newX, newY;
            double dx, dy;
            // Draws straight onto the control, outside the normal paint cycle.
            Graphics g = _MapControl.CreateGraphics();
            try
            {
                g.SmoothingMode = _MapControl.SmoothingMode;


                // special handling for designer preview selection
                if (_pickedPreview)
                {
                    // fill old borders
                    Brush b = new SolidBrush(((MapPageDesigner)_MapControl).PaperFillColor);
                    try
                    {
                        // Each strip the frame image leaves uncovered in the direction of the drag
                        // is filled with paper color. The check against the opposite edge skips
                        // the fill once the offset is larger than the frame. For example, with Top
                        // 100, Bottom 200 and a drag 30 pixels down, rows 100 to 130 are filled.
                        newY = _previewRect.Top + (y - _origin.Y);
                        if (y - _origin.Y > 0 && newY < _previewRect.Bottom)
                            AreaFillRect(g, b, _previewRect.Left, _previewRect.Top, _previewRect.Right, newY);
                        newY = _previewRect.Bottom + (y - _origin.Y);
                        if (y - _origin.Y < 0 && newY > _previewRect.Top)
                            AreaFillRect(g, b, _previewRect.Left, newY, _previewRect.Right, _previewRect.Bottom);
                        newX = _previewRect.Left + (x - _origin.X);
                        if (x - _origin.X > 0 && newX < _previewRect.Right)
                            AreaFillRect(g, b, _previewRect.Left, _previewRect.Top, newX, _previewRect.Bottom);
                        newX = _previewRect.Right + (x - _origin.X);
                        if (x - _origin.X < 0 && newX > _previewRect.Left)
                            AreaFillRect(g, b, newX, _previewRect.Top, _previewRect.Right, _previewRect.Bottom);
                    }
                    finally
                    {
                        if (b != null) b.Dispose();
                    }

                    // move preview rect
                    destRect = _previewRect;
                    destRect.Offset(x - _origin.X, y - _origin.Y);

                    // draw preview
                    g.SetClip(_previewRect, CombineMode.Replace);
                    // The source is the still-unscrolled double buffer. The clip to the old
                    // rectangle keeps the shifted image inside the frame.
                    g.DrawImage(_MapControl.DoubleBuffer, destRect, _previewRect, GraphicsUnit.Pixel);
                    g.ResetClip();
                }
                else
                {
                    Graphics gg;

                    // dynamically update shapes so that they aren't outdated,
                    // for example shapes that should follow this
                    if (Commander.DynamicUpdate && _buffer != null)
                    {
                        // The control may have been resized since the press, so the buffer is
                        // resized before drawing into it.
                        AdjustBufferBitmap();
                        gg = Graphics.FromImage(_buffer);
                        gg.SmoothingMode = _MapControl.SmoothingMode;
                    }
                    else
                    {
                        gg = g;
                    }

                    // fill old borders            	
                    using (Brush b = new SolidBrush(_MapControl.BackColor))
                    {
                        // Strips exposed by the drag are first cleared to the background color;
                        // the shifted image is then drawn over the rest.
                        if (y - _origin.Y > 0)
                            AreaFillRect(gg, b, 0, 0, _MapControl.ClientRectangle.Width, y - _origin.Y);
                        if (y - _origin.Y < 0)
                            AreaFillRect(gg, b, 0, y - _origin.Y + _MapControl.ClientRectangle.Height,
                                _MapControl.ClientRectangle.Width, _MapControl.ClientRectangle.Height);
                        if (x - _origin.X > 0)
                            AreaFillRect(gg, b, 0, 0, x - _origin.X, _MapControl.ClientRectangle.Height);
                        if (x - _origin.X < 0)
                            AreaFillRect(gg, b, x - _origin.X + _MapControl.ClientRectangle.Width, 0,
                                _MapControl.ClientRectangle.Width, _MapControl.ClientRectangle.Height);
                    }
                    // now update things in two steps: first blit what we have
                    // in buffer
                    destRect = _MapControl.ClientRectangle;
                    destRect.Offset(x - _origin.X, y - _origin.Y);
                    // The double buffer is not changed until MouseUp, so each move shifts the same
                    // original image by the full offset from the origin.
                    gg.DrawImage(_MapControl.DoubleBuffer, destRect,
                        _MapControl.ClientRectangle, GraphicsUnit.Pixel);

                    // update immediately

                    if (Commander.DynamicUpdate)
                    {

                        // THEN recompute some shapes on-the-fly
                        Grapher newGrapher = new Grapher(gg.DpiX, gg.DpiY);
                        // A copy of the grapher is panned, so the control's real view stays
                        // unchanged until the button is released.
                        newGrapher.CopyFrom(_MapControl.Grapher);

                        dx = newGrapher.DistToRealX(x - _origin.X);
                        dy = newGrapher.DistToRealY(y - _origin.Y);
                        RectReal newRWW = newGrapher.CurrentParams.VisualWindow;
                        // Screen Y grows downward and world Y grows upward, so X is subtracted and
                        // Y added. A drag to the right and down shows the area to the left and
                        // above.
                        newRWW.Emin.X -= dx;
                        newRWW.Emin.Y += dy;
                        newRWW.Emax.X -= dx;
                        newRWW.Emax.Y += dy;
                    
                        newGrapher.SetViewTo(newRWW);

                        // recompute what changed
                            // strips
                            if (y - _origin.Y > 0)
                                PaintArea(newGrapher, gg, 0, 0, _MapControl.ClientRectangle.Width, y - _origin.Y);
                            if (y - _origin.Y < 0)
                                PaintArea(newGrapher, gg, 0, y - _origin.Y + _MapControl.ClientRectangle.Height,
                                    _MapControl.ClientRectangle.Width, _MapControl.ClientRectangle.Height);
                            if (x - _origin.X > 0)
                                PaintArea(newGrapher, gg, 0, 0, x - _origin.X, _MapControl.ClientRectangle.Height);
                            if (x - _origin.X < 0)
                                PaintArea(newGrapher, gg, x - _origin.X + _MapControl.ClientRectangle.Width, 0,
                                    _MapControl.ClientRectangle.Width, _MapControl.ClientRectangle.Height);


                        // blit control image from memory

                        if (_buffer != null)
                        {
                            g.DrawImageUnscaled(_buffer, 0, 0);
                            // gg is disposed only here, when it was created from the buffer; when
                            // it is g itself, the outer finally disposes it.
                            gg.Dispose();
                        }
                    }
                }
            }
            finally
            {
                if (g != null) g.Dispose();
            }

        }


        /// <summary>
        /// Scroll is in progress, repaint.
        /// </summary>
        private void HandScrollAction_Paint(object sender, PaintEventArgs e)
        {
            // Outside a drag, painting is left to the control.
            if (!_scrolling) return;

            // if dynamically updating and not in designer, updated shapes only 
            // came here, not reached MapControl.AfterPaint, so do it here
            if (Commander.DynamicUpdate && _buffer != null)
            {
                e.Graphics.DrawImageUnscaled(_buffer, 0, 0);
            }
        }

        /// <summary>
        /// Mouse moved while scrolled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandScrollAction_MouseMove(object sender, MouseEventArgs2D e)
        {
            if (!_scrolling)
                return;
            // Tolerance is one thirtieth of an inch; at 96 DPI it is 3 pixels, so smaller moves
            // are not repainted.
            int tol = (int)(Commander.FocusedMapControl.Grapher.ScreenDpiX / 30);
            if (Math.Abs(_downX - e.X) < tol && Math.Abs(_downY - e.Y) < tol)
                return;
            DoPaintScroll(e.X, e.Y);

            // remember last painted position
            _downX = e.X; _downY = e.Y;
        }

        /// <summary>
        /// Mouse button released, finish scrolling.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandScrollAction_MouseUp(object sender, MouseEventArgs2D e)
        {
            if ((e.Button & MouseButtons.Left) <= 0 && (e.Button & MouseButtons.Middle) <= 0)
                return;
            if (!_scrolling)
                return;

            _MapControl.Cursor = GlobalResources.crScrollUp;
            _scrolling = false;

            // find deltas of scrolling
            double dx, dy;
            Grapher realGrapher = _MapControl.Grapher;
            // Based on the last painted position, not e.X and e.Y, so the final view matches the
            // image already on screen.
            dx = realGrapher.DistToRealX(_downX - _origin.X);
            dy = realGrapher.DistToRealY(_downY - _origin.Y);

            // special case - designer preview resizing mode
            if (_pickedPreview)
            {
                // select preview once again (no need to check further)
                BaseShape preview = _previewLayer.LoadShape(_previewOid);

                // get source data

                RectReal oldSourceMapArea;
                // The frame's first two points give the corners of the map area it shows.
                oldSourceMapArea.Emin = preview.Points[0]; oldSourceMapArea.Emax = preview.Points[1];

                oldSourceMapArea = Globals.ReorderRect2D(oldSourceMapArea);
                double dwx = Math.Abs(oldSourceMapArea.Emax.X - oldSourceMapArea.Emin.X);
                double dwy = Math.Abs(oldSourceMapArea.Emax.Y - oldSourceMapArea.Emin.Y);

                // get printing parameters


                RectReal oldDrawingArea = Globals.ReorderRect2D((preview as MapShape).ProposedPrintArea);                
                // Ratio of drawing units to plotted units; it turns map width into print-area
                // width.
                double origScale = ((preview as MapShape).DrawingUnits / (preview as MapShape).PlottedUnits);
                
                // The print area is rebuilt from its top-left corner so that its size matches the
                // shown map area at the original scale.
                oldDrawingArea.Emax.X = oldDrawingArea.Emin.X + dwx * origScale;
                oldDrawingArea.Emin.Y = oldDrawingArea.Emax.Y - dwy * origScale;
                

                // adjust them for now size
                double pflX = dx / dwx;
                double pflY = dy / dwy;
                double newDwx = (oldDrawingArea.Emax.X - oldDrawingArea.Emin.X) * pflX;
                double newDwy = (oldDrawingArea.Emax.Y - oldDrawingArea.Emin.Y) * pflY;
                // Same sign rule as the normal pan: X is subtracted and Y added.
                oldDrawingArea.Emin.X -= newDwx;
                oldDrawingArea.Emin.Y += newDwy;
                oldDrawingArea.Emax.X -= newDwx;
                oldDrawingArea.Emax.Y += newDwy;

                // apply changes
                (preview as MapShape).ProposedPrintArea = oldDrawingArea;
                // set data
                preview.UpdateBounds(_MapControl.Grapher);
                // The new print area is stored on the layer; the view of the control is not panned
                // in this mode.
                _previewLayer.UpdateShape(_previewOid, preview);

                // exit
                _MapControl.EndUpdate();
                return;
            }

            // normal mode
            // set current view limits
            RectReal rweTemp = _MapControl.Grapher.CurrentParams.VisualWindow;
            rweTemp.Emin.X -= dx;
            rweTemp.Emin.Y += dy;
            rweTemp.Emax.X -= dx;
            rweTemp.Emax.Y += dy;

            _MapControl.Grapher.SetViewTo(rweTemp);

            // repaint to fit with new scale
            if (Commander.DynamicUpdate && _buffer != null)
            {
                // The update is cancelled because the buffer already holds the panned image, which
                // is then copied into the double buffer.
                _MapControl.CancelUpdate();

                // blit control image from dynamic buffer onto double buffer
                using (Graphics g = Graphics.FromImage(_MapControl.DoubleBuffer))
                {
                    g.SmoothingMode = _MapControl.SmoothingMode;
                    g.DrawImageUnscaled(_buffer, 0, 0);
                }

                // in graphing mode this is useless
                if (Commander.FocusedMapControl is MapPageDesigner)
                    Commander.FocusedMapControl.Repaint();
            }
            else
                _MapControl.EndUpdate();
        }

        /// <summary>
        /// Key was pressed, finish action.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandScrollAction_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return) || e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                BaseMapControl bmc = Commander.FocusedMapControl;
                // Ends an update still open from a drag, so the control is not left in update
                // mode.
                if (bmc.InUpdate) bmc.CancelUpdate();

                Finished = true;
            }
        }

        /// <summary>
        /// Buffer bitmap initializer, handles correct scaling.
        /// </summary>
        private void AdjustBufferBitmap()
        {
            // Clones of the double buffer are made only when the buffer is missing or its size has
            // changed; otherwise it is reused.
            if (_buffer == null)
                _buffer = _MapControl.DoubleBuffer.Clone() as Bitmap;
            else
                if (_buffer.Width != _MapControl.DoubleBuffer.Width ||
                    _buffer.Height != _MapControl.DoubleBuffer.Height)
                {
                    _buffer.Dispose();
                    _buffer = _MapControl.DoubleBuffer.Clone() as Bitmap;
                }
        }

        private void HandScrollAction_Initialize(object sender, EventArgs e)
        {
            // disable hourglass, it shows only
            // when watching events, and this is too much,
            // also map control "remembers" where in drawing
            // it was when cursor changed and returns to it
            _MapControl = Commander.FocusedMapControl;
            if (_MapControl != null)
            {
                _savedShowHourglass = _MapControl.DataSource.ShowHourglass;
                // Turned off for the life of the action and restored in Finalize.
                _MapControl.DataSource.ShowHourglass = false;
            }

            // initialize double buffer bitmap
            if (_MapControl != null)
                AdjustBufferBitmap();
        }

        private void HandScrollAction_Finalize(object sender, EventArgs e)
        {
            // restore hourglass
            if (Commander.FocusedMapControl != null)
                Commander.FocusedMapControl.DataSource.ShowHourglass = _savedShowHourglass;
            // The buffer is released when the action ends; the next Initialize clones a fresh one.
            if (_buffer != null)
            {
                // kill bitmap
                _buffer.Dispose();
                _buffer = null;
            }
        }
    }
}
