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
    /// <summary>
    /// Settings panel for a LineZoneInfo. EnterControl must run before any editor event fires,
    /// because SetProperties writes into _mLineZone without a null check.
    /// </summary>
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
        private bool _isUpdate;

        #endregion C_VARS

        #region PROPERTIES

        public void EnterControl(VideoTimeline.MediaDraw.CustomParticles.LineZoneInfo lineZone, bool useguide)
        {
            _mLineZone = lineZone;

            // While this flag is set, SetProperties returns at once. Assigning the spin editors
            // and the selection below raises their change events, and without the flag those
            // values would be written back into the zone while it is still being loaded.
            _isUpdate = true;

            polylineGuideComboBoxEdit.Enabled = useguide;

            // In guide mode the four coordinates are zeroed and locked. The guide polyline defines
            // the line in this mode, so the typed points are not used.
            if (useguide)
            {
                spDown.Value = 0.0m;
                spDownY.Value = 0.0m;
                spMoveRight.Value = 0.0m;
                spRightY.Value = 0.0m;

                spDown.Enabled = false;
                spDownY.Enabled = false;
                spMoveRight.Enabled = false;
                spRightY.Enabled = false;
            }
            else
            {
                spDown.Value = (decimal)_mLineZone.Point1.X;
                spDownY.Value = (decimal)_mLineZone.Point1.Y;
                spMoveRight.Value = (decimal)_mLineZone.Point2.X;
                spRightY.Value = (decimal)_mLineZone.Point2.Y;

                // This repeats the assignment above with the same value, since useguide is false
                // here.
                polylineGuideComboBoxEdit.Enabled = false;
            }

            // Each pass calls Reset on the layer enumerator and CancelFilter afterwards, so
            // enumeration starts at the first shape and the layer is not left filtered. Deleted
            // entries are skipped, and only MediaPolylineGuideShape instances become list items.
            foreach (Layer aLayer in Licensing.EditorSession.Host.SourceCad.Layers)
            {
                var car1 = aLayer.GetEnumerator();
                car1.Reset();
                while (car1.MoveNext())
                {
                    if (!car1.IsDeleted)
                    {
                        var aShape = car1.LoadShape();

                        if (aShape is MediaPolylineGuideShape)
                        {
                            polylineGuideComboBoxEdit.Properties.Items.Add(string.Format(Licensing.StringResources.GetString(33740), aLayer.Name, aShape.Name));
                        }
                    }
                }
                aLayer.CancelFilter();
            }

            // This runs after the list is filled. When PolylineGuide matches no entry, IndexOf
            // returns -1 and nothing is selected. The change event this raises is ignored because
            // _isUpdate is still true.
            polylineGuideComboBoxEdit.SelectedIndex = polylineGuideComboBoxEdit.Properties.Items.IndexOf(_mLineZone.PolylineGuide);
            _isUpdate = false;
        }

        /// <summary>
        /// Every editor event lands here and rewrites both points from the spin editors. The guide
        /// name changes only when an item is selected, so clearing the selection leaves the stored
        /// PolylineGuide as it was.
        /// </summary>
        private void SetProperties()
        {
            if (_isUpdate)
                return;

            _mLineZone.Point1 = new PointReal((double)spDown.Value, (double)spDownY.Value);
            _mLineZone.Point2 = new PointReal((double)spMoveRight.Value, (double)spRightY.Value);

            if (polylineGuideComboBoxEdit.SelectedItem != null)
                _mLineZone.PolylineGuide = polylineGuideComboBoxEdit.SelectedItem.ToString();
        }

        #endregion PROPERTIES

        #region EVENTS

        private void spDown_EditValueChanged(object sender, EventArgs e)
        {
            this.SetProperties();
        }

        private void spMoveRight_EditValueChanged(object sender, EventArgs e)
        {
            this.SetProperties();
        }

        private void spDownY_EditValueChanged(object sender, EventArgs e)
        {
            this.SetProperties();
        }

        private void spRightY_EditValueChanged(object sender, EventArgs e)
        {
            this.SetProperties();
        }

        private void polylineGuideComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetProperties();
        }

        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                return;

            // Only the Delete button clears the combo; the Combo button just opens the list.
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
        private DevExpress.XtraEditors.SpinEdit spRightY;
        private DevExpress.XtraEditors.SpinEdit spMoveRight;
        private DevExpress.XtraEditors.SpinEdit spDownY;
        private DevExpress.XtraEditors.SpinEdit spDown;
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
            this.spRightY = new DevExpress.XtraEditors.SpinEdit();
            this.spMoveRight = new DevExpress.XtraEditors.SpinEdit();
            this.spDownY = new DevExpress.XtraEditors.SpinEdit();
            this.spDown = new DevExpress.XtraEditors.SpinEdit();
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
            ((ISupportInitialize)(this.spRightY.Properties)).BeginInit();
            ((ISupportInitialize)(this.spMoveRight.Properties)).BeginInit();
            ((ISupportInitialize)(this.spDownY.Properties)).BeginInit();
            ((ISupportInitialize)(this.spDown.Properties)).BeginInit();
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
            this.layoutControl1.Controls.Add(this.spRightY);
            this.layoutControl1.Controls.Add(this.spMoveRight);
            this.layoutControl1.Controls.Add(this.spDownY);
            this.layoutControl1.Controls.Add(this.spDown);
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
            this.polylineGuideComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            // 
            // spRightY
            // 
            this.spRightY.EditValue = 0m;
            this.spRightY.Location = new Point(89, 140);
            this.spRightY.Name = Licensing.StringResources.GetString(72240);
            this.spRightY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spRightY.Size = new Size(134, 20);
            this.spRightY.StyleController = this.layoutControl1;
            this.spRightY.TabIndex = 10;
            this.spRightY.ToolTip = Licensing.StringResources.GetString(101860);
            this.spRightY.EditValueChanged += new EventHandler(this.spRightY_EditValueChanged);
            // 
            // spMoveRight
            // 
            this.spMoveRight.EditValue = 0m;
            this.spMoveRight.Location = new Point(89, 116);
            this.spMoveRight.Name = Licensing.StringResources.GetString(51772);
            this.spMoveRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spMoveRight.Size = new Size(134, 20);
            this.spMoveRight.StyleController = this.layoutControl1;
            this.spMoveRight.TabIndex = 10;
            this.spMoveRight.ToolTip = Licensing.StringResources.GetString(101967);
            this.spMoveRight.EditValueChanged += new EventHandler(this.spMoveRight_EditValueChanged);
            // 
            // spDownY
            // 
            this.spDownY.EditValue = 0m;
            this.spDownY.Location = new Point(89, 92);
            this.spDownY.Name = Licensing.StringResources.GetString(37928);
            this.spDownY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spDownY.Size = new Size(134, 20);
            this.spDownY.StyleController = this.layoutControl1;
            this.spDownY.TabIndex = 10;
            this.spDownY.ToolTip = Licensing.StringResources.GetString(102072);
            this.spDownY.EditValueChanged += new EventHandler(this.spDownY_EditValueChanged);
            // 
            // spDown
            // 
            this.spDown.EditValue = 0m;
            this.spDown.Location = new Point(89, 68);
            this.spDown.Name = Licensing.StringResources.GetString(38349);
            this.spDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spDown.Size = new Size(134, 20);
            this.spDown.StyleController = this.layoutControl1;
            this.spDown.TabIndex = 9;
            this.spDown.ToolTip = Licensing.StringResources.GetString(102167);
            this.spDown.EditValueChanged += new EventHandler(this.spDown_EditValueChanged);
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
            this.layoutControlItem2.Control = this.spDown;
            this.layoutControlItem2.CustomizationFormText = Licensing.StringResources.GetString(102558);
            this.layoutControlItem2.Location = new Point(0, 56);
            this.layoutControlItem2.Name = Licensing.StringResources.GetString(5589);
            this.layoutControlItem2.Size = new Size(215, 24);
            this.layoutControlItem2.Text = Licensing.StringResources.GetString(102558);
            this.layoutControlItem2.TextSize = new Size(73, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.spDownY;
            this.layoutControlItem3.CustomizationFormText = Licensing.StringResources.GetString(102567);
            this.layoutControlItem3.Location = new Point(0, 80);
            this.layoutControlItem3.Name = Licensing.StringResources.GetString(5679);
            this.layoutControlItem3.Size = new Size(215, 24);
            this.layoutControlItem3.Text = Licensing.StringResources.GetString(102567);
            this.layoutControlItem3.TextSize = new Size(73, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.spMoveRight;
            this.layoutControlItem4.CustomizationFormText = Licensing.StringResources.GetString(102576);
            this.layoutControlItem4.Location = new Point(0, 104);
            this.layoutControlItem4.Name = Licensing.StringResources.GetString(5716);
            this.layoutControlItem4.Size = new Size(215, 24);
            this.layoutControlItem4.Text = Licensing.StringResources.GetString(102576);
            this.layoutControlItem4.TextSize = new Size(73, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.spRightY;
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
            ((ISupportInitialize)(this.spRightY.Properties)).EndInit();
            ((ISupportInitialize)(this.spMoveRight.Properties)).EndInit();
            ((ISupportInitialize)(this.spDownY.Properties)).EndInit();
            ((ISupportInitialize)(this.spDown.Properties)).EndInit();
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
