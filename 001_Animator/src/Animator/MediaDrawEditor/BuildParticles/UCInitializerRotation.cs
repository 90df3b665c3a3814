/*
 * Edits a RotationInfo with two spin editors for the angles and a check box for UseRange.
 * EnterControl binds the object and loads the editors. After that, each editor's change event runs
 * OnValueChanged, which calls UpdateValues to copy all three values back at once. The mLoading
 * flag is the only state the two paths share, and EnterControl has to run before the user edits
 * anything, since UpdateValues writes through mRotation.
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
    /// Editor of the Rotation initializer: a start angle, or one between the two values with UseRange.
    /// </summary>
    public class UCInitializerRotation : XtraUserControl
    {
        RotationInfo mRotation;
        /// <summary>
        /// True only between the first and the last assignment in EnterControl.
        /// </summary>
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinMinAngle;
        private LayoutControlItem lciSpinMinAngle;
        private SpinEdit spinMaxAngle;
        private LayoutControlItem lciSpinMaxAngle;
        private CheckEdit checkUseRange;
        private LayoutControlItem lciCheckUseRange;

        public UCInitializerRotation()
        {
            InitializeComponent();
        }

        public void EnterControl(RotationInfo rotation)
        {
            mRotation = rotation;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The float-to-decimal cast throws OverflowException for NaN, infinity or a value
            // beyond the decimal range.
            spinMinAngle.Value = (decimal)mRotation.MinAngle;
            spinMaxAngle.Value = (decimal)mRotation.MaxAngle;
            checkUseRange.Checked = mRotation.UseRange;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Converting to float can round, so a typed 0.1 is stored as the nearest float, not
            // exactly 0.1.
            mRotation.MinAngle = (float)spinMinAngle.Value;
            mRotation.MaxAngle = (float)spinMaxAngle.Value;
            mRotation.UseRange = checkUseRange.Checked;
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
            this.spinMinAngle = new SpinEdit();
            this.lciSpinMinAngle = new LayoutControlItem();
            this.spinMaxAngle = new SpinEdit();
            this.lciSpinMaxAngle = new LayoutControlItem();
            this.checkUseRange = new CheckEdit();
            this.lciCheckUseRange = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinMinAngle);
            this.layoutControl1.Controls.Add(this.spinMaxAngle);
            this.layoutControl1.Controls.Add(this.checkUseRange);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 96);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinMinAngle
            // 
            this.spinMinAngle.Properties.IsFloatValue = true;
            this.spinMinAngle.Properties.Increment = 0.1M;
            this.spinMinAngle.Name = "spinMinAngle";
            this.spinMinAngle.Size = new Size(235, 20);
            this.spinMinAngle.TabIndex = 2;
            this.spinMinAngle.StyleController = this.layoutControl1;
            this.spinMinAngle.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMinAngle
            // 
            this.lciSpinMinAngle.Control = this.spinMinAngle;
            this.lciSpinMinAngle.Location = new Point(0, 0);
            this.lciSpinMinAngle.Name = "lciSpinMinAngle";
            this.lciSpinMinAngle.Size = new Size(239, 24);
            this.lciSpinMinAngle.Text = "MinAngle";
            this.lciSpinMinAngle.TextSize = new Size(90, 13);
            // 
            // spinMaxAngle
            // 
            this.spinMaxAngle.Properties.IsFloatValue = true;
            this.spinMaxAngle.Properties.Increment = 0.1M;
            this.spinMaxAngle.Name = "spinMaxAngle";
            this.spinMaxAngle.Size = new Size(235, 20);
            this.spinMaxAngle.TabIndex = 3;
            this.spinMaxAngle.StyleController = this.layoutControl1;
            this.spinMaxAngle.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMaxAngle
            // 
            this.lciSpinMaxAngle.Control = this.spinMaxAngle;
            this.lciSpinMaxAngle.Location = new Point(0, 24);
            this.lciSpinMaxAngle.Name = "lciSpinMaxAngle";
            this.lciSpinMaxAngle.Size = new Size(239, 24);
            this.lciSpinMaxAngle.Text = "MaxAngle";
            this.lciSpinMaxAngle.TextSize = new Size(90, 13);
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
            this.lciSpinMinAngle,
            this.lciSpinMaxAngle,
            this.lciCheckUseRange});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 72);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCInitializerRotation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCInitializerRotation";
            this.Size = new Size(259, 96);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
