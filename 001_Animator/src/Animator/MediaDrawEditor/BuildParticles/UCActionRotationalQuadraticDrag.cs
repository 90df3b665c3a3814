/*
 * Edits the single drag value of a rotational quadratic drag setting. EnterControl holds on to the
 * settings object and shows its Drag in one spin editor. After that, every edit triggers
 * OnValueChanged, which calls UpdateValues to store the editor's value back as a float.
 * EnterControl has to be called before the user edits, since UpdateValues writes through the
 * stored reference.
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
    /// Editor of the RotationalQuadraticDrag action: spin slowing in proportion to its square.
    /// </summary>
    public class UCActionRotationalQuadraticDrag : XtraUserControl
    {
        RotationalQuadraticDragInfo mRotationalQuadraticDrag;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinDrag;
        private LayoutControlItem lciSpinDrag;

        public UCActionRotationalQuadraticDrag()
        {
            InitializeComponent();
        }

        public void EnterControl(RotationalQuadraticDragInfo rotationalQuadraticDrag)
        {
            mRotationalQuadraticDrag = rotationalQuadraticDrag;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // A Drag that is NaN, infinite or outside decimal's range makes this cast throw
            // OverflowException.
            spinDrag.Value = (decimal)mRotationalQuadraticDrag.Drag;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Narrowing rounds to the nearest float: 1.5M, five 0.1 steps above 1.0, is stored as
            // exactly 1.5.
            mRotationalQuadraticDrag.Drag = (float)spinDrag.Value;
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

        /// <summary>
        /// IsFloatValue permits fractional values, and Increment sets each spin button step to 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinDrag = new SpinEdit();
            this.lciSpinDrag = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinDrag);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 48);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinDrag
            // 
            this.spinDrag.Properties.IsFloatValue = true;
            this.spinDrag.Properties.Increment = 0.1M;
            this.spinDrag.Name = "spinDrag";
            this.spinDrag.Size = new Size(235, 20);
            this.spinDrag.TabIndex = 2;
            this.spinDrag.StyleController = this.layoutControl1;
            this.spinDrag.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinDrag
            // 
            this.lciSpinDrag.Control = this.spinDrag;
            this.lciSpinDrag.Location = new Point(0, 0);
            this.lciSpinDrag.Name = "lciSpinDrag";
            this.lciSpinDrag.Size = new Size(239, 24);
            this.lciSpinDrag.Text = "Drag";
            this.lciSpinDrag.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinDrag});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 24);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionRotationalQuadraticDrag
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionRotationalQuadraticDrag";
            this.Size = new Size(259, 48);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
