/*
 * Presents the QuickGradientLinearDirection names in a single drop-down combo box. EnterControl
 * fills the list and selects the entry matching a given direction. LinearGradientDirection reads
 * it back by casting the selected index to the enum, which matches only when the enum values run
 * 0, 1, 2… in name order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Lorbefen.MediaGis.Core;

namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
	public class UserControl_LinearGradientDirection : DevExpress.XtraEditors.XtraUserControl
	{
			/// <summary> 
			/// Required designer variable.
			/// </summary>
			private System.ComponentModel.IContainer components;

    		LayoutControl layoutControlStripes ;
		    LayoutControlGroup Root;
		    ComboBoxEdit d_cmbLineTypes ;
		    LayoutControlItem layoutControlItem10;

			public UserControl_LinearGradientDirection()
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			}

			/// <summary> 
			/// Clean up any resources being used.
			/// </summary>
		protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}

#region Component Designer generated code
			/// <summary> 
			/// Required method for Designer support - do not modify 
			/// the contents of this method with the code editor.
			/// </summary>
		private void InitializeComponent()
			{
                this.layoutControlStripes = new DevExpress.XtraLayout.LayoutControl();
                this.d_cmbLineTypes = new DevExpress.XtraEditors.ComboBoxEdit();
                this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
                this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
                ((System.ComponentModel.ISupportInitialize)(this.layoutControlStripes)).BeginInit();
                this.layoutControlStripes.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.d_cmbLineTypes.Properties)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
                this.SuspendLayout();
                // 
                // layoutControlStripes
                // 
                this.layoutControlStripes.Controls.Add(this.d_cmbLineTypes);
                this.layoutControlStripes.Dock = System.Windows.Forms.DockStyle.Fill;
                this.layoutControlStripes.Location = new System.Drawing.Point(0, 0);
                this.layoutControlStripes.Name = "layoutControlStripes";
                this.layoutControlStripes.Root = this.Root;
                this.layoutControlStripes.Size = new System.Drawing.Size(491, 44);
                this.layoutControlStripes.TabIndex = 0;
                this.layoutControlStripes.Text = "layoutControlStripes";
                // 
                // d_cmbLineTypes
                // 
                this.d_cmbLineTypes.Location = new System.Drawing.Point(13, 13);
                this.d_cmbLineTypes.Name = "d_cmbLineTypes";
                this.d_cmbLineTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.d_cmbLineTypes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                this.d_cmbLineTypes.Size = new System.Drawing.Size(448, 20);
                this.d_cmbLineTypes.StyleController = this.layoutControlStripes;
                this.d_cmbLineTypes.TabIndex = 4;
                // 
                // Root
                // 
                this.Root.CustomizationFormText = "layoutControlGroup1";
                this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
                this.Root.Location = new System.Drawing.Point(0, 0);
                this.Root.Name = "layoutControlGroup1";
                this.Root.Size = new System.Drawing.Size(474, 46);
                this.Root.Text = "layoutControlGroup1";
                this.Root.TextVisible = false;
                // 
                // layoutControlItem10
                // 
                this.layoutControlItem10.Control = this.d_cmbLineTypes;
                this.layoutControlItem10.CustomizationFormText = "Cap";
                this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
                this.layoutControlItem10.Name = "layoutControlItem10";
                this.layoutControlItem10.Size = new System.Drawing.Size(452, 24);
                this.layoutControlItem10.Text = "Cap";
                this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
                this.layoutControlItem10.TextToControlDistance = 0;
                this.layoutControlItem10.TextVisible = false;
                // 
                // UserControl_LinearGradientDirection
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.layoutControlStripes);
                this.Name = "UserControl_LinearGradientDirection";
                this.Size = new System.Drawing.Size(491, 44);
                ((System.ComponentModel.ISupportInitialize)(this.layoutControlStripes)).EndInit();
                this.layoutControlStripes.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.d_cmbLineTypes.Properties)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
                this.ResumeLayout(false);

            }
#endregion
        public Lorbefen.MediaGis.Core.QuickGradientLinearDirection LinearGradientDirection
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected, including when EnterControl found
                // no matching name.
                if (d_cmbLineTypes.SelectedIndex >= 0)
                {
                    return (Lorbefen.MediaGis.Core.QuickGradientLinearDirection)d_cmbLineTypes.SelectedIndex;
                }
                // With nothing selected, the result falls back to Horizontal.
                return Lorbefen.MediaGis.Core.QuickGradientLinearDirection.Horizontal;
            }
        }

        public void EnterControl(Lorbefen.MediaGis.Core.QuickGradientLinearDirection linearGradientDirection)
        {
            // Enum.GetNames orders names by underlying value, so list index i corresponds to the
            // i-th value.
            string[] names = System.Enum.GetNames(typeof(Lorbefen.MediaGis.Core.QuickGradientLinearDirection));
            int nValue = -1;
            for (int i = 0; i < names.Length; i++)
            {
                // Items are appended without clearing the list first, so each call adds the full
                // set of names again.
                d_cmbLineTypes.Properties.Items.Add(names[i]);
                if (nValue < 0)
                {
                    // Matching ignores case, and only the first matching name is kept; with no
                    // match the index stays -1.
                    if (String.Compare(linearGradientDirection.ToString(), names[i], true) == 0)
                    {
                        nValue = i;
                    }
                }
            }
            d_cmbLineTypes.SelectedIndex = nValue;
        }
    }
}
