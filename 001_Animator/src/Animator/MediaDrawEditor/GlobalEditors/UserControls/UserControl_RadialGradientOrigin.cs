/*
 * Shows one list-only drop-down for picking a radial gradient origin. EnterControl fills it with
 * the QuickGradientRadialPosition names and preselects the given value. RadialGradientOrigin turns
 * the chosen list position back into that enum, so EnterControl must run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Lorbefen.MediaGis.Core;

namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
    public class UserControl_RadialGradientOrigin : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_GradientOrigin;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem;

        public UserControl_RadialGradientOrigin()
        {
            InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


        /// <summary>
        /// HideTextEditor lets the user pick an item from the list but not type text.
        /// </summary>
        private void InitializeComponent() {
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            comboBoxEdit_GradientOrigin = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_GradientOrigin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl.Controls.Add(this.comboBoxEdit_GradientOrigin);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl1";
            layoutControl.Root = layoutControlGroup;
            layoutControl.Size = new System.Drawing.Size(469, 51);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            // 
            // comboBoxEdit_GradientOrigin
            // 
            comboBoxEdit_GradientOrigin.Location = new System.Drawing.Point(13, 13);
            comboBoxEdit_GradientOrigin.Name = "comboBoxEdit_GradientOrigin";
            comboBoxEdit_GradientOrigin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit_GradientOrigin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_GradientOrigin.Size = new System.Drawing.Size(443, 20);
            comboBoxEdit_GradientOrigin.StyleController = layoutControl;
            comboBoxEdit_GradientOrigin.TabIndex = 4;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup.CustomizationFormText = "layoutControlGroup3";
            layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem});
            layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup.Name = "layoutControlGroup3";
            layoutControlGroup.Size = new System.Drawing.Size(469, 51);
            layoutControlGroup.Text = "layoutControlGroup3";
            layoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem.Control = this.comboBoxEdit_GradientOrigin;
            layoutControlItem.CustomizationFormText = "Animation:";
            layoutControlItem.Location = new System.Drawing.Point(0, 0);
            layoutControlItem.Name = "layoutControlItem4";
            layoutControlItem.Size = new System.Drawing.Size(447, 29);
            layoutControlItem.Text = "Animation:";
            layoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem.TextToControlDistance = 0;
            layoutControlItem.TextVisible = false;
            // 
            // UserControl_GradientRadialOrigin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "UserControl_GradientRadialOrigin";
            this.Size = new System.Drawing.Size(469, 51);
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_GradientOrigin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Gets the radial gradient origin as selected.
        /// </summary>
        public QuickGradientRadialPosition RadialGradientOrigin {
            get {
                if (comboBoxEdit_GradientOrigin.SelectedIndex >= 0) {
                    // The list position becomes the enum value directly. This holds while the
                    // enum's values run 0, 1, 2 in the order Enum.GetNames returns them, so item 2
                    // maps to value 2.
                    return (QuickGradientRadialPosition)(comboBoxEdit_GradientOrigin.SelectedIndex);
                }
                else {
                    return QuickGradientRadialPosition.Center;  // assume the first.  It's what we've traditionally used
                }
            }
        }

        public void EnterControl(QuickGradientRadialPosition radialGradientOrigin) {
            string[] enums = Enum.GetNames(typeof(QuickGradientRadialPosition));
            // Stays -1 when no name matches. Setting SelectedIndex to -1 leaves nothing chosen, so
            // the getter then falls back to Center.
            int indexFound = -1;
            for (int i = 0; i < enums.Length; i++) {
                comboBoxEdit_GradientOrigin.Properties.Items.Add(enums[i]);
                if (indexFound < 0) {
                    // only check until found
                    if (string.Compare(radialGradientOrigin.ToString(), enums[i], true) == 0) {
                        indexFound = i;
                    }
                }
            }
            comboBoxEdit_GradientOrigin.SelectedIndex = indexFound;
        }
    }
}
