/*
 * Zooms a map view to a rectangle picked by two corners, either with two clicks or with a
 * press-drag-release that moves more than 8 pixels in each direction. While the second corner
 * moves, SetCurrentPoint updates _Frame and computes _OuterFrame, which is the frame enlarged to
 * the visual window's aspect ratio. DrawRubbers then shows that outer frame plus vertical guide
 * lines. DoFinishZooming either zooms the control captured at the first click or, on a
 * MapPageDesigner with Ctrl held and both corners inside one MapShape, refits that map frame's
 * print area instead. _IsZooming blocks rubber drawing while a zoom runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;

using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
    public class ZoomWindowAction : Action
    {
        /// <summary>
        /// _Frame holds the two picked corners; _OuterFrame is the area the view will show at the
        /// window's aspect ratio.
        /// </summary>
        RectangleShape _Frame, _OuterFrame;
        /// <summary>
        /// Reused for both vertical guide lines, which are drawn at the frame's left and right
        /// edges.
        /// </summary>
        PolylineShape _AuxLine;
        int _CurrentIndex;
        /// <summary>
        /// Pixel position of the first press, used by MouseUp to tell a drag from a click.
        /// </summary>
        Point _Origin;
        bool _IsZooming;

        /// <summary>
        /// Control focused at the first click; DoFinishZooming applies the zoom to this control.
        /// </summary>
        BaseMapControl _TargetMapControl;
        private System.ComponentModel.IContainer components = null;

        public ZoomWindowAction()
        {
            InitializeComponent();
            Init();
        }

        public ZoomWindowAction(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            this.CanBeSuspended = true;
            CanDoOsnap = false;
            CanDoAccuDraw = false;

            //Frame
            MouseDrawElements = MouseDrawElements.Shape1 | MouseDrawElements.Shape2;
            _Frame = (RectangleShape)Lorbefen.MediaGis.Core.Globals.CreateShape(typeof(RectangleShape), 2);
            _Frame.PenStyle.Thickness = 3;
            _Frame.PenStyle.Color = Lorbefen.MediaGis.Core.Globals.Preferences.RubberColor;
            _Frame.BrushStyle.Style = FillStyle.None;

            _OuterFrame = (RectangleShape)Lorbefen.MediaGis.Core.Globals.CreateShape(typeof(RectangleShape), 2);
            _OuterFrame.PenStyle.Thickness = 3;
            _OuterFrame.PenStyle.Color = Lorbefen.MediaGis.Core.Globals.Preferences.RubberColor;
            _OuterFrame.BrushStyle.Style = FillStyle.None;

            _AuxLine = new PolylineShape(new PointReal[] { new PointReal(0.0, 0.0), new PointReal(0.0, 0.0) });


            this.MouseDown += new Lorbefen.MediaGis.Core.MouseEventHandler2D(this.ZoomWindow_MouseDown);
            this.MouseUp += new Lorbefen.MediaGis.Core.MouseEventHandler2D(this.ZoomWindow_MouseUp);
            this.MouseMove += new Lorbefen.MediaGis.Core.MouseEventHandler2D(ZoomWindow_MouseMove);
            this.Paint += new PaintEventHandler(ZoomWindow_Paint);
            this.KeyPress += new KeyPressEventHandler(ZoomWindow_KeyPress);
            ExpectedDataType = InputType.Shape;
            Cursor = GlobalResources.crDrawCross;
            this.Caption = Strings.ZoomInOutAction_FirstCorner;
        }

        /// <summary>
        /// Writes Pt to the slot at _CurrentIndex and to all later slots, growing the list first if
        /// needed. With _CurrentIndex 1, only the second corner follows the cursor.
        /// </summary>
        void SetCurrentPoint(PointReal Pt)
        {
            _Frame.BeginUpdate();
            if ((_CurrentIndex + 0) > _Frame.Points.Count - 1)
            {
                _Frame.Points.SetCount(_CurrentIndex + 1);
            }
            _Frame.Points[_CurrentIndex] = Pt;
            for (int i = _CurrentIndex + 1; i < _Frame.Points.Count; i++)
            {
                _Frame.Points[i] = Pt;
            }
            _Frame.EndUpdate();
            // Bounds are refreshed against the focused control's grapher because the outer frame
            // below is computed from them.
            _Frame.UpdateBounds(Commander.FocusedMapControl.Grapher);

            if (_CurrentIndex > 0)
            {
                RectReal testRect = Lorbefen.MediaGis.Core.Globals.ReorderRect2D(_Frame.Bounds);
                RectReal visualWindow = Commander.FocusedMapControl.Grapher.CurrentParams.VisualWindow;
                double dx, dy, W, H;
                double rateX, rateY, rate;
                dx = testRect.Emax.X - testRect.Emin.X;
                dy = testRect.Emax.Y - testRect.Emin.Y;
                W = System.Math.Abs(visualWindow.Emax.X - visualWindow.Emin.X);
                H = System.Math.Abs(visualWindow.Emax.Y - visualWindow.Emin.Y);
                rateX = dx / W;
                rateY = dy / H;
                // The larger of the two ratios wins, so the outer frame fully contains the drawn
                // frame. For example, a window of 100 by 50 and a frame of 20 by 20 give rateX
                // 0.2, rateY 0.4 and rate 0.4, so the outer frame is 40 by 20.
                rate = (rateX > rateY) ? rateX : rateY;
                RectReal zoomRect = new RectReal();
                // The extra width is split evenly between both sides, while the height is measured
                // down from the frame's Emax.Y edge. In the example above, Emin.X moves 10 to the
                // left and the height stays 20, so the two frames differ only in X.
                zoomRect.Emin.X = testRect.Emin.X - (W * rate - dx) / 2.0;
                zoomRect.Emax.Y = testRect.Emax.Y;
                zoomRect.Emax.X = zoomRect.Emin.X + W * rate;
                zoomRect.Emin.Y = zoomRect.Emax.Y - H * rate;
                _OuterFrame.Points[0] = zoomRect.Emin;
                _OuterFrame.Points[1] = zoomRect.Emax;
            }
        }

        /// <summary>
        /// Builds the rectangle from the two corners and applies it. _CurrentIndex returns to 0 so
        /// the next click starts a new frame.
        /// </summary>
        private void DoFinishZooming()
        {
            if (_TargetMapControl == null) return;
            _CurrentIndex = 0;
            RectReal R;
            R.Emin = _Frame.Points[0];
            R.Emax = _Frame.Points[1];
            R = Lorbefen.MediaGis.Core.Globals.ReorderRect2D(R);
            // Ctrl on a page designer edits a map frame instead of zooming. If the corners do not
            // both hit the same MapShape, neither this branch nor the zoom below runs.
            if (_TargetMapControl is MapPageDesigner && (Control.ModifierKeys & Keys.Control) != 0)
            {
                bool found;
                Layer layer;
                int oid, oid1, shapeIndex;
                found = _TargetMapControl.GraphicMaster.FindShape(R.Emin.X, R.Emin.Y, Lorbefen.MediaGis.Core.Globals.Preferences.ApertureWidth, string.Empty, out layer, out oid, out shapeIndex, null, false);
                if (found)
                {
                    layer.Go(oid);
                    // Continues only when the shape under the first corner is a MapShape and the
                    // second corner hits the same object id.
                    if (layer.CurrentRow.ShapeIndex == Lorbefen.MediaGis.Core.Globals.GetShapeIndex(typeof(MapShape)))
                    {
                        found = _TargetMapControl.GraphicMaster.FindShape(R.Emax.X, R.Emax.Y, Lorbefen.MediaGis.Core.Globals.Preferences.ApertureWidth, string.Empty, out layer, out oid1, out shapeIndex, null, false);
                        if (found && oid == oid1)
                        {
                            MapShape map = (MapShape)layer.LoadShape(oid);
                            RectReal oldRect;
                            oldRect.Emin = map.Points[0];
                            oldRect.Emax = map.Points[1];
                            oldRect = Lorbefen.MediaGis.Core.Globals.ReorderRect2D(oldRect);

                            double dx, dy, W, H;
                            double rateSize;
                            double rate;
                            RectReal rectOld;
                            W = System.Math.Abs(oldRect.Emax.X - oldRect.Emin.X);
                            H = System.Math.Abs(oldRect.Emax.Y - oldRect.Emin.Y);
                            // The print area is resized to the frame's page size scaled by
                            // DrawingUnits over PlottedUnits, keeping its Emin.X and Emax.Y edges
                            // in place.
                            rectOld = Lorbefen.MediaGis.Core.Globals.ReorderRect2D(map.ProposedPrintArea);
                            rateSize = map.DrawingUnits / map.PlottedUnits;
                            rectOld.Emax.X = rectOld.Emin.X + W * rateSize;
                            rectOld.Emin.Y = rectOld.Emax.Y - H * rateSize;

                            // Each edge of the drawn rectangle is expressed as a fraction of the
                            // frame size and then mapped into the print area. For example, a frame
                            // width of 100 and R running from 25 to 75 give a start at 0.25 and a
                            // width of 0.5 of the print area's width.
                            dx = (R.Emin.X - oldRect.Emin.X) / W;
                            rate = rectOld.Emax.X - rectOld.Emin.X;
                            RectReal rNew;
                            rNew.Emin.X = rectOld.Emin.X + dx * rate;

                            dx = (R.Emax.X - R.Emin.X) / W;
                            rNew.Emax.X = rNew.Emin.X + dx * rate;

                            dy = (R.Emin.Y - oldRect.Emin.Y) / H;
                            rate = System.Math.Abs(rectOld.Emax.Y - rectOld.Emin.Y);
                            rNew.Emin.Y = rectOld.Emin.Y + dy * rate;

                            dy = (R.Emax.Y - R.Emin.Y) / H;
                            rNew.Emax.Y = rNew.Emin.Y + dy * rate;

                            map.ProposedPrintArea = rNew;
                            // dx and dy now hold size fractions, and PlottedUnits is divided by
                            // the larger one. A rectangle half the frame's width and height
                            // therefore doubles PlottedUnits.
                            map.PlottedUnits = map.PlottedUnits / System.Math.Max(dx, dy);
                            map.UpdateBounds(_TargetMapControl.Grapher);
                            // The edited shape is written back to its layer, the control is
                            // repainted, and the action ends.
                            layer.UpdateShape(oid, map);
                            _TargetMapControl.Repaint(false);
                            this.Finished = true;
                            return;
                        }
                    }
                }
            }
            else _TargetMapControl.ZoomWindow(R, true);
            _IsZooming = false;
        }

        private void ZoomWindow_MouseDown(object sender, Lorbefen.MediaGis.Core.MouseEventArgs2D e)
        {
            // Only the left button places corners.
            if ((e.Button & (MouseButtons.Left)) == 0) return;
            MouseDrawElements = MouseDrawElements.Shape1;
            SetCurrentPoint(Commander.CurrentPoint);
            // The first click anchors the pixel origin and the target control.
            if (_CurrentIndex == 0)
            {
                _Origin = new Point(e.X, e.Y);
                _TargetMapControl = Commander.FocusedMapControl;
            }

            // Any click after the first corner completes the zoom.
            if (_CurrentIndex >= 1)
            {
                _IsZooming = true;
                DoFinishZooming();
            }
            else
            {
                _IsZooming = false;
                if (_CurrentIndex > 0)
                    DrawRubbers(null);
                _CurrentIndex++;
                if (_CurrentIndex > 0)
                    Caption = Strings.ReshapeAction_Other;
            }
        }

        private void ZoomWindow_MouseUp(object sender, Lorbefen.MediaGis.Core.MouseEventArgs2D e)
        {
            Point thisPoint = new Point(e.X, e.Y);
            // Release finishes only after a real drag, where both X and Y differ from the press
            // point by more than 8 pixels. For example, a press at (100,100) and a release at
            // (110,105) fail on Y, so the action waits for a second click.
            if ((_CurrentIndex >= 1) && (Math.Abs(thisPoint.X - _Origin.X) > 8 && Math.Abs(thisPoint.Y - _Origin.Y) > 8))
            {
                _IsZooming = true;
                DoFinishZooming();
            }
        }

        private void ZoomWindow_MouseMove(object sender, Lorbefen.MediaGis.Core.MouseEventArgs2D e)
        {
            SetCurrentPoint(Commander.CurrentPoint);
            // A null sender redraws the rubbers on all controls through Commander.
            if (_CurrentIndex > 0)
                DrawRubbers(null);
        }

        private void ZoomWindow_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape ends the action without zooming.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Finished = true;
                return;
            }
            else if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                // Return zooms the focused control straight to the current corners, skipping the
                // drag check and the target control, then ends the action.
                RectReal rect = new RectReal(_Frame.Points[0], _Frame.Points[1]);
                Commander.FocusedMapControl.ZoomWindow(rect, true);
                this.Finished = true;
                e.Handled = true;
                return;
            }
        }

        private void ZoomWindow_Paint(object sender, PaintEventArgs e)
        {
            // Rubbers are drawn during paint only between the first corner and the zoom.
            if (!_IsZooming && _CurrentIndex > 0 && _Frame != null && _OuterFrame != null)
            {
                DrawRubbers(sender);
            }
        }

        /// <summary>
        /// A null sender sends rubbers to every control through Commander, while a control sender
        /// sends them to that control only. Every control's rubber list is cleared first. Guide
        /// lines are added only at edges where the outer frame differs from the frame, then the
        /// outer frame is added and all controls are invalidated.
        /// </summary>
        private void DrawRubbers(object sender)
        {
            if (_IsZooming) return;
            RectReal rect = Lorbefen.MediaGis.Core.Globals.ReorderRect2D(_Frame.Bounds);
            RectReal rectOuter = Lorbefen.MediaGis.Core.Globals.ReorderRect2D(_OuterFrame.Bounds);
            BaseMapControl ctl = sender as BaseMapControl;
            Commander.ClearRubberListAll();
            if (rect.Emin.X != rectOuter.Emin.X)
            {
                _AuxLine.Points[0] = rect.Emin;
                _AuxLine.Points[1] = new PointReal(rect.Emin.X, rect.Emax.Y);
                if (sender == null)
                    Commander.Add2RubberListAll(_AuxLine, false, false, false);
                else if (ctl != null)
                    ctl.GraphicMaster.Add2RubberList(_AuxLine, false, false, false);

            }
            if (rect.Emax.X != rectOuter.Emax.X)
            {
                _AuxLine.Points[0] = new PointReal(rect.Emax.X, rect.Emin.Y);
                _AuxLine.Points[1] = rect.Emax;
                if (sender == null)
                    Commander.Add2RubberListAll(_AuxLine, false, false, false);
                else if (ctl != null)
                    ctl.GraphicMaster.Add2RubberList(_AuxLine, false, false, false);
            }

            if (sender == null)
                Commander.Add2RubberListAll(_OuterFrame, false, false, false);
            else if (ctl != null)
                ctl.GraphicMaster.Add2RubberList(_OuterFrame, false, false, false);
            Commander.InvalidateAll();
        }

        /// <summary>
        /// Disposes the designer container together with the action.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Windows Form Designer generated code
    }
}
