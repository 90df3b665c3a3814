/*
 * Edits a zoom-sequence event: its enabled flag, delay, duration, easing, trigger, the shape
 * framed first and an ordered list of steps, each with a shape, an effect and two times in
 * milliseconds. EnterDialog fills the editors, copies the steps into the form's own list and, only
 * on OK, writes everything back to the event. The list box and the step editors stay in step
 * through PopulateSequence and the selection handler, while the loading flag stops item_Changed
 * from writing back values that are only being displayed. The add and remove buttons change the
 * working list and then rebuild the display.
 */
namespace Animator.MediaDrawEditor.GlobalEditors
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Licensing;
    using Lorbefen.MediaGis.Core;
    using Lorbefen.MediaGis.WinForms.Actions;
    using VideoTimeline.MediaDraw.EventsDef;

    /// <summary>
    /// Editor of a zoom sequence: the shape framed first and the list of shapes the view moves to,
    /// each with its framing, hold time and transition time (milliseconds).
    /// </summary>
    public partial class Frm_EventZoomSequence : XtraForm
    {
        /// <summary>
        /// Working copies of the event's steps; list positions match list box rows one to one.
        /// </summary>
        private List<SequenceItem> sequence = new List<SequenceItem>();
        /// <summary>
        /// True while the selection handler fills the step editors, so item_Changed ignores those
        /// assignments.
        /// </summary>
        private bool loading;

        public Frm_EventZoomSequence()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The sequence is edited on copies; the event's list is replaced only on OK.
        /// </summary>
        public DialogResult EnterDialog(ShapeClickAction action, EventZoomSequence ez)
        {
            this.Text = ez.Description;
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = ez.ShapeName;
            this.ceEnabled.Checked = ez.Enabled;
            this.ceDelay.EditValue = ez.Delay;
            this.ceDuration.EditValue = ez.Duration;
            // The grid preference is turned off while the dialog is open and restored after
            // ShowDialog returns, whatever the result.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.userControlEasing.EnterControl(ez);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The position in the enum name list is taken as the enum value, here and again on OK.
            this.cbeTrigger.SelectedIndex = (byte)ez.Trigger;
            this.cbeTrigger.Enabled = false;

            DataSource source = ez.Layer.Layers.DataSource;
            this.cbeInitialZoomShape.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(source, this.cbeInitialZoomShape.Properties, ez.InitialZoomShapeName);
            ShapeEditHelpers.FillComboWithShapes(source, this.cbeItemShape.Properties, null);
            this.cbeItemEffect.Properties.Items.AddRange(Enum.GetNames(typeof(SequenceTargetZoom)));
            foreach (SequenceItem item in ez.Sequence)
            {
                // New objects are made field by field so that edits made here never reach the
                // event's items before OK.
                this.sequence.Add(new SequenceItem { ShapeName = item.ShapeName, Effect = item.Effect, KeepDuration = item.KeepDuration, TransitionDuration = item.TransitionDuration });
            }
            this.PopulateSequence();

            // Called directly so the shape name editor matches the trigger: it is enabled only
            // when the trigger index is above 0.
            this.cbeTrigger_SelectedIndexChanged(this.cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                ez.Enabled = this.ceEnabled.Checked;
                ez.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                ez.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                ez.EasingFunction = this.userControlEasing.SelectedEasing;
                ez.Trigger = (EventTrigger)this.cbeTrigger.SelectedIndex;
                ez.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
                ez.InitialZoomShapeName = Convert.ToString(this.cbeInitialZoomShape.SelectedItem);
                // The event's list is replaced with the working copies, which now belong to the
                // event.
                ez.Sequence.Clear();
                ez.Sequence.AddRange(this.sequence);
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the list, one line per step, in sequence order.
        /// </summary>
        private void PopulateSequence()
        {
            int index = this.lbSequence.SelectedIndex;
            this.lbSequence.Items.Clear();
            for (int i = 0; i < this.sequence.Count; i++)
            {
                this.lbSequence.Items.Add(string.Format("{0}. {1} ({2})", i + 1, this.sequence[i].ShapeName, this.sequence[i].Effect));
            }
            // Keeps the previous row if it still exists, otherwise the last one. Example: with
            // three steps and row 2 selected, removing it leaves two rows and Math.Min(2, 1)
            // selects row 1. An empty list gives -1, which means no selection.
            this.lbSequence.SelectedIndex = Math.Min(index, this.lbSequence.Items.Count - 1);
            // Called directly so the step editors are refreshed whether or not the list box raised
            // its own event.
            this.lbSequence_SelectedIndexChanged(this.lbSequence, EventArgs.Empty);
        }

        private void lbSequence_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.lbSequence.SelectedIndex;
            this.loading = true;
            // With no row selected, all four step editors are disabled.
            this.cbeItemShape.Enabled = this.cbeItemEffect.Enabled = this.spinKeepDuration.Enabled = this.spinTransitionDuration.Enabled = index >= 0;
            if (index >= 0)
            {
                SequenceItem item = this.sequence[index];
                // IndexOf gives -1 when the step's shape is not in the combo, which leaves the
                // combo empty.
                this.cbeItemShape.SelectedIndex = this.cbeItemShape.Properties.Items.IndexOf(item.ShapeName);
                this.cbeItemEffect.SelectedIndex = (int)item.Effect;
                this.spinKeepDuration.EditValue = item.KeepDuration.TotalMilliseconds;
                this.spinTransitionDuration.EditValue = item.TransitionDuration.TotalMilliseconds;
            }
            this.loading = false;
        }

        /// <summary>
        /// Writes the step editors into the selected step.
        /// </summary>
        private void item_Changed(object sender, EventArgs e)
        {
            int index = this.lbSequence.SelectedIndex;
            // Skips the write while the selection handler is filling the editors, and when no step
            // is selected.
            if (this.loading || index < 0)
                return;
            SequenceItem item = this.sequence[index];
            item.ShapeName = Convert.ToString(this.cbeItemShape.SelectedItem);
            // A cleared effect combo reports -1, which is clamped to the enum's value 0.
            item.Effect = (SequenceTargetZoom)Math.Max(0, this.cbeItemEffect.SelectedIndex);
            // A cleared spin value converts from null to 0 ms.
            item.KeepDuration = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinKeepDuration.EditValue));
            item.TransitionDuration = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinTransitionDuration.EditValue));
            // Only the shape and the effect appear in the row text, so only they need the list
            // rebuilt.
            if (sender == this.cbeItemShape || sender == this.cbeItemEffect)
                this.PopulateSequence();
        }

        /// <summary>
        /// Appends a step on the first listed shape.
        /// </summary>
        private void sbAddItem_Click(object sender, EventArgs e)
        {
            SequenceItem item = new SequenceItem();
            if (this.cbeItemShape.Properties.Items.Count > 0)
                item.ShapeName = this.cbeItemShape.Properties.Items[0].ToString();
            this.sequence.Add(item);
            this.PopulateSequence();
            // Selects the new step so its editors show it at once.
            this.lbSequence.SelectedIndex = this.lbSequence.Items.Count - 1;
        }

        private void sbRemoveItem_Click(object sender, EventArgs e)
        {
            if (this.lbSequence.SelectedIndex < 0)
                return;
            this.sequence.RemoveAt(this.lbSequence.SelectedIndex);
            // PopulateSequence moves the selection to the step that took its place, or to the new
            // last one.
            this.PopulateSequence();
        }

        private void combo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The combo's Delete button clears its value; item_Changed then stores the cleared
            // value in the step.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                ((ComboBoxEdit)sender).EditValue = null;
        }

        private void cbeTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ceShapeName.Enabled = this.cbeTrigger.SelectedIndex > 0;
        }
    }
}
