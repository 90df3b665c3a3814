/*
 * Lets the user draw a rectangle on the focused map with two left clicks, or with typed
 * coordinates, and then type text into a multiline TextBox placed over that rectangle. When the
 * box loses focus, non-empty text becomes a TextExShape that is added to the current layer. The
 * mouse handlers and AddPoint share _frame, _currentIndex and _isFraming to step from first
 * corner, to second corner, to editing. The Initialize event must create the TextBox before the
 * second corner is placed, or StartEditingAt does nothing. The Finalized event discards pending
 * text and removes the box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using FontStyle = Lorbefen.MediaGis.Core.FontStyle;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
    public class AddInPlaceTextExAction : Action
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
        /// <summary>
        /// Template shape that receives the typed text when editing is accepted; after it is added
        /// to a layer, a new template replaces it.
        /// </summary>
        TextExShape _text;
        /// <summary>
        /// Rubber rectangle: Points[0] is the first clicked corner and Points[1] follows the mouse;
        /// its Bounds later give the size and anchor of the new text.
        /// </summary>
        RectangleShape _frame;
        /// <summary>
        /// Index of the frame corner that follows the mouse: 0 before the first click, 1 after it;
        /// EndEditing resets it to 0.
        /// </summary>
        Int32 _currentIndex = 0;
        /// <summary>
        /// True while corners are being picked, false while the text box is open.
        /// </summary>
        Boolean _isFraming = true;

        TextBox _textBox;
        FontStyle _fontStyle = new FontStyle();
        /// <summary>
        /// NaN means no height was set, and the text box then keeps its default font.
        /// </summary>
        Double _fontHeight = Double.NaN;
        
        public AddInPlaceTextExAction()
        {
            InitializeComponent();
            Init();
        }

        #region IContainer Proxies
        
        public AddInPlaceTextExAction(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            Init();
        }
        #endregion

        public FontStyle FontStyle
        {
            get { return _fontStyle; }
            set { _fontStyle = value; }
        }

        public Double FontHeight
        {
            get { return _fontHeight; }
            set { _fontHeight = value; }
        }

        /// <summary>
        /// Init
        /// </summary>
        private void Init()
        {
            CanDoOsnap = false;

            // The frame is created once and reused for every text placed during this action.
            _frame = Globals.CreateShape(typeof(RectangleShape), (int)ShapeDrawMode.Normal) as RectangleShape;

            MouseDrawElements = MouseDrawElements.MouseMove | MouseDrawElements.Paint;

            KeyPress += new KeyPressEventHandler(AddInplaceTextExAction_KeyPress);
            Initialize += new EventHandler(AddInplaceTextExAction_Initialize);
            Finalized += new EventHandler(AddInplaceTextExAction_Finalized);
            ActionDoCommand += new ActionDoCommandEventHandler(AddInplaceTextExAction_ActionDoCommand);

            MouseDown += new MouseEventHandler2D(AddInPlaceTextExAction_MouseDown);
            MouseMove += new MouseEventHandler2D(AddInPlaceTextExAction_MouseMove);
            Paint += new PaintEventHandler(AddInPlaceTextExAction_Paint);

            ExpectedDataType = InputType.Coordinate;

            Cursor = GlobalResources.crDrawCross;
            Caption = Lorbefen.MediaGis.StringManager.Strings.ZoomInOutAction_FirstCorner;
        }

        void AddInPlaceTextExAction_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn before the first corner exists, because the frame would be
            // degenerate.
            if (_isFraming && _currentIndex > 0 && _frame != null)
            {
                DrawRubbers(sender);
            }
        }

        /// <summary>
        /// With a null sender (mouse move) the frame is pushed to every map's rubber list and all
        /// maps are invalidated; with a map control as sender (its paint) only that map's rubber
        /// list is filled, with no invalidate.
        /// </summary>
        private void DrawRubbers(object sender)
        {
            if (!_isFraming)
            {
                return;
            }

            Globals.ReorderRect2D(_frame.Bounds);

            BaseMapControl basemap = sender as BaseMapControl;

            this.Commander.ClearRubberListAll();
            if (sender == null)
            {
                this.Commander.Add2RubberListAll(_frame, false, false, false);
            }
            else if (basemap != null)
            {
                basemap.GraphicMaster.Add2RubberList(_frame, false, false, false);
            }
            if (sender == null)
            {
                this.Commander.InvalidateAll();
            }
        }

        private void AddInPlaceTextExAction_MouseMove(object sender, MouseEventArgs2D e)
        {
            if (_isFraming)
            {
                PointReal currentPoint = this.Commander.CurrentPoint;
                SetCurrentPoint(currentPoint);
                // Before the first click only Points[0] tracks the mouse and no rubber is shown.
                if (_currentIndex > 0)
                {
                    DrawRubbers(null);
                }
            }
        }

        /// <summary>
        /// AddPoint_
        /// </summary>
        /// <param name="currPoint"></param>
        private void AddPoint(PointReal currPoint)
        {
            if (_isFraming)
            {
                this.Commander.FocusedMapControl.RepaintAsyncCancel();
                SetCurrentPoint(currPoint);

                // Example: the first click leaves _currentIndex at 0, so the else branch raises it
                // to 1; the second click finds it at 1 and opens the editor.
                if (_currentIndex >= 1)
                {
                    _isFraming = false;

                    // calculate the bounds in actual screen coordinates and convert that bounds to screen coordinates
                    RectReal screenBounds = new RectReal(_frame.Points[0], _frame.Points[1]);
                    screenBounds.Normalize();
                    StartEditingAt(this.Commander.FocusedMapControl.Grapher.RealToRect(screenBounds));
                }
                else
                {
                    _isFraming = true;

                    if (_currentIndex > 0)
                    {
                        DrawRubbers(null);
                    }

                    _currentIndex = _currentIndex + 1;
                    if (_currentIndex > 0)
                    {
                        Caption = Lorbefen.MediaGis.StringManager.Strings.ReshapeAction_Other;
                    }
                }
            }
        }

        /// <summary>
        /// MyMouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddInPlaceTextExAction_MouseDown(object sender, MouseEventArgs2D e)
        {
            /// ignore middle and right buttons
            if ((e.Button & MouseButtons.Left) == 0)
            {
                return;
            }
            AddPoint(this.Commander.CurrentPoint);
        }

        private void SetCurrentPoint(PointReal point)
        {
            _frame.BeginUpdate();
            // The point list grows when the index passes its end, so Points[1] exists once the
            // first corner is fixed.
            if (_currentIndex > _frame.Points.Count - 1)
            {
                _frame.Points.SetCount(_currentIndex + 1);
            }
            // Later points are set to the same point so the rectangle collapses onto the cursor
            // until they are placed.
            _frame.Points[_currentIndex] = point;
            ///make sure the rest of points follow the mouse
            for (Int32 i = _currentIndex + 1; i < _frame.Points.Count; i++)
            {
                _frame.Points[i] = point;
            }
            _frame.EndUpdate();
            // Recomputes the Bounds read by DrawRubbers and EndEditing.
            _frame.UpdateBounds(this.Commander.FocusedMapControl.Grapher);
        }

        private void AddInplaceTextExAction_Finalized(object sender, EventArgs e)
        {
            // Any open text is discarded, not added, when the action ends.
            EndEditing(false);
            if (_textBox != null && this.Commander.FocusedMapControl.Controls.IndexOf(_textBox) >= 0)
            {
                this.Commander.FocusedMapControl.Controls.Remove(_textBox);
                _textBox.Dispose();
            }
        }

        private void StartEditingAt(System.Drawing.Rectangle bounds)
        {
            // _textBox stays null when Initialize had no focused map control.
            if (_textBox == null)
            {
                return;
            }
            _textBox.Bounds = bounds;
            _textBox.Text = string.Empty;
            _textBox.Visible = true;
            _textBox.BringToFront();
            _textBox.Focus();
            // The handlers are attached on each edit and detached in EndEditing, so they never
            // stack up.
            _textBox.Leave += new EventHandler(_textBox_Leave);
            _textBox.KeyPress += new KeyPressEventHandler(_textBox_KeyPress);
        }

        void _textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            switch (key)
            {
                // Escape inside the box cancels the text without ending the action.
                case (char)System.Windows.Forms.Keys.Escape: //Escape
                    EndEditing(false);
                    break;
            }
        }

        void _textBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box, for example by clicking elsewhere, accepts the text.
            EndEditing(true);
        }

        private void EndEditing(Boolean acceptChanges)
        {
            if (_textBox != null && _textBox.Visible)
            {
                // Removing with new delegates works because delegates compare equal by target and
                // method; detaching first means hiding the box cannot call back into
                // _textBox_Leave.
                _textBox.Leave -= new EventHandler(_textBox_Leave);
                _textBox.KeyPress -= new KeyPressEventHandler(_textBox_KeyPress);
                _textBox.Visible = false;
                // State is reset before the accept test, so cancelled or empty input also returns
                // to picking a first corner.
                _isFraming = true;
                _currentIndex = 0;
                Caption = Lorbefen.MediaGis.StringManager.Strings.ZoomInOutAction_FirstCorner;

                if (!acceptChanges || _textBox.Text.Length == 0)
                {
                    return;
                }

                _text.Alignment = StringAlignment.Near;
                _text.LineAlignment = StringAlignment.Near;
                _text.Width = _frame.Bounds.Width;
                _text.Height = _frame.Bounds.Height;
                _text.Text = _textBox.Text;

                // The anchor is the frame corner with minimum X and maximum Y, and Near alignment
                // lays the text out from there within the frame's width and height.
                _text.Points[0] = new PointReal(_frame.Bounds.Xmin, _frame.Bounds.Ymax);
                _text.FontStyle.Name = _textBox.Font.Name;
                _text.FontHeightInPoints = _textBox.Font.SizeInPoints;
                _text.FontStyle.BrushStyle.Color = _textBox.ForeColor;
                _text.FontStyle.Style = _textBox.Font.Style;

                _text.UpdateBounds(this.Commander.FocusedMapControl.Grapher);

                Layer textLayer = this.Commander.FocusedMapControl.DataSource.CurrentLayer();
                if (textLayer == null) return;

                this.Commander.FocusedMapControl.RepaintAsyncCancel();

                textLayer.AddShape(_text);
                RectReal repaintBounds = _text.Bounds;
                // Five screen units converted to map units widen the repaint area so the text's
                // edges are redrawn.
                Double epsilon = this.Commander.FocusedMapControl.Grapher.DistToRealY(5);
                repaintBounds.Inflate(epsilon, epsilon);
                this.Commander.RepaintRectAll(repaintBounds, this.Commander.UseRepaintThread);

                // A new template keeps later edits from changing the shape that is now owned by
                // the layer.
                _text = new TextExShape(new PointReal(0, 0), "Sample Text", 1, 1, 12, 0);
                if (_fontStyle != null)
                {
                    _text.FontStyle.CopyFrom(_fontStyle);
                }
            }
        }

        void AddInplaceTextExAction_ActionDoCommand(object sender, ActionDoCommandEventArgs e)
        {
            //analyze the command string and generate a parsedData object
            ParsedData pd = this.Commander.ParseUserCommand(e.Command);
            if (pd == null) return;

            if (pd.Command == InputType.Coordinate)
            {
                // Two coordinates act as both clicks: the index is reset so the first point
                // becomes corner 0 and the second opens the editor.
                if (pd.Vector.Count == 2)
                {
                    _currentIndex = 0;
                    AddPoint(pd.Vector[0]);
                    AddPoint(pd.Vector[1]);
                }
                else if (pd.Vector.Count == 1)
                {
                    AddPoint(pd.Vector[0]);
                }
            }
        }

        void AddInplaceTextExAction_Initialize(object sender, EventArgs e)
        {
            // Without a focused map there is no control to host the TextBox, so _textBox stays
            // null.
            if (this.Commander == null || this.Commander.FocusedMapControl == null)
            {
                return;
            }

            _textBox = new TextBox();
            _textBox.Visible = false;
            _textBox.Multiline = true;
            _textBox.ScrollBars = ScrollBars.Vertical;
            _textBox.BorderStyle = BorderStyle.FixedSingle;
            _textBox.AcceptsReturn = true;
            _textBox.AcceptsTab = true;
            _textBox.WordWrap = true;
            this.Commander.FocusedMapControl.Controls.Add(_textBox);
            if (!Double.IsNaN(_fontHeight))
            {
                // _fontHeight is in map units and is converted to points on the current view's
                // vertical scale.
                _textBox.Font = new System.Drawing.Font(_fontStyle.Name, this.Commander.FocusedMapControl.Grapher.RealToPointsY(_fontHeight), _fontStyle.Style, GraphicsUnit.Point);
            }
            else
            {
                Single fontHeigth = this.Commander.FocusedMapControl.Grapher.PointsToPixelsY(9); // _fontStyle.PointSize (9pt)
            }

            // The template takes a copy of the action's FontStyle, when set, so later changes to
            // that style object do not reach it.
            _text = new TextExShape(new PointReal(0, 0), "Sample Text", 1, 1, 12, 0);
            if (_fontStyle != null)
            {
                _text.FontStyle.CopyFrom(_fontStyle);
            }
            _text.UpdateBounds(this.Commander.FocusedMapControl.Grapher);
        }

        void AddInplaceTextExAction_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape ends the whole action only when the text box is not being typed in; while it
            // is, Escape is left to _textBox_KeyPress.
            if (_textBox == null || !_textBox.Visible || !_textBox.Focused)
            {
                if (e.KeyChar == Convert.ToChar(Keys.Escape))
                {
                    Finished = true;
                }
            }
        }
    }
}
