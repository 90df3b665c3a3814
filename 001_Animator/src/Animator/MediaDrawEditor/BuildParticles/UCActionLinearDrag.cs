/*
 * Edits the Drag value of a LinearDragInfo through a spin editor: EnterControl loads it, and each
 * later edit writes it back as a float through UpdateValues.
 */
using System;
using System.Windows.Forms;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles {
	public partial class UCActionLinearDrag : DevExpress.XtraEditors.XtraUserControl {
		public UCActionLinearDrag() {
			InitializeComponent();
		}
		private LinearDragInfo dragInfo;
		private bool isLoading;

		public void EnterControl(LinearDragInfo linearDrag) {
			dragInfo = linearDrag;
			// Setting Value raises EditValueChanged, so this flag keeps the load from writing
			// straight back into dragInfo.
			isLoading = true;
			spinEditDrag.Value =(decimal)dragInfo.Drag;
			isLoading = false;
		}

		void UpdateValues() {
			if (isLoading)
				return;
			dragInfo.Drag = (float)spinEditDrag.Value;
		}

		private void spinEditDrag_EditValueChanged(object sender, EventArgs e) {
			UpdateValues();
		}
	}
}
