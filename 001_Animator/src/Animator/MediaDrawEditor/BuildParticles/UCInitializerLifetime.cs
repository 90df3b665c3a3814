/*
 * Shows a lifetime range of a LifetimeInfo in two spin editors and a check box, and writes edits
 * back as they happen. EnterControl loads all three under mLoading. Afterwards, the spin editors'
 * EditValueChanged and the check box's CheckedChanged all reach OnValueChanged, so any single
 * change makes UpdateValues copy all three values into the same object.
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
    /// Editor of the Lifetime initializer: a life length, or one between the two values with UseRange.
    /// </summary>
    public class UCInitializerLifetime : XtraUserControl
    {
        /// <summary>
        /// Set by EnterControl and written by every UpdateValues; an edit before EnterControl has
        /// run throws NullReferenceException.
        /// </summary>
        LifetimeInfo mLifetime;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinMinLifetime;
        private LayoutControlItem lciSpinMinLifetime;
        private SpinEdit spinMaxLifetime;
        private LayoutControlItem lciSpinMaxLifetime;
        private CheckEdit checkUseRange;
        private LayoutControlItem lciCheckUseRange;

        public UCInitializerLifetime()
        {
            InitializeComponent();
        }

        public void EnterControl(LifetimeInfo lifetime)
        {
            mLifetime = lifetime;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            spinMinLifetime.Value = (decimal)mLifetime.MinLifetime;
            spinMaxLifetime.Value = (decimal)mLifetime.MaxLifetime;
            // Assigning Checked can raise CheckedChanged, which routes to OnValueChanged like the
            // spin editors, so it too has to stay inside the mLoading guard.
            checkUseRange.Checked = mLifetime.UseRange;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            mLifetime.MinLifetime = (float)spinMinLifetime.Value;
            mLifetime.MaxLifetime = (float)spinMaxLifetime.Value;
            mLifetime.UseRange = checkUseRange.Checked;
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
        /// Rows sit at y 0, 24 and 48, each 24 px high, so the group is 72 px and the control 96
        /// px; the check item hides its layout text because the check box shows its own UseRange
        /// caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinMinLifetime = new SpinEdit();
            this.lciSpinMinLifetime = new LayoutControlItem();
            this.spinMaxLifetime = new SpinEdit();
            this.lciSpinMaxLifetime = new LayoutControlItem();
            this.checkUseRange = new CheckEdit();
            this.lciCheckUseRange = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinMinLifetime);
            this.layoutControl1.Controls.Add(this.spinMaxLifetime);
            this.layoutControl1.Controls.Add(this.checkUseRange);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 96);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinMinLifetime
            // 
            this.spinMinLifetime.Properties.IsFloatValue = true;
            this.spinMinLifetime.Properties.Increment = 0.1M;
            this.spinMinLifetime.Name = "spinMinLifetime";
            this.spinMinLifetime.Size = new Size(235, 20);
            this.spinMinLifetime.TabIndex = 2;
            this.spinMinLifetime.StyleController = this.layoutControl1;
            this.spinMinLifetime.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMinLifetime
            // 
            this.lciSpinMinLifetime.Control = this.spinMinLifetime;
            this.lciSpinMinLifetime.Location = new Point(0, 0);
            this.lciSpinMinLifetime.Name = "lciSpinMinLifetime";
            this.lciSpinMinLifetime.Size = new Size(239, 24);
            this.lciSpinMinLifetime.Text = "MinLifetime";
            this.lciSpinMinLifetime.TextSize = new Size(90, 13);
            // 
            // spinMaxLifetime
            // 
            this.spinMaxLifetime.Properties.IsFloatValue = true;
            this.spinMaxLifetime.Properties.Increment = 0.1M;
            this.spinMaxLifetime.Name = "spinMaxLifetime";
            this.spinMaxLifetime.Size = new Size(235, 20);
            this.spinMaxLifetime.TabIndex = 3;
            this.spinMaxLifetime.StyleController = this.layoutControl1;
            this.spinMaxLifetime.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMaxLifetime
            // 
            this.lciSpinMaxLifetime.Control = this.spinMaxLifetime;
            this.lciSpinMaxLifetime.Location = new Point(0, 24);
            this.lciSpinMaxLifetime.Name = "lciSpinMaxLifetime";
            this.lciSpinMaxLifetime.Size = new Size(239, 24);
            this.lciSpinMaxLifetime.Text = "MaxLifetime";
            this.lciSpinMaxLifetime.TextSize = new Size(90, 13);
            // 
            // checkUseRange
            // 
            this.checkUseRange.Properties.Caption = "UseRange";
            this.checkUseRange.Name = "checkUseRange";
            this.checkUseRange.Size = new Size(235, 20);
            this.checkUseRange.TabIndex = 4;
            this.checkUseRange.CheckedChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciCheckUseRange
            // 
            this.lciCheckUseRange.Control = this.checkUseRange;
            this.lciCheckUseRange.Location = new Point(0, 48);
            this.lciCheckUseRange.Name = "lciCheckUseRange";
            this.lciCheckUseRange.Size = new Size(239, 24);
            this.lciCheckUseRange.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinMinLifetime,
            this.lciSpinMaxLifetime,
            this.lciCheckUseRange});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 72);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCInitializerLifetime
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCInitializerLifetime";
            this.Size = new Size(259, 96);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
