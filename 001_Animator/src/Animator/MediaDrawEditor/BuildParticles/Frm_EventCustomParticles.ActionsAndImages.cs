/*
 * Event handlers for the custom-particles form cover three areas: adding particle actions,
 * managing the image file list, and a few editor buttons. Adding an action opens a picker dialog,
 * turns the chosen kind into a new info object named by the entered text, and appends it to the
 * shared customParticles.Actions collection before refreshing and selecting the action list.
 * Browsing for an image copies the file into the preferences images folder if needed, and the list
 * box then lists only file names that are resolved against that folder when drawn. Owner drawing
 * paints a thumbnail and the name for each entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.IO;
using System.Diagnostics;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.CustomParticles;
using Lorbefen.MediaGis.Core;

namespace Animator.MediaDrawEditor.BuildParticles
{
	public partial class Frm_EventCustomParticles : DevExpress.XtraEditors.XtraForm
	{
		private void AddActionClick(object sender, EventArgs e)
		{
			// The using block disposes the picker dialog on every exit path, including the early
			// returns for cancel or unknown kinds.
			using (Frm_AddAction f = new Frm_AddAction())
			{
				// Any result other than OK, such as closing the dialog, ends the handler without
				// changing the action list.
				if (f.EnterDialog() != DialogResult.OK) return;

				// Each case builds a fresh default-valued info object of the matching type and
				// gives it the user-entered text as its Id. Parameters are left for later editing.
				ActionInfo action = null;
				switch (f.ActionId)
				{
					case ActionId.Accelerate:
						action = new AccelerateInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.Age:
						action = new AgeInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.AntiGravity:
						action = new AntiGravityInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.ApproachNeighbours:
						action = new ApproachNeighboursInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.BoundingBox:
						action = new BoundingBoxInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.Collide:
						action = new CollideInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.ColorChange:
						action = new ColorChangeInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.ColorRotate:
						action = new ColorRotateInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.DeathOffScreen:
						action = new DeathOffScreenInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.DeathSpeed:
						action = new DeathSpeedInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.DeathZone:
						action = new DeathZoneInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.Explosion:
						action = new ExplosionInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.Fade:
						action = new FadeInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.Friction:
						action = new FrictionInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.GravityWell:
						action = new GravityWellInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.Jet:
						action = new JetInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.LinearDrag:
						action = new LinearDragInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.MatchRotateVelocity:
						action = new MatchRotateVelocityInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.MatchVelocity:
						action = new MatchVelocityInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.MinimumDistance:
						action = new MinimumDistanceInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.MouseAntiGravity:
						action = new MouseAntiGravityInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.MouseGravity:
						action = new MouseGravityInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.Move:
						action = new MoveInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.MutualGravity:
						action = new MutualGravityInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.QuadraticDrag:
						action = new QuadraticDragInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.RandomDrift:
						action = new RandomDriftInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.Rotate:
						action = new RotateInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.RotateToDirection:
						action = new RotateToDirectionInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.RotationalFriction:
						action = new RotationalFrictionInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.RotationalLinearDrag:
						action = new RotationalLinearDragInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.RotationalQuadraticDrag:
						action = new RotationalQuadraticDragInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.Scale:
						action = new ScaleInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.SpeedLimit:
						action = new SpeedLimitInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.TargetColor:
						action = new TargetColorInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.TargetRotateVelocity:
						action = new TargetRotateVelocityInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.TargetScale:
						action = new TargetScaleInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.TargetVelocity:
						action = new TargetVelocityInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.TurnAwayFromMouse:
						action = new TurnAwayFromAnimationPathInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.TurnTowardsMouse:
						action = new TurnTowardsAnimationPathInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.TurnTowardsPoint:
						action = new TurnTowardsPointInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.TweenPosition:
						action = new TweenPositionInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.TweenToZone:
						action = new TweenToZoneInfo();
						action.Id = f.ActionText;
						break;
					case ActionId.ZonedAction:
						action = new ZonedActionInfo();
						action.Id = f.ActionText;
						break;
					// Unmatched ids leave action null, so the check below adds nothing.
					default:
						break;
				}
				// Nothing is appended unless a case produced an object, which keeps null out of
				// Actions.
				if (action == null) return;
				customParticles.Actions.Add(action);
				RefreshActionList();

				// Selects the last list entry after the refresh; the new action was appended to
				// the end of Actions.
				actionList.SelectedIndex = actionList.Items.Count - 1;
			}
		}

		private void BrowseImageClick(object sender, EventArgs e)
		{
			// The dialog is not disposed here; it is only used for one modal selection.
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
			openFileDialog.DefaultExt = "jpg";
			openFileDialog.Filter = "Files JPG (*.jpg)|*.jpg";
			openFileDialog.Title = "Open image";

			if (openFileDialog.ShowDialog() != DialogResult.OK) return;

			// Only the bare file name is kept, so images from any folder end up referenced by name
			// inside the images folder.
			string fileName = Path.GetFileName(openFileDialog.FileName);
			string destPath = Path.Combine(Globals.Preferences.ImagesPath, fileName);
			// An existing file with the same name in the images folder is reused as is. No copy or
			// overwrite happens, even if its contents differ from the picked file.
			if (!File.Exists(destPath))
			{
				// Declining the copy cancels the whole addition, so the list never names a file
				// that is absent from the images folder at add time.
				if (XtraMessageBox.Show(string.Format("El archivo de imagen no está en el directorio {0}. ¿Desea copiar la imagen a este directorio?", Globals.Preferences.ImagesPath), "MyanGis", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;

				File.Copy(openFileDialog.FileName, destPath);
			}
			// Duplicate names are not checked; picking the same file twice adds two entries.
			imageFilesListBox.Items.Add(Path.GetFileName(fileName));
		}

		private void RemoveImageClick(object sender, EventArgs e)
		{
			// With no selection, SelectedIndex is -1 and nothing is removed. Only the list entry
			// goes away; the copied file stays on disk.
			if (imageFilesListBox.SelectedIndex < 0) return;
			imageFilesListBox.Items.RemoveAt(imageFilesListBox.SelectedIndex);
		}

		private void DrawImageItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
		{
			// A negative index can arrive, for example when the list is empty, and there is no
			// item to draw.
			if (e.Index < 0) return;
			string name = imageFilesListBox.Items[e.Index].ToString();

			// Draw background.
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				// The background is filled before the file check, so an entry whose file is
				// missing still gets the selection or normal colour.
				using (Brush brush_bg = new SolidBrush(Color.FromKnownColor(KnownColor.Highlight)))
				{
					e.Graphics.FillRectangle(brush_bg, e.Bounds);
				}
			}
			else
			{
				using (Brush brush_bg = new SolidBrush(Color.FromKnownColor(KnownColor.ControlLight)))
				{
					e.Graphics.FillRectangle(brush_bg, e.Bounds);
				}
			}

			// Draw specific.
			string destPath = Path.Combine(Globals.Preferences.ImagesPath, name);
			// When the file is missing, the handler returns without setting Handled, so the list
			// box falls back to its own drawing of the item.
			if (!File.Exists(destPath)) return;
			// The image is loaded from disk on every repaint and disposed at once, which releases
			// the file after drawing.
			using (Image image = Image.FromFile(destPath))
			{
				Rectangle r_img = e.Bounds;
				// The thumbnail is a square whose side equals the row height, at the row's left
				// edge. For bounds (0,0,200,24) this gives (0,0,24,24), and Inflate(-2,-2) shrinks
				// it to (2,2,20,20).
				r_img = new Rectangle(r_img.Left, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
				r_img.Inflate(-2, -2);
				e.Graphics.DrawImage(image, r_img);
				Brush brush_text = null;
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					// The text colour follows the same selected state as the background, so the
					// text stays readable on the highlight colour.
					brush_text = new SolidBrush(Color.FromKnownColor(KnownColor.HighlightText));
				}
				else
				{
					brush_text = new SolidBrush(Color.FromKnownColor(KnownColor.ControlText));
				}
				Rectangle r = e.Bounds;
				// The text rectangle is moved right by the row height plus 2, past the thumbnail;
				// with a 24-pixel row it starts 26 pixels in.
				r.Offset(e.Bounds.Height + 2, 0);
				e.Graphics.DrawString(name, imageFilesListBox.Font, brush_text, r);
				brush_text.Dispose();
			}
			// Handled is set only after a full custom draw, which stops the default rendering from
			// painting over it.
			e.Handled = true;
		}

		private void OpenHelpClick(object sender, ButtonPressedEventArgs e)
		{
			// The edit control can have several buttons; only the ellipsis button opens help.
			if (e.Button.Kind != ButtonPredefines.Ellipsis) return;

			string url = "file://C:/Users/demo/Downloads/2015-08.pdf";
			// The document is opened through the shell, which launches whatever program is
			// associated with it.
			Process.Start(url);
		}

		private void ClearSourceClick(object sender, ButtonPressedEventArgs e)
		{
			// Only the delete button clears the value; other buttons on the same editor are
			// ignored.
			if (e.Button.Kind != ButtonPredefines.Delete) return;
			emitterAreaGuideCombo.EditValue = string.Empty;
		}

		private void UpdateDependentEnabled(object sender, EventArgs e)
		{
			// Index 0 and no selection (-1) both disable the dependent editor; any later mode
			// enables it.
			dependentEdit.Enabled = modeComboBox.SelectedIndex > 0;
		}

		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on explicit disposal, not during finalization,
			// and a null container is skipped.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
