/*
 * A round angle picker for a brush gradient. It paints an ellipse inset two pixels, with a line
 * from its centre pointing along GradientParameters.Angle. Mouse down, drag and release each set
 * that angle from the pointer's position relative to the centre, then raise Change. Nothing is
 * drawn or edited until EnterControl supplies a style.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Animator.MediaDrawEditor.UserControls
{
    public partial class UCAngleEditor : XtraUserControl
    {
        public UCAngleEditor()
        {
            InitializeComponent();
        }
        #region Public event 'Change'
        /// <summary>
        /// Raised after each mouse-driven angle update, not when EnterControl assigns a style.
        /// </summary>
        public event ValueChanged Change;
        private void InvokeChange()
        {
            if (Change != null)
                Change();
        }
        #endregion

        /// <summary>
        /// A reference to the caller's style object, so angle edits write straight into it.
        /// </summary>
        private BrushStyle mBrushStyle;

        public void EnterControl(BrushStyle brushStyle)
        {
            mBrushStyle = brushStyle;
        }

        private void UCAngleEditor_Paint(object sender, PaintEventArgs e)
        {
            if (mBrushStyle == null)
                return;

            Rectangle r = this.ClientRectangle;
            r.Inflate(-2, -2);
            using (Brush b = new SolidBrush(Color.FromArgb(255, 158, 24)))
            {
                e.Graphics.FillEllipse(b, r);
                using (Pen p = new Pen(Color.FromArgb(247, 89, 41)))
                {
                    e.Graphics.DrawEllipse(p, r);
                }
            }


            using (Pen p = new Pen(Color.FromArgb(41, 56, 90), 3))
            {
                // Y is subtracted because screen y grows downward, so positive angles point up.
                // Each axis is scaled by its own half-size, which keeps the tip on the ellipse
                // when the control is not square. For example, angle π/2 gives (centre x, centre y
                // − height/2).
                Point p1 = new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
                Point p2 = new Point((int)(p1.X + System.Math.Cos(mBrushStyle.GradientParameters.Angle) * (r.Width / 2)),
                    (int)(p1.Y - System.Math.Sin(mBrushStyle.GradientParameters.Angle) * (r.Height / 2)));
                e.Graphics.DrawLine(p, p1, p2);
            }
        }

        /// <summary>
        /// True between MouseDown and MouseUp, so MouseMove only edits while dragging.
        /// </summary>
        private bool mMouse = false;

        private void UCAngleEditor_MouseDown(object sender, MouseEventArgs e)
        {
            if (mBrushStyle == null)
                return;
            mMouse = true;
            Rectangle r = this.ClientRectangle;
            r.Inflate(-2, -2);
            Point p1 = new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
            Point p2 = new Point(e.X, e.Y);
            mBrushStyle.GradientParameters.Angle = (float)GetAngle(p1.X, p1.Y, p2.X, p2.Y);
            InvokeChange();
        }

        private void UCAngleEditor_MouseMove(object sender, MouseEventArgs e)
        {
            if (mMouse && mBrushStyle != null)
            {
                Rectangle r = this.ClientRectangle;
                r.Inflate(-2, -2);
                Point p1 = new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
                Point p2 = new Point(e.X, e.Y);
                mBrushStyle.GradientParameters.Angle = (float)GetAngle(p1.X, p1.Y, p2.X, p2.Y);
                InvokeChange();
            }
        }

        private void UCAngleEditor_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared before the null check so a drag always ends.
            mMouse = false;
            if (mBrushStyle == null)
                return;
            Rectangle r = this.ClientRectangle;
            r.Inflate(-2, -2);
            Point p1 = new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
            Point p2 = new Point(e.X, e.Y);
            mBrushStyle.GradientParameters.Angle = (float)GetAngle(p1.X, p1.Y, p2.X, p2.Y);
            InvokeChange();
        }

        public double GetAngle(double px1, double py1, double px2, double py2)
        {
            // The y difference is reversed to undo screen y. For example, centre (50,50) and
            // pointer (50,0) give Atan2(50,0) = π/2, and pointer (0,50) gives π. The result lies
            // in (−π, π].
            return System.Math.Atan2(py1 - py2, px2 - px1);
        }
    }
}
