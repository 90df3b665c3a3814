/*
 * Edits a point zone's settings through two coordinate spin editors and an area-guide combo.
 * EnterControl loads a settings object into the editors. After that, every editor change goes
 * through one shared handler to UpdateValues. UpdateValues rebuilds both the point and the guide
 * name from all the editors and stores them back into that object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using VideoTimeline.MediaDraw.CustomParticles;
using Lorbefen.MediaGis.Core;

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// Editor of a point zone: a point, or the area guide it is taken from.
    /// </summary>
    public class UCPointZone : XtraUserControl
    {
        PointZoneInfo mPointZone;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinX;
        private LayoutControlItem lciSpinX;
        private SpinEdit spinY;
        private LayoutControlItem lciSpinY;
        private ComboBoxEdit comboAreaGuide;
        private LayoutControlItem lciComboAreaGuide;

        public UCPointZone()
        {
            InitializeComponent();
        }

        public void EnterControl(PointZoneInfo pointZone, bool useguide)
        {
            mPointZone = pointZone;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            spinX.Value = (decimal)mPointZone.Point.X;
            spinY.Value = (decimal)mPointZone.Point.Y;
            // FillComboWithShapes receives the combo's properties, the current guide name and the
            // area-guide shape type, and the index it returns becomes the selection.
            comboAreaGuide.SelectedIndex = Licensing.ShapeEditHelpers.FillComboWithShapes(Licensing.EditorSession.Host.SourceCad, comboAreaGuide.Properties, mPointZone.AreaGuide, typeof(VideoTimeline.MediaDraw.Shapes.MediaAreaGuideShape));
            comboAreaGuide.Enabled = useguide;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // This runs even while the combo is disabled, so any spin change also rewrites
            // AreaGuide from the selection; with nothing selected, Convert.ToString yields an
            // empty string.
            mPointZone.AreaGuide = Convert.ToString(comboAreaGuide.SelectedItem);
            // Both coordinates are read from the spins each time, so changing X to 2.5 while Y
            // shows 1 stores (2.5, 1).
            mPointZone.Point = new PointReal((double)spinX.Value, (double)spinY.Value);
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
            this.spinX = new SpinEdit();
            this.lciSpinX = new LayoutControlItem();
            this.spinY = new SpinEdit();
            this.lciSpinY = new LayoutControlItem();
            this.comboAreaGuide = new ComboBoxEdit();
            this.lciComboAreaGuide = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinX);
            this.layoutControl1.Controls.Add(this.spinY);
            this.layoutControl1.Controls.Add(this.comboAreaGuide);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 96);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinX
            // 
            this.spinX.Properties.IsFloatValue = true;
            this.spinX.Properties.Increment = 0.1M;
            this.spinX.Name = "spinX";
            this.spinX.Size = new Size(235, 20);
            this.spinX.TabIndex = 2;
            this.spinX.StyleController = this.layoutControl1;
            this.spinX.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinX
            // 
            this.lciSpinX.Control = this.spinX;
            this.lciSpinX.Location = new Point(0, 0);
            this.lciSpinX.Name = "lciSpinX";
            this.lciSpinX.Size = new Size(239, 24);
            this.lciSpinX.Text = "X";
            this.lciSpinX.TextSize = new Size(90, 13);
            // 
            // spinY
            // 
            this.spinY.Properties.IsFloatValue = true;
            this.spinY.Properties.Increment = 0.1M;
            this.spinY.Name = "spinY";
            this.spinY.Size = new Size(235, 20);
            this.spinY.TabIndex = 3;
            this.spinY.StyleController = this.layoutControl1;
            this.spinY.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinY
            // 
            this.lciSpinY.Control = this.spinY;
            this.lciSpinY.Location = new Point(0, 24);
            this.lciSpinY.Name = "lciSpinY";
            this.lciSpinY.Size = new Size(239, 24);
            this.lciSpinY.Text = "Y";
            this.lciSpinY.TextSize = new Size(90, 13);
            // 
            // comboAreaGuide
            // 
            this.comboAreaGuide.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboAreaGuide.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboAreaGuide.Name = "comboAreaGuide";
            this.comboAreaGuide.Size = new Size(235, 20);
            this.comboAreaGuide.TabIndex = 4;
            this.comboAreaGuide.StyleController = this.layoutControl1;
            this.comboAreaGuide.SelectedIndexChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciComboAreaGuide
            // 
            this.lciComboAreaGuide.Control = this.comboAreaGuide;
            this.lciComboAreaGuide.Location = new Point(0, 48);
            this.lciComboAreaGuide.Name = "lciComboAreaGuide";
            this.lciComboAreaGuide.Size = new Size(239, 24);
            this.lciComboAreaGuide.Text = "AreaGuide";
            this.lciComboAreaGuide.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinX,
            this.lciSpinY,
            this.lciComboAreaGuide});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 72);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCPointZone
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCPointZone";
            this.Size = new Size(259, 96);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
