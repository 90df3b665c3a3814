/*
 * Edits a LinearRectangleZoneInfo through a panel of spin and combo editors. EnterControl must run
 * first: it stores the zone, loads its values into the editors and lists the area guide shapes
 * found in the host's CAD layers. While it loads, _readinessStatus is raised so the change events
 * fired by loading don't write back. After that, each editor change event calls
 * FillLinearRectangleZoneInfo, which copies every editor value into the stored zone; the guide
 * combo's delete button clears the guide name directly.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Lorbefen.MediaGis.Core;
using Licensing;
using VideoTimeline.FlintSharp.Zones;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
    public partial class UCLinearRectangleZone : XtraUserControl
    {
        private LinearRectangleZoneInfo _linearRectangleZone;
        /// <summary>
        /// True only during EnterControl; without it, setting nsXLeft first would fire its change
        /// event and write a rectangle built from the other three editors' stale values.
        /// </summary>
        private bool _readinessStatus;
        public UCLinearRectangleZone()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With useguide the rectangle editors are zeroed and locked and only the guide combo is
        /// usable; without it the rectangle is loaded and the guide combo is disabled.
        /// </summary>
        public void EnterControl(LinearRectangleZoneInfo linearRectangleZone, bool useguide)
        {
            _linearRectangleZone = linearRectangleZone;
            _readinessStatus = true;
            cboAreaGuide.Enabled = useguide;
            if (useguide)
            {
                nsXLeft.Value = (decimal) 0.0;
                nsYLineTop.Value = (decimal) 0.0;
                nsXRight.Value = (decimal) 0.0;
                nsYLineBottom.Value = (decimal) 0.0;
                nsXLeft.Enabled = false;
                nsYLineTop.Enabled = false;
                nsXRight.Enabled = false;
                nsYLineBottom.Enabled = false;
            }
            else
            {
                nsXLeft.Value = (decimal) _linearRectangleZone.Rectangle.Xmin;
                // The top editor holds Ymin and the bottom editor Ymax;
                // FillLinearRectangleZoneInfo passes them back in the same left, top, right,
                // bottom order.
                nsYLineTop.Value = (decimal) _linearRectangleZone.Rectangle.Ymin;
                nsXRight.Value = (decimal) _linearRectangleZone.Rectangle.Xmax;
                nsYLineBottom.Value = (decimal) _linearRectangleZone.Rectangle.Ymax;
                cboAreaGuide.Enabled = false;
            }

            // Each non-deleted area guide shape is listed as "Name: layer ShapeName: shape";
            // AreaGuide stores this exact string, so IndexOf below can match it.
            foreach (var layerNode in EditorSession.Host.SourceCad.Layers)
            {
                var baseShapes = layerNode.GetEnumerator();
                baseShapes.Reset();
                while (baseShapes.MoveNext())
                {
                    if (baseShapes.IsDeleted) continue;
                    var shape = baseShapes.LoadShape();

                    if (shape is VideoTimeline.MediaDraw.Shapes.MediaAreaGuideShape)
                    {
                        cboAreaGuide.Properties.Items.Add(String.Format("Name: {0} ShapeName: {1}",
                                                                                    layerNode.Name, shape.Name));
                    }
                }
                layerNode.CancelFilter();
            }
            // A stored name missing from the list, such as an empty one, gives -1 and leaves no
            // selection.
            cboAreaGuide.SelectedIndex = cboAreaGuide.Properties.Items.IndexOf(_linearRectangleZone.AreaGuide);

           
            // Index and enum value are cast to each other here and in FillLinearRectangleZoneInfo,
            // which requires ZonePosition and ZoneDirection values to run 0, 1, 2 with no gaps.
            cboStartPosition.Properties.Items.AddRange(Enum.GetNames(typeof (ZonePosition)));
            cboStartPosition.SelectedIndex = (int) _linearRectangleZone.StartPosition;

            cboEndPosition.Properties.Items.AddRange(Enum.GetNames(typeof (ZoneDirection)));
            cboEndPosition.SelectedIndex = (int) _linearRectangleZone.Direction;

            nudHStep.Value = (decimal) (_linearRectangleZone.HorizontalStep);
            nudVStep.Value = (decimal) (_linearRectangleZone.VerticalStep);

            _readinessStatus = false;
        }
        /// <summary>
        /// Rewrites every field from all editors, not just the one that changed: raising nudHStep
        /// to 5 also rebuilds Rectangle, which in guide mode becomes (0, 0, 0, 0).
        /// </summary>
        private void FillLinearRectangleZoneInfo()
        {
            if (_readinessStatus) return;
            _linearRectangleZone.Rectangle = new RectReal((double)nsXLeft.Value, (double)nsYLineTop.Value, (double)nsXRight.Value, (double)nsYLineBottom.Value);
            if (cboAreaGuide.SelectedItem != null) _linearRectangleZone.AreaGuide = cboAreaGuide.SelectedItem.ToString();
            _linearRectangleZone.StartPosition = (ZonePosition) cboStartPosition.SelectedIndex;
            _linearRectangleZone.Direction = (ZoneDirection) cboEndPosition.SelectedIndex;
            _linearRectangleZone.HorizontalStep = (float)nudHStep.Value;
            _linearRectangleZone.VerticalStep = (float)nudVStep.Value;
        }

        /// <summary>
        /// Each change handler below only forwards to FillLinearRectangleZoneInfo.
        /// </summary>
        private void nsXLeft_EditValueChanged(object sender, EventArgs e)
        {
            FillLinearRectangleZoneInfo();
        }

        private void nsYLineBottom_EditValueChanged(object sender, EventArgs e)
        {
            FillLinearRectangleZoneInfo();
        }

        private void nsXRight_EditValueChanged(object sender, EventArgs e)
        {
            FillLinearRectangleZoneInfo();
        }

        private void nsYLineTop_EditValueChanged(object sender, EventArgs e)
        {
            FillLinearRectangleZoneInfo();
        }

        private void cboAreaGuide_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillLinearRectangleZoneInfo();
        }

        private void cboStartPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillLinearRectangleZoneInfo();
        }

        private void cboEndPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillLinearRectangleZoneInfo();
        }

        private void nudHStep_EditValueChanged(object sender, EventArgs e)
        {
            FillLinearRectangleZoneInfo();
        }

        private void nudVStep_EditValueChanged(object sender, EventArgs e)
        {
            FillLinearRectangleZoneInfo();
        }

        private void cboAreaGuide_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Any other button, such as the drop-down arrow, is ignored here.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) return;
            // Clearing the text clears the selection. FillLinearRectangleZoneInfo skips a null
            // SelectedItem, so AreaGuide is cleared here.
            cboAreaGuide.EditValue = String.Empty;
            _linearRectangleZone.AreaGuide = String.Empty;
        }
    }
}
