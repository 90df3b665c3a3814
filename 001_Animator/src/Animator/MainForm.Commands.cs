/*
 * Runs the main window's menu commands. The Edit commands that restyle text (clearing the outline,
 * setting the drop shadow) load each selected shape from its layer in the current frame. They
 * change text shapes only, write every loaded shape back to its layer, copy a text shape into the
 * timeline's selected track item, and repaint the frame once at the end. Other Edit commands
 * select or reselect track items, open the move dialog, or put the frame at the ruler's current
 * time on the clipboard. The Options, Tools, Help and File commands set the skin, load plugins,
 * open dialogs or the help file, start a resource link, or close the form. Each dialog is created
 * in a using block, so it is disposed once EnterDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Animator
{
    public partial class MainForm
    {
        #region  ########################## EVENTS ##########################

        #region  ***********  MENU  ***********
        #region  .........  Edit  .........

        /// <summary>
        /// Sets the outline effect to None on each text shape selected in the current frame. Every
        /// shape that loads as non-null is passed to UpdateShape and counts as a change, whether it
        /// is text or not, so a selection of only non-text shapes still repaints.
        /// </summary>
        private void ResetTextOutline_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (currentFrameContainer.CurrentFrameControl.Selection.Count == 0)
                return;

            bool isThereChange = false;
            foreach (var selection in currentFrameContainer.CurrentFrameControl.Selection)
            {
                // The ids are copied into a list before the loop, so the loop walks a fixed list
                // while shapes are updated.
                var selectedOids = new List<int>(selection.SelectedOids);
                foreach (var oid in selectedOids)
                {
                    var shape = selection.Layer.LoadShape(oid);
                    if (shape == null)
                        continue;

                    if (shape is VideoTimeline.MediaDraw.Shapes.MediaTextExShape)
                    {
                        var textShape = shape as VideoTimeline.MediaDraw.Shapes.MediaTextExShape;
                        textShape.OutlineEffect = VideoTimeline.MediaDraw.Shapes.OutlineEffect.None;

                        // ---------------------------------------
                        // TrackItem Update
                        var trackItem = TracksEditor.TrackControl.GetCurrentOneSelectedTrackItem(out VideoTimeline.TracksCore.Track track, out int trackItemOid);
                        // The track item is whichever single item the timeline has selected,
                        // looked up again for each text shape. Only multiline text and subtitle
                        // items take the edited shape, but the item is stored back on its track
                        // under its oid either way.
                        if (trackItem is VideoTimeline.TrackItems.MultilineTextTrackItem)
                            ((VideoTimeline.TrackItems.MultilineTextTrackItem)trackItem).TextShape = textShape;
                        else if (trackItem is VideoTimeline.TrackItems.SubtitlesTrackItem)
                            ((VideoTimeline.TrackItems.SubtitlesTrackItem)trackItem).TextShape = textShape;

                        track.UpdateTrackItem(trackItemOid, trackItem);
                    }

                    selection.Layer.UpdateShape(oid, shape);
                    isThereChange = true;
                }
            }

            if (isThereChange)
                currentFrameContainer.CurrentFrameControl.Repaint();
        }

        /// <summary>
        /// Uses the same walk as ResetTextOutline_Click and the same track item update, but sets
        /// the drop shadow of each selected text shape from dropShadowCheck.
        /// </summary>
        private void ApplyDropShadow_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (currentFrameContainer.CurrentFrameControl.Selection.Count == 0)
                return;

            bool isThereChange = false;
            foreach (var selection in currentFrameContainer.CurrentFrameControl.Selection)
            {
                var selectedOids = new List<int>(selection.SelectedOids);
                foreach (var oid in selectedOids)
                {
                    var shape = selection.Layer.LoadShape(oid);
                    if (shape == null)
                        continue;

                    if (shape is VideoTimeline.MediaDraw.Shapes.MediaTextExShape)
                    {
                        var textShape = shape as VideoTimeline.MediaDraw.Shapes.MediaTextExShape;
                        // The shadow follows the drop shadow check: unchecked hides it and keeps its
                        // previous settings, checked shows it with the fixed values below.
                        textShape.DropShadow.Visible = dropShadowCheck.Checked;
                        if (dropShadowCheck.Checked)
                        {
                            textShape.DropShadow.OffsetX = 4;
                            textShape.DropShadow.OffsetY = 4;
                            textShape.DropShadow.Thickness = 8;
                            textShape.DropShadow.Diffused = false;
                            textShape.DropShadow.Extruded = false;
                            // Alpha 128 of 255 makes the black shadow about half transparent.
                            textShape.DropShadow.Color = Color.FromArgb(128, Color.Black);
                        }

                        // ---------------------------------------
                        // TrackItem Update
                        var trackItem = TracksEditor.TrackControl.GetCurrentOneSelectedTrackItem(out VideoTimeline.TracksCore.Track track, out int trackItemOid);
                        if (trackItem is VideoTimeline.TrackItems.MultilineTextTrackItem)
                            ((VideoTimeline.TrackItems.MultilineTextTrackItem)trackItem).TextShape = textShape;
                        else if (trackItem is VideoTimeline.TrackItems.SubtitlesTrackItem)
                            ((VideoTimeline.TrackItems.SubtitlesTrackItem)trackItem).TextShape = textShape;

                        track.UpdateTrackItem(trackItemOid, trackItem);
                    }

                    selection.Layer.UpdateShape(oid, shape);
                    isThereChange = true;
                }
            }

            if (isThereChange)
                currentFrameContainer.CurrentFrameControl.Repaint();
        }

        /// <summary>
        /// This handler and OnRefreshItemClick both reapply the font attributes to the selection,
        /// one from a plain event and one from a menu item.
        /// </summary>
        private void OnRefreshRequested(object sender, EventArgs e)
        {
            ApplyFontAttributesToSelection();
        }

        private void OnRefreshItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ApplyFontAttributesToSelection();
        }

        private void ReselectTracks_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each pair holds a track and a track item oid. When there are none, a resource
            // message is shown and the selection is left as it is.
            List<KeyValuePair<VideoTimeline.TracksCore.Track, int>> trackItems = Licensing.FilterAttributeReader.CollectTrackItems(TracksEditor.TimelineRuler, true);
            if (trackItems.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(Licensing.StringResources.GetString(77306));
                return;
            }

            Licensing.FilterAttributeReader.ReselectTrackItems(TracksEditor.TimelineRuler, trackItems, false, true);
            TracksEditor.TrackControl.Repaint();
        }

        /// <summary>
        /// Replaces the timeline selection with every item that is not deleted and loads as a
        /// BaseTrackItem, across all tracks.
        /// </summary>
        private void SelectAllTrackItems_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TracksEditor.TrackControl.Selection.Clear();
            foreach (VideoTimeline.TracksCore.Track track in TracksEditor.TrackControl.TracksSource.Tracks)
            {
                var storageEnumerator = track.GetTrackItemStorageEnumerator();
                foreach (var storage in storageEnumerator)
                {
                    if (storage.IsDeleted)
                        continue;

                    var trackItem = storage.LoadTrackItem() as VideoTimeline.TrackItems.BaseTrackItem;
                    if (trackItem == null)
                        continue;

                    TracksEditor.TrackControl.Selection.Add(track, storage.Oid);
                }
            }
            TracksEditor.TrackControl.Repaint();

            // The sizer is moved only when the default track action is the current one.
            if (TracksEditor.Commander.CurrentAction is VideoTimeline.CommanderCore.TrackDefaultAction currentAction)
                currentAction.UpdateSizerPos();
        }

        private void ShowMoveTrackItems_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var dialog = new Animator.Dialogs.Frm_MoveTrackItems())
            {
                dialog.EnterDialog(TracksEditor.TimelineRuler);
            }
        }

        private void CopyFrameImage_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The frame is rendered from the tracks source reached through the program's main
            // window, at the ruler's current time.
            VideoTimeline.TracksSource tracksSource = Licensing.Program.MainWindow.TracksEditorControl.TrackControl.TracksSource;
            TimeSpan currentTimeline = TracksEditor.TimelineRuler.CurrentTimeline;
            using (Image image = tracksSource.GetImageAtSampleTime(currentTimeline, false))
            {
                // The image is disposed when SetImage returns.
                Clipboard.SetImage(image);
            }
        }
        #endregion

        #region  .........  Options  .........
        /// <summary>
        /// Puts the option description list for the items at the ruler's current time on the
        /// clipboard. With true, the data stays on the clipboard after the application exits.
        /// </summary>
        private void ExportTimelineText_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string options = Licensing.FilterAttributeReader.GetOptionDescriptionList(TracksEditor.TrackControl.TracksSource, TracksEditor.TimelineRuler.CurrentTimeline);
            // SetText refuses an empty text (no item plays at the current frame); SetDataObject takes it.
            Clipboard.SetDataObject(options, true);
        }

        private void SetSkin_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each skin menu item has to carry its skin style name in Tag, because the name is
            // read through Tag.ToString().
            LookAndFeelComponent.LookAndFeel.SetSkinStyle(e.Item.Tag.ToString());
        }

        private void RunLinkedAction_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Licensing.PluginLoader.LoadPlugins();
        }
        #endregion

        #region  .........  Tools  .........
        private void ShowVoiceRecorder_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var recorder = new Animator.VoiceRecorder.Frm_SimpleVoiceRecorder())
            {
                recorder.ShowRecorderDialog();
            }
        }

        private void ShowGenerateJavascript_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var dialog = new Animator.VideoUtils.Frm_GenerateJavascript())
            {
                dialog.EnterDialog();
            }
        }
        #endregion

        #region  .........  Help  .........
        private void ShowHelp_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HelpNavigator navigator = HelpNavigator.TableOfContents;
            // The help file name comes from the string resources and is looked for next to the
            // executable, then opened at its table of contents.
            string helpFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Licensing.StringResources.GetString(86909));
            Help.ShowHelp(this, helpFile, navigator);
        }

        private void ShowRegister_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var dialog = new Frm_Register())
            {
                dialog.EnterDialog();
            }
            // The caption is refreshed after the register dialog closes, whatever the dialog's
            // result.
            UpdateCaption();
        }

        private void ShowAbout_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var dialog = new Frm_About())
            {
                dialog.EnterDialog();
            }
        }

        private void OpenWebsite_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Process.Start hands the resource string to the shell, which opens it with its
            // associated program.
            Process.Start(Licensing.StringResources.GetString(86938));
        }
        #endregion

        #region  .........  File  .........
        /// <summary>
        /// This handler and ExitMenu_Click both close the form, one from a plain event and one from
        /// a menu item.
        /// </summary>
        private void CloseMainForm(object sender, EventArgs e)
        {
            Close();
        }

        private void ExitMenu_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }
        #endregion
        #endregion
        #endregion  ########################## EVENTS ##########################


        #region  ########################## METHODS ##########################

        private static void OnProgressChanged(object sender, Lorbefen.MediaGis.Core.ProgressEventArgs e)
        {
        }
        #endregion  ########################## METHODS ##########################
    }
}
