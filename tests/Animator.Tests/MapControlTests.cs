/*
 * Tests map editing by feeding synthetic mouse and key events to a MapControl subclass while a
 * Commander runs drawing, zoom, selection and reshape actions against a Cad data source. The
 * constructor builds one shown form with a single Shapes layer made current. World coordinates are
 * converted to pixels through the map's grapher before each click. GeneralError messages and
 * UI-thread exceptions are caught into fields so tests can assert that none happened. Dispose
 * unhooks both handlers and tears down the form before the commander and the data source.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;
using Xunit;

namespace Animator.Tests
{
    /// <summary>
    /// A MapControl on a shown form with a Cad data source and one layer, driven by a Commander
    /// through simulated mouse input. The map shows world (0,0)-(400,300) on 400 x 300 pixels.
    /// </summary>
    public class MapControlTests : IDisposable
    {
        /// <summary>
        /// Exposes the protected mouse and key handlers so tests can raise events without a real
        /// pointer.
        /// </summary>
        class TestMap : MapControl
        {
            public void Mouse(MouseButtons button, int x, int y)
            {
                // The move comes first, so the control sees the pointer at the point before the
                // button goes down and up.
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
                OnMouseDown(new MouseEventArgs(button, 1, x, y, 0));
                OnMouseUp(new MouseEventArgs(button, 1, x, y, 0));
            }

            public void Press(int x, int y)
            {
                // A press with no release leaves a drag in progress, which the Escape test needs.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }

            public void Move(int x, int y)
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            }

            public void Drag(int x1, int y1, int x2, int y2)
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x1, y1, 0));
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
                // Four moves with the button held, at quarter steps with integer division. From y
                // 150 to 320 they are 192, 235, 277 and 320.
                for (int i = 1; i <= 4; i++)
                    OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x1 + (x2 - x1) * i / 4, y1 + (y2 - y1) * i / 4, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
            }

            public void Key(Keys keyData)
            {
                // Raises only KeyUp, with the key and its modifiers together.
                OnKeyUp(new KeyEventArgs(keyData));
            }
        }

        readonly Form _form = new Form();
        readonly TestMap _map = new TestMap();
        readonly Cad _cad = new Cad();
        readonly Commander _commander = new Commander();
        readonly Layer _layer;
        /// <summary>
        /// Last GeneralError message, or null if none was raised during the test.
        /// </summary>
        string _error;
        /// <summary>
        /// Exception raised on the UI thread during the test, or null if none was.
        /// </summary>
        Exception _uiError;

        public MapControlTests()
        {
            // New comes before the layer is added, and CurrentLayerName makes drawing commands add
            // to Shapes.
            _cad.New();
            _layer = _cad.Layers[_cad.AddLayer("Shapes")];
            _cad.CurrentLayerName = "Shapes";
            _form.ClientSize = new Size(400, 300);
            _map.Dock = DockStyle.Fill;
            _form.Controls.Add(_map);
            // Showing the form and pumping messages before ZoomWindow lets the docked map take the
            // client size before the view is fitted to it.
            _form.Show();
            Application.DoEvents();
            _map.DataSource = _cad;
            _map.ZoomWindow(new RectReal(0, 0, 400, 300));
            // With no repaint thread, repainting stays on the test's thread.
            _commander.UseRepaintThread = false;
            _commander.MapControls.Add(_map);
            // Snapping is off, so clicks stay at the exact converted positions that the bounds
            // checks expect.
            Globals.Preferences.GridInfo.SnapToGrid = false;
            // Preferences are global, so this handler is removed again in Dispose.
            Globals.Preferences.GeneralError += OnError;
            // Mono ends the application when a paint handler throws and nobody handles it.
            Application.ThreadException += OnUiError;
        }

        public void Dispose()
        {
            Globals.Preferences.GeneralError -= OnError;
            Application.ThreadException -= OnUiError;
            // the form first: its map loses the focus then, and the commander resumes its default action, which throws once the commander is disposed
            _form.Dispose();
            _commander.Dispose();
            _cad.Dispose();
        }

        void OnError(object sender, GeneralErrorEventArgs e)
        {
            _error = e.Exception.Message;
        }

        void OnUiError(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            _uiError = e.Exception;
        }

        Point Pixel(double x, double y)
        {
            // Converts through the grapher's current view, so the result stays right after a zoom.
            return _map.Grapher.RealToPoint(new PointReal(x, y));
        }

        void Click(double x, double y, MouseButtons button = MouseButtons.Left)
        {
            Point p = Pixel(x, y);
            _map.Mouse(button, p.X, p.Y);
            // Pumping messages after each click lets queued repaints and handlers run.
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks land on whole pixels, so map positions are checked to one unit (about a pixel).
        /// </summary>
        static void AssertNear(RectReal expected, RectReal actual)
        {
            // Each edge is checked on its own: an expected Emin.X of 100 accepts 99 to 101.
            Assert.InRange(actual.Emin.X, expected.Emin.X - 1, expected.Emin.X + 1);
            Assert.InRange(actual.Emin.Y, expected.Emin.Y - 1, expected.Emin.Y + 1);
            Assert.InRange(actual.Emax.X, expected.Emax.X - 1, expected.Emax.X + 1);
            Assert.InRange(actual.Emax.Y, expected.Emax.Y - 1, expected.Emax.Y + 1);
        }

        int AddSquare(double x, double y, double size)
        {
            // A closed ring: the first point is repeated at the end, giving five points for four
            // corners.
            PolygonShape square = new PolygonShape(new[]
            {
                new PointReal(x, y), new PointReal(x + size, y), new PointReal(x + size, y + size),
                new PointReal(x, y + size), new PointReal(x, y)
            });
            // Added through the map rather than the layer, and the undo test relies on this to
            // find an undo step.
            return _map.AddShape("Shapes", square);
        }

        [Fact]
        public void PolygonCommandAddsThePolygonClickedOut()
        {
            _commander.DoCommand("POLYGON");
            Assert.IsType<AddPolyShapeAction>(_commander.CurrentAction);

            Click(100, 100);
            Click(200, 100);
            Click(200, 200);
            // The right click finishes the shape.
            Click(100, 200, MouseButtons.Right);

            // A paint error arrives here through Application.ThreadException rather than failing
            // the test by itself.
            Assert.Null(_uiError);
            Assert.Single(_layer.GetAllRecords());
            BaseShape shape = _layer.LoadShape(_layer.GetAllRecords()[0]);
            Assert.IsType<PolygonShape>(shape);
            AssertNear(new RectReal(100, 100, 200, 200), shape.Bounds);

            // The action stays for the next polygon until Escape.
            _commander.MapControl_KeyPress(_map, new KeyPressEventArgs((char)Keys.Escape));
            Assert.IsType<DefaultAction>(_commander.CurrentAction);
        }

        [Fact]
        public void TypedAAfterTheFirstPointSwitchesThePolylineToArcs()
        {
            _commander.DoCommand("POLYLINE");
            Click(100, 100);

            bool processed = false;
            // A typed command goes to the current action. A after one point switches to arcs, and
            // the caption then asks for the arc end point.
            _commander.CurrentAction.OnActionDoCommand("A", ref processed);

            Assert.True(processed);
            Assert.Equal(Lorbefen.MediaGis.StringManager.Strings.AddarcAction_EndPoint, _commander.CurrentAction.Caption);
        }

        [Fact]
        public void ReturnStartsTheNextPolylineAfresh()
        {
            _commander.DoCommand("POLYLINE");
            Click(100, 100);
            bool processed = false;
            _commander.CurrentAction.OnActionDoCommand("A", ref processed);
            Click(200, 100);
            // Moving to pixel (10, 10) before Return checks that the pointer is not added as a
            // point: the second line must keep only its two clicked points.
            _map.Move(10, 10);
            _commander.MapControl_KeyPress(_map, new KeyPressEventArgs((char)Keys.Return));

            Click(100, 200);
            Click(300, 200);
            _map.Move(10, 10);
            _commander.MapControl_KeyPress(_map, new KeyPressEventArgs((char)Keys.Return));

            Assert.Null(_error);
            var oids = _layer.GetAllRecords();
            Assert.Equal(2, oids.Count);
            PolylineShape second = (PolylineShape)_layer.LoadShape(oids[1]);
            Assert.Equal(2, second.Points.Count);
            // The second polyline starts afresh, with no arcs carried over from the first.
            Assert.Empty(second.ArcsStartIndex);
            AssertNear(new RectReal(100, 200, 300, 200), second.Bounds);
        }

        [Fact]
        public void ReturnRightAfterTheLastClickAddsThePolyline()
        {
            _commander.DoCommand("POLYLINE");
            Click(100, 100);
            Click(200, 100);
            // Return with no move after the last click still adds the two-point line.
            _commander.MapControl_KeyPress(_map, new KeyPressEventArgs((char)Keys.Return));

            Assert.Null(_error);
            Assert.Single(_layer.GetAllRecords());
            Assert.Equal(2, _layer.LoadShape(_layer.GetAllRecords()[0]).Points.Count);
        }

        [Fact]
        public void PolyShapeOfADerivedPolygonTypeIsDrawnAndAdded()
        {
            // A type derived from PolygonShape takes neither the polyline nor the polygon branch.
            _commander.RunAction(new AddPolyShapeAction { ShapeIndex = typeof(VideoTimeline.MediaDraw.Shapes.MediaBasePolygonShape) });
            Click(100, 100);
            Click(200, 100);
            Click(200, 200);
            Click(100, 200, MouseButtons.Right);

            Assert.Null(_uiError);
            Assert.Single(_layer.GetAllRecords());
            AssertNear(new RectReal(100, 100, 200, 200), _layer.LoadShape(_layer.GetAllRecords()[0]).Bounds);
        }

        [Fact]
        public void CircumscribedRegularPolygonHasItsEdgesOnTheRadiusCircle()
        {
            _commander.DoCommand("REGULARPOLYGON");
            bool processed = false;
            // 4 sides, then C for circumscribed. A centre at (200,150) and a radius of 50 give a
            // square whose edges touch the circle, with bounds 150-250 by 100-200.
            _commander.CurrentAction.OnActionDoCommand("4", ref processed);
            _commander.CurrentAction.OnActionDoCommand("C", ref processed);
            Click(200, 150);
            Click(250, 150);

            Assert.Single(_layer.GetAllRecords());
            AssertNear(new RectReal(150, 100, 250, 200), _layer.LoadShape(_layer.GetAllRecords()[0]).Bounds);
        }

        [Fact]
        public void ReleasingARealtimeZoomDragOffTheMapResumesUpdates()
        {
            _commander.DoCommand("REALTIMEZOOM");
            RectReal before = _map.Grapher.CurrentParams.VisualWindow;

            // The release is at pixel y 320, below the map, so it happens off the control. The map
            // must then leave update mode with the view back as it was.
            _map.Drag(200, 150, 200, 320);
            Application.DoEvents();

            Assert.False(_map.InUpdate);
            AssertNear(before, _map.Grapher.CurrentParams.VisualWindow);
        }

        [Fact]
        public void RightClickAfterARealtimeZoomLeavesTheView()
        {
            _commander.DoCommand("REALTIMEZOOM");
            // Dragging up by 50 pixels zooms, and the right click afterwards must not change that
            // zoomed view.
            _map.Drag(200, 150, 200, 100);
            Application.DoEvents();
            RectReal zoomed = _map.Grapher.CurrentParams.VisualWindow;

            _map.Mouse(MouseButtons.Right, 200, 250);
            Application.DoEvents();

            AssertNear(zoomed, _map.Grapher.CurrentParams.VisualWindow);
        }

        [Fact]
        public void EscapeDuringARealtimeZoomDragResumesUpdates()
        {
            _commander.DoCommand("REALTIMEZOOM");
            // Escape during a held press must end the zoom, return to the default action and leave
            // update mode.
            _map.Press(200, 150);
            _commander.MapControl_KeyPress(_map, new KeyPressEventArgs((char)Keys.Escape));
            Application.DoEvents();

            Assert.IsType<DefaultAction>(_commander.CurrentAction);
            Assert.False(_map.InUpdate);
        }

        [Fact]
        public void ClickOnAShapeSelectsIt()
        {
            int oid = AddSquare(100, 100, 100);
            AddSquare(300, 200, 50);

            // The click is inside the first square and away from the second, which spans 300-350
            // by 200-250, so only one is selected.
            Click(150, 150);

            Assert.Equal(1, _map.Selection.SelectedCount);
            Assert.True(_map.Selection.IsSelected(_layer, oid));
        }

        [Fact]
        public void DraggingTheSelectionMovesIt()
        {
            int oid = AddSquare(100, 100, 100);
            Click(150, 150);
            // A move of +50 in x and -20 in y gives bounds 150-250 by 80-180.
            Point from = Pixel(150, 150), to = Pixel(200, 130);

            _map.Drag(from.X, from.Y, to.X, to.Y);
            Application.DoEvents();

            AssertNear(new RectReal(150, 80, 250, 180), _layer.LoadShape(oid).Bounds);
        }

        [Fact]
        public void ControlDragCopiesAShapeOfAnotherLayerWithItsValues()
        {
            DBColumnCollection columns = new DBColumnCollection();
            columns.Add("Name", typeof(string), 20);
            Layer other = _cad.Layers[_cad.AddLayer("B", columns)];
            // Name is set to kept before AddShape, so the record carries that value.
            columns["Name"].Value = "kept";
            int oid = other.AddShape(TestHelpers.Square(100, 100, 100), columns);
            Click(150, 150);
            Point from = Pixel(150, 150), to = Pixel(250, 150);
            // Control.ModifierKeys is read from Mono's X11 key state table.
            object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", TestHelpers.Any).GetValue(null);
            byte[] keys = TestHelpers.Field<byte[]>(keyboard, "key_state_table");
            // 0x80 marks the key as down in the X11 table, and the finally clears it so later
            // tests do not see Control held.
            keys[(int)Keys.ControlKey] = 0x80;
            try { _map.Drag(from.X, from.Y, to.X, to.Y); }
            finally { keys[(int)Keys.ControlKey] = 0; }

            // Single fails if the drag made no copy or more than one.
            int copy = other.GetAllRecords().Single(o => o != oid);
            AssertNear(new RectReal(200, 100, 300, 200), other.LoadShape(copy).Bounds);
            // Go moves the layer to the copy's record, so Columns reads that record's values.
            other.Go(copy);
            Assert.Equal("kept", other.Columns["Name"].Value);
            // The original stays at 100-200, so holding Control copied the shape instead of moving
            // it.
            AssertNear(new RectReal(100, 100, 200, 200), other.LoadShape(oid).Bounds);
        }

        [Fact]
        public void ReshapeLeavesAVertexTheDataSourceRefuses()
        {
            int oid = AddSquare(100, 100, 100);
            int asked = 0;
            // Every control point is refused, and asked counts the queries to show that the hook
            // was consulted.
            _cad.IsControlPointSelectable += (s, e) => { asked++; e.Accept = false; };
            _commander.DoCommand("RESHAPE");

            // The first click on the bottom edge's midpoint picks the shape, then the corner
            // vertex, then a target. With the vertex refused, the bounds must not change.
            Click(150, 100);
            Click(100, 100);
            Click(50, 50);

            Assert.True(asked > 0);
            AssertNear(new RectReal(100, 100, 200, 200), _layer.LoadShape(oid).Bounds);
        }

        [Fact]
        public void ControlArrowsNudgeTheSelectionTenPixelsTheirWay()
        {
            int oid = AddSquare(100, 100, 100);
            Click(150, 150);

            // Control+Left moves the shape 10 world units left, since one unit is about one pixel
            // at this zoom.
            _map.Key(Keys.Control | Keys.Left);
            AssertNear(new RectReal(90, 100, 190, 200), _layer.LoadShape(oid).Bounds);
            // Up raises Y from 100 to 110, so world Y grows upward on screen.
            _map.Key(Keys.Control | Keys.Up);
            AssertNear(new RectReal(90, 110, 190, 210), _layer.LoadShape(oid).Bounds);
        }

        [Fact]
        public void UndoRemovesTheAddedShapeAndRedoBringsItBack()
        {
            int oid = AddSquare(100, 100, 100);
            Assert.True(_map.Undo.CanUndo());

            _map.Undo.Undo();
            Assert.Empty(_layer.GetAllRecords());
            Assert.True(_map.Redo.CanRedo());

            _map.Redo.Redo();
            // Redo restores the same oid rather than a new record.
            Assert.Equal(new[] { oid }, _layer.GetAllRecords());
        }

        [Fact]
        public void UndoAndRedoOfAMoveSkipALayerDeletedSinceTheStep()
        {
            // One step records a square on each of three layers; the first layer is deleted before
            // the undo and the second before the redo.
            Layer[] layers = { _layer, _cad.Layers[_cad.AddLayer("B")], _cad.Layers[_cad.AddLayer("C")] };
            int[] oids = layers.Select(l => l.AddShape(TestHelpers.Square(100, 100, 50))).ToArray();
            // BeginUndo, three AddUndo calls and EndUndo group the three squares into one step.
            _map.Undo.BeginUndo(UndoAction.Untransform);
            for (int i = 0; i < 3; i++)
                _map.Undo.AddUndo(layers[i], oids[i], UndoAction.Untransform);
            _map.Undo.EndUndo();
            // The squares move only after the step is recorded. 100 is the recorded Emin.X and 200
            // the moved one.
            for (int i = 0; i < 3; i++)
                layers[i].UpdateShape(oids[i], TestHelpers.Square(200, 200, 50));

            _cad.DeleteLayer("Shapes");
            _map.Undo.Undo();
            // Only the third layer is checked, since it survives both deletions.
            Assert.Equal(100, layers[2].LoadShape(oids[2]).Bounds.Emin.X);

            _cad.DeleteLayer("B");
            _map.Redo.Redo();
            Assert.Equal(200, layers[2].LoadShape(oids[2]).Bounds.Emin.X);
        }

        [Fact]
        public void UnknownCommandIsReportedAndNotRun()
        {
            // An unknown name raises GeneralError with the library's message and leaves the
            // default action running.
            _commander.DoCommand("NO_SUCH_COMMAND");

            Assert.Equal(Lorbefen.MediaGis.StringManager.Strings.Commander_Unknown, _error);
            Assert.IsType<DefaultAction>(_commander.CurrentAction);
            Assert.Empty(_layer.GetAllRecords());
        }
    }
}
