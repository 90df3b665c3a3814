/*
 * Edits the maximum distance and acceleration of a MatchVelocityInfo through two spin editors.
 * EnterControl binds an object and loads both values into the spinners. A change in either spinner
 * calls ApplyValues, which writes both values back as floats. The isLoading flag blocks that
 * write-back while values are being loaded.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
	public partial class UCActionMatchVelocity : XtraUserControl
	{
		private MatchVelocityInfo matchVelocityInfo;

		private bool isLoading = false;

		private IContainer components = null;

		private DevExpress.XtraLayout.LayoutControl layoutControl;

		private DevExpress.XtraEditors.SpinEdit spinAcceleration;

		private DevExpress.XtraEditors.SpinEdit spinMaxDistance;

		private DevExpress.XtraEditors.LabelControl labelDescription;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;

		private DevExpress.XtraLayout.LayoutControlItem layoutItemDescription;

		private DevExpress.XtraLayout.LayoutControlItem layoutItemMaxDistance;

		private DevExpress.XtraLayout.LayoutControlItem layoutItemAcceleration;

		public UCActionMatchVelocity()
		{
			InitializeComponent();
		}

		public void EnterControl(MatchVelocityInfo matchVelocity)
		{
			matchVelocityInfo = matchVelocity;
			// Setting Value raises EditValueChanged, so without this flag the first assignment
			// would write the other spinner's stale value into the new object.
			isLoading = true;
			spinMaxDistance.Value = (decimal)(float)matchVelocityInfo.MaxDistance;
			spinAcceleration.Value = (decimal)(float)matchVelocityInfo.Acceleration;
			isLoading = false;
		}

		private void ApplyValues()
		{
			if (!isLoading)
			{
				// Both fields are written on every change, not only the one edited.
				matchVelocityInfo.MaxDistance = (float)spinMaxDistance.Value;
				matchVelocityInfo.Acceleration = (float)spinAcceleration.Value;
			}
		}
	}
}
