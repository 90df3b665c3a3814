/*
 * An overview map control that shows, as a frame, the area currently visible in a parent map
 * control, and lets the user change that area. Dragging the frame pans the parent once the button
 * is released. Clicking two corners outside it draws a rubber-band rectangle and zooms the parent
 * to it. The control runs its own Commander with a default Action whose mouse and paint events
 * drive this logic, and it restarts that action whenever its data source changes. When the
 * parent's visible area is too small to draw as a frame, an embedded marker bitmap is drawn at its
 * centre.
 */
using System;
using Lorbefen.MediaGis.Core;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorbefen.MediaGis.WinForms
{
    [ToolboxBitmap(typeof(ResFinder), "Bitmaps256.MapControl.bmp")]
    [ToolboxItem(true)]
    public class AerialMapControl : BaseMapControl
    {
        /// <summary>
        /// Set through ParentMapControl and cleared when the parent is disposed; every action
        /// handler does nothing while it is null.
        /// </summary>
        private BaseMapControl _parentMapControl;
        private Commander _commander;
        private Action _action;
        private Color _framePenColor =  Color.FromArgb(68, 68, 187);
        private Color _frameFillColor = Color.FromArgb(100, 68, 68, 187);
        /// <summary>
        /// _frame draws the parent's visible window, _imageShape the small marker, and _newWin the
        /// rubber-band rectangle for the two-click zoom.
        /// </summary>
        private BaseShape _frame = new RectangleShape();
        private BaseShape _imageShape = new ImageShape();
        private BaseShape _newWin = new RectangleShape();
        /// <summary>
        /// Number of zoom corners already clicked: 0 before the first click, 1 while waiting for
        /// the second.
        /// </summary>
        private int _currentIndex = 0;
        /// <summary>
        /// Makes the first paint zoom to the full extension, once.
        /// </summary>
        private bool _wasPainted = false;
        private bool _moving = false;
        /// <summary>
        /// Cursor world point and parent window at the start of a frame drag.
        /// </summary>
        private PointReal _originPt;
        private RectReal _originBox;
        Bitmap _position = null;
        private IContainer components;

        public AerialMapControl()
        {
            InitializeComponent();
            Init();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (!_wasPainted)
            {
                _wasPainted = true;
                ZoomToExtension(true);
            }
            base.OnPaint(pe);
        }

        #region Properties

        public BaseMapControl ParentMapControl
        {
            get { return _parentMapControl; }
            // Moves the Disposed subscription from the old parent to the new one, so a disposed
            // parent is dropped from this control.
            set
            {
                if (_parentMapControl == value)
                    return;
                if (_parentMapControl != null)
                    _parentMapControl.Disposed -= new EventHandler(_parentMapControl_Disposed);
                if (value != null)
                    value.Disposed += new EventHandler(_parentMapControl_Disposed);
                _parentMapControl = value;
            }
        }

        public Color FramePenColor
        {
            get { return _framePenColor; }
            set
            {
                _framePenColor = value;
                _frame.PenStyle.Color = value;
            }
        }

        public Color FrameFillColor
        {
            get { return _frameFillColor; }
            set
            {
                _frameFillColor = value;
                _frame.BrushStyle.Color = value;
            }
        }

        void _parentMapControl_Disposed(object sender, EventArgs e)
        {
            _parentMapControl = null;
        }

        public Commander Commander
        {
            get { return _commander; }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Skipped in design mode, which leaves the commander and action null. Registers this
        /// control with its own commander and makes the action the default, so the action's mouse
        /// and paint events come back to the handlers below.
        /// </summary>
        private void Init()
        {
            if (DesignMode)
                return;
            _commander = new Commander();
            _action = new Action(_commander);
            _action.MouseDown += new MouseEventHandler2D(_action_MouseDown);
            _action.MouseMove += new MouseEventHandler2D(_action_MouseMove);
            _action.MouseUp += new MouseEventHandler2D(_action_MouseUp);
            _action.Paint += new PaintEventHandler(_action_Paint);
            _commander.DefaultAction = _action;
            MapControlItem item = new MapControlItem(_commander.MapControls);
            item.MapControl = this;
            _commander.MapControls.Add(item);
            ScaleBar.Visible = false;
            //init framestyle
            _frame.PenStyle.Style = LineStyle.Solid;
            _frame.PenStyle.Thickness = GraphicMaster.Grapher.GetPixelsForPen(0.03F);
            _frame.PenStyle.Color = _framePenColor;
            _frame.BrushStyle.Style = FillStyle.Solid;
            _frame.BrushStyle.Color = _frameFillColor;
            _newWin.PenStyle.CopyFrom(_frame.PenStyle);
            _newWin.BrushStyle.CopyFrom(_frame.BrushStyle);
            //init image
            System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream s = a.GetManifestResourceStream("Lorbefen.MediaGis.WinForms.Resources.Snap_Focused.bmp");
            if (s != null)
            {
                _position = new Bitmap(s);
                // The bottom-left pixel's colour becomes transparent, so the bitmap's background
                // does not cover the map.
                _position.MakeTransparent(_position.GetPixel(0, _position.Height - 1));
                s.Close();
            }
            GraphicMaster.DataSourceChanged += new EventHandler(GraphicMaster_DataSourceChanged);
        }

        /// <summary>
        /// Builds the frame in this control's pixels. During a drag it is the drag-start window
        /// shifted by the cursor's world offset; otherwise it is the parent's current visual
        /// window. Either way it is grown by one pixel and clipped to the client area.
        /// </summary>
        void _action_Paint(object sender, PaintEventArgs e)
        {
            if (_parentMapControl == null)
                return;
            if (InRepaint)
                return;
            Rectangle box;
            if (_moving)
            {
                Point pt = PointToClient(Cursor.Position);
                PointReal p = Grapher.PointToReal(pt);
                double dx = p.X - _originPt.X;
                double dy = p.Y - _originPt.Y;
                RectReal rect = _originBox;
                rect.Emin.X += dx;
                rect.Emax.X += dx;
                rect.Emin.Y += dy;
                rect.Emax.Y += dy;
                box = Grapher.RealToRect(rect);
            }
            else
                box = Grapher.RealToRect(_parentMapControl.Grapher.CurrentParams.VisualWindow);
            box.Inflate(1, 1);
            int left = box.Left, top = box.Top, right = box.Right, bottom = box.Bottom;
            if (left < 0)
                left = 0;
            if (top < 0)
                top = 0;
            if (right > ClientSize.Width)
                right = ClientSize.Width;
            if (bottom > ClientSize.Height)
                bottom = ClientSize.Height;
            box = new Rectangle(left, top, right - left + 1, bottom - top + 1);
            // A box larger than 8 pixels in either direction is drawn as a frame. A smaller one is
            // replaced by the bitmap centred on it, if the bitmap loaded. Example: box left 98 and
            // right 102 with a 16 pixel wide bitmap give x = 100 - 8 = 92.
            if (box.Width > 8 || box.Height > 8 || _position == null) //draw as frame
            {
                RectReal p = Grapher.RectToReal(box);
                _frame.Points[0] = p.Emin;
                _frame.Points[1] = p.Emax;
                _frame.UpdateBounds(_parentMapControl.Grapher);
                Add2RubberList(_frame);
            }
            else //draw as snap image
            {
                int x = (box.Left + box.Right) / 2 - _position.Width / 2;
                int y = (box.Top + box.Bottom) / 2 - _position.Height / 2;
                Rectangle rect = new Rectangle(x, y, _position.Width, _position.Height);
                RectReal p = Grapher.RectToReal(rect);
                _imageShape.Points[0] = p.Emin;
                _imageShape.Points[1] = p.Emax;
                ((ImageShape)_imageShape).Image = _position;
                _imageShape.UpdateBounds(_parentMapControl.Grapher);
                Add2RubberList(_imageShape);
            }
        }

        /// <summary>
        /// Ends a drag: the drag-start window is shifted by the world offset from the drag origin
        /// to the release point, then the parent is zoomed to it and repainted. No button test is
        /// made here.
        /// </summary>
        void _action_MouseUp(object sender, MouseEventArgs2D e)
        {
            if (_parentMapControl == null)
                return;
            if (_moving)
            {
                double dx = e.WX - _originPt.X;
                double dy = e.WY - _originPt.Y;
                RectReal rect = new RectReal(_originBox.Emin.X + dx, _originBox.Emin.Y + dy, _originBox.Emax.X + dx, _originBox.Emax.Y + dy);
                _parentMapControl.ZoomWindow(rect);
                _parentMapControl.Repaint(true);
                _moving = false;
            }
        }

        void _action_MouseMove(object sender, MouseEventArgs2D e)
        {
            if (_parentMapControl == null)
                return;
            // Outside a drag, the cursor shows a hand over the parent's window before any corner
            // is clicked, and the current rubber-band corner follows the mouse.
            if (!_moving)
            {
                if (_currentIndex == 0)
                {
                    RectReal rect = _parentMapControl.Grapher.CurrentParams.VisualWindow;
                    if (Globals.IsPointInBox2D(new PointReal(e.WX, e.WY), rect))
                        Cursor = Cursors.Hand;
                    else
                        Cursor = Cursors.Cross;
                }
                SetCurrentPoint(new PointReal(e.WX, e.WY));
                Add2RubberList(_newWin);
                Refresh();
                return;
            }
            // During a drag only a refresh is needed, because the paint handler reads the cursor
            // position itself.
            Refresh();
        }

        void _action_MouseDown(object sender, MouseEventArgs2D e)
        {
            if (_parentMapControl == null)
                return;
            // Only the left button counts; other buttons leave the state as it is.
            int leftButtonDown = (int)e.Button & ((int)MouseButtons.Left);
            if (leftButtonDown == 0)
                return;
            RectReal rect = _parentMapControl.Grapher.CurrentParams.VisualWindow;
            PointReal pt = new PointReal(e.WX, e.WY);
            // A left click inside the parent's window with no pending corner starts a drag instead
            // of a zoom rectangle.
            if (_currentIndex == 0 && Globals.IsPointInBox2D(pt, rect))
            {
                _moving = true;
                _originPt = pt;
                _originBox = rect;
                return;
            }
            SetCurrentPoint(pt);
            // On the second corner, the two rubber-band points form the new window. The window
            // goes through Globals.ReorderRect2D because the clicks may come in any direction. The
            // parent is zoomed only when this control has a data source.
            if (_currentIndex >= 1)
            {
                _currentIndex = 0;
                rect.Emin = _newWin.Points[0];
                rect.Emax = _newWin.Points[1];
                rect = Globals.ReorderRect2D(rect);
                if (DataSource != null)
                {
                    _parentMapControl.ZoomWindow(rect);
                    _parentMapControl.Focus();
                }
                Invalidate();
                return;
            }
            _currentIndex++;
        }

        /// <summary>
        /// Stops the action and restarts it only when a data source is present, so the control
        /// ignores the mouse while it has no data.
        /// </summary>
        void GraphicMaster_DataSourceChanged(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            _action.Stop();
            if (DataSource != null)
                _action.Run();
        }

        /// <summary>
        /// Sets the corner at _currentIndex, growing the point list if needed. It then copies the
        /// same point to every later index below the frame's point count, so before the first click
        /// the rubber band collapses onto the cursor.
        /// </summary>
        private void SetCurrentPoint(PointReal pt)
        {
            if (_currentIndex > _newWin.Points.Count - 1)
                _newWin.Points.SetCount(_currentIndex + 1);
            _newWin.Points[_currentIndex] = pt;
            for (int i = _currentIndex + 1; i < _frame.Points.Count; i++)
                _newWin.Points[i] = pt;
        }
        #endregion

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Stops the action along with the handle.
            if (_action != null)
                _action.Stop();
        }

        /// <summary>
        /// Also frees the marker bitmap loaded in Init.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            if (disposing && _position != null)
                _position.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
