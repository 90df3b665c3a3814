/*
 * Handles the main form's project-level commands: creating, opening and saving animation projects,
 * keeping a recent-files list, shutting down, and routing ribbon clicks to dialogs, frame-editing
 * actions and ruler commands. The tracks source's HasChanged flag and the currentFilePath field
 * are the shared state. New, open and close first offer to save when HasChanged is set, and
 * SaveTracks falls back to SaveTracksAs while no path is known. Before a project is replaced, the
 * ruler selection is cleared and ResetTracks rebuilds an empty track set; the new content is then
 * loaded, the media gallery in the item editor is re-bound and the ribbon caption is updated.
 * Recent files live in animationEngine as a queue, read from and written to a text file by
 * LoadRecentFiles and SaveRecentFiles, with AddToRecentFiles filtering and shortening each entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.TracksCore;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.IO;
using VideoTimeline.TrackItems;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms.Actions;
using DevExpress.XtraBars.Ribbon;
using Lorbefen.MediaGis.WinForms;
using Animator.UserControls;
using Licensing;

namespace Animator {

    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm {

        /// <summary>
        /// Обрабатывает события о нажатии кнопок в приложении, которые связаны со всем приложением в целом
        /// </summary>
        private void OnNewProjectClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Offer to save only when the current project has unsaved edits; answering No discards
            // them.
            if (TracksEditor.TrackControl.TracksSource.HasChanged) {
                // User want to save changes? 
                if (XtraMessageBox.Show(StringResources.GetString(86768),
                    StringResources.GetString(8104), System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes) {
                    SaveTracks();
                }
            }

            // The tracks and current path are always reset. When the item editor holding a media
            // gallery is shown, the gallery is re-bound to the new tracks source.
            this.TracksEditor.TimelineRuler.ClearSelection();
            // Passing false forwards that flag to SelectionChanged; the closing path passes true
            // instead.
            ResetTracks(false);
            currentFilePath = string.Empty;
            if (MainSplitter.Panel2.Controls.Count > 0 && MainSplitter.Panel2.Controls[0] is UserControl_TrackItemEditor) {
                UserControl_TrackItemEditor editor = (UserControl_TrackItemEditor)MainSplitter.Panel2.Controls[0];
                if (editor != null) {
                    if (editor.LayoutControlGroupMediaCollection.Count > 0) {
                        UserControl_GalleryMediaCollection gallery = (UserControl_GalleryMediaCollection)
                            ((DevExpress.XtraLayout.LayoutControlItem)editor.LayoutControlGroupMediaCollection[0]).Control;
                        gallery.EnterControl(this.TracksEditor.TrackControl.TracksSource);
                    }
                }
            }

            // Cleared after the reset so the freshly built empty project does not count as
            // modified.
            TracksEditor.TrackControl.TracksSource.HasChanged = false;
            Ribbon.ApplicationDocumentCaption = StringResources.GetString(8513);
        }

        /// <summary>
        /// Сохраняет файл с анимацией. 
        /// </summary>
        private void SaveTracksAs() {
            // The dialog always starts in the templates folder, whatever the current file's
            // location.
            saveFileDialog.InitialDirectory = TimelineGlobals.Preferences.TemplatesPath;

            // On cancel nothing changes: currentFilePath keeps its previous value and HasChanged
            // is not cleared.
            if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            currentFilePath = saveFileDialog.FileName;

            // The file name must be set on the tracks source before Save, which writes to that
            // name.
            this.TracksEditor.TrackControl.TracksSource.FileName = currentFilePath;
            this.TracksEditor.TrackControl.TracksSource.Save();
            this.TracksEditor.TrackControl.TracksSource.HasChanged = false;
            // The caption shows the bare name, e.g. "C:\Anim\intro.anim" gives "intro".
            Ribbon.ApplicationDocumentCaption = Path.GetFileNameWithoutExtension(currentFilePath);
            AddToRecentFiles(currentFilePath, animationEngine);
        }

        /// <summary>
        /// Обрабатывает события о нажатии кнопок в приложении, которые связаны со всем приложением в целом
        /// </summary>
        private void OnSaveAsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            SaveTracksAs();
        }

        /// <summary>
        /// Сохраняет открытый файл
        /// </summary>
        private void OnSaveClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            SaveTracks();
        }

        private void SaveTracks() {
            // With no file yet, as after a new project, saving becomes Save As so the user picks a
            // name.
            if (string.IsNullOrEmpty(currentFilePath)) {
                SaveTracksAs();
                return;
            }
            // Writes to the file name already held by the tracks source, set by SaveTracksAs or by
            // Open.
            this.TracksEditor.TrackControl.TracksSource.Save();
            this.TracksEditor.TrackControl.TracksSource.HasChanged = false;
        }

        /// <summary>
        /// Обрабатывает события о нажатии кнопок в приложении, которые связаны со всем приложением в целом
        /// </summary>
        private void OnAddGifClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Dialogs.Frm_GifTrackItem gfrm = new Dialogs.Frm_GifTrackItem();
            try {
                // The finally block disposes the dialog even when EnterDialog throws.
                gfrm.EnterDialog();
            } finally {
                if (gfrm != null) gfrm.Dispose();
            }
        }

        private void OnRecentFileClick(object sender, EventArgs e) {
            ((DevExpress.XtraBars.PopupMenu)(this.appMenu)).HidePopup();
            this.Refresh();
            // The clicked item's ToString text is taken as the file name; a bare name is resolved
            // against the templates folder by OpenTracks.
            OpenTracks(sender.ToString());
        }

        private void OpenTracks(string fileName) {
            string dirName = string.Empty;
            // An empty name means the user picks a file in a dialog; a given name comes from the
            // recent-files list.
            if (string.IsNullOrEmpty(fileName)) {
                openFileDialog.InitialDirectory = TimelineGlobals.Preferences.TemplatesPath;
                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                fileName = openFileDialog.FileName;
            } else {
                dirName = Path.GetDirectoryName(fileName);
                // A bare name such as "intro.anim" has no directory part, so it is looked up in
                // the templates folder.
                if (string.IsNullOrEmpty(dirName)) {
                    fileName = Path.Combine(TimelineGlobals.Preferences.TemplatesPath, fileName);
                }

                // A missing file returns silently, before the save prompt, so the open project is
                // left untouched.
                if (!File.Exists(fileName))
                    return;
            }
            // The target file is chosen before this prompt, so cancelling the open dialog never
            // asks about saving.
            if (this.TracksEditor.TrackControl.TracksSource.HasChanged) {
                // User want to save changes? 
                if (XtraMessageBox.Show(StringResources.GetString(86768),
                    StringResources.GetString(8104), System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes) {
                    SaveTracks();
                }
            }
            this.TracksEditor.TimelineRuler.ClearSelection();
            ResetTracks(false);

            currentFilePath = fileName;

            // The progress delegate is created on the first open and reused by later ones.
            if (progressHandler == null)
                progressHandler = new Lorbefen.MediaGis.Core.ProgressEventHandler(OnProgressChanged);

            this.TracksEditor.TrackControl.TracksSource.Open(currentFilePath, progressHandler);
            // The ruler's current frame goes back to 0 for every opened project.
            this.TracksEditor.TimelineRuler.CurrentFrame = 0;

            this.TracksEditor.TrackControl.Repaint();

            // Same re-binding as for a new project: the gallery, when shown, must point at the
            // reloaded tracks source.
            if (MainSplitter.Panel2.Controls.Count > 0 && MainSplitter.Panel2.Controls[0] is UserControl_TrackItemEditor) {
                UserControl_TrackItemEditor editor = (UserControl_TrackItemEditor)MainSplitter.Panel2.Controls[0];
                if (editor != null) {
                    if (editor.LayoutControlGroupMediaCollection.Count > 0) {
                        UserControl_GalleryMediaCollection gallery = (UserControl_GalleryMediaCollection)
                            ((DevExpress.XtraLayout.LayoutControlItem)editor.LayoutControlGroupMediaCollection[0]).Control;
                        gallery.EnterControl(this.TracksEditor.TrackControl.TracksSource);
                    }
                }
            }

            this.currentFrameContainer.CurrentFrameControlSizeChanged() ;

            // ChangeExtension with null strips the extension, so "C:\Anim\intro.anim" shows as
            // "intro".
            Ribbon.ApplicationDocumentCaption = Path.ChangeExtension(Path.GetFileName(currentFilePath), null);

            // The opened file is pushed into the recent list; AddToRecentFiles drops it if the
            // path does not exist.
            AddToRecentFiles(currentFilePath, animationEngine);
        }

        /// <summary>
        /// Загружает файл с последними файлами
        /// </summary>
        private void LoadRecentFiles(AnimationEngine queue) {
            // The list file sits in the EditorSession.LastMessage folder under
            // recentFilesFileName, the same path SaveRecentFiles writes.
            string recentFilesPath = Path.Combine(EditorSession.LastMessage, recentFilesFileName);
            if (!File.Exists(recentFilesPath)) {
                // With no saved list yet, a single entry from the string resources is offered; it
                // only appears if that file exists.
                AddToRecentFiles(StringResources.GetString(86845), queue);
                return;
            }

            StreamReader inFile = File.OpenText(recentFilesPath);
            string svalue = inFile.ReadLine();
            // Lines are fed in file order, one entry per line, each filtered by AddToRecentFiles.
            while (svalue != null) {
                AddToRecentFiles(svalue, queue);
                svalue = inFile.ReadLine();
            }
            inFile.Close();
        }

        /// <summary>
        /// Добавляет в очередь 
        /// </summary>
        void AddToRecentFiles(string value, AnimationEngine queue) {
            string entry = value;
            // An entry may carry a second, comma-separated component after the path; only the
            // first is treated as the file.
            string[] scomponents = entry.Split(new char[1] { ',' });
            string instr = scomponents[0];
            string dirname = Path.GetDirectoryName(instr);
            string current_path;
            // Bare names are checked against the templates folder.
            if (string.IsNullOrEmpty(dirname)) {
                current_path = Path.Combine(TimelineGlobals.Preferences.TemplatesPath, instr);
            } else {
                current_path = instr;
            }

            // Entries whose file does not exist are dropped without notice.
            if (!File.Exists(current_path)) {
                return;
            }

            if (!string.IsNullOrEmpty(dirname)) {
                // A case-insensitive match with the templates folder shortens the entry to its
                // file name. For example, "C:\T\a.anim,5" with templates path "C:\T" becomes
                // "a.anim", then the resource separator, then "5", and "C:\T\a.anim" alone becomes
                // "a.anim". Entries in other folders, and bare names, keep their original text.
                if (string.Compare(TimelineGlobals.Preferences.TemplatesPath, dirname, true) == 0) {
                    entry = scomponents.Length > 1 ? Path.GetFileName(instr) + StringResources.GetString(86872) + scomponents[1] : Path.GetFileName(instr);
                }
            }

            // The possibly shortened text is handed to the queue's New.
            queue.New(entry);
        }

        private void SaveRecentFiles(AnimationEngine queue) {
            // Any failure while writing the list is swallowed, so closing the form goes on without
            // the recent-files file.
            try {
                string recentFilesPath = Path.Combine(EditorSession.LastMessage, recentFilesFileName);
                StreamWriter outFile = File.CreateText(recentFilesPath);
                // Items are written from the last index down to 0; each line is formatted from a
                // resource pattern with the item's text and the value GetItemValue returns for it.
                for (int pos = queue.Count - 1; pos >= 0; pos--) {
                    outFile.WriteLine(string.Format(StringResources.GetString(86875), queue[pos].ToString(), queue.GetItemValue(queue[pos].ToString()))); 
                }

                outFile.Close();
            } catch { }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e) {
            // The recent list is written before the save prompt and before the tracks are reset.
            this.SaveRecentFiles(animationEngine);

            if (this.TracksEditor.TrackControl.TracksSource.HasChanged) {
                //User want to save changes? 
                if (XtraMessageBox.Show(StringResources.GetString(86768),
                    StringResources.GetString(8104), System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes) {
                    SaveTracks();
                }
            }
            // Passing true forwards UI refresh to SelectionChanged while the track set is torn
            // down.
            ResetTracks(true);

            // User settings, including the current skin name, are saved to a file in the same
            // folder as the recent list.
            string fileName = Path.Combine(EditorSession.LastMessage, StringResources.GetString(6945));

            Licensing.Program.UserSettings.SkinStyle = LookAndFeelComponent.LookAndFeel.SkinName;
            Licensing.Program.UserSettings.SaveToFile(fileName);

            // Finish runs last, after the tracks have been reset and the settings saved.
            TracksEditor.Finish();
        }
        
        private void OnCreateVideoClick(object sender, ItemClickEventArgs e) {
            // Preference images are cleared before the dialog opens, so it starts with an empty
            // image set.
            Lorbefen.MediaGis.Core.Globals.Preferences.Images.Clear();

            using (Dialogs.Frm_CreateVideo cf = new Dialogs.Frm_CreateVideo()) {
                cf.EnterDialog(false);
            }
        }

        private void OnAddText2SpeechClick(object sender, ItemClickEventArgs e) {
            using (Dialogs.Frm_Text2SpeechTrackItem stfrm = new Dialogs.Frm_Text2SpeechTrackItem()) {
                stfrm.EnterDialog();
            }
        }

        private void OnActivateDefaultActionClick(object sender, ItemClickEventArgs e) {
            ActivateDefaultAction();
        }

        private void ActivateDefaultAction() {
            // Pending commander state is cleared and every shape reselected, so the action works
            // on the whole frame.
            currentFrameContainer.Commander.Clear();
            currentFrameContainer.CurrentFrameControl.Selection.Clear();
            currentFrameContainer.CurrentFrameControl.SelectAll();
            // An already active DefaultAction is reused; otherwise a new one is started. Either
            // way its sizer is realigned to the fresh selection.
            DefaultAction defaultAction = currentFrameContainer.Commander.DefaultAction as DefaultAction;
            if (defaultAction == null) {
                defaultAction = new DefaultAction();
                currentFrameContainer.Commander.RunAction(defaultAction);
            }
            defaultAction.UpdateSizerPos();
        }

        private void OnReshapeClick(object sender, ItemClickEventArgs e) {
            ActivateReshapeAction();
        }

        private void ActivateReshapeAction() {
            currentFrameContainer.Commander.Clear();
            currentFrameContainer.CurrentFrameControl.Selection.Clear();
            currentFrameContainer.CurrentFrameControl.SelectAll();
            // Unlike the default action, the first shape is picked only when a new reshape action
            // is started; an already active one keeps its state.
            ReshapeShapeAction reshapeShapeAction = currentFrameContainer.Commander.DefaultAction as ReshapeShapeAction;
            if (reshapeShapeAction == null) {
                reshapeShapeAction = new ReshapeShapeAction();
                currentFrameContainer.Commander.RunAction(reshapeShapeAction);
                SelectFirstShape();
            }
        }

        private void SelectFirstShape() {
            // Walks records in the order GetAllRecords returns and stops at the first one that
            // loads to a shape.
            List<int> records = CurrentFrameContainer.CurrentFrameLayer.GetAllRecords();

            foreach (int rec in records) {
                BaseShape shape = CurrentFrameContainer.CurrentFrameLayer.LoadShape(rec);

                if (shape != null) {
                    double setX, setY;
                    // The shape's centroid, converted from real to screen coordinates, is where a
                    // left click is simulated.
                    shape.Centroid(out setX, out setY);

                    System.Windows.Forms.MouseButtons mb = System.Windows.Forms.MouseButtons.Left;
                    PointReal point = new PointReal(setX, setY);
                    System.Drawing.Point p = currentFrameContainer.CurrentFrameControl.Grapher.RealToPoint(point);

                    // A single left click with zero wheel delta, carrying both the screen and the
                    // real coordinates.
                    MouseEventArgs2D mb2d = new MouseEventArgs2D(mb, 1, 0, p.X, p.Y, point.X, point.Y);

                    // The click goes through the commander, so the running action handles it like
                    // a real mouse press on the shape.
                    currentFrameContainer.Commander.MapControl_MouseDown(currentFrameContainer.CurrentFrameControl, mb2d);
                    break;
                }
            }
        }

        private void ResetTracks(bool refreshUI) {
            // The selection is cleared and announced before the commanders and the source are
            // cleared.
            this.TracksEditor.TrackControl.Selection.Clear();
            SelectionChanged(refreshUI);

            currentFrameContainer.Commander.Clear();
            TracksEditor.Commander.Clear();
            // The old source is closed and the storage reset before default tracks are added.
            TracksEditor.TrackControl.TracksSource.Close();

            MemSourceStorage ms = TracksEditor.Storage as MemSourceStorage;
            ms.New();
            // Track numbers are 1-based: with a DefaultTrackCount of 3, the format resource
            // receives 1, 2 and 3.
            for (int i = 0; i < TracksEditor.TrackControl.TracksSource.DefaultTrackCount; i++) {
                TracksEditor.AddTrack(string.Format(StringResources.GetString(86890), i + 1));
            }
            this.TracksEditor.TimelineRuler.CurrentFrame = 0;
            this.TracksEditor.TrackControl.Repaint();
            this.currentFrameContainer.CurrentFrameControl.Repaint();
        }

        private void OnEditTransitionClick(object sender, ItemClickEventArgs e) {
            Track track;
            int ti;
            TrackItem trackItem = TracksEditor.TrackControl.GetCurrentOneSelectedTrackItem(out track, out ti);
            // Only image, GIF, video and video-with-audio items take transitions; anything else,
            // including a null item, returns.
            if (!(trackItem is VideoTimeline.TrackItems.ImageTrackItem) && !(trackItem is VideoTimeline.TrackItems.GifTrackItem) &&
                !(trackItem is VideoTimeline.TrackItems.VideoTrackItem) && !(trackItem is VideoTimeline.TrackItems.VideoAudioTrackItem))
                return;
            using (Dialogs.Frm_SelectTransition trfm = new Dialogs.Frm_SelectTransition()) {
                if (trackItem is VideoTimeline.TrackItems.VideoAudioTrackItem) {
                    // A video-with-audio item is a group, and the transition is applied to its
                    // first child item.
                    trackItem = ((VideoTimeline.TrackItems.GroupTrackItem)trackItem).TrackItems[0];
                }

                // The track, item index and frame rate are passed so the dialog can place the
                // transition in time.
                trfm.EnterDialog(trackItem as BaseTrackItem, track, ti, TracksEditor.TrackControl.TracksSource.FrameRate, false);
            }
        }

        private void OnVideoParametersClick(object sender, ItemClickEventArgs e) {
            using (Dialogs.Frm_VideoParameters tracksSourceParametersForm = new Dialogs.Frm_VideoParameters()) {
                tracksSourceParametersForm.EnterDialog(TracksEditor.TrackControl.TracksSource);
            }
        }

        private void OnPreferencesClick(object sender, ItemClickEventArgs e) {
            using (Dialogs.Frm_Preferences applicationPreferencesForm = new Dialogs.Frm_Preferences()) {
                applicationPreferencesForm.EnterDialog();
            }
        }

        private void OnGoToRulerSelectionStartClick(object sender, ItemClickEventArgs e) {
            // Each ruler command goes through FilterAttributeReader and then repaints the track
            // control to show the result.
            FilterAttributeReader.GoToRulerSelectionStart(TracksEditor.TimelineRuler);
            this.TracksEditor.TrackControl.Repaint();
        }

        private void OnGoToRulerSelectionEndClick(object sender, ItemClickEventArgs e) {
            FilterAttributeReader.GoToRulerSelectionEnd(TracksEditor.TimelineRuler);
            this.TracksEditor.TrackControl.Repaint();
        }

        private void OnZoomToRulerSelectionClick(object sender, ItemClickEventArgs e) {
            FilterAttributeReader.ZoomToRulerSelection(TracksEditor.TimelineRuler);
            this.TracksEditor.TrackControl.Repaint();
        }

        private void OnZoomToWholeProjectClick(object sender, ItemClickEventArgs e) {
            FilterAttributeReader.ZoomToWholeProject(TracksEditor.TimelineRuler);
            this.TracksEditor.TrackControl.Repaint();
        }

        private void OnSelectItemsInRulerSelectionClick(object sender, ItemClickEventArgs e) {
            FilterAttributeReader.SelectItemsInRulerSelection(TracksEditor.TimelineRuler);
            this.TracksEditor.TrackControl.Repaint();
        }

        private void OnAddItemsInRulerSelectionClick(object sender, ItemClickEventArgs e) {
            FilterAttributeReader.AddItemsInRulerSelection(TracksEditor.TimelineRuler);
            this.TracksEditor.TrackControl.Repaint();
        }

        private void OnClearRulerSelectionClick(object sender, ItemClickEventArgs e) {
            // Only the ruler selection is cleared; the track control is not repainted here.
            this.TracksEditor.TimelineRuler.ClearSelection();
        }

        private void OnImportTracksClick(object sender, ItemClickEventArgs e) {
            // exportDialog is used here to pick the file to import.
            if (exportDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            FilterAttributeReader.ImportTracks(TracksEditor.TrackControl.TracksSource, exportDialog.FileName);
        }

        private void OnAddTextTrackClick(object sender, ItemClickEventArgs e) {
            using (Dialogs.Frm_TextTrackitem tfrm = new Dialogs.Frm_TextTrackitem()) {
                tfrm.EnterDialog(true);
            }
        }

        private void OnTextEffectGalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // Text effects need a selected shape; with none, the click is ignored.
            if (currentFrameContainer.CurrentFrameControl.Selection.Count == 0)
                return;

            bool bSuccess;
            GalleryBuilder.ApplyTextEffects(CurrentFrameContainer.CurrentFrameControl, e, out bSuccess);
            // GetBackOnEscKey is called only when the effect was applied.
            if (bSuccess)
            {
                GetBackOnEscKey();
            }
        }
    }
}
