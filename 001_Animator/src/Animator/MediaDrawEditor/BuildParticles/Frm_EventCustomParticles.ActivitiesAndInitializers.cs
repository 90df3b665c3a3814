/*
 * Handles the add and remove buttons for the particle activity and initializer lists, and shows an
 * editor for the selected initializer. The add handlers open a picker dialog, turn the chosen id
 * into a new info object named with the dialog's text, append it to customParticles, rebuild the
 * list box and select the new last row. The remove handlers delete the model entry at the list
 * box's selected index, then rebuild the list and refresh the editor. This relies on each list box
 * holding the model collection's items in the same order, so a list index is also a collection
 * index. ShowInitializerEditor disposes the old editor control and docks a new one of the matching
 * type, bound to the selected initializer.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace Animator.MediaDrawEditor.BuildParticles
{
	public partial class Frm_EventCustomParticles : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Only three activity ids map to info objects. Any other id leaves activityInfo null, and
		/// the handler returns without touching the model.
		/// </summary>
		private void OnAddActivityClick(object sender, EventArgs e)
		{
			// The using block disposes the dialog on every exit, including the early returns after
			// Cancel or an unmatched id.
			using (Frm_AddActivity dialogAddActivity = new Frm_AddActivity())
			{
				if (dialogAddActivity.EnterDialog() != DialogResult.OK)
					return;
				VideoTimeline.MediaDraw.CustomParticles.ActivityInfo activityInfo = null;
				switch (dialogAddActivity.ActivityId)
				{
					case VideoTimeline.MediaDraw.CustomParticles.ActivityId.FollowAnimationPath:
						activityInfo = new VideoTimeline.MediaDraw.CustomParticles.FollowAnimationPathInfo();
						activityInfo.Id = dialogAddActivity.ActivityText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.ActivityId.MoveEmitter:
						activityInfo = new VideoTimeline.MediaDraw.CustomParticles.MoveEmitterInfo();
						activityInfo.Id = dialogAddActivity.ActivityText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.ActivityId.RotateEmitter:
						activityInfo = new VideoTimeline.MediaDraw.CustomParticles.RotateEmitterInfo();
						activityInfo.Id = dialogAddActivity.ActivityText;
						break;
				}
				// Null here means the dialog returned an id with no case above, so nothing is
				// added and the list stays as it was.
				if (activityInfo == null)
					return;
				customParticles.Activities.Add(activityInfo);
				PopulateActivityList();
				// The new activity was appended last and the list was rebuilt from Activities in
				// order, so Count - 1 selects it. For example, with two activities already listed,
				// the new one lands at index 2.
				activityList.SelectedIndex = activityList.Items.Count - 1;
			}
		}

		/// <summary>
		/// The selected list index is used directly as the index into Activities. With no selection
		/// the index is -1, and the handler returns before RemoveAt could throw.
		/// </summary>
		private void OnRemoveActivityClick(object sender, EventArgs e)
		{
			if (activityList.SelectedIndex < 0)
				return;
			customParticles.Activities.RemoveAt(activityList.SelectedIndex);
			PopulateActivityList();
			// The editor is reloaded so that it no longer shows the activity that was just
			// removed.
			LoadActivityEditor();
		}

		/// <summary>
		/// This follows the same flow as OnAddActivityClick, but with eleven initializer ids. An id
		/// without a case adds nothing.
		/// </summary>
		private void OnAddInitializerClick(object sender, EventArgs e)
		{
			using (Frm_AddInitializer dialogAddInitializer = new Frm_AddInitializer())
			{
				if (dialogAddInitializer.EnterDialog() != DialogResult.OK)
					return;
				VideoTimeline.MediaDraw.CustomParticles.InitializerInfo initializerInfo = null;
				switch (dialogAddInitializer.InitializerId)
				{
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.AlphaInit:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.AlphaInitInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.ColorInit:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.ColorInitInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.ColorRotateInit:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.ColorRotateInitInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.Lifetime:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.LifetimeInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.Position:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.PositionInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.PositionAbsolute:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.PositionAbsoluteInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.RotateVelocity:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.RotateVelocityInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.Rotation:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.RotationInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.RotationAbsolute:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.RotationAbsoluteInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.ScaleInit:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.ScaleInitInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
					case VideoTimeline.MediaDraw.CustomParticles.InitializerId.Velocity:
						initializerInfo = new VideoTimeline.MediaDraw.CustomParticles.VelocityInfo();
						initializerInfo.Id = dialogAddInitializer.InitializerText;
						break;
				}
				// Null means the chosen id matched no case, so the model and list are left
				// unchanged.
				if (initializerInfo == null)
					return;
				customParticles.Initializers.Add(initializerInfo);
				RefreshInitializerList();
				// The new initializer is last in both the collection and the rebuilt list, so
				// selecting Count - 1 selects it.
				initializerList.SelectedIndex = initializerList.Items.Count - 1;
			}
		}

		/// <summary>
		/// Clears the list and re-adds each initializer in collection order. This keeps list index
		/// i pointing at Initializers[i], which the remove handler and ShowInitializerEditor depend
		/// on.
		/// </summary>
		private void RefreshInitializerList()
		{
			initializerList.Items.Clear();
			foreach (VideoTimeline.MediaDraw.CustomParticles.InitializerInfo initializerInfo in customParticles.Initializers)
				initializerList.Items.Add(initializerInfo);
		}

		private void OnRemoveInitializerClick(object sender, EventArgs e)
		{
			if (initializerList.SelectedIndex < 0)
				return;
			// RemoveAt shifts the later initializers down by one, and the rebuild below puts the
			// list back in step with them.
			customParticles.Initializers.RemoveAt(initializerList.SelectedIndex);
			RefreshInitializerList();
			// The editor is rebuilt for whatever is selected after the refresh. If nothing is
			// selected, it only removes the old editor.
			ShowInitializerEditor();
		}

		/// <summary>
		/// This is an event hook that rebuilds the editor panel from the current selection.
		/// </summary>
		private void OnRefreshInitializerEditor(object sender, EventArgs e)
		{
			ShowInitializerEditor();
		}

		/// <summary>
		/// Rebuilds the editor panel from scratch on every call. The old control is disposed first,
		/// and then a new control is created only if a row is selected and its type has a matching
		/// branch.
		/// </summary>
		private void ShowInitializerEditor()
		{
			Control control = null;
			// Only the first child is disposed, because this method adds at most one editor to the
			// panel. Clear then empties anything still left in the collection.
			if (initializerEditorPanel.Controls.Count > 0)
			{
				control = initializerEditorPanel.Controls[0];
				control.Dispose();
				control = null;
			}
			initializerEditorPanel.Controls.Clear();
			// With no selection the panel is left empty, which is the state after a remove that
			// clears the selection.
			if (initializerList.SelectedIndex < 0)
				return;

			// The type of the selected item picks the editor. The editor itself is bound to
			// Initializers[SelectedIndex], which is the same object while the list mirrors the
			// collection.
			VideoTimeline.MediaDraw.CustomParticles.InitializerInfo initializerInfo = initializerList.SelectedItem as VideoTimeline.MediaDraw.CustomParticles.InitializerInfo;
			// Each branch tests one info type, and the first match wins. The new control receives
			// its initializer through EnterControl before it is added to the panel.
			if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.AlphaInitInfo)
			{
				control = new UCInitializerAlphaInit();
				((UCInitializerAlphaInit)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.AlphaInitInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			else if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.ColorInitInfo)
			{
				control = new UCInitializerColorInit();
				((UCInitializerColorInit)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.ColorInitInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			else if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.ColorRotateInitInfo)
			{
				control = new UCInitializerColorRotateInit();
				((UCInitializerColorRotateInit)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.ColorRotateInitInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			else if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.LifetimeInfo)
			{
				control = new UCInitializerLifetime();
				((UCInitializerLifetime)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.LifetimeInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			else if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.PositionInfo)
			{
				control = new UCInitializerPosition();
				((UCInitializerPosition)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.PositionInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			else if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.PositionAbsoluteInfo)
			{
				control = new UCInitializerPositionAbsolute();
				((UCInitializerPositionAbsolute)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.PositionAbsoluteInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			else if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.RotateVelocityInfo)
			{
				control = new UCInitializerRotateVelocity();
				((UCInitializerRotateVelocity)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.RotateVelocityInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			else if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.RotationInfo)
			{
				control = new UCInitializerRotation();
				((UCInitializerRotation)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.RotationInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			else if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.RotationAbsoluteInfo)
			{
				control = new UCInitializerRotationAbsolute();
				((UCInitializerRotationAbsolute)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.RotationAbsoluteInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			else if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.ScaleInitInfo)
			{
				control = new UCInitializerScaleInit();
				((UCInitializerScaleInit)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.ScaleInitInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			else if (initializerInfo is VideoTimeline.MediaDraw.CustomParticles.VelocityInfo)
			{
				control = new UCInitializerVelocity();
				((UCInitializerVelocity)control).EnterControl((VideoTimeline.MediaDraw.CustomParticles.VelocityInfo)customParticles.Initializers[initializerList.SelectedIndex]);
			}
			// Null here means the selected item matched none of the types above, so the panel
			// stays empty.
			if (control == null)
				return;
			initializerEditorPanel.Controls.Add(control);
			// Docking with Fill makes the single editor take up the whole panel.
			control.Dock = DockStyle.Fill;
		}
	}
}
