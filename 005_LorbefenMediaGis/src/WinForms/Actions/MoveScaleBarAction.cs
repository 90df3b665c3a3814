/*
 * Lets the user drag a map control's scale bar with the mouse, or an unscaled shape when
 * MoveUnscaled is set; on a MapPageDesigner it instead moves the scale bar of the first map shape
 * found in layer 0. MouseDown hit-tests the item under the cursor, stores the grab offset and sets
 * the moving flag. MouseMove either changes the hover cursor or moves the item live, and MouseUp
 * commits the position and clears the flag. The three handlers share the moving flag, the grab
 * offset, the picked unscaled shape id and the drag start point. Escape ends the action.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
    public class MoveScaleBarAction: Action
    {
        #region Data members
        private IContainer components;
        /// <summary>
        /// True only between a MouseDown that hit the item and the next MouseUp; it switches
        /// MouseMove from hover feedback to dragging.
        /// </summary>
        private bool _moving = false;
        private bool _moveUnscaled = false;
        /// <summary>
        /// Offset from the item's top-left corner (or its first point in the designer) to the
        /// cursor at MouseDown. Later cursor positions subtract it so the item does not jump under
        /// the pointer.
        /// </summary>
        private SizeF startDelta = SizeF.Empty;
        /// <summary>
        /// Id of the unscaled shape last found by GetUnScaledBounds; each call overwrites it, hover
        /// checks included.
        /// </summary>
        private int _oid = -1;
        /// <summary>
        /// Pixel position of MouseDown, used only in unscaled mode as the fixed origin of the drag
        /// translation.
        /// </summary>
        private System.Drawing.Point _startPt;
        /// <summary>
        /// Cached designer shape. It stays null if layer 0 holds no live map shape, so the search
        /// runs again on the next event.
        /// </summary>
        private MapShape _previewShape;
        private int _prevShapeOid = -1;
        #endregion

        #region Constructors & Destructors
        public MoveScaleBarAction()
        {
            InitializeComponent();
            Init();
        }

        public MoveScaleBarAction(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so this assignment comes after Init has
        /// reset the flag and is the value that stays.
        /// </summary>
        public MoveScaleBarAction(bool moveUnscaled) : this()
        {
            _moveUnscaled = moveUnscaled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Public methods
        private void Init()
        {
            _moveUnscaled = false;
            MouseDown += new MouseEventHandler2D(MyMouseDown);
            MouseUp += new MouseEventHandler2D(MyMouseUp);
            MouseMove += new MouseEventHandler2D(MyMouseMove);
            KeyPress += new KeyPressEventHandler(MyKeyPress);
            Cursor = Cursors.Default;
            Caption = "Click the scale bar or legend and drag to the new position";
        }

        public bool MoveUnscaled
        {
            get { return _moveUnscaled; }
            set { _moveUnscaled = value; }
        }
        #endregion
        

        #region Private methods
        /// <summary>
        /// Scans layer 0 of the designer's data source from its first row and takes the first row
        /// that is not deleted and whose shape index is that of MapShape. It then loads and caches
        /// that shape, and returns null when no such row exists.
        /// </summary>
        private MapShape GetPreviewShape(MapPageDesigner dp)
        {
            if (_previewShape != null)
                return _previewShape;
            //load map from Layers[0]
            Layer _ly = dp.DataSource.Layers[0];
            _prevShapeOid = -1;
            _ly.First();
            while (!_ly.Eof())
            {
                if (!_ly.CurrentRow.IsDeleted && _ly.CurrentRow.ShapeIndex == Globals.GetShapeIndex(typeof(MapShape)))
                {
                    _prevShapeOid = _ly.CurrentRow.Oid;
                    break;
                }
                _ly.Next();
            }
            if (_prevShapeOid >= 0)
                _previewShape = (MapShape)_ly.LoadShape(_prevShapeOid);
            return _previewShape;
        }

        /// <summary>
        /// Commits the drag. For an unscaled shape, the translation set during MouseMove is applied
        /// through the control's grapher. For the scale bar, the clamped location is set again from
        /// the final cursor. In the designer the points were already moved, so only a repaint is
        /// needed. If no map control has focus, the flag stays set.
        /// </summary>
        private void MyMouseUp(object sender, MouseEventArgs2D e)
        {
            if (!_moving)
                return;
            BaseMapControl bdb = Commander.FocusedMapControl;
            if (bdb == null)
                return;
            if (!(bdb is MapPageDesigner))
            {
                if (_moveUnscaled)
                {//update UnscaledShapes location
                    BaseShape sh = bdb.UnScaledShapes[_oid];
                    sh.ApplyTransform(bdb.Grapher);
                }
                else//update ScaleBar position
                    bdb.ScaleBar.Location = GetNewLoc(bdb, e.X, e.Y);
                bdb.Refresh();
            }
            else //update Preview shape
                bdb.Repaint();
            _moving = false;
        }

        /// <summary>
        /// Builds a grapher whose window equals the client area in pixels, so real coordinates map
        /// one to one onto pixels; unscaled shapes are measured in this space rather than in map
        /// units.
        /// </summary>
        private Grapher getUnScaledGrapher(BaseMapControl db)
        {
            Grapher grapher = new Grapher(db.Grapher.ScreenDpiX, db.Grapher.ScreenDpiY);
            grapher.SetViewPort(0, 0, db.ClientSize.Width, db.ClientSize.Height);
            grapher.SetWindow(0, db.ClientSize.Width, 0, db.ClientSize.Height);
            return grapher;
        }

        /// <summary>
        /// Looks for an unscaled shape within the aperture width of (x, y) and returns its bounds
        /// as a pixel rectangle, or RectangleF.Empty if none is near. Callers pass y as
        /// ClientSize.Height minus the mouse y, which turns the screen row into a distance from the
        /// bottom edge.
        /// </summary>
        private RectangleF GetUnScaledBounds(BaseMapControl db, double x, double y)
        {
            int mindist;
            bool found = db.FindUnscaled(x, y, Globals.Preferences.ApertureWidth, out _oid, out mindist);
            if (found)
            {
                Grapher grapher = getUnScaledGrapher(db);
                Rectangle rect = grapher.RealToRect(db.UnScaledShapes[_oid].Bounds);
                return new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
            }
            return RectangleF.Empty;
        }

        /// <summary>
        /// Turns a cursor point into the item's new top-left corner by removing the grab offset.
        /// Outside the designer the result is clamped so the item stays inside the client area. In
        /// the designer the point is in world units and is not clamped.
        /// </summary>
        private PointF GetNewLoc(BaseMapControl db, float x, float y)
        {
            PointF newLoc;
            if (!(db is MapPageDesigner))
            {
                newLoc = new PointF(x - startDelta.Width, y - startDelta.Height);
                if (newLoc.X < 0)
                    newLoc.X = 0;
                if (newLoc.Y < 0)
                    newLoc.Y = 0;
                if (_moveUnscaled)
                {
                    RectangleF boundsRect = GetUnScaledBounds(db, x, db.ClientSize.Height - y);
                    if (newLoc.X + boundsRect.Width > db.ClientSize.Width)
                        newLoc.X = db.ClientRectangle.Width - boundsRect.Width;
                    if (newLoc.Y + boundsRect.Height > db.ClientSize.Height)
                        newLoc.Y = db.ClientSize.Height - boundsRect.Height;
                }
                else
                {
                    // Example: cursor (300, 50) and offset (20, 10) give (280, 40). With a 120
                    // pixel wide bar in a 350 pixel wide client, 280 + 120 exceeds 350, so X
                    // becomes 230 and the bar touches the right edge.
                    if (newLoc.X + db.ScaleBar.Size.Width > db.ClientRectangle.Width)
                        newLoc.X = db.ClientRectangle.Width - db.ScaleBar.Size.Width;
                    if (newLoc.Y + db.ScaleBar.Size.Height > db.ClientRectangle.Height)
                        newLoc.Y = db.ClientRectangle.Height - db.ScaleBar.Size.Height;
                }
            }
            else
                newLoc = new PointF(x - startDelta.Width, y - startDelta.Height);
            return newLoc;
        }

        private void MyMouseMove(object sender, MouseEventArgs2D e)
        {
            BaseMapControl bdb = Commander.FocusedMapControl;
            if (bdb == null)
                return;
            // Hover phase: only the cursor changes, to a hand over the draggable item and to the
            // action's own cursor elsewhere.
            if (!_moving) //check mouse
            {
                if (!(bdb is MapPageDesigner))//layout
                {
                    RectangleF boundsRect;
                    if (_moveUnscaled)
                        boundsRect = GetUnScaledBounds(bdb, e.X, bdb.ClientSize.Height - e.Y);
                    else
                    {
                        // The hit box is the scale bar's drawn location inside the graphic
                        // master's client rectangle, with the bar's size.
                        PointF pLoc = bdb.ScaleBar.GetActualLocation(bdb.GraphicMaster.ClientRectangle);
                        boundsRect = new RectangleF(pLoc, bdb.ScaleBar.Size);
                    }
                    if (boundsRect != RectangleF.Empty && boundsRect.Contains(new PointF(e.X, e.Y)))
                        bdb.Cursor = Cursors.Hand;
                    else
                        bdb.Cursor = Cursor;
                }
                else
                {
                    MapShape sh = GetPreviewShape((MapPageDesigner)bdb);
                    if (sh == null)
                        return;
                    // The preview shape's scale bar is made visible so there is something to hit
                    // and to drag.
                    if (!sh.ScaleBar.Visible)
                        sh.ScaleBar.Visible = true;
                    RectReal range = sh.ScaleBar.Bounds;
                    RectReal bounds = new RectReal(range.Emin.X, range.Emin.Y, range.Emax.X, range.Emax.Y);
                    if (bounds.IsPointInside(new PointReal(e.WX, e.WY)))
                        bdb.Cursor = Cursors.Hand;
                    else
                        bdb.Cursor = Cursor;
                }
                return;
            }
            //moving
            if (!(bdb is MapPageDesigner))//layout
            {
                // Dragging an unscaled shape only sets its transform, which is always measured
                // from the MouseDown point rather than from the previous move, so offsets do not
                // add up across events; MouseUp applies it.
                if (_moveUnscaled)
                {
                    System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
                    BaseShape sh = bdb.UnScaledShapes[_oid];
                    //translation
                    Grapher grapher = getUnScaledGrapher(bdb);
                    PointReal w0 = grapher.PointToReal(_startPt);
                    PointReal w1 = grapher.PointToReal(p);                    
                    sh.TransformMatrix = Globals.Translate2D(w1.X - w0.X, w1.Y - w0.Y);
                }
                else
                {
                    // Setting Body makes the bar move as a whole instead of resizing from an edge
                    // or corner.
                    if (bdb.ScaleBar.ResizePosition != ResizePosition.Body)
                        bdb.ScaleBar.ResizePosition = ResizePosition.Body;
                    bdb.ScaleBar.Location = GetNewLoc(bdb, e.X, e.Y);
                }
                bdb.Refresh();
                return;
            }
            MapShape ssh = GetPreviewShape((MapPageDesigner)bdb);
            RectReal scaleBarBounds = ssh.ScaleBar.Bounds;
            // Width and height are read before the points change, so the bar keeps its size while
            // its corners follow the cursor.
            double width = scaleBarBounds.Width, height = ssh.ScaleBar.Bounds.Height;
            PointF p2 = GetNewLoc(bdb, (float)e.WX, (float)e.WY);
            ssh.ScaleBar.Points[0] = new PointReal(p2.X, p2.Y);
            ssh.ScaleBar.Points[1] = new PointReal(p2.X + width, p2.Y + height);
            // Refresh redraws the control first, then the bar is painted straight onto the window
            // so it shows at its new place during the drag.
            bdb.Refresh();
            System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(bdb.Handle);
            try
            {
                ssh.PaintScaleBarTo(bdb.Grapher, g);
            }
            finally
            {
                if (g != null)
                    g.Dispose();
            }
        }

        private void MyMouseDown(object sender, MouseEventArgs2D e)
        {
            BaseMapControl bdb = Commander.FocusedMapControl;
            if (bdb == null)
                return;
            if (!(bdb is MapPageDesigner))//layout
            {
                RectangleF boundsRect;
                if (_moveUnscaled)
                {
                    // Stored before the hit test, so it becomes the drag origin if this click
                    // starts a move.
                    _startPt = new System.Drawing.Point(e.X, e.Y);
                    boundsRect = GetUnScaledBounds(bdb, e.X, bdb.ClientSize.Height - e.Y);
                }
                else
                {
                    PointF pLoc = bdb.ScaleBar.GetActualLocation(bdb.GraphicMaster.ClientRectangle);
                    boundsRect = new RectangleF(pLoc, bdb.ScaleBar.Size);
                }
                // RectangleF.Empty means no unscaled shape was near the click.
                if (boundsRect != RectangleF.Empty && boundsRect.Contains(new PointF(e.X, e.Y)))
                {//drag start
                    if (_moveUnscaled)
                        startDelta = new SizeF(e.X - boundsRect.Left, e.Y - boundsRect.Top);
                    else
                    {
                        PointF pLoc = bdb.ScaleBar.GetActualLocation(bdb.GraphicMaster.ClientRectangle);                        
                        startDelta = new SizeF(e.X - pLoc.X, e.Y - pLoc.Y);
                    }
                    bdb.Cursor = Cursors.Hand;
                    _moving = true;
                }
                else
                    bdb.Cursor = Cursor;
            }
            else
            {
                MapShape sh = GetPreviewShape((MapPageDesigner)bdb);
                if (sh == null)
                    return;
                RectReal range = sh.ScaleBar.Bounds;
                RectReal bounds = new RectReal(range.Emin.X, range.Emin.Y, range.Emax.X, range.Emax.Y);
                if (bounds.IsPointInside(new PointReal(e.WX, e.WY)))
                {
                    // In the designer the grab offset is in world units, measured from the bar's
                    // first point to the click.
                    startDelta = new SizeF((float)(e.WX - sh.ScaleBar.Points[0].X), (float)(e.WY - sh.ScaleBar.Points[0].Y));
                    bdb.Cursor = Cursors.Hand;
                    _moving = true;
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(bdb.Handle);
                    try
                    {
                        sh.PaintScaleBarTo(bdb.Grapher, g);
                    }
                    finally
                    {
                        if (g != null)
                            g.Dispose();
                    }
                }
                else
                    bdb.Cursor = Cursor;
            }                
        }

        private void MyKeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape only ends the action; a drag in progress is not rolled back.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
                Finished = true;
        }
        #endregion
    }
}
