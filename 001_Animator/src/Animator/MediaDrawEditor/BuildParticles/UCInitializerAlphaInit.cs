/*
 * Shows the minimum and maximum start opacity of an AlphaInitInfo in two spin editors and writes
 * edits back as they happen. EnterControl loads both editors under mLoading. Afterwards, either
 * editor's EditValueChanged runs OnValueChanged and UpdateValues, which copy both values, not only
 * the changed one, into the same object.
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
    /// Editor of the AlphaInit initializer: a start opacity between the two values.
    /// </summary>
    public class UCInitializerAlphaInit : XtraUserControl
    {
        AlphaInitInfo mAlphaInit;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinMinAlpha;
        private LayoutControlItem lciSpinMinAlpha;
        private SpinEdit spinMaxAlpha;
        private LayoutControlItem lciSpinMaxAlpha;

        public UCInitializerAlphaInit()
        {
            InitializeComponent();
        }

        public void EnterControl(AlphaInitInfo alphaInit)
        {
            mAlphaInit = alphaInit;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            spinMinAlpha.Value = (decimal)mAlphaInit.MinAlpha;
            spinMaxAlpha.Value = (decimal)mAlphaInit.MaxAlpha;
            // If either cast above throws, as it does for a NaN or infinite alpha, this line is
            // skipped and mLoading stays true, so later edits are dropped until EnterControl next
            // succeeds.
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            mAlphaInit.MinAlpha = (float)spinMinAlpha.Value;
            mAlphaInit.MaxAlpha = (float)spinMaxAlpha.Value;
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
        /// Both spin editors share OnValueChanged and step by 0.1; their layout rows sit at y 0 and
        /// 24, each 24 px high, giving a 48 px group inside the 72 px control.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinMinAlpha = new SpinEdit();
            this.lciSpinMinAlpha = new LayoutControlItem();
            this.spinMaxAlpha = new SpinEdit();
            this.lciSpinMaxAlpha = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinMinAlpha);
            this.layoutControl1.Controls.Add(this.spinMaxAlpha);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinMinAlpha
            // 
            this.spinMinAlpha.Properties.IsFloatValue = true;
            this.spinMinAlpha.Properties.Increment = 0.1M;
            this.spinMinAlpha.Name = "spinMinAlpha";
            this.spinMinAlpha.Size = new Size(235, 20);
            this.spinMinAlpha.TabIndex = 2;
            this.spinMinAlpha.StyleController = this.layoutControl1;
            this.spinMinAlpha.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMinAlpha
            // 
            this.lciSpinMinAlpha.Control = this.spinMinAlpha;
            this.lciSpinMinAlpha.Location = new Point(0, 0);
            this.lciSpinMinAlpha.Name = "lciSpinMinAlpha";
            this.lciSpinMinAlpha.Size = new Size(239, 24);
            this.lciSpinMinAlpha.Text = "MinAlpha";
            this.lciSpinMinAlpha.TextSize = new Size(90, 13);
            // 
            // spinMaxAlpha
            // 
            this.spinMaxAlpha.Properties.IsFloatValue = true;
            this.spinMaxAlpha.Properties.Increment = 0.1M;
            this.spinMaxAlpha.Name = "spinMaxAlpha";
            this.spinMaxAlpha.Size = new Size(235, 20);
            this.spinMaxAlpha.TabIndex = 3;
            this.spinMaxAlpha.StyleController = this.layoutControl1;
            this.spinMaxAlpha.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMaxAlpha
            // 
            this.lciSpinMaxAlpha.Control = this.spinMaxAlpha;
            this.lciSpinMaxAlpha.Location = new Point(0, 24);
            this.lciSpinMaxAlpha.Name = "lciSpinMaxAlpha";
            this.lciSpinMaxAlpha.Size = new Size(239, 24);
            this.lciSpinMaxAlpha.Text = "MaxAlpha";
            this.lciSpinMaxAlpha.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinMinAlpha,
            this.lciSpinMaxAlpha});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCInitializerAlphaInit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCInitializerAlphaInit";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
