/*
 * Edits an EventTransformToPolygonGuide in a modal dialog. EnterDialog copies the event's fields
 * into the controls, turns off the grid while the dialog is open, and writes values back to the
 * event only on OK. The polygon guide list is filled from the layer's data source with area guide
 * shapes only. The shape name box is usable only when a trigger other than the first is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Animator.MediaDrawEditor.GlobalEditors.UserControls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using Lorbefen.MediaGis.Core;
using Licensing;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    public partial class Frm_EventTransformToPolygonGuide : XtraForm
    {
        public Frm_EventTransformToPolygonGuide()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the dialog result; on any result but OK the event is left unchanged, though the
        /// grid setting is restored either way.
        /// </summary>
        public DialogResult EnterDialog(EventTransformToPolygonGuide ev)
        {
            cb_ShapeName.Enabled = false;
            cb_ShapeName.EditValue = ev.ShapeName;
            cb_Trigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The combo position is used as the enum value here and again when saving.
            cb_Trigger.SelectedIndex = (byte)ev.Trigger;
            cb_Trigger.Enabled = false;
            chkb_Enabled.Checked = ev.Enabled;
            ece_Delay.EditValue = ev.Delay;
            ece_Duration.EditValue = ev.Duration;

            // Keeps the current grid setting so it can be put back after ShowDialog returns.
            var showGrid = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
         

            ucEasing.EnterControl(ev);
            var dataSource= ev.Layer.Layers.DataSource;
            cb_PolygonGuide.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(dataSource, cb_PolygonGuide.Properties, ev.PolygonGuide, new Type[] { typeof(MediaAreaGuideShape) });
            // Called directly so the shape name box's enabled state follows the loaded trigger,
            // replacing the disable set above.
            cb_Trigger_SelectedIndexChanged(cb_Trigger, EventArgs.Empty);
            DialogResult res = ShowDialog();

            Globals.Preferences.GridInfo.ShowGrid = showGrid;


            if (res != DialogResult.OK)
                return res;

           
            ev.Enabled = chkb_Enabled.Checked;
            ev.Delay = Convert.ToInt32(ece_Delay.EditValue);
            ev.Duration = Convert.ToInt32(ece_Duration.EditValue);
            ev.EasingFunction = ucEasing.SelectedEasing;
         
            ev.PolygonGuide = Convert.ToString(cb_PolygonGuide.SelectedItem);
            ev.Trigger = (EventTrigger)cb_Trigger.SelectedIndex;
            // A name cleared with the delete button is null here and is stored as an empty string.
            ev.ShapeName = Convert.ToString(cb_ShapeName.EditValue);

            return res;
        }

        private void cb_ShapeName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                cb_ShapeName.EditValue = null;
            }
        }

        private void cb_Trigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            cb_ShapeName.Enabled = cb_Trigger.SelectedIndex > 0;
        }
    }
}
