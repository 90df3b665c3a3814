using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
	public partial class UCActionMatchVelocity
	{
		/// <summary>
		/// Each edit writes both values back at once; nothing is applied before EnterControl has
		/// set the action.
		/// </summary>
		private void spinMaxDistance_EditValueChanged(object sender, EventArgs e)
		{
			ApplyValues();
		}

		private void spinAcceleration_EditValueChanged(object sender, EventArgs e)
		{
			ApplyValues();
		}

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
			layoutControl = new DevExpress.XtraLayout.LayoutControl();
			spinAcceleration = new DevExpress.XtraEditors.SpinEdit();
			spinMaxDistance = new DevExpress.XtraEditors.SpinEdit();
			labelDescription = new DevExpress.XtraEditors.LabelControl();
			layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutItemDescription = new DevExpress.XtraLayout.LayoutControlItem();
			layoutItemMaxDistance = new DevExpress.XtraLayout.LayoutControlItem();
			layoutItemAcceleration = new DevExpress.XtraLayout.LayoutControlItem();
			((ISupportInitialize)(layoutControl)).BeginInit();
			layoutControl.SuspendLayout();
			((ISupportInitialize)(spinAcceleration.Properties)).BeginInit();
			((ISupportInitialize)(spinMaxDistance.Properties)).BeginInit();
			((ISupportInitialize)(layoutControlGroupRoot)).BeginInit();
			((ISupportInitialize)(layoutItemDescription)).BeginInit();
			((ISupportInitialize)(layoutItemMaxDistance)).BeginInit();
			((ISupportInitialize)(layoutItemAcceleration)).BeginInit();
			SuspendLayout();
			layoutControl.Controls.Add(spinAcceleration);
			layoutControl.Controls.Add(spinMaxDistance);
			layoutControl.Controls.Add(labelDescription);
			layoutControl.Dock = DockStyle.Fill;
			layoutControl.Location = new Point(0, 0);
			layoutControl.Name = Licensing.StringResources.GetString(5077);
			layoutControl.Root = layoutControlGroupRoot;
			layoutControl.Size = new Size(255, 129);
			layoutControl.TabIndex = 4;
			layoutControl.Text = Licensing.StringResources.GetString(5077);
			SpinEdit accelerationEdit = spinAcceleration;
			int[] accelerationBits = new int[4];
			accelerationEdit.EditValue = new decimal(accelerationBits);
			spinAcceleration.Location = new Point(87, 79);
			spinAcceleration.Name = Licensing.StringResources.GetString(37928);
			DevExpress.XtraEditors.Controls.EditorButtonCollection accelerationButtons = spinAcceleration.Properties.Buttons;
			DevExpress.XtraEditors.Controls.EditorButton[] accelerationButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[1];
			accelerationButtonArray[0] = new DevExpress.XtraEditors.Controls.EditorButton();
			accelerationButtons.AddRange(accelerationButtonArray);
			spinAcceleration.Size = new Size(156, 20);
			spinAcceleration.StyleController = layoutControl;
			spinAcceleration.TabIndex = 9;
			spinAcceleration.ToolTip = Licensing.StringResources.GetString(122936);
			spinAcceleration.EditValueChanged += new System.EventHandler(spinAcceleration_EditValueChanged);
			SpinEdit maxDistanceEdit = spinMaxDistance;
			int[] maxDistanceBits = new int[4];
			maxDistanceEdit.EditValue = new decimal(maxDistanceBits);
			spinMaxDistance.Location = new Point(87, 55);
			spinMaxDistance.Name = Licensing.StringResources.GetString(38349);
			DevExpress.XtraEditors.Controls.EditorButtonCollection maxDistanceButtons = spinMaxDistance.Properties.Buttons;
			DevExpress.XtraEditors.Controls.EditorButton[] maxDistanceButtonArray = new DevExpress.XtraEditors.Controls.EditorButton[1];
			maxDistanceButtonArray[0] = new DevExpress.XtraEditors.Controls.EditorButton();
			maxDistanceButtons.AddRange(maxDistanceButtonArray);
			spinMaxDistance.Size = new Size(156, 20);
			spinMaxDistance.StyleController = layoutControl;
			spinMaxDistance.TabIndex = 8;
			spinMaxDistance.ToolTip = Licensing.StringResources.GetString(123112);
			spinMaxDistance.EditValueChanged += new System.EventHandler(spinMaxDistance_EditValueChanged);
			labelDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelDescription.Location = new Point(12, 12);
			labelDescription.Name = Licensing.StringResources.GetString(38066);
			labelDescription.Size = new Size(231, 39);
			labelDescription.StyleController = layoutControl;
			labelDescription.TabIndex = 7;
			labelDescription.Text = Licensing.StringResources.GetString(123424);
			layoutControlGroupRoot.CustomizationFormText = Licensing.StringResources.GetString(5494);
			layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroupRoot.GroupBordersVisible = false;
			DevExpress.XtraLayout.Utils.LayoutGroupItemCollection rootItems = layoutControlGroupRoot.Items;
			DevExpress.XtraLayout.BaseLayoutItem[] rootItemArray = new DevExpress.XtraLayout.BaseLayoutItem[3];
			rootItemArray[0] = layoutItemDescription;
			rootItemArray[1] = layoutItemMaxDistance;
			rootItemArray[2] = layoutItemAcceleration;
			rootItems.AddRange(rootItemArray);
			layoutControlGroupRoot.Location = new Point(0, 0);
			layoutControlGroupRoot.Name = Licensing.StringResources.GetString(5494);
			layoutControlGroupRoot.Size = new Size(255, 129);
			layoutControlGroupRoot.Text = Licensing.StringResources.GetString(5494);
			layoutControlGroupRoot.TextVisible = false;
			layoutItemDescription.Control = labelDescription;
			layoutItemDescription.CustomizationFormText = Licensing.StringResources.GetString(5784);
			layoutItemDescription.Location = new Point(0, 0);
			layoutItemDescription.Name = Licensing.StringResources.GetString(5784);
			layoutItemDescription.Size = new Size(235, 43);
			layoutItemDescription.Text = Licensing.StringResources.GetString(5784);
			layoutItemDescription.TextSize = new Size(0, 0);
			layoutItemDescription.TextToControlDistance = 0;
			layoutItemDescription.TextVisible = false;
			layoutItemMaxDistance.Control = spinMaxDistance;
			layoutItemMaxDistance.CustomizationFormText = Licensing.StringResources.GetString(20522);
			layoutItemMaxDistance.Location = new Point(0, 43);
			layoutItemMaxDistance.Name = Licensing.StringResources.GetString(5589);
			layoutItemMaxDistance.Size = new Size(235, 24);
			layoutItemMaxDistance.Text = Licensing.StringResources.GetString(75781);
			layoutItemMaxDistance.TextSize = new Size(71, 13);
			layoutItemAcceleration.Control = spinAcceleration;
			layoutItemAcceleration.CustomizationFormText = Licensing.StringResources.GetString(20669);
			layoutItemAcceleration.Location = new Point(0, 67);
			layoutItemAcceleration.Name = Licensing.StringResources.GetString(5679);
			layoutItemAcceleration.Size = new Size(235, 42);
			layoutItemAcceleration.Text = Licensing.StringResources.GetString(75810);
			layoutItemAcceleration.TextSize = new Size(71, 13);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(layoutControl);
			base.Name = Licensing.StringResources.GetString(123668);
			base.Size = new Size(255, 129);
			((ISupportInitialize)(layoutControl)).EndInit();
			layoutControl.ResumeLayout(false);
			((ISupportInitialize)(spinAcceleration.Properties)).EndInit();
			((ISupportInitialize)(spinMaxDistance.Properties)).EndInit();
			((ISupportInitialize)(layoutControlGroupRoot)).EndInit();
			((ISupportInitialize)(layoutItemDescription)).EndInit();
			((ISupportInitialize)(layoutItemMaxDistance)).EndInit();
			((ISupportInitialize)(layoutItemAcceleration)).EndInit();
			ResumeLayout(false);
		}
	}
}
