/*
 * Edits an EventExplodeObjects in a modal dialog: EnterDialog copies the event's settings into the
 * controls, shows the form, and writes the edited values back only when the result is OK. The Add
 * and Remove handlers change the event's ShapeNames list directly and rebuild the list box from
 * it. For that reason EnterDialog snapshots the names first and puts them back on any other
 * result.
 */
#region U S I N G

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms.Actions;
using VideoTimeline.MediaDraw.EventsDef;

#endregion

namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// EXPLODE OBJECTS
    /// </summary>
    public partial class Frm_EventExplodeObjects : XtraForm
    {
        #region F I E L D S

        /// <summary>
        /// The event being edited; set by EnterDialog, so the Add and Remove handlers depend on
        /// EnterDialog having run before the form is shown.
        /// </summary>
        private EventExplodeObjects _eventExplodeObjects;
        private ShapeClickAction _action;

        #endregion

        #region C O N S T R U C T O R

        public Frm_EventExplodeObjects()
        {
            InitializeComponent();
        }

        #endregion

        #region P U B L I C   M E T H O D S

        /// <summary>
        /// Dialog access
        /// </summary>
        public DialogResult
        EnterDialog(ShapeClickAction action, EventExplodeObjects eeos)
        {
            _action               = action;
            _eventExplodeObjects  = eeos;
            // Copy taken before any editing, because the button handlers change eeos.ShapeNames
            // while the dialog is open.
            var savedShapeNames   = new List<string>(eeos.ShapeNames);

            // prepare form data
            _checkedBoxEnabled.Checked = eeos.Enabled;
            _comparisonTimeStart.EditValue = eeos.Delay;
            _comparisonTimeDuration.EditValue = eeos.Duration;
            _textPower.EditValue = eeos.Power;
            _textExpansionRate.EditValue = eeos.ExpansionRate;

            // Show Grid off
            bool isGridOn = Globals.Preferences.GridInfo.ShowGrid;
            // Grid display is switched off while the dialog is up and set back to its earlier
            // value once ShowDialog returns.
            Globals.Preferences.GridInfo.ShowGrid = false;

            // easing control
            _dialog__userControlEasing.EnterControl(eeos);

            // list box
            PopulateList();

            // trigger
            _ccb_Trigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The combo index is taken as the enum's integer value, which lines up with GetNames
            // order only when the EventTrigger values run 0, 1, 2… in declaration order.
            _ccb_Trigger.SelectedIndex = (int)eeos.Trigger;
            // The trigger is shown read-only, so on OK the same value is written back.
            _ccb_Trigger.Enabled = false;

            DialogResult dr = ShowDialog();

            // restore grid
            Globals.Preferences.GridInfo.ShowGrid = isGridOn;
            
            // if OK store the settings
            if (dr == DialogResult.OK)
            {
                eeos.Enabled                = _checkedBoxEnabled.Checked;
                // The text editors hold whatever EditValue was assigned, so Convert turns them
                // back into the integer Delay and Duration.
                eeos.Delay                  = Convert.ToInt32( _comparisonTimeStart.EditValue ) ;
                eeos.Duration               = Convert.ToInt32(_comparisonTimeDuration.EditValue);
                eeos.EasingFunction         = _dialog__userControlEasing.SelectedEasing;

                // The spin editors accept whole numbers only, but the event stores them as float.
                eeos.Power                  = Convert.ToSingle(_textPower.EditValue);
                eeos.ExpansionRate          = Convert.ToSingle(_textExpansionRate.EditValue);

                eeos.Trigger                = ( EventTrigger )_ccb_Trigger.SelectedIndex;
            }
            else
            {
                // Any result other than OK undoes Add/Remove edits by refilling the list from the
                // snapshot.
                eeos.ShapeNames.Clear();
                foreach (var shName in savedShapeNames)
                {
                    eeos.ShapeNames.Add(shName);
                }
            }
            return dr;
        }

        #endregion

        #region P R I V A T E   M E T H O D S


        /// <summary>
        /// Populate List
        /// </summary>
        private void PopulateList()
        {
            _listBoxControl.Items.Clear();
            foreach ( var shName in _eventExplodeObjects.ShapeNames )
            {
                _listBoxControl.Items.Add(shName);
            }
        }


        /// <summary>
        /// Add click
        /// </summary>
        private void _AddClick(object sender, EventArgs e)
        {
            using (Frm_AddObject addDlg = new Frm_AddObject())
            {
                // The add dialog gets the current names; a null or empty return means nothing was
                // chosen.
                string shName = addDlg.EnterDialog(_action, _eventExplodeObjects.ShapeNames);
                if (!string.IsNullOrEmpty(shName))
                {
                    // ShapeNames on the event itself is edited here; EnterDialog puts the earlier
                    // list back when the dialog is cancelled.
                    _eventExplodeObjects.ShapeNames.Add(shName);
                    PopulateList();
                }
            }
        }

        /// <summary>
        /// Remove
        /// </summary>
        private void _RemoveClick(object sender, EventArgs e)
        {
            // SelectedIndex is -1 with no selection; otherwise it matches ShapeNames directly,
            // because PopulateList fills the box in list order.
            int index = _listBoxControl.SelectedIndex;
            if ( index < 0)
            {
                return;
            }

            _eventExplodeObjects.ShapeNames.RemoveAt(index);
            PopulateList();
        }

        #endregion
    }
}
