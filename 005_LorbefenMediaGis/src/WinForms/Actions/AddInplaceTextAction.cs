/*
 * A map action that lets the user type text straight onto the map and turns each finished entry
 * into a text shape on the current layer. Initialize must run first: it places a hidden,
 * borderless TextBox on the focused map control and builds a template shape of the registered
 * "Text" type. A left mouse release shows the box at the click. Return, Escape, loss of focus or
 * finalization then ends editing, and a non-blank entry becomes a new shape at the box's position,
 * using the box's font and colour. Escape also finishes the action, and Finalized removes and
 * disposes the box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;
using FontStyle = Lorbefen.MediaGis.Core.FontStyle;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
    public class AddInplaceTextAction : Action
    {
        /// <summary>
        /// Starts as the template made in Initialize. Each committed edit replaces it with a new
        /// object of the same runtime type, so it always refers to the most recently added shape.
        /// </summary>
        private TextShape _TextShape;
        private TextBox _TextBox;
        private FontStyle _FontStyle = new FontStyle();
        /// <summary>
        /// NaN means no height was given. Initialize checks this to choose between building the box
        /// font from this height and filling the height from a 9-point default.
        /// </summary>
        private double _FontHeight = double.NaN;

        public AddInplaceTextAction()
        {
            InitializeComponent();
            Init();
        }

        public AddInplaceTextAction(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            Init();
        }

        public TextShape TextShape => _TextShape;

        public FontStyle FontStyle
        {
            get => _FontStyle;
            set => _FontStyle = value;
        }

        public double FontHeight
        {
            get => _FontHeight;
            set => _FontHeight = value;
        }

        /// <summary>
        /// Wires the action's event handlers. Object snapping and AccuDraw are off, and MouseUp
        /// positions the box from the raw e.X and e.Y values.
        /// </summary>
        private void Init()
        {
            CanDoOsnap = false;
            CanBeSuspended = true;
            CanDoAccuDraw = false;

            MouseDrawElements = MouseDrawElements.Crosshair;

            MouseUp += AddInplaceTextAction_MouseUp;
            KeyPress += AddInplaceTextAction_KeyPress;
            Initialize += AddInplaceTextAction_Initialize;
            Finalized += AddInplaceTextAction_Finalized;
            ActionDoCommand += AddInplaceTextAction_ActionDoCommand;

            Cursor = Cursors.IBeam;
            Caption = Strings.AddInPlaceTextAction_ClickPoint;
        }

        /// <summary>
        /// Commits pending text only when the box exists and holds text. It removes and disposes
        /// the box only if the box is still one of the focused map control's child controls.
        /// </summary>
        private void AddInplaceTextAction_Finalized(object sender, EventArgs e)
        {
            EndEditing(_TextBox is { } && !string.IsNullOrEmpty(_TextBox.Text));

            if (_TextBox is { } && this.Commander.FocusedMapControl.Controls.IndexOf(_TextBox) >= 0)
            {
                this.Commander.FocusedMapControl.Controls.Remove(_TextBox);
                _TextBox.Dispose();
            }
        }

        /// <summary>
        /// The box reaches from the click to the right edge of the map control, so a click at or
        /// past that edge (width &lt;= 0) starts nothing. The Leave and KeyPress handlers attached
        /// below are detached again in EndEditing.
        /// </summary>
        private void StartEditingAt(Point point)
        {
            if (_TextBox is null) { return; }

            int size = this.Commander.FocusedMapControl.Bounds.Width - point.X;
            if (size <= 0) { return; }

            _TextBox.Bounds = new Rectangle(point, new Size(size, _TextBox.Size.Height));
            _TextBox.Text = string.Empty;
            _TextBox.Visible = true;
            _TextBox.BringToFront();
            _TextBox.Focus();

            _TextBox.Leave += _textBox_Leave;
            _TextBox.KeyPress += _textBox_KeyPress;
        }

        /// <summary>
        /// Both keys commit what was typed. Escape also ends the whole action, while Return leaves
        /// it running so another click can start a new text.
        /// </summary>
        private void _textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Escape:
                    EndEditing(true); 
                    Finished = true;
                    break;

                case (char)Keys.Return:
                    EndEditing(true);
                    break;
            }
        }

        private void _textBox_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        /// <summary>
        /// Returns at once if the box is already hidden, so several triggers (Return, then Leave as
        /// focus moves) commit only once. The box is hidden even when the text is blank or
        /// whitespace and nothing is added.
        /// </summary>
        private void EndEditing(bool acceptChanges)
        {
            if (_TextBox is null || !_TextBox.Visible) { return; }

            _TextBox.Leave -= _textBox_Leave;
            _TextBox.KeyPress -= _textBox_KeyPress;

            _TextBox.Visible = false;
            if (!acceptChanges || string.IsNullOrEmpty(_TextBox.Text.Trim())) { return; }

            var ml = this.Commander.FocusedMapControl;

            // The shape's anchor is the box's top-left pixel converted to map coordinates, which
            // is half a box height above the click (see MouseUp).
            PointReal point = ml.Grapher.PointToReal(_TextBox.Location);

            // A fresh shape object of the same text type is filled and added on every commit.
            _TextShape = Activator.CreateInstance(_TextShape.GetType(), new PointReal(0, 0), "Text", (float)_FontHeight, 0d) as TextShape;
            // The stored FontStyle is copied first, then the box's font name, size, colour and
            // style override it, so what the user saw in the box wins.
            if (_FontStyle is { }) { _TextShape.FontStyle.CopyFrom(_FontStyle); }
            _TextShape.Text = _TextBox.Text;
            _TextShape.Points[0] = point;
            _TextShape.FontStyle.Name = _TextBox.Font.Name;
            _TextShape.FontHeightInPoints = _TextBox.Font.SizeInPoints;
            _TextShape.FontStyle.BrushStyle.Color = _TextBox.ForeColor;
            _TextShape.FontStyle.Style = _TextBox.Font.Style;
            // Bounds are recomputed after every text and font change because they give the repaint
            // area below.
            _TextShape.UpdateBounds(ml.Grapher);

            // With no current layer, the shape is built but never added.
            var activeLayer = ml.DataSource.CurrentLayer();
            if (activeLayer is null || ml is null) { return; }

            // Any asynchronous repaint in progress is cancelled before the layer changes. Only the
            // shape's bounds are then repainted, grown on each side by the map distance that
            // DistToRealY returns for 5.0.
            ml.RepaintAsyncCancel();
            activeLayer.AddShape(_TextShape);

            var r = _TextShape.Bounds;
            double x = ml.Grapher.DistToRealY(5.0f);
            r.Inflate(x, x);
            this.Commander.RepaintRectAll(r, this.Commander.UseRepaintThread);
        }

        /// <summary>
        /// Only the left button starts editing, and _TextBox must already exist. The top is raised
        /// by half the box height so the text line is centred on the click. For example, a 20-pixel
        /// box clicked at y = 100 gets its top at y = 90.
        /// </summary>
        private void AddInplaceTextAction_MouseUp(object sender, MouseEventArgs2D e)
        {
            if ((e.Button & MouseButtons.Left) == 0 || this.Commander.FocusedMapControl is null) { return; }
            StartEditingAt(new Point(e.X, e.Y - _TextBox.Size.Height / 2));
        }

        /// <summary>
        /// Typed point commands go to AddParsedPoints. Any other parsed command is left unhandled.
        /// </summary>
        private void AddInplaceTextAction_ActionDoCommand(object sender, ActionDoCommandEventArgs e)
        {
            ParsedData pd = this.Commander.ParseUserCommand(e.Command);

            if (pd is null) { return; }

            if (pd.Command == InputType.Point2D)
            {
                e.Handled = AddParsedPoints(pd, false);
            }
        }

        /// <summary>
        /// Returns without building anything, leaving _TextBox null, when there is no commander or
        /// focused map control.
        /// </summary>
        private void AddInplaceTextAction_Initialize(object sender, EventArgs e)
        {
            if (this.Commander is null || this.Commander.FocusedMapControl is null) { return; }

            _TextBox = new TextBox();
            _TextBox.BorderStyle = BorderStyle.None;
            _TextBox.Visible = false;
            if (_FontStyle is { })
            {
                // The brush is taken from the global default font style each time, which replaces
                // any brush already set through FontStyle.
                _FontStyle.BrushStyle.CopyFrom(Globals.Preferences.DefFontStyle.BrushStyle);
                _TextBox.ForeColor = _FontStyle.BrushStyle.Color;
            }
            this.Commander.FocusedMapControl.Controls.Add(_TextBox);

            // A given height is a map distance, converted to points for the box font. Without one,
            // the box keeps its default font and _FontHeight is filled from PointsToPixelsY(9).
            if (!double.IsNaN(_FontHeight))
            {
                _TextBox.Font = new Font(_FontStyle.Name, this.Commander.FocusedMapControl.Grapher.RealToPointsY(_FontHeight), _FontStyle.Style, GraphicsUnit.Point);
            }
            else
            {
                _FontHeight = this.Commander.FocusedMapControl.Grapher.PointsToPixelsY(9);
            }

            ConstructorInfo ctor;
            int shInd = Globals.GetShapeIndex("Text");
            var shType = Globals.GetShapeType(shInd);
            // The text type is looked up by name and must have a public constructor taking point,
            // string, a float font height and a double angle; otherwise this throws.
            Type[] types = new Type[4] { typeof(PointReal), typeof(string), typeof(float), typeof(double) };
            // Finds the public instance constructor by its exact parameter types. If it is
            // missing, the next line throws ArgumentException.
            ctor = shType.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, types, new ParameterModifier[0]);

            if (ctor is null) { throw new ArgumentException("Text with specific constructor not found !"); }
            _TextShape = ctor.Invoke(new object[] { new PointReal(0, 0), "Text", (float)_FontHeight, 0d }) as TextShape;

            if (_FontStyle is { })
            {
                _TextShape.FontStyle.CopyFrom(_FontStyle);
            }

            _TextShape.UpdateBounds(this.Commander.FocusedMapControl.Grapher);
        }

        /// <summary>
        /// Reapplies FontStyle and FontHeight to the box, for use after either property changes. It
        /// needs the box that Initialize creates.
        /// </summary>
        public void UpdateTextBox()
        {
            if (_FontStyle is { } && !double.IsNaN(_FontHeight))
            {
                _TextBox.Font = new Font(_FontStyle.Name, this.Commander.FocusedMapControl.Grapher.RealToPointsY(_FontHeight), _FontStyle.Style, GraphicsUnit.Point);
            }

            if (_FontStyle is { })
            {
                _TextBox.ForeColor = _FontStyle.BrushStyle.Color;
            }
        }

        /// <summary>
        /// Acts only when the box is hidden or not focused, so an Escape typed into the box is
        /// handled by _textBox_KeyPress instead. The non-short-circuit | evaluates both operands,
        /// so _TextBox must not be null. EndEditing commits only if the box is visible.
        /// </summary>
        private void AddInplaceTextAction_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!_TextBox.Visible | !_TextBox.Focused)
            {
                if (e.KeyChar == Convert.ToChar(Keys.Escape))
                {
                    EndEditing(true);
                    Finished = true;
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is { })
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion
    }
}
