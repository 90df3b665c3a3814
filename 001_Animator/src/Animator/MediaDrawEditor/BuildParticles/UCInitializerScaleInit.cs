/*
 * Edits a ScaleInitInfo with two spin editors, MinScale and MaxScale, each stepping by 0.1.
 * EnterControl stores the object and loads both values under mLoading. From then on, each change
 * event goes through OnValueChanged to UpdateValues, which writes both scales back together.
 * Nothing here checks that MinScale stays at or below MaxScale, so either order is stored as
 * typed.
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
    /// Editor of the ScaleInit initializer: a start size between the two scales.
    /// </summary>
    public class UCInitializerScaleInit : XtraUserControl
    {
        ScaleInitInfo mScaleInit;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinMinScale;
        private LayoutControlItem lciSpinMinScale;
        private SpinEdit spinMaxScale;
        private LayoutControlItem lciSpinMaxScale;

        public UCInitializerScaleInit()
        {
            InitializeComponent();
        }

        public void EnterControl(ScaleInitInfo scaleInit)
        {
            mScaleInit = scaleInit;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // Without mLoading, the change event raised here would copy the not yet loaded
            // MaxScale editor into the object and overwrite its MaxScale.
            spinMinScale.Value = (decimal)mScaleInit.MinScale;
            spinMaxScale.Value = (decimal)mScaleInit.MaxScale;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            mScaleInit.MinScale = (float)spinMinScale.Value;
            // The decimal-to-float conversion may round, so 0.1 becomes the nearest float.
            mScaleInit.MaxScale = (float)spinMaxScale.Value;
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
            this.spinMinScale = new SpinEdit();
            this.lciSpinMinScale = new LayoutControlItem();
            this.spinMaxScale = new SpinEdit();
            this.lciSpinMaxScale = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinMinScale);
            this.layoutControl1.Controls.Add(this.spinMaxScale);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinMinScale
            // 
            this.spinMinScale.Properties.IsFloatValue = true;
            this.spinMinScale.Properties.Increment = 0.1M;
            this.spinMinScale.Name = "spinMinScale";
            this.spinMinScale.Size = new Size(235, 20);
            this.spinMinScale.TabIndex = 2;
            this.spinMinScale.StyleController = this.layoutControl1;
            this.spinMinScale.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMinScale
            // 
            this.lciSpinMinScale.Control = this.spinMinScale;
            this.lciSpinMinScale.Location = new Point(0, 0);
            this.lciSpinMinScale.Name = "lciSpinMinScale";
            this.lciSpinMinScale.Size = new Size(239, 24);
            this.lciSpinMinScale.Text = "MinScale";
            this.lciSpinMinScale.TextSize = new Size(90, 13);
            // 
            // spinMaxScale
            // 
            this.spinMaxScale.Properties.IsFloatValue = true;
            this.spinMaxScale.Properties.Increment = 0.1M;
            this.spinMaxScale.Name = "spinMaxScale";
            this.spinMaxScale.Size = new Size(235, 20);
            this.spinMaxScale.TabIndex = 3;
            this.spinMaxScale.StyleController = this.layoutControl1;
            this.spinMaxScale.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMaxScale
            // 
            this.lciSpinMaxScale.Control = this.spinMaxScale;
            this.lciSpinMaxScale.Location = new Point(0, 24);
            this.lciSpinMaxScale.Name = "lciSpinMaxScale";
            this.lciSpinMaxScale.Size = new Size(239, 24);
            this.lciSpinMaxScale.Text = "MaxScale";
            this.lciSpinMaxScale.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinMinScale,
            this.lciSpinMaxScale});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCInitializerScaleInit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCInitializerScaleInit";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
