/*
 * A WinForms panel that shows a disc zone's center, outer and inner radius and area guide in
 * editors and writes each edit straight back into the zone object. EnterControl must run first: it
 * stores the zone, fills the editors and lists the non-deleted area guide shapes of every layer in
 * the host drawing. Every change handler then funnels into UpdateZone.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.Core;
using DevExpress.XtraEditors.Controls;

using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.CustomParticles;

using Licensing;

namespace Animator.MediaDrawEditor.BuildParticles
{
    public partial class UCDiscZone : DevExpress.XtraEditors.XtraUserControl
    {
        private DiscZoneInfo discZone;
        /// <summary>
        /// True only while EnterControl fills the editors, so the change events raised by setting
        /// their values do not write half-loaded values back into the zone.
        /// </summary>
        private bool isLoading;

        public UCDiscZone()
        {
            InitializeComponent();
        }

        public void EnterControl(DiscZoneInfo discZone, bool useguide)
        {
            this.discZone = discZone;
            isLoading = true;

            this.comboAreaGuide.Enabled = useguide;

            // With a guide in use, the center spins show 0,0 instead of the zone's center, so any
            // later edit writes a 0,0 center back into the zone.
            if (useguide)
            {
                spinCenterY.Value = 0.0M;
                spinCenterX.Value = 0.0M;
            }
            else
            {
                this.spinCenterX.Value = (decimal)this.discZone.Center.X;
                this.spinCenterY.Value = (decimal)this.discZone.Center.Y;

                this.comboAreaGuide.Enabled = false;
            }

            this.spinOuterRadius.Value = (decimal)this.discZone.OuterRadius;
            this.spinInnerRadius.Value = (decimal)this.discZone.InnerRadius;

            foreach (Layer layer in EditorSession.Host.SourceCad.Layers)
            {
                IShapeEnumerator enumerator = layer.GetEnumerator();
                enumerator.Reset();

                while (enumerator.MoveNext())
                {
                    if (enumerator.IsDeleted)
                        continue;

                    BaseShape shape = enumerator.LoadShape();

                    if (shape is MediaAreaGuideShape)
                    {
                        this.comboAreaGuide.Properties.Items.Add(
                            String.Format(StringResources.GetString(33740), layer.Name, shape.Name));
                    }
                }

                layer.CancelFilter();
            }

            // Items are matched as whole formatted strings, and UpdateZone stores
            // SelectedItem.ToString(), so a saved guide finds its entry again; a stored value not
            // in the list gives -1 and no selection.
            this.comboAreaGuide.SelectedIndex = this.comboAreaGuide.Properties.Items.IndexOf(
                this.discZone.AreaGuide);

            isLoading = false;
        }

        private void UpdateZone()
        {
            if (isLoading)
                return;

            this.discZone.Center = new PointReal((double)this.spinCenterX.Value,
                (double)this.spinCenterY.Value);
            
            this.discZone.OuterRadius = (float)this.spinOuterRadius.Value;
            this.discZone.InnerRadius = (float)this.spinInnerRadius.Value;

            // With no selection the previous AreaGuide is kept, so clearing a guide has to go
            // through the Delete button below.
            if (this.comboAreaGuide.SelectedItem != null)
            {
                this.discZone.AreaGuide = this.comboAreaGuide.SelectedItem.ToString();
            }
        }

        private void spinCenterX_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateZone();
        }

        private void spinCenterY_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateZone();
        }

        private void comboAreaGuide_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateZone();
        }

        private void spinOuterRadius_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateZone();
        }

        private void spinInnerRadius_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateZone();
        }

        private void comboAreaGuide_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Combo button also raises ButtonClick; only Delete clears the guide, setting
            // editor and zone directly rather than through UpdateZone.
            if (e.Button.Kind != ButtonPredefines.Delete)
                return;

            this.comboAreaGuide.EditValue = String.Empty;
            this.discZone.AreaGuide = String.Empty;
        }
    }
}
