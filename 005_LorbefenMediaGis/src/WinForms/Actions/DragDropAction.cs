/*
 * Lets the user pick a shape on the focused map view and drag its middle-arc control point to a
 * new position, driven by mouse and key events. A first left click selects a shape through
 * FindShape. With stacked selection on, repeated clicks over overlapping shapes step through them.
 * A click near the selected shape's middle-arc control point, found by MyOwnPointCode, starts
 * reshaping. Mouse moves then redraw the shape and a guide line to the snapped cursor, and the
 * next click commits the new point through DrawSelectionRubberBanding. The fields _currentLayer,
 * _currentOid, _currentIndex, _isOneSelected and _reshaping carry this state between events, and
 * Escape cancels a drag or ends the action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)] // do not appear in toolbox
    public class DragDropAction : Action
    {

        #region Private Members

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Object id of the selected shape in _currentLayer, or -1 when nothing is selected.
        /// </summary>
        private int _currentOid;
        private Layer _currentLayer;
        /// <summary>
        /// Index of the control point being dragged, or -1 when the shape is only selected.
        /// </summary>
        private int _currentIndex;
        /// <summary>
        /// Set between the click that grabs the control point and the click that commits it; mouse
        /// moves only redraw while it is set.
        /// </summary>
        private bool _reshaping;
        /// <summary>
        /// Set while a shape is selected; Paint uses it to redraw the selection, and MouseDown uses
        /// it to test the selected shape's control point before searching the view.
        /// </summary>
        private bool _isOneSelected;
        /// <summary>
        /// Latest target for the dragged control point: the snapped cursor on each move, and the
        /// click point on the committing click.
        /// </summary>
        private PointReal _newPoint;
        /// <summary>
        /// Pick tolerance passed to FindShape, read once from preferences in Init.
        /// </summary>
        private int _aperture;

        /// <summary>
        /// Candidates under the cursor, collected by FindShape when stacked selection is on; null
        /// turns off cycling through overlapping shapes.
        /// </summary>
        private List<LayerOidPair> _stackedSelList;

        /// <summary>
        /// Two-point guide line from the grabbed control point to the cursor; both ends are put on
        /// the control point when it is grabbed.
        /// </summary>
        private BaseShape _lineTransform;
        /// <summary>
        /// Reused list that holds only the dragged vertex index, so the shape highlights that
        /// vertex.
        /// </summary>
        private IntegerList _selectedVertices;
        #endregion

        #region Private Methods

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

        /// <summary>
        /// Initializes class members
        /// </summary>
        private void Init()
        {
            MouseDrawElements = Core.MouseDrawElements.AccuDraw |
                Core.MouseDrawElements.OrtoIndicator;
            _selectedVertices = new IntegerList();
            PointReal P0 = PointReal.Empty;
            // Both ends start at the empty point until MyOwnPointCode places them on a grabbed
            // control point.
            _lineTransform = new Core.PolylineShape(new PointReal[] { P0, P0 });
            _aperture = Globals.Preferences.ApertureWidth;
            _currentIndex = -1;
            _currentOid = -1;
            this.MouseDown += this.MyMouseDown;
            this.MouseMove += this.MyMouseMove;
            this.KeyPress += this.MyKeyPress;
            this.Paint += this.MyPaint;
            Initialize += myInitialize;
            Finalized += this.MyFinalize;

            this.Cursor = Cursors.Cross;
            this.Caption = Strings.DragDropAction_SelectShape;
        }

        /// <summary>
        /// Loads the current shape from its layer, applies the pending point when reshaping, and
        /// queues the shape for rubber-band drawing. A null sender draws on every view, otherwise
        /// only on the control being painted. With applyTransform it also commits the edit on an
        /// editable layer, raising the data source's before and after drag-drop events and the
        /// tracked-shape hooks.
        /// </summary>
        private void DrawSelectionRubberBanding(bool applyTransform, Object sender)
        {
            BaseShape shp;
            ControlPointType cPtType;
            bool accept = true;
            bool savHide;

            BaseMapControl mapViewer = this.Commander.FocusedMapControl;
            // The shape is reloaded on every call, so each move applies _newPoint to the stored
            // geometry and does not add to earlier moves.
            shp = _currentLayer.LoadShape(_currentOid);
            if (_reshaping)
            {
                shp.UpdateControlPoint(mapViewer.Grapher, _currentIndex,
                    _newPoint);
                _selectedVertices.Clear();
                _selectedVertices.Add(_currentIndex);
                shp.SelectedVertices = _selectedVertices;
            }
            shp.UpdateExtensionFromControlPts(mapViewer.Grapher);
            
            shp.ControlPointsToShow = ControlPointType.MiddleArcControlPoint;
            // Vertex numbers are hidden only while the shape is queued, then the viewer's own
            // setting is put back.
            savHide = mapViewer.HideVertexNumber;
            mapViewer.HideVertexNumber = true;
            if (sender == null)
            {
                this.Commander.Add2RubberListAll(shp, !_currentLayer.Editable,
                    true, !_reshaping);
            }
            else
            {
                (sender as BaseMapControl).GraphicMaster.Add2RubberList(shp,
                    !_currentLayer.Editable, true, !_reshaping);
            }
            mapViewer.HideVertexNumber = savHide;
            // Shapes on read-only layers are drawn but never written.
            if (applyTransform && _currentLayer.Editable)
            {
                // The veto is asked for only when the data source wants it and the grabbed point
                // is a middle-arc control point; a false accept returns before Undo.UnTransform,
                // the layer write or the after-event.
                if (mapViewer.DataSource.OnIsBeforeDragDrop())
                {
                    cPtType = shp.GetControlPointType(_currentIndex);
                    if (cPtType == ControlPointType.MiddleArcControlPoint)
                    {
                        mapViewer.DataSource.OnBeforeDragDrop(
                            _currentLayer, _currentOid, ref accept);
                        if (!accept)
                            return;
                    }
                }

                // The layer is written, after Undo.UnTransform and a bounds update, only inside
                // this branch, that is, when a tracked drag-drop handler is present.
                if (this.OnIsTrackedShapeDragDrop())
                {
                    mapViewer.Undo.UnTransform(_currentLayer, _currentOid);
                    shp.UpdateBounds(mapViewer.Grapher);
                    _currentLayer.UpdateShape(_currentOid, shp);
                }
                mapViewer.DataSource.OnAfterDragDrop(_currentLayer, _currentOid);

                if (this.OnIsTrackedShapeDragDrop())
                    this.OnTrackedShapeDragDrop(this.ActionID,
                        _currentLayer, _currentOid, shp);
            }
        }

        /// <summary>
        /// Returns the index of the shape's first middle-arc control point when Pt lies within
        /// Aperture of it, with that point taken through the shape's TransformMatrix; otherwise it
        /// returns -3. IsNearPoint2D fills Distance. The loop breaks after that first middle-arc
        /// point, so no other point is tested. On a hit, both ends of _lineTransform are put on the
        /// point so the guide line starts there.
        /// </summary>
        private int MyOwnPointCode(BaseShape shape, PointReal Pt, 
            double Aperture, ref double Distance, bool SelectPickingInside)
        {
            int iResult = -3;
            // Math.Min with double.MaxValue leaves Aperture + 1 unchanged for any finite aperture;
            // 0.85 gives 1.85.
            double dTemp = Math.Min(double.MaxValue, Aperture + 1);
            Vector pts = shape.GetControlPoints(
                this.Commander.FocusedMapControl.Grapher);

            for (int i = 0; i < pts.Count; i++)
            {
                if (shape.GetControlPointType(i) == ControlPointType.MiddleArcControlPoint)
                {
                    if (Globals.IsNearPoint2D(Pt,
                        Globals.TransformPoint2D((PointReal)pts[i], shape.TransformMatrix),
                        Aperture, ref Distance) && Distance < dTemp)
                    {
                        iResult = i;
                        _lineTransform.Points[0] = pts[i];
                        _lineTransform.Points[1] = pts[i];
                    }
                    break;
                }
            }
            return iResult;
        }

        /// <summary>
        /// Left clicks drive a three-step cycle: select a shape, grab its middle-arc control point,
        /// then place that point. Other buttons are ignored.
        /// </summary>
        private void MyMouseDown(object sender, MouseEventArgs2D e)
        {
            PointReal P0;
            Layer L0;
            int indexFound, i, j, controlPointIndex;
            bool Found;
            BaseShape pShape;
            double distance, tol;
            PointReal PixelCoords;
            bool IsPointOfCurrentShape;

            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;

            BaseMapControl mapViewer = this.Commander.FocusedMapControl;
            // Only the committing click is snapped; selection clicks use the raw cursor point.
            P0 = _reshaping ? this.Commander.GetSnappedPoint() : this.Commander.CurrentPoint;
            _newPoint = P0;

            // This is the click that ends a drag: commit the move and go back to the selected,
            // not-reshaping state.
            if (_reshaping)
            {
                mapViewer.Repaint();
                DrawSelectionRubberBanding(true, null);
                _reshaping = false;
                CanDoOsnap = false;
                Caption = Strings.DragDropAction_FromPoint;
            }
            else
            {
                Found = false;
                IsPointOfCurrentShape = false;
                L0 = null;
                indexFound = 0;
                controlPointIndex = 0;
                if (_isOneSelected)
                {
                    // Is the point one of the vertices of the current shape?
                    pShape = _currentLayer.LoadShape(_currentOid);
                    if (pShape != null)
                    {
                        // Half the aperture in pixels (integer halving, so 11 gives 5) is
                        // converted to map units on each axis. The larger axis is kept and
                        // multiplied by √2, so the circle covers the square around the point. For
                        // example, 5 px as 0.5 and 0.6 units gives 0.6 × 1.414 ≈ 0.85.
                        tol = Globals.Preferences.ApertureWidth/2;
                        PixelCoords = new PointReal(mapViewer.Grapher.
                            DistToRealX((float)tol), mapViewer.Grapher.
                            DistToRealY((float)tol));
                        tol = PixelCoords.X > PixelCoords.Y ? PixelCoords.X : PixelCoords.Y;
                        tol = Math.Sqrt(2)*tol;
                        distance = 0.0;
                        controlPointIndex = MyOwnPointCode(pShape, P0,
                            tol, ref distance, true);
                        if (controlPointIndex >= 0 && distance <= tol)
                        {
                            IsPointOfCurrentShape = true;
                            Found = true;
                            L0 = _currentLayer;
                            indexFound = _currentOid;
                        }
                    }
                }
                // The click missed the selected shape's control point, so the view is searched;
                // the stacked list is prepared only when a shape is already selected.
                if (!IsPointOfCurrentShape)
                {
                    if (_isOneSelected)
                    {
                        if (mapViewer.StackedSelect)
                        {
                            if (_stackedSelList == null)
                                _stackedSelList = new List<LayerOidPair>();
                            else
                                _stackedSelList.Clear();
                        }
                        else if (_stackedSelList != null)
                            _stackedSelList = null;
                    }
                    Found = mapViewer.GraphicMaster.FindShape(P0.X, P0.Y,
                        _aperture, string.Empty, out L0, out indexFound, out controlPointIndex,
                        _stackedSelList, false);
                    // With several shapes under the cursor, the one after the current selection in
                    // the list is taken, wrapping to the start. With [A, B, C] and B selected, C
                    // is chosen; with C selected, A is chosen. If the current shape is not in the
                    // list, FindShape's own result stays.
                    if (Found && _stackedSelList != null && _stackedSelList.Count > 1)
                    {
                        for (i = 0; i < _stackedSelList.Count; i++)
                        {
                            LayerOidPair item = _stackedSelList[i];
                            if (_currentLayer == item.Layer &&
                                _currentOid == item.Oid)
                            {
                                j = i < _stackedSelList.Count - 1 ? i + 1 : 0;
                                L0 = _stackedSelList[j].Layer;
                                indexFound = _stackedSelList[j].Oid;
                                break;
                            }
                        }
                    }
                    // Cleared here so the Found branch below treats the hit as a new selection,
                    // not as a grab.
                    _isOneSelected = false;
                }
                if (Found)
                {
                    // Still set only when the click hit the selected shape's control point, so
                    // this branch starts reshaping.
                    if (_isOneSelected)
                    {
                        _currentLayer = L0;
                        _currentOid = indexFound;
                        if (controlPointIndex >= 0)
                        {
                            _currentIndex = controlPointIndex;
                            _reshaping = true;
                            CanDoOsnap = true;
                            Caption = Strings.DragDropAction_MoveTo;
                        }
                        else
                        {
                            _currentIndex = -1;
                            _reshaping = false;
                            Caption = Strings.DragDropAction_FromPoint;
                        }
                        DrawSelectionRubberBanding(false, null);
                    }
                    else
                    {
                        _currentLayer = L0;
                        _currentOid = indexFound;
                        _isOneSelected = true;
                        _currentIndex = -1;
                        _reshaping = false;
                        Caption = Strings.DragDropAction_FromPoint;
                        DrawSelectionRubberBanding(false, null);
                    }
                }
                else
                {
                    // A click on empty space drops the selection; the selection is drawn once more
                    // before its state is cleared.
                    if (_isOneSelected)
                        DrawSelectionRubberBanding(false, null);
                    _isOneSelected = false;
                    _reshaping = false;
                    _currentLayer = null;
                    _currentOid = -1;
                }
            }
        }

        /// <summary>
        /// While reshaping, each move redraws the shape with the snapped point and moves the guide
        /// line's free end. The line is queued once with its old end and again with the new end,
        /// then all views are invalidated.
        /// </summary>
        private void MyMouseMove(object sender, MouseEventArgs2D e)
        {
            if (_reshaping)
            {
                PointReal P = this.Commander.GetSnappedPoint();
                _newPoint = P;
                DrawSelectionRubberBanding(false, null);
                this.Commander.Add2RubberListAll(_lineTransform);

                _lineTransform.Points[1] = P;
                this.Commander.Add2RubberListAll(_lineTransform);
                this.Commander.InvalidateAll();
            }
        }

        /// <summary>
        /// A first Escape only abandons a drag and leaves the shape selected and unchanged in its
        /// layer; Escape with no drag finishes the action.
        /// </summary>
        private void MyKeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                if (_reshaping)
                {
                    _reshaping = false;
                    this.Commander.InvalidateAll();
                    CanDoOsnap = false;
                }
                else
                {
                    Finished = true;
                }
            }
        }

        /// <summary>
        /// Redraws the selection on the control being painted, so it stays visible after repaints.
        /// </summary>
        private void MyPaint(object sender, PaintEventArgs e)
        {
            if (_isOneSelected)
                DrawSelectionRubberBanding(false, sender);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Starts with an empty selection on the focused view, and repaints only if something was
        /// cleared.
        /// </summary>
        private void myInitialize(object sender, EventArgs e)
        {
            BaseMapControl controlSender = this.Commander.FocusedMapControl;
            if (controlSender.Selection.Count > 0)
            {
                controlSender.Selection.Clear();
                controlSender.Repaint();
            }
        }

        /// <summary>
        /// Drops any drag still in progress when the action ends.
        /// </summary>
        private void MyFinalize(object sender, EventArgs e)
        {
            _reshaping = false;
        }
        #endregion

        #region Constructors
        public DragDropAction()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            Init();
        }

        public DragDropAction(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            Init();
        }
        #endregion
    }
}
