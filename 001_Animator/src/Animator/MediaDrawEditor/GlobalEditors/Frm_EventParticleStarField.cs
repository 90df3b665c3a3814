/*
 * Modal editor for a star-field particle event. EnterDialog copies the event's settings into the
 * controls, shows the form, and on OK writes every edited value back to the same event object; on
 * Cancel it leaves the event untouched. Combo items are appended on each call, so each dialog
 * session expects a freshly constructed form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lorbefen.MediaGis.Core;
using Licensing;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;

namespace Animator.MediaDrawEditor.GlobalEditors
{
	public partial class Frm_EventParticleStarField : DevExpress.XtraEditors.XtraForm
	{
		public Frm_EventParticleStarField()
		{
			this.InitializeComponent();

		}
 

		public DialogResult EnterDialog(EventParticleStarField es)
		{
			this.cbe_shape.Enabled = false;
			this.cbe_shape.EditValue = es.ShapeName;

			this.cmb_trigger.Properties.Items.AddRange(Enum.GetNames(typeof(VideoTimeline.MediaDraw.EventsDef.EventTrigger)));
			// Uses the numeric trigger as the list index, which assumes trigger values run 0, 1,
			// 2… in the same order as their names.
			this.cmb_trigger.SelectedIndex = (byte)es.Trigger;

			this.cmb_trigger.Enabled = false;

			DialogHelpers.PopulateComboItems(this.cmbCompositeOperation.Properties);
			// IndexOf gives -1 when the stored operation is not in the list, and the next line
			// then falls back to the first entry.
			this.cmbCompositeOperation.SelectedIndex = this.cmbCompositeOperation.Properties.Items.IndexOf(es.CompositeOperation);
			if (this.cmbCompositeOperation.SelectedIndex < 0)
				this.cmbCompositeOperation.SelectedIndex = 0;


			this.cbEnabled.Checked = es.Enabled;
			this.ste_delay.EditValue = es.Delay;
			this.ste_duration.EditValue = es.Duration;

			// Hides the global grid while the dialog is open. The saved value is restored right
			// after ShowDialog returns, whatever the result.
			bool gridInfoShowGrid = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid;
			Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = false;

			this.userControl_Easing1.EnterControl(es);
  
			this.clrColor1.Color = es.ColorInit1;
			this.clrColor2.Color = es.ColorInit2;

			this.spinVelocityX.EditValue = es.VelocityX;
			this.spinVelocityY.EditValue = es.VelocityY;

			this.spin_runAhead.Value = es.RunAhead;

			// Lists only area-guide shapes from the layer data source and selects the index
			// returned for the event's current zone.
			this.cmb_effectArea.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(es.Layer.Layers.DataSource, this.cmb_effectArea.Properties, es.ZoneAreaGuide, new Type[] { typeof(MediaAreaGuideShape) });

			this.cmb_particleType.Properties.Items.AddRange(Enum.GetNames(typeof(ParticleType)));
			this.cmb_particleType.SelectedIndex = (int)es.ParticleType;

			// Called directly so the shape box's enabled state matches the trigger, even if
			// setting the index did not raise the event.
			cmb_trigger_SelectedIndexChanged(this.cmb_trigger, EventArgs.Empty);

			DialogResult ret = this.ShowDialog();

			Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = gridInfoShowGrid;

			if (ret == DialogResult.OK)
			{

				es.Enabled = cbEnabled.Checked;
				es.Delay = Convert.ToInt32(this.ste_delay.EditValue);
				es.Duration = Convert.ToInt32(this.ste_duration.EditValue);
				es.EasingFunction = this.userControl_Easing1.SelectedEasing;

				es.ColorInit1 = this.clrColor1.Color;
				es.ColorInit2 = this.clrColor2.Color;

				es.VelocityX = Convert.ToInt32(this.spinVelocityX.EditValue);
				es.VelocityY = Convert.ToInt32(this.spinVelocityY.EditValue);

				// With no selection, Convert.ToString yields an empty string rather than null.
				es.ZoneAreaGuide = Convert.ToString(this.cmb_effectArea.SelectedItem);

				es.ParticleType = (ParticleType)this.cmb_particleType.SelectedIndex;

				es.RunAhead = Convert.ToInt32(this.spin_runAhead.Value);

				es.CompositeOperation = this.cmbCompositeOperation.SelectedItem.ToString();

				es.Trigger = (EventTrigger)this.cmb_trigger.SelectedIndex;
				es.ShapeName =Convert.ToString(this.cbe_shape.EditValue);

			}

			return ret;
		}


		private void clrColor_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{

			DevExpress.XtraEditors.ColorEdit colorEdit = (DevExpress.XtraEditors.ColorEdit)sender;
			Color cl = (Color)colorEdit.EditValue;

			Frm_ColorEditor frm = new Frm_ColorEditor();
			cl = frm.EnterDialog(cl);
			// An empty colour from the editor leaves the current colour unchanged.
			if (cl != Color.Empty)
			{
				colorEdit.EditValue = cl;
			}

		}

		private void cmbCompositeOperation_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{

			// Only the extra OK-kind button on the combo opens the external help page; the
			// drop-down arrow is ignored.
			if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.OK)
				return;

			System.Diagnostics.Process.Start("http://msdn.microsoft.com/en-us/library/system.drawing.drawing2d.compositingmode(v=vs.110).aspx");

		}

		private void cbe_shape_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// The Delete button clears the shape, so an empty name is saved on OK.
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
				this.cbe_shape.EditValue = null;
		}

		private void cmb_trigger_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The shape picker is usable only when any trigger other than the first is selected.
			this.cbe_shape.Enabled = this.cmb_trigger.SelectedIndex > 0;
		 
		}
  

	}
}
