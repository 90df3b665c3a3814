/*
 * Edits a rectangle zone's bounds through four spin editors and an area-guide combo. EnterControl
 * loads a settings object into the editors. After that, every editor change goes through one
 * shared handler to UpdateValues. UpdateValues rebuilds the whole rectangle and the guide name
 * from all the editors and stores them back into that object.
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
    /// Editor of a rectangle zone: a rectangle, or the area guide it is taken from.
    /// </summary>
    public class UCRectangleZone : XtraUserControl
    {
        RectangleZoneInfo mRectangleZone;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinLeft;
        private LayoutControlItem lciSpinLeft;
        private SpinEdit spinTop;
        private LayoutControlItem lciSpinTop;
        private SpinEdit spinRight;
        private LayoutControlItem lciSpinRight;
        private SpinEdit spinBottom;
        private LayoutControlItem lciSpinBottom;
        private ComboBoxEdit comboAreaGuide;
        private LayoutControlItem lciComboAreaGuide;

        public UCRectangleZone()
        {
            InitializeComponent();
        }

        public void EnterControl(RectangleZoneInfo rectangleZone, bool useguide)
        {
            mRectangleZone = rectangleZone;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // Left, Top, Right and Bottom show Xmin, Ymin, Xmax and Ymax, and UpdateValues passes
            // them to RectReal in that same order.
            spinLeft.Value = (decimal)mRectangleZone.Rectangle.Xmin;
            spinTop.Value = (decimal)mRectangleZone.Rectangle.Ymin;
            spinRight.Value = (decimal)mRectangleZone.Rectangle.Xmax;
            spinBottom.Value = (decimal)mRectangleZone.Rectangle.Ymax;
            // FillComboWithShapes receives the combo's properties, the current guide name and the
            // area-guide shape type, and the index it returns becomes the selection.
            comboAreaGuide.SelectedIndex = Licensing.ShapeEditHelpers.FillComboWithShapes(Licensing.EditorSession.Host.SourceCad, comboAreaGuide.Properties, mRectangleZone.AreaGuide, typeof(VideoTimeline.MediaDraw.Shapes.MediaAreaGuideShape));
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
            // This is written even while the combo is disabled, so a spin change also rewrites
            // AreaGuide from the selection; with nothing selected, Convert.ToString yields an
            // empty string.
            mRectangleZone.AreaGuide = Convert.ToString(comboAreaGuide.SelectedItem);
            // Every edit rebuilds all four bounds: with Left 0, Top 0, Right 10 and Bottom 5,
            // changing Right to 12 stores RectReal(0, 0, 12, 5).
            mRectangleZone.Rectangle = new RectReal((double)spinLeft.Value, (double)spinTop.Value, (double)spinRight.Value, (double)spinBottom.Value);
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
            this.spinLeft = new SpinEdit();
            this.lciSpinLeft = new LayoutControlItem();
            this.spinTop = new SpinEdit();
            this.lciSpinTop = new LayoutControlItem();
            this.spinRight = new SpinEdit();
            this.lciSpinRight = new LayoutControlItem();
            this.spinBottom = new SpinEdit();
            this.lciSpinBottom = new LayoutControlItem();
            this.comboAreaGuide = new ComboBoxEdit();
            this.lciComboAreaGuide = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinLeft);
            this.layoutControl1.Controls.Add(this.spinTop);
            this.layoutControl1.Controls.Add(this.spinRight);
            this.layoutControl1.Controls.Add(this.spinBottom);
            this.layoutControl1.Controls.Add(this.comboAreaGuide);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 144);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinLeft
            // 
            this.spinLeft.Properties.IsFloatValue = true;
            this.spinLeft.Properties.Increment = 0.1M;
            this.spinLeft.Name = "spinLeft";
            this.spinLeft.Size = new Size(235, 20);
            this.spinLeft.TabIndex = 2;
            this.spinLeft.StyleController = this.layoutControl1;
            this.spinLeft.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinLeft
            // 
            this.lciSpinLeft.Control = this.spinLeft;
            this.lciSpinLeft.Location = new Point(0, 0);
            this.lciSpinLeft.Name = "lciSpinLeft";
            this.lciSpinLeft.Size = new Size(239, 24);
            this.lciSpinLeft.Text = "Left";
            this.lciSpinLeft.TextSize = new Size(90, 13);
            // 
            // spinTop
            // 
            this.spinTop.Properties.IsFloatValue = true;
            this.spinTop.Properties.Increment = 0.1M;
            this.spinTop.Name = "spinTop";
            this.spinTop.Size = new Size(235, 20);
            this.spinTop.TabIndex = 3;
            this.spinTop.StyleController = this.layoutControl1;
            this.spinTop.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinTop
            // 
            this.lciSpinTop.Control = this.spinTop;
            this.lciSpinTop.Location = new Point(0, 24);
            this.lciSpinTop.Name = "lciSpinTop";
            this.lciSpinTop.Size = new Size(239, 24);
            this.lciSpinTop.Text = "Top";
            this.lciSpinTop.TextSize = new Size(90, 13);
            // 
            // spinRight
            // 
            this.spinRight.Properties.IsFloatValue = true;
            this.spinRight.Properties.Increment = 0.1M;
            this.spinRight.Name = "spinRight";
            this.spinRight.Size = new Size(235, 20);
            this.spinRight.TabIndex = 4;
            this.spinRight.StyleController = this.layoutControl1;
            this.spinRight.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinRight
            // 
            this.lciSpinRight.Control = this.spinRight;
            this.lciSpinRight.Location = new Point(0, 48);
            this.lciSpinRight.Name = "lciSpinRight";
            this.lciSpinRight.Size = new Size(239, 24);
            this.lciSpinRight.Text = "Right";
            this.lciSpinRight.TextSize = new Size(90, 13);
            // 
            // spinBottom
            // 
            this.spinBottom.Properties.IsFloatValue = true;
            this.spinBottom.Properties.Increment = 0.1M;
            this.spinBottom.Name = "spinBottom";
            this.spinBottom.Size = new Size(235, 20);
            this.spinBottom.TabIndex = 5;
            this.spinBottom.StyleController = this.layoutControl1;
            this.spinBottom.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinBottom
            // 
            this.lciSpinBottom.Control = this.spinBottom;
            this.lciSpinBottom.Location = new Point(0, 72);
            this.lciSpinBottom.Name = "lciSpinBottom";
            this.lciSpinBottom.Size = new Size(239, 24);
            this.lciSpinBottom.Text = "Bottom";
            this.lciSpinBottom.TextSize = new Size(90, 13);
            // 
            // comboAreaGuide
            // 
            this.comboAreaGuide.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboAreaGuide.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboAreaGuide.Name = "comboAreaGuide";
            this.comboAreaGuide.Size = new Size(235, 20);
            this.comboAreaGuide.TabIndex = 6;
            this.comboAreaGuide.StyleController = this.layoutControl1;
            this.comboAreaGuide.SelectedIndexChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciComboAreaGuide
            // 
            this.lciComboAreaGuide.Control = this.comboAreaGuide;
            this.lciComboAreaGuide.Location = new Point(0, 96);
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
            this.lciSpinLeft,
            this.lciSpinTop,
            this.lciSpinRight,
            this.lciSpinBottom,
            this.lciComboAreaGuide});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 120);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCRectangleZone
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCRectangleZone";
            this.Size = new Size(259, 144);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
