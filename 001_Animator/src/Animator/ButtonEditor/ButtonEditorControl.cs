/*
 * Provides a map-style editing surface for a single canvas button, drawing a page crosshair,
 * shapes and a dot grid. The constructor sets a gradient blue background, hides the scale bar, and
 * switches on a snapped dot grid in shared global preferences. UpdateViewport redraws in a fixed
 * order: base viewport, then a dashed silver crosshair sized from Source, then the background
 * repaint hook, then all shapes, and finally the grid dots. DrawGrid takes spacing and offset from
 * DataSource and the on/off switch from global preferences while holding Globals.locker. Button,
 * ButtonStatus and Source only store values, except that assigning Button resets the status to
 * Normal.
 */
namespace Animator.ButtonEditor
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing.Design;
    using System.Drawing;
    using Lorbefen.MediaGis.Core;
    using VideoTimeline.Pages;
    using VideoTimeline;
    using Lorbefen.MediaGis.WinForms;

    [ToolboxItem(true)]
    public class ButtonEditorControl : BaseMapControl
    {
        private MediaCanvasButton _button;
        private CurrentButtonStatus _buttonStatus;
        private TracksSource _source;
        private IContainer components;

        public ButtonEditorControl()
        {
            InitializeComponent();

            // Initialize the map's preferences
            if (this.GraphicMaster != null)
            {
                GraphicMaster.BackColor = Color.FromArgb(154, 192, 236);
                GraphicMaster.BackgroundFillStyle = FillStyle.Gradient;
                this.BackColor = GraphicMaster.BackColor;
                GraphicMaster.DrawGrid = null;
                GraphicMaster.ScaleBar.Visible = false;
            }
            // These writes change the shared Globals grid preferences for all code that reads
            // them, and they run even when GraphicMaster is null.
            Globals.Preferences.GridInfo.DrawAsCross = false;
            Globals.Preferences.GridInfo.ShowGrid = true;
            Globals.Preferences.GridInfo.SnapToGrid = true;
        }

        public MediaCanvasButton Button
        {
            set
            {
                _button = value;
                // A newly assigned button always starts in the Normal status, so a status set for
                // the previous button is not carried over.
                ButtonStatus = CurrentButtonStatus.Normal;
            }
            get { return _button; }
        }

        public CurrentButtonStatus ButtonStatus
        {
            set { _buttonStatus = value; }
            get { return _buttonStatus; }
        }

        public TracksSource Source
        {
            set { _source = value; }
            get { return _source; }
        }

        #region Grid Handling

        /// <summary>
        /// The method draws the grid
        /// </summary>
        /// <param name="graphics">The graphics environment.</param>
        /// <param name="mapArea">The rectangular area of the grid.</param>
        public override void DrawGrid(Graphics graphics, RectReal mapArea)
        {
            if (DataSource == null)
            {
                return;
            }

            lock (Globals.locker)
            {
                // With a zero or negative spacing the loops below would never advance past the
                // window, so the method returns before drawing.
                if (!Globals.Preferences.GridInfo.ShowGrid ||
                    (DataSource.GridSeparation.X <= 0 || DataSource.GridSeparation.Y <= 0))
                {
                    return;
                }

                Color gridColor = Globals.Preferences.GridInfo.GridColor;
                RectReal visualWindow = Grapher.CurrentParams.VisualWindow;
                using (var myBrush = new SolidBrush(gridColor))
                {
                    double Wx = DataSource.GridSeparation.X;
                    double Wy = DataSource.GridSeparation.Y;
                    double offsetX = DataSource.GridOffset.X;
                    double offsetY = DataSource.GridOffset.Y;

                    // Each spacing is converted to an on-screen pixel distance, and the grid is
                    // skipped when either axis is under 8 pixels. For example, with Wx = 5 at one
                    // pixel per unit, minGx_pix is 5 and nothing is drawn.
                    int minGx_pix = (int)System.Math.Abs(Grapher.RealToDistX(Wx));
                    int minGy_pix = (int)System.Math.Abs(Grapher.RealToDistY(Wy));
                    if (minGx_pix < 8 ||
                        minGy_pix < 8)
                    {
                        return;
                    }

                    // An offset larger than one full spacing is dropped to zero, while an offset
                    // exactly equal to the spacing is kept.
                    if (offsetX > Wx)
                    {
                        offsetX = 0.0;
                    }
                    if (offsetY > Wy)
                    {
                        offsetY = 0.0;
                    }

                    // The start is snapped to the multiple of the spacing nearest the window's
                    // minimum. For example, with Emin.X = 23 and Wx = 10, Round(2.3) = 2, so
                    // xStart is 20 plus the offset, and the first column is drawn at 30.
                    double xStart = Math.Round(visualWindow.Emin.X / Wx) * Wx + offsetX;
                    double yStart = Math.Round(visualWindow.Emin.Y / Wy) * Wy + offsetY;

                    double xMax = visualWindow.Emax.X;
                    double yMax = visualWindow.Emax.Y;

                    for (double x = xStart + Wx; x < xMax; x += Wx)
                    {
                        for (double y = yStart + Wy; y < yMax; y += Wy)
                        {
                            Point gridPoint = Grapher.RealToPoint(Globals.Point2D(x, y));
                            // Dots that map to negative pixel coordinates are skipped. Each
                            // remaining grid point is filled as a single 1x1 pixel.
                            if (gridPoint.X >= 0 && gridPoint.Y >= 0)
                            {
                                graphics.FillRectangle(myBrush, gridPoint.X, gridPoint.Y, 1, 1);
                            }
                        }
                    }
                }
            }
        }

        #endregion Grid Handling

        /// <summary>
        /// Before we draw the actual contents of the page, we draw the page boundaries
        /// </summary>
        /// <param name="grapher"></param>
        /// <param name="graphics"></param>
        /// <param name="viewArea"></param>
        /// <param name="useThread"></param>
        public override void UpdateViewport(Grapher grapher, Graphics graphics, RectReal viewArea, bool useThread)
        {
            // The caller's viewArea is replaced by the grapher's current visual window, so every
            // drawing step below uses that window.
            viewArea = Grapher.CurrentParams.VisualWindow;
            base.UpdateViewport(grapher, graphics, viewArea, useThread);

            if (_source != null)
            {
                // Draw the page's center vertical line
                BaseShape line = new PolylineShape(new []
                    {
                        new PointReal(0, _source.Height/2d),
                        new PointReal(0, -_source.Height/2d)
                    }
                    ) {PenStyle = {Style = LineStyle.UseDashStyle, Color = Color.Silver, Thickness = 4}};
                // Both crosshair lines are drawn with this same null background bitmap, which is
                // passed by reference.
                Bitmap background = null;
                line.Draw(grapher, ref background, graphics, viewArea, null, ShapeDrawMode.Normal);
                // Draw the page's center horizontal line
                line = new PolylineShape(new []
                    {
                        new PointReal(-_source.Width/2d, 0),
                        new PointReal(_source.Width/2d, 0)
                    }
                    ) {PenStyle = {Style = LineStyle.UseDashStyle, Color = Color.Silver, Thickness = 4}};
                line.Draw(grapher, ref background, graphics, viewArea, null, ShapeDrawMode.Normal);
            }

            // The background hook runs after the crosshair and before the shapes, so anything it
            // paints comes between them in the drawing order.
            OnRepaintBackground();

            // Update all shapes
            GraphicMaster.UpdateView(grapher, graphics, viewArea, false);

            // The grid is drawn last, so its dots appear on top of the shapes.
            DrawGrid(graphics, viewArea);
        }

        #region From MapControl

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only during an explicit dispose, not when
            // disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion From MapControl
    }
}
