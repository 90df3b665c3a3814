/*
 * Edits which area-guide shape a bounding-box particle action uses, through one drop-down list.
 * EnterControl stores the settings, fills the list from Licensing.EditorSession.Host.SourceCad and
 * selects the current guide while mLoading is set. After that, each selection change runs
 * OnValueChanged and then UpdateValues, which stores the chosen item's text as AreaGuide.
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
    /// Editor of the BoundingBox action: particles bounce inside an area guide.
    /// </summary>
    public class UCActionBoundingBox : XtraUserControl
    {
        BoundingBoxInfo mBoundingBox;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private ComboBoxEdit comboAreaGuide;
        private LayoutControlItem lciComboAreaGuide;

        public UCActionBoundingBox()
        {
            InitializeComponent();
        }

        public void EnterControl(BoundingBoxInfo boundingBox)
        {
            mBoundingBox = boundingBox;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // FillComboWithShapes receives the current AreaGuide and the shape type to list, and
            // its return value becomes the selected index.
            comboAreaGuide.SelectedIndex = Licensing.ShapeEditHelpers.FillComboWithShapes(Licensing.EditorSession.Host.SourceCad, comboAreaGuide.Properties, mBoundingBox.AreaGuide, typeof(VideoTimeline.MediaDraw.Shapes.MediaAreaGuideShape));
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // With nothing selected, SelectedItem is null and Convert.ToString stores an empty
            // string.
            mBoundingBox.AreaGuide = Convert.ToString(comboAreaGuide.SelectedItem);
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
        /// Each layout row is 24 px high, and the control is 20 px wider and 24 px taller than its
        /// group, so one row gives a 239x24 group inside a 259x48 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.comboAreaGuide = new ComboBoxEdit();
            this.lciComboAreaGuide = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboAreaGuide);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 48);
            this.layoutControl1.TabIndex = 1;
            // 
            // comboAreaGuide
            // 
            this.comboAreaGuide.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboAreaGuide.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboAreaGuide.Name = "comboAreaGuide";
            this.comboAreaGuide.Size = new Size(235, 20);
            this.comboAreaGuide.TabIndex = 2;
            this.comboAreaGuide.StyleController = this.layoutControl1;
            this.comboAreaGuide.SelectedIndexChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciComboAreaGuide
            // 
            this.lciComboAreaGuide.Control = this.comboAreaGuide;
            this.lciComboAreaGuide.Location = new Point(0, 0);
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
            this.lciComboAreaGuide});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 24);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionBoundingBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionBoundingBox";
            this.Size = new Size(259, 48);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
