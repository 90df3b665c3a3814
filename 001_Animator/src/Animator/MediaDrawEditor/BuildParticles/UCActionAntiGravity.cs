/*
 * Edits an AntiGravityInfo object in place through DevExpress editors. EnterControl stores the
 * object, fills the spin editors from it, and lists each non-deleted MediaAreaGuideShape of the
 * host's layers in the combo as "layer:shape". It then selects the stored AreaGuide. Every editor
 * change handler calls ApplyValues, which writes all editor values back to the stored object. The
 * isLoading flag blocks those write-backs while EnterControl fills the editors, and EnterControl
 * must run before any edit because ApplyValues dereferences the stored object.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VideoTimeline.MediaDraw.CustomParticles;
using VideoTimeline.MediaDraw.Shapes;
using Lorbefen.MediaGis.Core;

namespace Animator.MediaDrawEditor.BuildParticles
{
	public class UCActionAntiGravity : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Animator.MediaDrawEditor.BuildParticles.UCActionAntiGravity));
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.epsilonSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.powerSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.areaGuideComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.positionYSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.positionXSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
			this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			this.descriptionLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.positionXLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.positionYLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.areaGuideLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.powerLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.epsilonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.epsilonSpinEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerSpinEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.areaGuideComboBox.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.positionYSpinEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.positionXSpinEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.descriptionLayoutItem)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.positionXLayoutItem)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.positionYLayoutItem)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.areaGuideLayoutItem)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerLayoutItem)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.epsilonLayoutItem)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
            this.layoutControl.Controls.Add(this.epsilonSpinEdit);
            this.layoutControl.Controls.Add(this.powerSpinEdit);
            this.layoutControl.Controls.Add(this.areaGuideComboBox);
            this.layoutControl.Controls.Add(this.positionYSpinEdit);
            this.layoutControl.Controls.Add(this.positionXSpinEdit);
            this.layoutControl.Controls.Add(this.descriptionLabel);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl1";
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(248, 219);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = "layoutControl1";
            // 
            // epsilonSpinEdit
            // 
            this.epsilonSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.epsilonSpinEdit.Location = new System.Drawing.Point(76, 177);
            this.epsilonSpinEdit.Name = "UCActionAntiGravity_Epsilon";
            this.epsilonSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.epsilonSpinEdit.Size = new System.Drawing.Size(160, 20);
            this.epsilonSpinEdit.StyleController = this.layoutControl;
            this.epsilonSpinEdit.TabIndex = 10;
            this.epsilonSpinEdit.ToolTip = resources.GetString("UCActionAntiGravity_Epsilon.ToolTip");
            this.epsilonSpinEdit.EditValueChanged += new System.EventHandler(this.epsilonSpinEdit_EditValueChanged);
            // 
            // powerSpinEdit
            // 
            this.powerSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.powerSpinEdit.Location = new System.Drawing.Point(76, 153);
            this.powerSpinEdit.Name = "UCActionAntiGravity_Power";
            this.powerSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.powerSpinEdit.Size = new System.Drawing.Size(160, 20);
            this.powerSpinEdit.StyleController = this.layoutControl;
            this.powerSpinEdit.TabIndex = 10;
            this.powerSpinEdit.ToolTip = "Сила, направленная от середины";
            this.powerSpinEdit.EditValueChanged += new System.EventHandler(this.powerSpinEdit_EditValueChanged);
            // 
            // areaGuideComboBox
            // 
            this.areaGuideComboBox.Location = new System.Drawing.Point(76, 129);
            this.areaGuideComboBox.Name = "comboBoxEdit1";
            this.areaGuideComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.areaGuideComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.areaGuideComboBox.Size = new System.Drawing.Size(160, 20);
            this.areaGuideComboBox.StyleController = this.layoutControl;
            this.areaGuideComboBox.TabIndex = 10;
            this.areaGuideComboBox.ToolTip = "Стрелка тяготения";
            this.areaGuideComboBox.SelectedIndexChanged += new System.EventHandler(this.areaGuideComboBox_SelectedIndexChanged);
            this.areaGuideComboBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.areaGuideComboBox_ButtonClick);
            // 
            // positionYSpinEdit
            // 
            this.positionYSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.positionYSpinEdit.Location = new System.Drawing.Point(76, 105);
            this.positionYSpinEdit.Name = "UCActionAntiGravity_PositionX";
            this.positionYSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.positionYSpinEdit.Size = new System.Drawing.Size(160, 20);
            this.positionYSpinEdit.StyleController = this.layoutControl;
            this.positionYSpinEdit.TabIndex = 9;
            this.positionYSpinEdit.ToolTip = "Положение средины, Y";
            this.positionYSpinEdit.EditValueChanged += new System.EventHandler(this.positionYSpinEdit_EditValueChanged);
            // 
            // positionXSpinEdit
            // 
            this.positionXSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.positionXSpinEdit.Location = new System.Drawing.Point(76, 81);
            this.positionXSpinEdit.Name = "UCActionAntiGravity_PositionY";
            this.positionXSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.positionXSpinEdit.Size = new System.Drawing.Size(160, 20);
            this.positionXSpinEdit.StyleController = this.layoutControl;
            this.positionXSpinEdit.TabIndex = 8;
            this.positionXSpinEdit.ToolTip = "Положение средины, X";
            this.positionXSpinEdit.EditValueChanged += new System.EventHandler(this.positionXSpinEdit_EditValueChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.descriptionLabel.Location = new System.Drawing.Point(12, 12);
            this.descriptionLabel.Name = "labelControl1";
            this.descriptionLabel.Size = new System.Drawing.Size(224, 65);
            this.descriptionLabel.StyleController = this.layoutControl;
            this.descriptionLabel.TabIndex = 7;
            this.descriptionLabel.Text = resources.GetString("labelControl1.Text");
            // 
            // layoutRoot
            // 
            this.layoutRoot.CustomizationFormText = "Root";
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.descriptionLayoutItem,
            this.positionXLayoutItem,
            this.positionYLayoutItem,
            this.areaGuideLayoutItem,
            this.powerLayoutItem,
            this.epsilonLayoutItem});
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "Root";
            this.layoutRoot.Size = new System.Drawing.Size(248, 219);
            this.layoutRoot.Text = "Root";
            this.layoutRoot.TextVisible = false;
            // 
            // descriptionLayoutItem
            // 
            this.descriptionLayoutItem.Control = this.descriptionLabel;
            this.descriptionLayoutItem.CustomizationFormText = "layoutControlItem1";
            this.descriptionLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.descriptionLayoutItem.Name = "layoutControlItem1";
            this.descriptionLayoutItem.Size = new System.Drawing.Size(228, 69);
            this.descriptionLayoutItem.Text = "layoutControlItem1";
            this.descriptionLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.descriptionLayoutItem.TextToControlDistance = 0;
            this.descriptionLayoutItem.TextVisible = false;
            // 
            // positionXLayoutItem
            // 
            this.positionXLayoutItem.Control = this.positionXSpinEdit;
            this.positionXLayoutItem.CustomizationFormText = "UCActionAntiGravity_PositionY";
            this.positionXLayoutItem.Location = new System.Drawing.Point(0, 69);
            this.positionXLayoutItem.Name = "layoutControlItem2";
            this.positionXLayoutItem.Size = new System.Drawing.Size(228, 24);
            this.positionXLayoutItem.Text = "UCActionAntiGravity_PositionY";
            this.positionXLayoutItem.TextSize = new System.Drawing.Size(60, 13);
            // 
            // positionYLayoutItem
            // 
            this.positionYLayoutItem.Control = this.positionYSpinEdit;
            this.positionYLayoutItem.CustomizationFormText = "UCActionAntiGravity_PositionX";
            this.positionYLayoutItem.Location = new System.Drawing.Point(0, 93);
            this.positionYLayoutItem.Name = "layoutControlItem3";
            this.positionYLayoutItem.Size = new System.Drawing.Size(228, 24);
            this.positionYLayoutItem.Text = "UCActionAntiGravity_PositionX";
            this.positionYLayoutItem.TextSize = new System.Drawing.Size(60, 13);
            // 
            // areaGuideLayoutItem
            // 
            this.areaGuideLayoutItem.Control = this.areaGuideComboBox;
            this.areaGuideLayoutItem.CustomizationFormText = "Стрелка";
            this.areaGuideLayoutItem.Location = new System.Drawing.Point(0, 117);
            this.areaGuideLayoutItem.Name = "layoutControlItem4";
            this.areaGuideLayoutItem.Size = new System.Drawing.Size(228, 24);
            this.areaGuideLayoutItem.Text = "Стрелка";
            this.areaGuideLayoutItem.TextSize = new System.Drawing.Size(60, 13);
            // 
            // powerLayoutItem
            // 
            this.powerLayoutItem.Control = this.powerSpinEdit;
            this.powerLayoutItem.CustomizationFormText = "UCActionAntiGravity_Power";
            this.powerLayoutItem.Location = new System.Drawing.Point(0, 141);
            this.powerLayoutItem.Name = "layoutControlItem5";
            this.powerLayoutItem.Size = new System.Drawing.Size(228, 24);
            this.powerLayoutItem.Text = "UCActionAntiGravity_Power";
            this.powerLayoutItem.TextSize = new System.Drawing.Size(60, 13);
            // 
            // epsilonLayoutItem
            // 
            this.epsilonLayoutItem.Control = this.epsilonSpinEdit;
            this.epsilonLayoutItem.CustomizationFormText = "UCActionAntiGravity_Epsilon";
            this.epsilonLayoutItem.Location = new System.Drawing.Point(0, 165);
            this.epsilonLayoutItem.Name = "layoutControlItem6";
            this.epsilonLayoutItem.Size = new System.Drawing.Size(228, 34);
            this.epsilonLayoutItem.Text = "UCActionAntiGravity_Epsilon";
            this.epsilonLayoutItem.TextSize = new System.Drawing.Size(60, 13);
			// 
			// UCActionAntiGravity
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "UCActionAntiGravity";
            this.Size = new System.Drawing.Size(248, 219);
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.epsilonSpinEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerSpinEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.areaGuideComboBox.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.positionYSpinEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.positionXSpinEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.descriptionLayoutItem)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.positionXLayoutItem)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.positionYLayoutItem)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.areaGuideLayoutItem)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.powerLayoutItem)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.epsilonLayoutItem)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraEditors.SpinEdit epsilonSpinEdit;
		private DevExpress.XtraEditors.SpinEdit powerSpinEdit;
		private DevExpress.XtraEditors.ComboBoxEdit areaGuideComboBox;
		private DevExpress.XtraEditors.SpinEdit positionYSpinEdit;
		private DevExpress.XtraEditors.SpinEdit positionXSpinEdit;
		private DevExpress.XtraEditors.LabelControl descriptionLabel;
		private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
		private DevExpress.XtraLayout.LayoutControlItem descriptionLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem positionXLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem positionYLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem areaGuideLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem powerLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem epsilonLayoutItem;

        #region "Constructor"

        public UCActionAntiGravity()
        {

            //
            // This call is required by the Windows Form Designer.
            //
            InitializeComponent();
        }

        #endregion
		#region "Fields"

        /// <summary>
        /// The bound object that ApplyValues mutates directly; it stays null until EnterControl is
        /// called.
        /// </summary>
        private AntiGravityInfo antiGravityInfo;
        /// <summary>
        /// True only inside EnterControl, so that editor events raised by filling the editors are
        /// not written back.
        /// </summary>
        private bool isLoading = false;

        #endregion
        #region "Methods"

        public void EnterControl(AntiGravityInfo antiGravity)
        {
            antiGravityInfo = antiGravity;
            // Setting each editor's Value raises EditValueChanged; without this flag, setting X
            // would call ApplyValues and overwrite Power and Epsilon with whatever those editors
            // still hold from before.
            isLoading = true;
            positionXSpinEdit.Value = (decimal)antiGravityInfo.Point.X;
            positionYSpinEdit.Value = (decimal)antiGravityInfo.Point.Y;
            foreach (Layer layer in Licensing.EditorSession.Host.SourceCad.Layers)
            {
                IShapeEnumerator enumerator = layer.GetEnumerator();
                enumerator.Reset();
                while (enumerator.MoveNext())
                {
                    if (!enumerator.IsDeleted)
                    {
                        BaseShape shape = enumerator.LoadShape();
                        if (shape is MediaAreaGuideShape)
                        {
                            // Entries take the form layer name, colon, shape name, for example
                            // "Layer1:Arrow", and AreaGuide is stored in the same form, so the
                            // lookup below matches by string.
                            areaGuideComboBox.Properties.Items.Add(string.Format("{0}:{1}", layer.Name, shape.Name));
                        }
                    }
                }
                layer.CancelFilter();
            }
            // IndexOf returns -1 when the stored AreaGuide is empty or not listed, which leaves
            // nothing selected. The SelectedIndexChanged handler still runs here and sets whether
            // the position editors are enabled, even though ApplyValues returns early.
            areaGuideComboBox.SelectedIndex = areaGuideComboBox.Properties.Items.IndexOf(antiGravityInfo.AreaGuide);
            powerSpinEdit.Value = (decimal)antiGravityInfo.Power;
            epsilonSpinEdit.Value = (decimal)antiGravityInfo.Epsilon;
            isLoading = false;
        }

        /// <summary>
        /// Writes all four values and the guide on every change, not just the editor that changed.
        /// </summary>
        private void ApplyValues()
        {
            if (isLoading)
                return;
            // Spin editors hold decimals; the object stores floats, so the values are narrowed
            // here.
            antiGravityInfo.Point = new PointReal((float)positionXSpinEdit.Value, (float)positionYSpinEdit.Value);
            antiGravityInfo.Power = (float)powerSpinEdit.Value;
            antiGravityInfo.Epsilon = (float)epsilonSpinEdit.Value;
            // With no selection, the AreaGuide is cleared.
            if (areaGuideComboBox.SelectedItem != null)
            {
                antiGravityInfo.AreaGuide = areaGuideComboBox.SelectedItem.ToString();
            }
            else
            {
                antiGravityInfo.AreaGuide = string.Empty;
            }
        }

        #endregion
        #region "Event handlers"

        private void positionXSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            ApplyValues();
        }
        private void positionYSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            ApplyValues();
        }
        private void areaGuideComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyValues();
            // The centre position can be edited only while no guide is selected; choosing a guide
            // disables both position editors.
            positionXSpinEdit.Enabled = areaGuideComboBox.SelectedIndex < 0;
            positionYSpinEdit.Enabled = areaGuideComboBox.SelectedIndex < 0;
        }
        private void powerSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            ApplyValues();
        }
        private void epsilonSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            ApplyValues();
        }
        private void areaGuideComboBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete button is handled; the Combo button keeps its normal dropdown
            // behaviour.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                return;
            areaGuideComboBox.EditValue = string.Empty;
        }
        #endregion
    }
}
