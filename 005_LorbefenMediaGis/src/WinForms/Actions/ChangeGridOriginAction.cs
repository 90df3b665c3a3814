using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

//
// DESCRIPTION:
// -----------
// Change the graticule origin
//
namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
    public class ChangeGridOriginAction : Action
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

        public ChangeGridOriginAction()
        {
            InitializeComponent();
            Init();
        }

        #region IContainer Proxies
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeGridOriginAction"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ChangeGridOriginAction(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            Init();
        }
        #endregion

        /// <summary>
        /// Init
        /// </summary>
        private void Init()
        {
            CanDoOsnap = true;
            CanDoAccuDraw = true;

            ActionDoCommand += new ActionDoCommandEventHandler(myActionDoCommand);
            KeyPress += new KeyPressEventHandler(MyKeyPress);
            MouseDown += new MouseEventHandler2D(MyMouseDown);

            MouseDrawElements = MouseDrawElements.MouseDown | MouseDrawElements.MouseMove;

            Caption = Strings.ChangeOriginAction_Click;

            Cursor = GlobalResources.crDrawCross;
        }

        /// <summary>
        /// Command control text entry from action owner.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myActionDoCommand(object sender, ActionDoCommandEventArgs e)
        {
            /// analyze the command string and generate a parsedData object
            ParsedData pd = this.Commander.ParseUserCommand(e.Command);
            if (pd == null)
            {
                return;
            }

            // Typed coordinates are handed to the base point handling, and e.Handled reports
            // whether they were accepted.
            if (pd.Command == InputType.Coordinate)
            {
                /// execution start when call to ExecuteAction in the command control
                e.Handled = AddParsedPoints(pd, false);
            }
        }

        /// <summary>
        /// Key press event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return) || e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Finished = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Mouse down event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyMouseDown(object sender, MouseEventArgs2D e)
        {
            /// ignore middle and right buttons
            if ((e.Button & MouseButtons.Left) == 0)
            {
                return;
            }

            PointReal ptCurrent;
            ptCurrent = this.Commander.CurrentPoint;

            // The offset is the click point reduced modulo the grid spacing, wrapped to the
            // nearest multiple. For example, with X = 1037 and spacing 100, Round(10.37) gives 10,
            // so the offset is 37. With X = 1062, Round(10.62) gives 11, so the offset is -38. The
            // grid then passes through the clicked point.
            this.Commander.FocusedMapControl.DataSource.GridOffset = new PointReal(ptCurrent.X - Math.Round(ptCurrent.X / this.Commander.FocusedMapControl.DataSource.GridSeparation.X) * this.Commander.FocusedMapControl.DataSource.GridSeparation.X,
                ptCurrent.Y - Math.Round(ptCurrent.Y / this.Commander.FocusedMapControl.DataSource.GridSeparation.Y) * this.Commander.FocusedMapControl.DataSource.GridSeparation.Y);

            this.Commander.FocusedMapControl.Repaint();
            // A single click completes the action.
            Finished = true;
        }
    }
}
