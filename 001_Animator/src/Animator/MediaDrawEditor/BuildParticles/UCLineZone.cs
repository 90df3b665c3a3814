/*
 * Binds a line-zone particle setting to a panel of four numeric editors and a polyline-guide combo
 * box. EnterControl must run first: it stores the zone, fills the editors from it or zeroes them
 * in guide mode, lists the guide shapes found in the host drawing, and selects the stored guide.
 * From then on, every editor change handler calls SetProperties, which writes all current editor
 * values straight back into the same zone object. The _isUpdate flag keeps the loading steps from
 * writing back during that fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw.CustomParticles;
using System.Drawing;

namespace Animator.MediaDrawEditor.BuildParticles
{
    public class UCLineZone : DevExpress.XtraEditors.XtraUserControl
    {
        #region CTORS

        public UCLineZone()
        {
            InitializeComponent();
        }

        #endregion CTORS

        #region C_VARS

        private VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo _mLineZone;
        /// <summary>
        /// True only while EnterControl is filling the editors, so their change events do not write
        /// into the zone.
        /// </summary>
        private bool _isUpdate;

        #endregion C_VARS

        #region PROPERTIES

        public void EnterControl(VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo lineZone, bool useguide)
        {
            // The zone is kept by reference, so all later edits change the caller's object
            // directly.
            _mLineZone = lineZone;

            _isUpdate = true;

            polylineGuideComboBoxEdit.Enabled = useguide;

            // In guide mode the four coordinate editors show 0 and are disabled, so only the guide
            // choice can be edited.
            if (useguide)
            {
                spPoint1X.Value = 0.0m;
                spPoint1Y.Value = 0.0m;
                spPoint2X.Value = 0.0m;
                spPoint2Y.Value = 0.0m;

                spPoint1X.Enabled = false;
                spPoint1Y.Enabled = false;
                spPoint2X.Enabled = false;
                spPoint2Y.Enabled = false;
            }
            else
            {
                spPoint1X.Value = (decimal)_mLineZone.Point1.X;
                spPoint1Y.Value = (decimal)_mLineZone.Point1.Y;
                spPoint2X.Value = (decimal)_mLineZone.Point2.X;
                spPoint2Y.Value = (decimal)_mLineZone.Point2.Y;

                polylineGuideComboBoxEdit.Enabled = false;
            }

            // Each shape that is not deleted and is a MediaPolylineGuideShape, on any layer,
            // becomes a combo item built from the layer name and the shape name. Items are
            // appended to those already in the list.
            foreach (Layer aLayer in Licensing.EditorSession.Host.SourceCad.Layers)
            {
                var shapes = aLayer.GetEnumerator();
                shapes.Reset();
                while (shapes.MoveNext())
                {
                    if (!shapes.IsDeleted)
                    {
                        var aShape = shapes.LoadShape();

                        if (aShape is MediaPolylineGuideShape)
                        {
                            polylineGuideComboBoxEdit.Properties.Items.Add(string.Format(Licensing.StringResources.GetString(33740), aLayer.Name, aShape.Name));
                        }
                    }
                }
                aLayer.CancelFilter();
            }

            // IndexOf returns -1 when the stored guide text matches no item, which leaves the
            // combo with no selection.
            polylineGuideComboBoxEdit.SelectedIndex = polylineGuideComboBoxEdit.Properties.Items.IndexOf(_mLineZone.PolylineGuide);
            _isUpdate = false;
        }

        private void SetProperties()
        {
            // Setting the four spin values in EnterControl raises EditValueChanged one editor at a
            // time. Without this return, the first change would write Point2 from editors not yet
            // loaded.
            if (_isUpdate)
                return;

            // Both points are rebuilt from all four editors on every call, so changing only
            // Point1.X still rewrites Point2 with the values its editors show.
            _mLineZone.Point1 = new PointReal((double)spPoint1X.Value, (double)spPoint1Y.Value);
            _mLineZone.Point2 = new PointReal((double)spPoint2X.Value, (double)spPoint2Y.Value);

            // With no selection the stored guide is kept as it was, not cleared.
            if (polylineGuideComboBoxEdit.SelectedItem != null)
                _mLineZone.PolylineGuide = polylineGuideComboBoxEdit.SelectedItem.ToString();
        }

        #endregion PROPERTIES

        #region EVENTS

        private void spPoint1X_EditValueChanged(object sender, EventArgs e)
        {
            this.SetProperties();
        }

        private void spPoint2X_EditValueChanged(object sender, EventArgs e)
        {
            this.SetProperties();
        }

        private void spPoint1Y_EditValueChanged(object sender, EventArgs e)
        {
            this.SetProperties();
        }

        private void spPoint2Y_EditValueChanged(object sender, EventArgs e)
        {
            this.SetProperties();
        }

        private void polylineGuideComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetProperties();
        }

        private void polylineGuideComboBoxEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Delete button clears the guide. The Combo button is left to the editor's
            // default drop-down.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                return;

            // Both the editor text and the zone's guide are cleared here, so the zone is cleared
            // even if no selection-change event follows.
            polylineGuideComboBoxEdit.EditValue = string.Empty;
            _mLineZone.PolylineGuide = string.Empty;
        }

        #endregion EVENTS

        #region DESIGNER

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SpinEdit spPoint2Y;
        private DevExpress.XtraEditors.SpinEdit spPoint2X;
        private DevExpress.XtraEditors.SpinEdit spPoint1Y;
        private DevExpress.XtraEditors.SpinEdit spPoint1X;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.ComboBoxEdit polylineGuideComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.polylineGuideComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spPoint2Y = new DevExpress.XtraEditors.SpinEdit();
            this.spPoint2X = new DevExpress.XtraEditors.SpinEdit();
            this.spPoint1Y = new DevExpress.XtraEditors.SpinEdit();
            this.spPoint1X = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.polylineGuideComboBoxEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.spPoint2Y.Properties)).BeginInit();
            ((ISupportInitialize)(this.spPoint2X.Properties)).BeginInit();
            ((ISupportInitialize)(this.spPoint1Y.Properties)).BeginInit();
            ((ISupportInitialize)(this.spPoint1X.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.polylineGuideComboBoxEdit);
            this.layoutControl1.Controls.Add(this.spPoint2Y);
            this.layoutControl1.Controls.Add(this.spPoint2X);
            this.layoutControl1.Controls.Add(this.spPoint1Y);
            this.layoutControl1.Controls.Add(this.spPoint1X);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(235, 217);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
            // 
            // polylineGuideComboBoxEdit
            // 
            this.polylineGuideComboBoxEdit.Location = new Point(89, 164);
            this.polylineGuideComboBoxEdit.Name = Licensing.StringResources.GetString(43178);
            this.polylineGuideComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.polylineGuideComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.polylineGuideComboBoxEdit.Size = new Size(134, 20);
            this.polylineGuideComboBoxEdit.StyleController = this.layoutControl1;
            this.polylineGuideComboBoxEdit.TabIndex = 19;
            this.polylineGuideComboBoxEdit.ToolTip = Licensing.StringResources.GetString(101700);
            this.polylineGuideComboBoxEdit.SelectedIndexChanged += new EventHandler(this.polylineGuideComboBoxEdit_SelectedIndexChanged);
            this.polylineGuideComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.polylineGuideComboBoxEdit_ButtonClick);
            // 
            // spPoint2Y
            // 
            this.spPoint2Y.EditValue = 0m;
            this.spPoint2Y.Location = new Point(89, 140);
            this.spPoint2Y.Name = Licensing.StringResources.GetString(72240);
            this.spPoint2Y.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spPoint2Y.Size = new Size(134, 20);
            this.spPoint2Y.StyleController = this.layoutControl1;
            this.spPoint2Y.TabIndex = 10;
            this.spPoint2Y.ToolTip = Licensing.StringResources.GetString(101860);
            this.spPoint2Y.EditValueChanged += new EventHandler(this.spPoint2Y_EditValueChanged);
            // 
            // spPoint2X
            // 
            this.spPoint2X.EditValue = 0m;
            this.spPoint2X.Location = new Point(89, 116);
            this.spPoint2X.Name = Licensing.StringResources.GetString(51772);
            this.spPoint2X.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spPoint2X.Size = new Size(134, 20);
            this.spPoint2X.StyleController = this.layoutControl1;
            this.spPoint2X.TabIndex = 10;
            this.spPoint2X.ToolTip = Licensing.StringResources.GetString(101967);
            this.spPoint2X.EditValueChanged += new EventHandler(this.spPoint2X_EditValueChanged);
            // 
            // spPoint1Y
            // 
            this.spPoint1Y.EditValue = 0m;
            this.spPoint1Y.Location = new Point(89, 92);
            this.spPoint1Y.Name = Licensing.StringResources.GetString(37928);
            this.spPoint1Y.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spPoint1Y.Size = new Size(134, 20);
            this.spPoint1Y.StyleController = this.layoutControl1;
            this.spPoint1Y.TabIndex = 10;
            this.spPoint1Y.ToolTip = Licensing.StringResources.GetString(102072);
            this.spPoint1Y.EditValueChanged += new EventHandler(this.spPoint1Y_EditValueChanged);
            // 
            // spPoint1X
            // 
            this.spPoint1X.EditValue = 0m;
            this.spPoint1X.Location = new Point(89, 68);
            this.spPoint1X.Name = Licensing.StringResources.GetString(38349);
            this.spPoint1X.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spPoint1X.Size = new Size(134, 20);
            this.spPoint1X.StyleController = this.layoutControl1;
            this.spPoint1X.TabIndex = 9;
            this.spPoint1X.ToolTip = Licensing.StringResources.GetString(102167);
            this.spPoint1X.EditValueChanged += new EventHandler(this.spPoint1X_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new Point(12, 12);
            this.labelControl1.Name = Licensing.StringResources.GetString(38066);
            this.labelControl1.Size = new Size(211, 52);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = Licensing.StringResources.GetString(102262);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem4,
                this.layoutControlItem5,
                this.layoutControlItem6});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(235, 217);
            this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.CustomizationFormText = Licensing.StringResources.GetString(5784);
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = Licensing.StringResources.GetString(5784);
            this.layoutControlItem1.Size = new Size(215, 56);
            this.layoutControlItem1.Text = Licensing.StringResources.GetString(5784);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.spPoint1X;
            this.layoutControlItem2.CustomizationFormText = Licensing.StringResources.GetString(102558);
            this.layoutControlItem2.Location = new Point(0, 56);
            this.layoutControlItem2.Name = Licensing.StringResources.GetString(5589);
            this.layoutControlItem2.Size = new Size(215, 24);
            this.layoutControlItem2.Text = Licensing.StringResources.GetString(102558);
            this.layoutControlItem2.TextSize = new Size(73, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.spPoint1Y;
            this.layoutControlItem3.CustomizationFormText = Licensing.StringResources.GetString(102567);
            this.layoutControlItem3.Location = new Point(0, 80);
            this.layoutControlItem3.Name = Licensing.StringResources.GetString(5679);
            this.layoutControlItem3.Size = new Size(215, 24);
            this.layoutControlItem3.Text = Licensing.StringResources.GetString(102567);
            this.layoutControlItem3.TextSize = new Size(73, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.spPoint2X;
            this.layoutControlItem4.CustomizationFormText = Licensing.StringResources.GetString(102576);
            this.layoutControlItem4.Location = new Point(0, 104);
            this.layoutControlItem4.Name = Licensing.StringResources.GetString(5716);
            this.layoutControlItem4.Size = new Size(215, 24);
            this.layoutControlItem4.Text = Licensing.StringResources.GetString(102576);
            this.layoutControlItem4.TextSize = new Size(73, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.spPoint2Y;
            this.layoutControlItem5.CustomizationFormText = Licensing.StringResources.GetString(102585);
            this.layoutControlItem5.Location = new Point(0, 128);
            this.layoutControlItem5.Name = Licensing.StringResources.GetString(5939);
            this.layoutControlItem5.Size = new Size(215, 24);
            this.layoutControlItem5.Text = Licensing.StringResources.GetString(102585);
            this.layoutControlItem5.TextSize = new Size(73, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.polylineGuideComboBoxEdit;
            this.layoutControlItem6.CustomizationFormText = Licensing.StringResources.GetString(102594);
            this.layoutControlItem6.Location = new Point(0, 152);
            this.layoutControlItem6.Name = Licensing.StringResources.GetString(6092);
            this.layoutControlItem6.Size = new Size(215, 45);
            this.layoutControlItem6.Text = Licensing.StringResources.GetString(102594);
            this.layoutControlItem6.TextSize = new Size(73, 13);
            // 
            // UCLineZone
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = Licensing.StringResources.GetString(102627);
            this.Size = new Size(235, 217);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.polylineGuideComboBoxEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.spPoint2Y.Properties)).EndInit();
            ((ISupportInitialize)(this.spPoint2X.Properties)).EndInit();
            ((ISupportInitialize)(this.spPoint1Y.Properties)).EndInit();
            ((ISupportInitialize)(this.spPoint1X.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion DESIGNER
    }
}
