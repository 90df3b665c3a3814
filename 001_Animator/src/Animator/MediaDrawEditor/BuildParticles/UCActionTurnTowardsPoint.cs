/*
 * A DevExpress panel for editing a TurnTowardsPointInfo: a target point (X, Y), an optional area
 * guide and a power value. EnterControl loads the object's values into the editors. It fills the
 * guide list from every non-deleted MediaAreaGuideShape on each layer of
 * EditorSession.Host.SourceCad. After that, each editor's change event calls SaveChanges, which
 * writes all values straight back into the same object. EnterControl must run before any edit,
 * since SaveChanges dereferences the stored object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VideoTimeline.MediaDraw.CustomParticles;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using DevExpress.XtraEditors.Controls;
using Licensing;

namespace Animator.MediaDrawEditor.BuildParticles
{
    public class UCActionTurnTowardsPoint : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SpinEdit spinEditPower;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAreaGuides;
        private DevExpress.XtraEditors.SpinEdit spinEditY;
        private DevExpress.XtraEditors.SpinEdit spinEditX;
        private DevExpress.XtraEditors.LabelControl labelControlDescription;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemX;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemY;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAreaGuides;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPower;

        /// <summary>
        /// The object being edited, held by reference, so edits change the caller's instance
        /// directly; null until EnterControl runs.
        /// </summary>
        TurnTowardsPointInfo turnTowardsPoint;
        /// <summary>
        /// True while EnterControl fills the editors, so the change events that filling raises
        /// don't write half-loaded values back.
        /// </summary>
        bool IsInternalChange = false;
        public UCActionTurnTowardsPoint()
        {
            InitializeComponent();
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.spinEditPower = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditAreaGuides = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlDescription = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemX = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemY = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAreaGuides = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPower = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAreaGuides.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAreaGuides)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPower)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinEditPower);
            this.layoutControl1.Controls.Add(this.comboBoxEditAreaGuides);
            this.layoutControl1.Controls.Add(this.spinEditY);
            this.layoutControl1.Controls.Add(this.spinEditX);
            this.layoutControl1.Controls.Add(this.labelControlDescription);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(237, 180);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // spinEditPower
            // 
            this.spinEditPower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditPower.Location = new System.Drawing.Point(76, 127);
            this.spinEditPower.Name = StringResources.GetString(51772);
            this.spinEditPower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditPower.Size = new System.Drawing.Size(149, 20);
            this.spinEditPower.StyleController = this.layoutControl1;
            this.spinEditPower.TabIndex = 10;
            this.spinEditPower.ToolTip = StringResources.GetString(122089);
            this.spinEditPower.EditValueChanged += new System.EventHandler(this.spinEditPower_EditValueChanged);
            // 
            // comboBoxEditAreaGuides
            // 
            this.comboBoxEditAreaGuides.Location = new System.Drawing.Point(76, 103);
            this.comboBoxEditAreaGuides.Name = StringResources.GetString(43178);
            this.comboBoxEditAreaGuides.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.comboBoxEditAreaGuides.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAreaGuides.Size = new System.Drawing.Size(149, 20);
            this.comboBoxEditAreaGuides.StyleController = this.layoutControl1;
            this.comboBoxEditAreaGuides.TabIndex = 10;
            this.comboBoxEditAreaGuides.ToolTip = StringResources.GetString(122231);
            this.comboBoxEditAreaGuides.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditAreaGuides_SelectedIndexChanged);
            this.comboBoxEditAreaGuides.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBoxEditAreaGuides_ButtonClick);
            // 
            // spinEditY
            // 
            this.spinEditY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditY.Location = new System.Drawing.Point(76, 79);
            this.spinEditY.Name = StringResources.GetString(37928);
            this.spinEditY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditY.Size = new System.Drawing.Size(149, 20);
            this.spinEditY.StyleController = this.layoutControl1;
            this.spinEditY.TabIndex = 9;
            this.spinEditY.ToolTip = StringResources.GetString(122373);
            this.spinEditY.EditValueChanged += new System.EventHandler(this.spinEditY_EditValueChanged);
            // 
            // spinEditX
            // 
            this.spinEditX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditX.Location = new System.Drawing.Point(76, 55);
            this.spinEditX.Name = StringResources.GetString(38349);
            this.spinEditX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditX.Size = new System.Drawing.Size(149, 20);
            this.spinEditX.StyleController = this.layoutControl1;
            this.spinEditX.TabIndex = 8;
            this.spinEditX.ToolTip = StringResources.GetString(122500);
            this.spinEditX.EditValueChanged += new System.EventHandler(this.spinEditX_EditValueChanged);
            // 
            // labelControlDescription
            // 
            this.labelControlDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlDescription.Location = new System.Drawing.Point(12, 12);
            this.labelControlDescription.Name = StringResources.GetString(38066);
            this.labelControlDescription.Size = new System.Drawing.Size(213, 39);
            this.labelControlDescription.StyleController = this.layoutControl1;
            this.labelControlDescription.TabIndex = 7;
            this.labelControlDescription.Text = StringResources.GetString(122627);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDescription,
            this.layoutControlItemX,
            this.layoutControlItemY,
            this.layoutControlItemAreaGuides,
            this.layoutControlItemPower});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new System.Drawing.Size(237, 180);
            this.layoutControlGroup1.Text = StringResources.GetString(5494);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemDescription
            // 
            this.layoutControlItemDescription.Control = this.labelControlDescription;
            this.layoutControlItemDescription.CustomizationFormText = StringResources.GetString(5784);
            this.layoutControlItemDescription.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDescription.Name = StringResources.GetString(5784);
            this.layoutControlItemDescription.Size = new System.Drawing.Size(217, 43);
            this.layoutControlItemDescription.Text = StringResources.GetString(5784);
            this.layoutControlItemDescription.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDescription.TextToControlDistance = 0;
            this.layoutControlItemDescription.TextVisible = false;
            // 
            // layoutControlItemX
            // 
            this.layoutControlItemX.Control = this.spinEditX;
            this.layoutControlItemX.CustomizationFormText = StringResources.GetString(20522);
            this.layoutControlItemX.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItemX.Name = StringResources.GetString(5589);
            this.layoutControlItemX.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItemX.Text = StringResources.GetString(20522);
            this.layoutControlItemX.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItemY
            // 
            this.layoutControlItemY.Control = this.spinEditY;
            this.layoutControlItemY.CustomizationFormText = StringResources.GetString(20669);
            this.layoutControlItemY.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItemY.Name = StringResources.GetString(5679);
            this.layoutControlItemY.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItemY.Text = StringResources.GetString(20669);
            this.layoutControlItemY.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItemAreaGuides
            // 
            this.layoutControlItemAreaGuides.Control = this.comboBoxEditAreaGuides;
            this.layoutControlItemAreaGuides.CustomizationFormText = StringResources.GetString(43306);
            this.layoutControlItemAreaGuides.Location = new System.Drawing.Point(0, 91);
            this.layoutControlItemAreaGuides.Name = StringResources.GetString(5716);
            this.layoutControlItemAreaGuides.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItemAreaGuides.Text = StringResources.GetString(43306);
            this.layoutControlItemAreaGuides.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItemPower
            // 
            this.layoutControlItemPower.Control = this.spinEditPower;
            this.layoutControlItemPower.CustomizationFormText = StringResources.GetString(76541);
            this.layoutControlItemPower.Location = new System.Drawing.Point(0, 115);
            this.layoutControlItemPower.Name = StringResources.GetString(5939);
            this.layoutControlItemPower.Size = new System.Drawing.Size(217, 45);
            this.layoutControlItemPower.Text = StringResources.GetString(76541);
            this.layoutControlItemPower.TextSize = new System.Drawing.Size(60, 13);
            // 
            // UCActionTurnTowardsPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = StringResources.GetString(122887);
            this.Size = new System.Drawing.Size(237, 180);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAreaGuides.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAreaGuides)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPower)).EndInit();
            this.ResumeLayout(false);
        }

        public void EnterControl(TurnTowardsPointInfo turnTowardsPoint)
        {
            this.turnTowardsPoint = turnTowardsPoint;
            // Setting the spin values below raises EditValueChanged, and this flag makes
            // SaveChanges return early until loading finishes.
            IsInternalChange = true;
            spinEditX.Value = (Decimal)turnTowardsPoint.Point.X;
            spinEditY.Value = (Decimal)turnTowardsPoint.Point.Y;
            //load guides
            foreach (Layer layer in EditorSession.Host.SourceCad.Layers)
            {
                IShapeEnumerator en = layer.GetEnumerator();
                en.Reset();
                while (en.MoveNext())
                {
                    if (en.IsDeleted)
                        continue;
                    BaseShape shape = en.LoadShape();
                    if (shape is MediaAreaGuideShape)
                    { 
                        // Item text is "layer.shape", e.g. layer "L1" with shape "G" gives "L1.G";
                        // SaveChanges stores this same string in AreaGuide, and IndexOf below
                        // matches against it.
                        comboBoxEditAreaGuides.Properties.Items.Add(String.Format("{0}.{1}",layer.Name,shape.Name));
                    }
                }
                layer.CancelFilter();
            }
            // IndexOf gives -1 when AreaGuide is null or not in the list, which leaves no guide
            // selected.
            comboBoxEditAreaGuides.SelectedIndex = comboBoxEditAreaGuides.Properties.Items.IndexOf(turnTowardsPoint.AreaGuide);
            spinEditPower.Value = (Decimal) turnTowardsPoint.Power;
            IsInternalChange = false;
        }

        /// <summary>
        /// Copies all three editors into the object at once, whichever one changed.
        /// </summary>
        void SaveChanges()
        {
            if (IsInternalChange)
                return;
            turnTowardsPoint.Point= new PointReal( Convert.ToDouble(spinEditX.Value),Convert.ToDouble(spinEditY.Value));
            turnTowardsPoint.Power=(float)  spinEditPower.Value;
            // With no selection the previous AreaGuide is kept; clearing it goes through the
            // delete button handler instead.
            if (comboBoxEditAreaGuides.SelectedItem != null)
                turnTowardsPoint.AreaGuide = comboBoxEditAreaGuides.SelectedItem.ToString();
        }

        private void spinEditX_EditValueChanged(object sender, EventArgs e)
        {
            SaveChanges();
        }

        private void spinEditY_EditValueChanged(object sender, EventArgs e)
        {
            SaveChanges();
        }

        private void comboBoxEditAreaGuides_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveChanges();
            // The point editors stay usable only while no guide is selected (index -1).
            spinEditX.Enabled = comboBoxEditAreaGuides.SelectedIndex<0;
            spinEditY.Enabled = comboBoxEditAreaGuides.SelectedIndex < 0;
        }

        private void spinEditPower_EditValueChanged(object sender, EventArgs e)
        {
            SaveChanges();
        }

        private void comboBoxEditAreaGuides_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Delete)
                return;
            comboBoxEditAreaGuides.EditValue = String.Empty;
            // Set explicitly because SaveChanges skips AreaGuide when nothing is selected, so it
            // would never clear it.
            turnTowardsPoint.AreaGuide = null;
        }
    }
}
