/*
 * Draws a regular polygon through three input stages: the number of sides, inscribed or
 * circumscribed, then a center and a radius point. MyActionDoCommand moves the stage field through
 * the first two stages from typed values. In the last stage, mouse clicks or typed points go
 * through AddPoint into the two-point line field, and SetCurrentPoint rebuilds the polygon from it
 * with CreatePolygon on every change. The second point, or Enter, hands the polygon to a
 * tracked-shape handler or adds it as a new shape. The action then restarts at the side-count
 * stage unless it has finished. DrawShapeRubberToAll previews the line, any shapes the commander
 * supplies and the polygon, on one view or on all of them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)] // do not appear in toolbox
    public class DrawPolygonAction : Action
    {
        /// <summary>
        /// Input stages in order; the stage field starts at DefineNumSides, the enum's default
        /// value.
        /// </summary>
        enum DrawPolygonCurrentAction
        {
            DefineNumSides,
            InCircumScribed,
            DefineCenterRadius
        };

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Polygon being built; it is rebuilt from line on every point change and set to null once
        /// the action finishes.
        /// </summary>
        private BaseShape shape;
        /// <summary>
        /// Holds the center in point 0 and the radius point in point 1.
        /// </summary>
        private BaseShape line;
        /// <summary>
        /// 0 while waiting for the center, 1 while waiting for the radius point.
        /// </summary>
        private int currentIndex;
        private DrawPolygonCurrentAction drawPolygonCurrentAction;
        /// <summary>
        /// Side count from typed input; it stays 4 until the user enters a value.
        /// </summary>
        private int numSides;
        private bool inscribed;
        /// <summary>
        /// Last mouse arguments, reused when a redraw is requested without them.
        /// </summary>
        private MouseEventArgs2D le;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        public DrawPolygonAction()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            Init();
        }

        public DrawPolygonAction(System.ComponentModel.IContainer container)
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
            shape = Globals.CreateShape(Globals.GetShapeIndex("Polygon"), 8);
            this.line = new PolylineShape(new PointReal[] { PointReal.Empty, PointReal.Empty });
            numSides = 4;
            inscribed = true;
            this.CanDoOsnap = true;
            this.CanDoAccuDraw = true;
            this.MouseDrawElements = MouseDrawElements.AccuDraw | MouseDrawElements.OrtoIndicator;
            this.MouseDown += new MouseEventHandler2D(MyMouseDown);
            this.MouseMove += new MouseEventHandler2D(MyMouseMove);
            this.KeyPress += new KeyPressEventHandler(MyKeyPress);
            this.Paint += new PaintEventHandler(MyPaint);
            this.ActionDoCommand += new ActionDoCommandEventHandler(MyActionDoCommand);
            if (shape.PenStyle != null)
                shape.PenStyle.Thickness = Globals.Preferences.DefPenStyle.Thickness;
            this.Cursor = GlobalResources.crDrawCross;
            // The first prompt expects a whole number and offers 4, matching the side-count stage.
            this.ExpectedDataType = InputType.Long;
            SetAddActionCaption();
            this.DefaultKeyboardInput = "4";
        }

        /// <summary>
        /// Builds the polygon only once the center is placed. The first vertex is the radius point,
        /// and each next vertex is the previous one rotated by 360°/numSides about the center,
        /// numSides times. The list therefore ends with numSides + 1 points, the last one back on
        /// the first. Example: 4 sides, center (0,0) and radius point (1,0) give vertices 90° apart
        /// at distance 1, in five points.
        /// </summary>
        private void CreatePolygon()
        {
            double dAng, dIni;
            PointReal Pt0, Pt1;
            int i;
            double dRad;

            if (this.drawPolygonCurrentAction != DrawPolygonCurrentAction.DefineCenterRadius || this.currentIndex < 1)
                return;

            shape.Points.Clear();
            Pt0 = line.Points[0];
            Pt1 = line.Points[1];
            dRad = Globals.Dist2D(Pt0, Pt1);
            dAng = (2 * Math.PI) / numSides;
            dIni = Globals.Angle2D(Pt0, Pt1);
            // Circumscribed mode turns the first vertex by half a step and moves the vertices out
            // to radius / cos(half a step), so the radius point ends up in the middle of an edge
            // and every edge touches the radius circle. With 4 sides the vertex moves 45°.
            if (!inscribed)
            {
                dIni = dIni + dAng / 2;
                // For 4 sides a radius of 1 becomes 1 / cos 45° ≈ 1.414, so in the example above
                // the first vertex lands on (1, 1).
                dRad = dRad / Math.Cos(dAng / 2);
                Pt1 = new PointReal(Pt0.X + Math.Cos(dIni) * dRad,
                    Pt0.Y + Math.Sin(dIni) * dRad);
            }
            shape.Points.Add(Pt1);
            for (i = 1; i <= numSides; i++)
            {
                Pt1 = Globals.TransformPoint2D(Pt1,
                    Globals.Rotate2D(dAng, Pt0));
                shape.Points.Add(Pt1);
            }
        }

        /// <summary>
        /// Draws only in the center/radius stage. Mouse arguments are cached in le, and calls
        /// without them reuse the last ones, so the commander's OnDrawingShape can still add extra
        /// shapes by ref. A null mapViewer targets every view through the commander, otherwise only
        /// that view's GraphicMaster; invalidate asks for the redraw.
        /// </summary>
        private void DrawShapeRubberToAll(bool invalidate, MouseEventArgs2D e, BaseMapControl mapViewer)
        {
            ShapeList pShapes = null;

            if (this.drawPolygonCurrentAction != DrawPolygonCurrentAction.DefineCenterRadius)
                return;

            if (e != null)
                le = e;
            else
                e = le;
            if (mapViewer == null)
            {
                this.Commander.Add2RubberListAll(line, false, false, false);
                if (e != null)
                {
                    this.Commander.OnDrawingShape(this, e, line, currentIndex, ref pShapes);
                    if (pShapes != null)
                        this.Commander.Add2RubberListAll(pShapes, false, false, false);
                }
                if (shape != null)
                {
                    this.Commander.Add2RubberListAll(shape, false, false, false);
                }
                if (invalidate)
                {
                    this.Commander.InvalidateAll();
                }
            }
            else
            {
                mapViewer.GraphicMaster.Add2RubberList(line, false, false, false);
                if (e != null)
                {
                    this.Commander.OnDrawingShape(this, e, line, currentIndex, ref pShapes);
                    if (pShapes != null)
                        mapViewer.GraphicMaster.Add2RubberList(pShapes, false, false, false);
                }
                if (shape != null)
                {
                    mapViewer.GraphicMaster.Add2RubberList(shape, false, false, false);
                }
                if (invalidate)
                {
                    mapViewer.Invalidate();
                }
            }
        }

        /// <summary>
        /// Writes Pt at currentIndex and copies it to every later point, growing the list if
        /// needed. Before the radius click, both ends therefore sit on the cursor and the polygon
        /// is not built yet. With Orto on, the radius point is constrained relative to the center.
        /// </summary>
        private void SetCurrentPoint(PointReal Pt, bool Orto)
        {
            if (Orto && currentIndex > 0)
                Pt = Globals.ChangeToOrtogonal((PointReal)line.Points[currentIndex - 1], Pt);
            if (currentIndex > line.Points.Count - 1)
                line.Points.SetCount(currentIndex + 1);
            line.Points[currentIndex] = Pt;
            for (int i = (currentIndex + 1); i < line.Points.Count; i++)
                line.Points[i] = Pt;
            CreatePolygon();
        }

        private void SetAddActionCaption()
        {
            switch (drawPolygonCurrentAction)
            {
                case DrawPolygonCurrentAction.DefineNumSides:
                    this.Caption = Strings.DrawPolygonAction_NumSides;
                    break;
                case DrawPolygonCurrentAction.InCircumScribed:
                    this.Caption = Strings.DrawPolygonAction_Options;
                    break;
                case DrawPolygonCurrentAction.DefineCenterRadius:
                    if (currentIndex == 0)
                        this.Caption = Strings.DrawPolygonAction_DefineCenter;
                    else
                        this.Caption = Strings.DrawPolygonAction_DefineRadius;
                    break;
            }
        }

        /// <summary>
        /// Any click without the left button acts as Enter; left clicks add points only in the
        /// center/radius stage.
        /// </summary>
        private void MyMouseDown(object sender, MouseEventArgs2D e)
        {
            if ((e.Button & MouseButtons.Left) == 0)
            {
                KeyPressEventArgs e1;
                e1 = new KeyPressEventArgs(Convert.ToChar(Keys.Return));
                MyKeyPress(null, e1);
                return;
            }

            if (this.drawPolygonCurrentAction != DrawPolygonCurrentAction.DefineCenterRadius)
                return;

            AddPoint(this.Commander.GetSnappedPoint());
        }

        private void MyMouseMove(object sender, MouseEventArgs2D e)
        {
            if (this.drawPolygonCurrentAction != DrawPolygonCurrentAction.DefineCenterRadius)
                return;
            // Each move reshapes the preview from the snapped cursor.
            SetCurrentPoint(this.Commander.GetSnappedPoint(), this.Commander.UseOrto);
            DrawShapeRubberToAll(true, e, null);
        }

        /// <summary>
        /// Enter completes the polygon from the current radius point, or reports an error if no
        /// center has been placed yet; Escape ends the action.
        /// </summary>
        private void MyKeyPress(object sender, KeyPressEventArgs e)
        {
            bool Finalized;

            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                if (this.drawPolygonCurrentAction != DrawPolygonCurrentAction.DefineCenterRadius)
                    return;
                if (currentIndex < 1)
                {
                    Globals.GisError(Strings.AddShapeAction_NeedMorePoints);
                    return;
                }
                DrawShapeRubberToAll(true, null, null);
                // A tracked-shape handler takes the polygon instead of the layer and decides
                // through Finalized whether the action ends.
                if (this.OnIsTrackedShape())
                {
                    Finalized = false;
                    this.OnTrackedShape(this.ActionID, shape,
                        ref Finalized);
                    this.Commander.RefreshAll();
                    if (Finalized)
                        Finished = true;
                }
                else
                {
                    this.ActionAddNewShape(shape);
                }
                // Unless the action has finished, the cycle restarts at the side-count stage;
                // numSides and inscribed keep their values.
                if (Finished)
                    shape = null;
                else
                {
                    currentIndex = 0;
                    drawPolygonCurrentAction = DrawPolygonCurrentAction.DefineNumSides;
                }
                e.Handled = true;
            }
            else if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                DrawShapeRubberToAll(true, null, null);
                Finished = true;
            }
        }

        /// <summary>
        /// Redraws the preview on the control being painted without invalidating, so it stays
        /// visible after repaints.
        /// </summary>
        private void MyPaint(object sender, PaintEventArgs e)
        {
            if (shape != null)
            {
                DrawShapeRubberToAll(false,
                    null, (sender as BaseMapControl));
            }
        }

        /// <summary>
        /// The first point places the center and moves the AccuDraw origin there; the second point
        /// completes the polygon the same way Enter does.
        /// </summary>
        private void AddPoint(PointReal CurrPoint)
        {
            bool Finalized;
            BaseMapControl mapViewer = this.Commander.FocusedMapControl;
            
            SetCurrentPoint(CurrPoint, this.Commander.UseOrto);
            if (currentIndex == 0)
                this.Commander.AccuDraw.UpdatePosition(CurrPoint, CurrPoint, false);
            if (currentIndex >= 1)
            {
                if (this.OnIsTrackedShape())
                {
                    Finalized = false;
                    this.OnTrackedShape(this.ActionID, shape,
                        ref Finalized);
                    this.Commander.InvalidateAll();
                    if (Finalized)
                        Finished = true;
                }
                else
                {
                    this.ActionAddNewShape(shape);
                }
                if (Finished)
                    shape = null;
                else
                {
                    currentIndex = 0;
                    drawPolygonCurrentAction =
                        DrawPolygonCurrentAction.DefineNumSides;
                }
            }
            else
            {
                currentIndex++;
                this.SetAddActionCaption();
            }
        }

        /// <summary>
        /// Reads typed input by stage; input of the wrong type returns unhandled and leaves the
        /// stage unchanged.
        /// </summary>
        private void MyActionDoCommand(object sender, ActionDoCommandEventArgs e)
        {
            ParsedData pd;

            pd = this.Commander.ParseUserCommand(e.Command);
            if (pd == null)
                return;

            switch (drawPolygonCurrentAction)
            {
                case DrawPolygonCurrentAction.DefineNumSides:
                    if (pd.Command != InputType.Long)
                        return;
                    // Entries that are not whole numbers are rounded, so 5.6 gives 6 sides.
                    numSides = (int)Math.Round(pd.FloatValue);
                    drawPolygonCurrentAction = DrawPolygonCurrentAction.InCircumScribed;
                    this.ExpectedDataType = InputType.AlphaNumeric;
                    SetAddActionCaption();
                    // Prefills I, the inscribed choice, for the next prompt.
                    this.Commander.UserInput = "I";
                    e.Handled = true;
                    break;
                case DrawPolygonCurrentAction.InCircumScribed:
                    if (pd.Command != InputType.AlphaNumeric)
                        return;
                    if (string.Compare(pd.StringValue, "I", true) == 0)
                        inscribed = true;
                    else if (string.Compare(pd.StringValue, "C", true) == 0)
                        inscribed = false;
                    drawPolygonCurrentAction = DrawPolygonCurrentAction.DefineCenterRadius;
                    this.ExpectedDataType = InputType.Long;
                    SetAddActionCaption();
                    e.Handled = true;
                    break;
                case DrawPolygonCurrentAction.DefineCenterRadius:
                    if (pd.Command != InputType.Long)
                        return;
                    this.ExpectedDataType = InputType.Long;
                    // A typed point counts as a click at that position.
                    this.AddPoint(pd.PointValue);
                    e.Handled = true;
                    break;
            }
        }
    }
}
