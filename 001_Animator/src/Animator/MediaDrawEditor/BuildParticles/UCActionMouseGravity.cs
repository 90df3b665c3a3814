/*
 * Edits the Power and Epsilon settings of a MouseGravityInfo through two spin editors.
 * EnterControl binds the settings object and loads both editors with mLoading set. Each later edit
 * runs OnValueChanged and UpdateValues, which copy both editors back. EnterControl must be called
 * before editing, since UpdateValues uses mMouseGravity.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// Editor of the MouseGravity action: particles are pulled to the pointer.
    /// </summary>
    public class UCActionMouseGravity : XtraUserControl
    {
        MouseGravityInfo mMouseGravity;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinPower;
        private LayoutControlItem lciSpinPower;
        private SpinEdit spinEpsilon;
        private LayoutControlItem lciSpinEpsilon;

        public UCActionMouseGravity()
        {
            InitializeComponent();
        }

        public void EnterControl(MouseGravityInfo mouseGravity)
        {
            mMouseGravity = mouseGravity;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // Power is loaded before Epsilon, so without the guard the first set would already
            // write the editor's previous Epsilon value into the settings.
            spinPower.Value = (decimal)mMouseGravity.Power;
            spinEpsilon.Value = (decimal)mMouseGravity.Epsilon;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            mMouseGravity.Power = (float)spinPower.Value;
            // This code sets no minimum or maximum on either editor, so zero or negative values
            // reach the settings unchanged.
            mMouseGravity.Epsilon = (float)spinEpsilon.Value;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            UpdateValues();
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
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinPower = new SpinEdit();
            this.lciSpinPower = new LayoutControlItem();
            this.spinEpsilon = new SpinEdit();
            this.lciSpinEpsilon = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinPower);
            this.layoutControl1.Controls.Add(this.spinEpsilon);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinPower
            // 
            this.spinPower.Properties.IsFloatValue = true;
            this.spinPower.Properties.Increment = 0.1M;
            this.spinPower.Name = "spinPower";
            this.spinPower.Size = new Size(235, 20);
            this.spinPower.TabIndex = 2;
            this.spinPower.StyleController = this.layoutControl1;
            this.spinPower.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinPower
            // 
            this.lciSpinPower.Control = this.spinPower;
            this.lciSpinPower.Location = new Point(0, 0);
            this.lciSpinPower.Name = "lciSpinPower";
            this.lciSpinPower.Size = new Size(239, 24);
            this.lciSpinPower.Text = "Power";
            this.lciSpinPower.TextSize = new Size(90, 13);
            // 
            // spinEpsilon
            // 
            this.spinEpsilon.Properties.IsFloatValue = true;
            this.spinEpsilon.Properties.Increment = 0.1M;
            this.spinEpsilon.Name = "spinEpsilon";
            this.spinEpsilon.Size = new Size(235, 20);
            this.spinEpsilon.TabIndex = 3;
            this.spinEpsilon.StyleController = this.layoutControl1;
            this.spinEpsilon.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinEpsilon
            // 
            this.lciSpinEpsilon.Control = this.spinEpsilon;
            this.lciSpinEpsilon.Location = new Point(0, 24);
            this.lciSpinEpsilon.Name = "lciSpinEpsilon";
            this.lciSpinEpsilon.Size = new Size(239, 24);
            this.lciSpinEpsilon.Text = "Epsilon";
            this.lciSpinEpsilon.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinPower,
            this.lciSpinEpsilon});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionMouseGravity
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionMouseGravity";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
