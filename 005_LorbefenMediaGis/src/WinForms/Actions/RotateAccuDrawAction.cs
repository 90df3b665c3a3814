/*
 * Rotates the AccuDraw axes about their current origin so they point at the snapped cursor
 * position, while the previously active action stays underneath. On each mouse move the previous
 * action is suspended, the angle from AccuOrigin to GetSnappedPoint is applied through
 * ChangeOrigin, and the previous action then continues, so the rotation shows live. Mouse-up or
 * Return applies a final angle and ends the action. Escape ends it without another pass and keeps
 * whatever angle the last move set.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
    public class RotateAccuDrawAction : Action
    {
        /// <summary>
        /// Designer container, disposed together with the action.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Windows Form Designer generated code

        public RotateAccuDrawAction()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Adds itself to the given container, then runs the same setup as the parameterless
        /// constructor.
        /// </summary>
        public RotateAccuDrawAction(IContainer container)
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
            CanDoAccuDraw = true;
            CanDoOsnap = true;
            this.MouseMove += new Lorbefen.MediaGis.Core.MouseEventHandler2D(MyMouseMove);
            this.MouseUp += new Lorbefen.MediaGis.Core.MouseEventHandler2D(MyMouseUp);
            this.KeyPress += new KeyPressEventHandler(MyKeyPress);
            // Resumes the previous action as soon as this one is set up, so that it keeps working
            // under the rotation.
            Commander.PreviousAction().DoContinueOperation();
        }

        private void MyMouseUp(object sender, Core.MouseEventArgs2D e)
        {
            Commander.PreviousAction().DoSuspendOperation();
            Commander.AccuDraw.ChangeOrigin(Commander.AccuDraw.AccuOrigin, 
                                Core.Globals.Angle2D(Commander.AccuDraw.AccuOrigin, Commander.GetSnappedPoint()));
            Commander.PreviousAction().DoContinueOperation();
            this.Finished = true;
        }

        private void MyMouseMove(object sender, Core.MouseEventArgs2D e)
        {
            Commander.PreviousAction().OnSuspendOperation();
            Commander.AccuDraw.ChangeOrigin(Commander.AccuDraw.AccuOrigin, 
                            Core.Globals.Angle2D(Commander.AccuDraw.AccuOrigin, Commander.GetSnappedPoint()));
            Commander.PreviousAction().DoContinueOperation();
        }

        private void MyKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                // Return reuses the mouse-up path. MyMouseUp ignores its arguments and reads only
                // the snapped point, so these zero values have no effect.
                MyMouseUp(null, new Core.MouseEventArgs2D(
                    System.Windows.Forms.MouseButtons.Left,
                    1,
                    0, 0, 0,
                    0.0, 0.0));
            }
            else if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Finished = true;
            }
        }
    }
}
