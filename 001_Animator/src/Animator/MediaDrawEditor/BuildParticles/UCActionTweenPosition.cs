/*
 * Edits a tween position setting that moves an element from a start point to an end point, where
 * either end can instead be tied to a named area guide. EnterControl binds the settings object,
 * fills the four spin editors and two guide lists from the host drawing's layers, and selects the
 * stored guide names, with change handling muted throughout. After that, every spin or guide
 * change goes through OnValueChange, which writes the whole start, end and guide state back to
 * that same object. Choosing a guide disables that side's coordinate spins.
 */
using System;

using DevExpress.XtraEditors.Controls;
using Licensing;
using VideoTimeline.MediaDraw.CustomParticles;
using VideoTimeline.MediaDraw.Shapes;

namespace Animator.MediaDrawEditor.BuildParticles
{
    public partial class UCActionTweenPosition : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The settings object is edited in place. EnterControl must set it before any user edit
        /// reaches OnValueChange, which dereferences it.
        /// </summary>
        TweenPositionInfo tweenPositionInfo;
        /// <summary>
        /// True while EnterControl loads values, so the change events it raises don't write
        /// half-loaded state back. For example, setting StartX alone would otherwise store End as
        /// (0, 0), because the end spins are not yet loaded.
        /// </summary>
        bool suppressEvents = false;

        public UCActionTweenPosition()
        {
            InitializeComponent();
        }

        public void EnterControl(TweenPositionInfo tweenPosition)
        {
            tweenPositionInfo = tweenPosition;
            suppressEvents = true;
            spinEditStartX.Value = (decimal)tweenPosition.Start.X;
            spinEditStartY.Value = (decimal)tweenPosition.Start.Y;

            // Walks each layer's shapes with its enumerator and skips deleted ones. Each area
            // guide is listed in both combos as "layer / shape", so the two lists hold the same
            // entries in the same order.
            foreach(var layer in EditorSession.Host.SourceCad.Layers)
            {
                var shapeEnumerator = layer.GetEnumerator();
                shapeEnumerator.Reset();

                while (shapeEnumerator.MoveNext())
                {
                    if (shapeEnumerator.IsDeleted) continue;
                    var shape = shapeEnumerator.LoadShape();
                    if(shape is MediaAreaGuideShape)
                    {
                        comboBoxEditStartAreaGuide.Properties.Items.Add($"{layer.Name} / {shape.Name}");
                        comboBoxEditEndAreaGuide.Properties.Items.Add($"{layer.Name} / {shape.Name}");
                    }
                }
                layer.CancelFilter();
            }
            // Setting SelectedIndex raises SelectedIndexChanged. OnValueChange returns early here,
            // but the handler still enables or disables the start spins to match the selection.
            comboBoxEditStartAreaGuide.SelectedIndex = comboBoxEditStartAreaGuide.Properties.Items.IndexOf(tweenPositionInfo.StartAreaGuide);
            // Looks up the end name in the start list, which gives the right index because both
            // lists were filled identically. A name that isn't found gives -1, which leaves no
            // selection.
            comboBoxEditEndAreaGuide.SelectedIndex = comboBoxEditStartAreaGuide.Properties.Items.IndexOf(tweenPositionInfo.EndAreaGuide);
            spinEditEndX.Value = (decimal)tweenPosition.End.X;
            spinEditEndY.Value = (decimal)tweenPosition.End.Y;
            suppressEvents = false;
        }

        private void OnValueChange()
        {
            if (suppressEvents) return;
            // Any change rebuilds both points from all four spins. For example, StartX 10 and
            // StartY 20 give Start (10, 20).
            tweenPositionInfo.Start = new Lorbefen.MediaGis.Core.PointReal(Convert.ToDouble(spinEditStartX.Value), Convert.ToDouble(spinEditStartY.Value));
            tweenPositionInfo.End = new Lorbefen.MediaGis.Core.PointReal(Convert.ToDouble(spinEditEndX.Value), Convert.ToDouble(spinEditEndY.Value));
            // With no selection the guide name is cleared.
            if (comboBoxEditStartAreaGuide.SelectedItem != null)
            {
                tweenPositionInfo.StartAreaGuide = comboBoxEditStartAreaGuide.SelectedItem.ToString();
            }
            else
            {
                tweenPositionInfo.StartAreaGuide = String.Empty;
            }

            if (comboBoxEditEndAreaGuide.SelectedItem != null)
            {
                tweenPositionInfo.EndAreaGuide = comboBoxEditEndAreaGuide.SelectedItem.ToString();
            }
            else
            {
                tweenPositionInfo.EndAreaGuide = String.Empty;
            }
        }

        private void spinEditEndXY_EditValueChanged(object sender, EventArgs e)
        {
            OnValueChange();
        }

        private void comboBoxEditStartAreaGuide_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnValueChange();
            // The start coordinates can be edited only while no guide is selected (index -1).
            spinEditStartX.Enabled = comboBoxEditStartAreaGuide.SelectedIndex < 0;
            spinEditStartY.Enabled = comboBoxEditStartAreaGuide.SelectedIndex < 0;
        }

        private void spinEditStartXY_EditValueChanged(object sender, EventArgs e)
        {
            OnValueChange();
        }

        private void comboBoxEditEndAreaGuide_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnValueChange();
            spinEditEndY.Enabled = comboBoxEditEndAreaGuide.SelectedIndex < 0;
            spinEditEndX.Enabled = comboBoxEditEndAreaGuide.SelectedIndex < 0;
        }

        private void comboBoxEditStartAreaGuide_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // The Delete button only blanks the editor's value; this handler makes no separate
                // settings update.
                comboBoxEditStartAreaGuide.EditValue = String.Empty;
            }
        }

        private void comboBoxEditEndAreaGuide_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                comboBoxEditEndAreaGuide.EditValue = String.Empty;
            }
        }
    }
}
