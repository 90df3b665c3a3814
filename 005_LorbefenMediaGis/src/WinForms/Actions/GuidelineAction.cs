using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Lorbefen.MediaGis.StringManager;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    /// <summary>
    /// Places a horizontal or vertical guideline.
    /// </summary>
    [ToolboxItem(false)]
    public class GuidelineAction : Action
    {
        /// <summary>
        /// Guideline is special line with only two points.
        /// </summary>
        PolylineShape line = new PolylineShape(new PointReal[]{PointReal.Empty, PointReal.Empty});

        // this is its orientation
        private int orientation;

        // used by designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GuidelineAction()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container"> Used when this action is in a container. </param>
        public GuidelineAction(System.ComponentModel.IContainer container)
        {
            /// Required by the Windows Forms Designer
            container.Add(this);
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Initializes action variables.
        /// </summary>
        private void Init()
        {
            CanDoOsnap = true;
            CanDoAccuDraw = true;

            // hook system events for action
            MouseDown += new MouseEventHandler2D(MyMouseDown);
            MouseMove += new MouseEventHandler2D(MyMouseMove);
            Paint += new System.Windows.Forms.PaintEventHandler(MyPaint);
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(MyKeyPress);
            ActionDoCommand += new ActionDoCommandEventHandler(MyActionDoCommand);
            Initialize += new EventHandler(myInitialize);

        }

        /// <summary>
        /// Gets or sets action's orientation (horz or vert).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        /// <summary>
        /// Builds current shape being drawn.
        /// </summary>
        /// <param name="Pt">Our mouse position.</param>
        private void SetCurrentPoint(PointReal Pt)
        {
            // The guide spans the visible window, so its preview crosses the whole view.
            RectReal boundRect = Commander.FocusedMapControl.Grapher.CurrentParams.VisualWindow;

            switch (orientation)
            {
                case 0:
                    line.Points[0] = new PointReal(boundRect.Emin.X, Pt.Y);
                    line.Points[1] = new PointReal(boundRect.Emax.X, Pt.Y);
                    break;
                case 1:
                    line.Points[0] = new PointReal(Pt.X, boundRect.Emin.Y);
                    line.Points[1] = new PointReal(Pt.X, boundRect.Emax.Y);
                    break;
            }
        }

        private void MyActionDoCommand(object sender, ActionDoCommandEventArgs e)
        {
            // guideline can deal only with diff value

            ParsedData pd = Commander.ParseUserCommand(e.Command);
            if (pd == null) return;

            // Only a typed offset (Diff) is handled; other commands are left unhandled for other
            // handlers.
            if (pd.Command != InputType.Diff) return;

            // confirm it back
            e.Handled = true;

            PointReal pt = Commander.CurrentPoint;

            // relative
            double diffX = pd.FloatValue;
            double diffY = pd.FloatValue;

            // add to point
            switch (orientation)
            {
                case 0:
                    // The current point is shifted: the offset is added to the guide's
                    // Y, or its X, and the other axis becomes zero.
                    pt.X = 0;
                    pt.Y = pt.Y + diffY;
                    break;
                case 1:
                    pt.X = pt.X + diffX;
                    pt.Y = 0;
                    break;
                default:
                    pt.X = 0;
                    pt.Y = 0;
                    break;
            }


            // snap it on datasource
            Commander.FocusedMapControl.DataSource.OnRevertPoint(ref pt);

            Commander.CurrentPoint = pt;

            // emulate mouse button
            MyMouseDown(null, new MouseEventArgs2D(MouseButtons.Left, 1, 0, 0, 0, 0.0, 0.0));
        }

        /// <summary>
        /// Mouse button was clicked, add guideline and finish.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyMouseDown(object sender, MouseEventArgs2D e)
        {
            if ((e.Button & MouseButtons.Left) <= 0)
                return;
            BaseMapControl mapControl = Commander.FocusedMapControl;
            // The snapped point is read from the Commander, not from the event, which lets the
            // typed offset path share this handler.
            PointReal Pt = Commander.GetSnappedPoint();

            // add this guideline
            switch (orientation)
            {
                case 0:
                    mapControl.DataSource.HorizontalGuides.Add(Pt.Y);
                    break;
                case 1:
                    mapControl.DataSource.VerticalGuides.Add(Pt.X);
                    break;
            }

            // update
            Commander.InvalidateAll();

            Finished = true;
        }

        /// <summary>
        /// Mouse moved, add guideline to rubber list and let it paint.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyMouseMove(object sender, MouseEventArgs2D e)
        {
            SetCurrentPoint(Commander.GetSnappedPoint());
            // Each move adds the rubber line again with the new position, so the preview follows
            // the cursor.
            Commander.Add2RubberListAll(line, false, false, false);
        }

        /// <summary>
        /// Key was pressed, finish action.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
                Finished = true;
        }

        private void MyPaint(object sender, PaintEventArgs e)
        {
            (sender as BaseMapControl).GraphicMaster.Add2RubberList(line, false, false, false);
        }

        private void myInitialize(object sender, EventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.Hand;
            Caption = Strings.GuidelineAction_Coord;
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
