/*
 * Edits an EventHide in a modal dialog: EnterDialog loads the event's values into the editors,
 * turns off the global grid preference while the dialog is shown, and writes the values back only
 * when the user confirms with OK. The trigger selection decides whether the shape-name picker is
 * usable, and that picker's delete button clears the chosen shape.
 */
namespace Animator.MediaDrawEditor.GlobalEditors
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;

    using GlobalEditors.UserControls;

    using VideoTimeline.MediaDraw;
    using VideoTimeline.MediaDraw.EventsDef;

    using Lorbefen.MediaGis.Core;

    #endregion

    /// <summary>
    ///   Event hide form
    /// </summary>
    public partial class Frm_EventHide : XtraForm
    {
        #region Constructors and Destructors

        /// <summary>
        ///   Initializes a new instance of the <see cref = "Frm_EventHide" /> class.
        /// </summary>
        public Frm_EventHide()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Enters the dialog.
        /// </summary>
        /// <param name="eh">The eh.</param>
        /// <returns>Dialog result</returns>
        public DialogResult EnterDialog(EventHide eh)
        {
            this.ceShapeName.Enabled = false;
            this.ceShapeName.EditValue = eh.ShapeName;
            this.ceEnabled.Checked = eh.Enabled;
            this.ceDelay.EditValue = eh.Delay;
            this.ceDuration.EditValue = eh.Duration;
            // The grid setting is restored after ShowDialog returns, whether the user chose OK or
            // Cancel.
            bool oldGridValue = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            
            this.userControlEasing.EnterControl(eh);
            this.cbeTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The trigger's numeric value is used as the combo index, and the same cast is
            // reversed on save.
            this.cbeTrigger.SelectedIndex = (byte)eh.Trigger;
            this.cbeTrigger.Enabled = false;
            // Runs the handler directly so the picker's enabled state matches the loaded trigger
            // even if setting SelectedIndex raised no change event.
            this.cbeTrigger_SelectedIndexChanged(cbeTrigger, EventArgs.Empty);
            DialogResult result = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = oldGridValue;
            if (result == DialogResult.OK)
            {
                eh.Enabled = this.ceEnabled.Checked;
                // A null edit value converts to 0.
                eh.Delay = Convert.ToInt32(this.ceDelay.EditValue);
                eh.Duration = Convert.ToInt32(this.ceDuration.EditValue);
                eh.EasingFunction = this.userControlEasing.SelectedEasing;
                eh.Trigger =(EventTrigger)this.cbeTrigger.SelectedIndex;
                eh.ShapeName = Convert.ToString(this.ceShapeName.EditValue);
            }
            return result;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears the selected shape name
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">args</param>
        private void ceShapeName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // A cleared value is saved as an empty string, because Convert.ToString returns an
                // empty string for null.
                this.ceShapeName.EditValue = null;
            }
        }

        private void cbeTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 keeps the picker disabled, and any higher index enables it.
            this.ceShapeName.Enabled = (this.cbeTrigger.SelectedIndex > 0);
        }
        #endregion
    }
}
