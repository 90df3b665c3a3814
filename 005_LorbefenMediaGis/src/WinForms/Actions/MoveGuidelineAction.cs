/*
 * Lets the user drag an existing horizontal or vertical guide line on the focused map control to a
 * new place. Its handlers act as a small state machine. While idle, each mouse move hit-tests the
 * visible guides and records the one under the cursor in _detected, _orientation and _index. A
 * left click then switches to moving, and a preview line follows the snapped point. The next left
 * click stores the new coordinate, or deletes the guide if the point lies outside the visible
 * window, and returns to idle. Orientation 0 means horizontal guides, stored as Y values; 1 means
 * vertical guides, stored as X values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
    public class MoveGuidelineAction : Action
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is { })
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        #region Construction

        public MoveGuidelineAction()
        {
            InitializeComponent();
            Init();
        }

        public MoveGuidelineAction(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            Init();
        }

        private IContainer components;
        /// <summary>
        /// One two-point polyline reused both for hit-testing and as the rubber-band preview.
        /// </summary>
        private PolylineShape line;
        private int _orientation;
        private int _index;
        private bool _detected;
        private bool _moving;

        private void Init()
        {
            line = new PolylineShape(new[] { PointReal.Empty, PointReal.Empty });
            MouseUp += MyMouseUp;
            MouseMove += MyMouseMove;
            Paint += MyPaint;
            KeyPress += MyKeyPress;
            Cursor = Cursors.Hand;
            Caption = Strings.MoveGuidelineAction_SelectGuideline;
        }

        #endregion

        /// <summary>
        /// Stretches the line across the whole visible window through the point. For example, with
        /// orientation 0, a window whose X runs from 0 to 100 and a point at Y 42 give
        /// (0,42)-(100,42). Any other orientation value leaves the line unchanged.
        /// </summary>
        private void SetCurrentPoint(PointReal Pt)
        {
            RectReal W = this.Commander.FocusedMapControl.Grapher.CurrentParams.VisualWindow;

            switch (_orientation)
            {
                case 0:
                    line.Points[0] = new PointReal(W.Emin.X, Pt.Y);
                    line.Points[1] = new PointReal(W.Emax.X, Pt.Y);

                    break;

                case 1:
                    line.Points[0] = new PointReal(Pt.X, W.Emin.Y);
                    line.Points[1] = new PointReal(Pt.X, W.Emax.Y);
                    break;
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name. A guide counts as visible when its value
        /// lies inside the window or on its edge, and an unknown orientation gives false.
        /// </summary>
        private bool IsGuideLineVisible(int _orientation, int Index)
        {
            double val;
            BaseMapControl dp = this.Commander.FocusedMapControl;

            switch (_orientation)
            {
                case 0:
                    val = dp.DataSource.HorizontalGuides[Index];
                    return !(val > dp.Grapher.CurrentParams.VisualWindow.Emax.Y || val < dp.Grapher.CurrentParams.VisualWindow.Emin.Y);

                case 1:
                    val = dp.DataSource.VerticalGuides[Index];
                    return !(val > dp.Grapher.CurrentParams.VisualWindow.Emax.X || val < dp.Grapher.CurrentParams.VisualWindow.Emin.X);

                default:
                    return false;
            }
        }

        /// <summary>
        /// Snapping is turned on only for the moving phase so the drop point can snap, and off
        /// again after the drop. A click with no guide detected does nothing.
        /// </summary>
        private void MyMouseUp(object sender, MouseEventArgs2D e)
        {
            if ((e.Button & MouseButtons.Left) == 0) { return; }

            if (_moving)
            {
                DoMoveGuideLine(this.Commander.GetSnappedPoint());
                CanDoOsnap = false;
            }

            else if (_detected)
            {
                CanDoOsnap = true;
                _moving = true;
                _detected = false;
                Caption = Strings.MoveGuidelineAction_Move;
            }
        }

        /// <summary>
        /// While moving, the preview follows the snapped point on every move. Otherwise the hit
        /// test runs against the commander's CurrentPoint, with ApertureWidth as the tolerance.
        /// </summary>
        private void MyMouseMove(object sender, MouseEventArgs2D e)
        {
            BaseMapControl dp = this.Commander.FocusedMapControl;
            if (dp is null) { return; }
            if (_moving == true)
            {
                SetCurrentPoint(this.Commander.GetSnappedPoint());
                this.Commander.Add2RubberListAll(line, false, false, false);
            }

            else
            {
                // Detection is reset on each move, so a click starts a move only while the cursor
                // is over a guide at that moment.
                _detected = false;
                RectReal R;

                // Horizontal guides are tested before vertical ones, and lower indexes first.
                // Where guides cross or overlap, the first hit wins and the method returns,
                // leaving the split cursor set.
                for (int I = 0; I <= dp.DataSource.HorizontalGuides.Count - 1; I++)
                {
                    if (IsGuideLineVisible(0, I) == true)
                    {
                        R = dp.Grapher.CurrentParams.VisualWindow;
                        line.Points[0] = new PointReal(R.Emin.X, dp.DataSource.HorizontalGuides[I]);
                        line.Points[1] = new PointReal(R.Emax.X, dp.DataSource.HorizontalGuides[I]);
                        if (IsPointOnShape(Globals.Preferences.ApertureWidth, this.Commander.CurrentPoint, line))
                        {
                            _detected = true;
                            _orientation = 0;
                            _index = I;
                            dp.Cursor = Cursors.HSplit;
                            return;
                        }
                    }
                }

                for (int I = 0; I <= dp.DataSource.VerticalGuides.Count - 1; I++)
                {
                    if (IsGuideLineVisible(1, I) == true)
                    {
                        R = dp.Grapher.CurrentParams.VisualWindow;
                        line.Points[0] = new PointReal(dp.DataSource.VerticalGuides[I], R.Emin.Y);
                        line.Points[1] = new PointReal(dp.DataSource.VerticalGuides[I], R.Emax.Y);
                        if (IsPointOnShape(Globals.Preferences.ApertureWidth, this.Commander.CurrentPoint, line))
                        {
                            _detected = true;
                            _orientation = 1;
                            _index = I;
                            dp.Cursor = Cursors.VSplit;
                            return;
                        }
                    }
                }
                // The cursor goes back to the default only when no guide is under it.
                dp.Cursor = Cursors.Default;
            }
        }

        private void MyKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Finished = true;
            }
        }

        /// <summary>
        /// Adds the line back to the rubber list of the painted control, so the preview survives a
        /// redraw.
        /// </summary>
        private void MyPaint(object sender, PaintEventArgs e)
        {
            ((BaseMapControl)sender).GraphicMaster.Add2RubberList(line, false, false, false);
        }

        /// <summary>
        /// Comparisons are strict, so a point exactly on the window edge is kept. RemoveAt shifts
        /// the indexes of later guides, but _detected is cleared, so the next hit test sets _index
        /// afresh before another move can start.
        /// </summary>
        private void DoMoveGuideLine(PointReal P)
        {
            BaseMapControl dp = this.Commander.FocusedMapControl;
            switch (_orientation)
            {
                case 0:
                    if (P.Y > dp.Grapher.CurrentParams.VisualWindow.Emax.Y || P.Y < dp.Grapher.CurrentParams.VisualWindow.Emin.Y)
                        dp.DataSource.HorizontalGuides.RemoveAt(_index);
                    else
                        dp.DataSource.HorizontalGuides[_index] = P.Y;
                    break;

                case 1:
                    if (P.X > dp.Grapher.CurrentParams.VisualWindow.Emax.X || P.X < dp.Grapher.CurrentParams.VisualWindow.Emin.X)
                        dp.DataSource.VerticalGuides.RemoveAt(_index);
                    else
                        dp.DataSource.VerticalGuides[_index] = P.X;
                    break;
            }
            this.Commander.RefreshAll();
            this.Commander.Caption = Strings.MoveGuidelineAction_SelectGuideline;
            _moving = false;
            _detected = false;
        }
    }
}
