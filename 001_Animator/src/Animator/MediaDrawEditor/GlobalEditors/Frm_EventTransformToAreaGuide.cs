/*
 * Edits an EventTransformToAreaGuide in a modal dialog. EnterDialog copies the event's fields into
 * the controls, fills the area-guide, animation-path and animation-type lists, shows the form, and
 * writes the controls back into the event only when the result is OK. The grid preference is
 * switched off while the dialog is open and restored once ShowDialog returns. The three handlers
 * keep the controls' enabled state in step with the trigger and move choices, and let the user
 * clear the target shape.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Lorbefen.MediaGis.Core;
using Licensing;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    public partial class Frm_EventTransformToAreaGuide : XtraForm
    {
        public Frm_EventTransformToAreaGuide()
        {
            InitializeComponent();
        }

        public DialogResult EnterDialog(EventTransformToAreaGuide ev)
        {
            // Starts disabled; the handler call before ShowDialog re-enables it when the trigger
            // index is above zero.
            buttonEdit_ShapeName.Enabled = false;
            buttonEdit_ShapeName.EditValue = ev.ShapeName;
            comboBoxEdit_EventTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // The enum's integer value is used as a list position, e.g. value 2 selects the third
            // name from Enum.GetNames.
            comboBoxEdit_EventTrigger.SelectedIndex = (int)ev.Trigger;
            comboBoxEdit_EventTrigger.Enabled = false;
            checkBox_Enabled.Checked = ev.Enabled;
            textEdit_Delay.EditValue = ev.Delay;
            textEdit_Duration.EditValue = ev.Duration;
            checkBox_ApplyMove.Checked = ev.ApplyMove;
            checkBox_ApplyScale.Checked = ev.ApplyScale;
            checkBox_ApplyRotate.Checked = ev.ApplyRotate;

            // Kept so the preference can be restored after the dialog closes, whatever the result.
            bool showGrid = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            userControl_Easing.EnterControl(ev);

            DataSource dataSource = ev.Layer.Layers.DataSource;
            // The helper's return value is used directly as the selected index.
            comboBoxEdit_AreaGuide.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(dataSource, comboBoxEdit_AreaGuide.Properties, ev.AreaGuide, new Type[] { typeof(MediaAreaGuideShape) });
            checkBox_FollowPath.Checked = ev.FollowPath;

            // Reads the layers of the host's source data, not ev.Layer's data source, and adds one
            // formatted entry per non-deleted MediaAnimationPathShape.
            foreach (Layer layer in (List<Layer>)((DataSource)EditorSession.Host.SourceCad).Layers)
            {
                IShapeEnumerator shapes = layer.GetEnumerator();
                shapes.Reset();
                while (shapes.MoveNext())
                {
                    if (shapes.IsDeleted)
                        continue;

                    BaseShape shape = shapes.LoadShape();
                    if (shape is MediaAnimationPathShape)
                        comboBoxEdit_AnimationPath.Properties.Items.Add(string.Format(StringResources.GetString(33740), layer.Name, shape.Name));
                }
                layer.CancelFilter();
            }

            // Matches the stored text exactly; if it is absent, IndexOf gives -1 and nothing is
            // selected, so OK then stores an empty path.
            if (!string.IsNullOrEmpty(ev.AnimationPath))
                comboBoxEdit_AnimationPath.SelectedIndex = comboBoxEdit_AnimationPath.Properties.Items.IndexOf(ev.AnimationPath);

            comboBoxEdit_AnimationType.Properties.Items.AddRange(Enum.GetNames(typeof(AnimationType)));
            comboBoxEdit_AnimationType.SelectedIndex = (int)ev.AnimationType;
            // Applies the trigger-based enabling for the final trigger selection before the form
            // is shown.
            comboBoxEdit_EventTrigger_SelectedIndexChanged(comboBoxEdit_EventTrigger, EventArgs.Empty);

            DialogResult result = ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = showGrid;
            // On Cancel the event is left unchanged.
            if (result != DialogResult.OK)
                return result;

            ev.Enabled = checkBox_Enabled.Checked;
            // Both editors use an integer numeric mask, so the values convert without fractions.
            ev.Delay = Convert.ToInt32(textEdit_Delay.EditValue);
            ev.Duration = Convert.ToInt32(textEdit_Duration.EditValue);
            ev.EasingFunction = userControl_Easing.SelectedEasing;
            ev.AreaGuide = Convert.ToString(comboBoxEdit_AreaGuide.SelectedItem);
            ev.ApplyMove = checkBox_ApplyMove.Checked;
            ev.ApplyScale = checkBox_ApplyScale.Checked;
            ev.ApplyRotate = checkBox_ApplyRotate.Checked;
            ev.FollowPath = checkBox_FollowPath.Checked;
            // A selection index of -1 becomes an empty string rather than null.
            ev.AnimationPath = comboBoxEdit_AnimationPath.SelectedIndex >= 0 ? comboBoxEdit_AnimationPath.SelectedItem.ToString() : string.Empty;
            ev.AnimationType = (AnimationType)comboBoxEdit_AnimationType.SelectedIndex;
            ev.Trigger = (EventTrigger)comboBoxEdit_EventTrigger.SelectedIndex;
            ev.ShapeName = Convert.ToString(buttonEdit_ShapeName.EditValue);
            return result;
        }

        private void checkBox_ApplyMove_CheckedChanged(object sender, EventArgs e)
        {
            // The group holds the follow-path, path and animation-type editors, so they only apply
            // while moving is checked.
            layoutControlGroup2.Enabled = checkBox_ApplyMove.Checked;
        }

        private void buttonEdit_ShapeName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete button clears the target; the Combo button is ignored here.
            if (e.Button.Kind == ButtonPredefines.Delete)
                buttonEdit_ShapeName.EditValue = null;
        }

        private void comboBoxEdit_EventTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Trigger index 0 disables the target-shape editor, and any later trigger enables it.
            buttonEdit_ShapeName.Enabled = comboBoxEdit_EventTrigger.SelectedIndex > 0;
        }
    }
}
