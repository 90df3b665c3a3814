/*
 * Displays a read-only caption for a Move action. The constructor builds the control once, and
 * each later EnterControl call replaces the caption text; nothing is written back to the action.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// Editor of the Move action, which has no settings: it only shows the action's name.
    /// </summary>
    public class UCActionMove : XtraUserControl
    {
        private IContainer components = null;
        private LabelControl labelName;

        public UCActionMove()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caption is whatever MoveInfo's ToString returns, so its wording is set by that type,
        /// not by this control.
        /// </summary>
        public void EnterControl(MoveInfo info)
        {
            labelName.Text = info.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelName = new LabelControl();
            this.SuspendLayout();
            this.labelName.Dock = DockStyle.Top;
            this.labelName.Name = Licensing.StringResources.GetString(38066);
            this.labelName.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelName);
            this.Name = "UCActionMove";
            this.Size = new Size(259, 100);
            this.ResumeLayout(false);
        }
    }
}
