namespace Animator
{
    using System;
    using System.IO;
    using System.Drawing;

    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;

    using VideoTimeline;
    using VideoTimeline.MemCad;
    using VideoTimeline.Engine;
    using VideoTimeline.TracksCore;
    using VideoTimeline.TrackItems;
    using VideoTimeline.MediaDraw.Shapes;

    using Lorbefen.MediaGis.Core;

    using Licensing;

    
    partial class MainForm
    {
        /// <summary>
        /// Handles Paste operations
        /// </summary>
        /// <remarks>
        /// Pastes the image or the TrackItems held in the clipboard
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPasteClick(object sender, ItemClickEventArgs e)
        {
            //if TrackControl is not the one on focus don't do anything
            if (!TracksEditor.TrackControl.Focused)
                return;

            IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
            //If there is nothing to paste  we have nothing to do
            if (data == null) return;
            // Start position for pasted track items: the ruler selection start, or zero when
            // nothing is selected.
            TimeSpan overrideStart = TracksEditor.TimelineRuler.SelectionStart != TimeSpan.Zero ? TracksEditor.TimelineRuler.SelectionStart : TimeSpan.Zero;

            // A bitmap in the clipboard takes priority over track items held there.
            if (data.GetDataPresent(DataFormats.Bitmap))//If there is an image in the clipboard paste it
            {
                // The bitmap is disposed once it has been saved, and the dialog works from the
                // file on disk.
                using (Bitmap bitmapImage = (Bitmap)data.GetData(DataFormats.Bitmap, true))
                {
                    // The name is the temp file name without its extension, plus a timestamp, plus
                    // ".bmp", placed in MediaPath; for example "tmp1A2B.tmp" becomes "tmp1A2B"
                    // followed by the timestamp and ".bmp". GetTempFileName also creates an empty
                    // file in the temp folder.
                    string imgPath = Path.Combine(TimelineGlobals.Preferences.MediaPath, Path.GetFileName(Path.ChangeExtension(Path.GetTempFileName(), null) + string.Format("{0:yyyyMMdd-mmhhss}", DateTime.Now) + ".bmp"));
                    // Saved before the dialog opens so that the dialog receives a path to an
                    // existing file.
                    bitmapImage.Save(imgPath, System.Drawing.Imaging.ImageFormat.Bmp);
                    using (Animator.Dialogs.Frm_ImageTrackItem frmImage = new Animator.Dialogs.Frm_ImageTrackItem())
                    {
                        frmImage.EnterDialog(imgPath);
                    }
                }
            }
            else  //Else normal paste from the trackcontrol 
                TracksEditor.TrackControl.Undo.PasteFromClipboard(overrideStart);
        }

        /// <summary>
        /// Delete the selected items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeleteClick(object sender, ItemClickEventArgs e)
        {
            //if TrackControl is not the one on focus don't do anything
            if (!this.TracksEditor.TrackControl.Focused || this.TracksEditor.TrackControl.Selection.Count == 0)
                return;

            // The undelete record has to be taken while the selection still holds the items, so it
            // must run before DeleteSelection; reversing the two would leave Undo nothing to
            // restore.
            this.TracksEditor.TrackControl.Undo.UndeleteFromSelection();
            this.TracksEditor.TrackControl.Selection.DeleteSelection();
            this.TracksEditor.TrackControl.Repaint();
        }

        /// <summary>
        /// Undo operations
        /// </summary>
        /// <remarks>Undo operation for all the changes made to the track control (paste, undelete, etc)</remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUndoClick(object sender, ItemClickEventArgs e)
        {
            // Undo and Redo are separate objects on the track control, and each call is followed
            // by a repaint so the result shows.
            this.TracksEditor.TrackControl.Undo.Undo();
            this.TracksEditor.TrackControl.Repaint();
        }

        /// <summary>
        /// Redo operations
        /// </summary>
        /// <remarks>Redo operation for all the changes made to the track control (paste, undelete, etc)</remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRedoClick(object sender, ItemClickEventArgs e)
        {
            this.TracksEditor.TrackControl.Redo.Redo();
            this.TracksEditor.TrackControl.Repaint();

        }
        /// <summary>
        /// Opens the appropriate editor based on selection
        /// If there is a single track item selected then the appropriate editor is opened
        /// </summary>
        public void EditSelection()
        {
            int index;
            Track track;
            // Null unless exactly one track item is selected, in which case no editor opens.
            TrackItem trackItem = this.TracksEditor.TrackControl.GetCurrentOneSelectedTrackItem(out track, out index);
            if (trackItem == null) return;

            if (trackItem is AnimatorTrackItem)
            {
                Cursor.Current = Cursors.WaitCursor;

                using (Animator.MediaDrawEditor.Frm_AnimatorEditor frmAnimatorEditorForm = new Animator.MediaDrawEditor.Frm_AnimatorEditor())
                {
                    // The main form's GeneralError handler is detached while the animator editor
                    // is open, so errors raised inside the editor do not reach it, and it is
                    // reattached once EnterDialog returns.
                    Globals.Preferences.GeneralError -= Preferences_GeneralError;
                    DialogResult result = frmAnimatorEditorForm.EnterDialog(TracksEditor.TimelineRuler, track, index, (trackItem as AnimatorTrackItem));
                    Globals.Preferences.GeneralError += Preferences_GeneralError;
                    if (result == DialogResult.OK)
                    {
                        // The repaint and the preview refresh happen only when the animator editor
                        // returns OK.
                        this.TracksEditor.TrackControl.Repaint();
                        // Must notify preview editor to change cuts
                        SelectionChanged(false);
                    }
                }
            }
           
            else if (trackItem is VideoAudioTrackItem || trackItem is VideoTrackItem)
            {
                // The previous value is saved so that it can be restored on both exit paths below,
                // on cancel and on accept.
                bool backupAllowGuiActions = EditorSession.IsEnabled;
                EditorSession.IsEnabled = false; // to prevent execution of shared commands


                using (Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector frmInspector = new Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector())
                {
                    // The field is what CadPreviewEditor returns, so code reached through the
                    // inspector sees this temporary drawing while the dialog is open.
                    memoryCache = new MemoryCad();

                    memoryCache.New();

                    memoryCache.CoordSystem = CoordSystem.Planar;
                    memoryCache.CoordUnits = CoordUnits.m;
                    memoryCache.Bounds = RectReal.Invalid;
                    memoryCache.AerialViewLayerName = string.Empty;
                    // AddLayer returns the index of the new layer, and CurrentLayerName must match
                    // the name given here so that shapes go to the same layer.
                    var layer = memoryCache.Layers[memoryCache.AddLayer("Static", null)];
                    memoryCache.CurrentLayerName = "Static";

                    VideoTrackItem videoTrackItem = null;
                    if (trackItem is VideoAudioTrackItem)
                    {
                        // A combined video and audio item is edited through its first child, which
                        // is expected to be the VideoTrackItem.
                        videoTrackItem = (trackItem as VideoAudioTrackItem).TrackItems[0] as VideoTrackItem;
                    }
                    else if (trackItem is VideoTrackItem)
                    {
                        videoTrackItem = trackItem as VideoTrackItem;
                    }
                    // The id returned here is the only handle used to read the edited shape back
                    // from the layer after the dialog closes.
                    int idInDab = layer.AddShape(videoTrackItem.ImageShape);


                    //if user cancels then return
                    if (frmInspector.EnterDialog(currentFrameContainer.Commander, layer, idInDab, true) != DialogResult.OK)
                    {
                        // Restored before the early return, because the line at the end of the
                        // block is not reached on cancel.
                        EditorSession.IsEnabled = backupAllowGuiActions;
                        return;
                    }

                    // The edited shape is reloaded from the layer by id rather than taken from the
                    // original reference, then its bounds are recomputed against the current
                    // frame's grapher before it is stored back.
                    MediaImageShape imageShape = layer.LoadShape(idInDab) as MediaImageShape;
                    imageShape.UpdateBounds(currentFrameContainer.CurrentFrameControl.Grapher);
                    videoTrackItem.ImageShape = imageShape;
                    // Writing the item back at the same index is what makes the track pick up the
                    // new shape.
                    track.UpdateTrackItem(index, trackItem);

                    // Cleared after a committed edit so that CadPreviewEditor no longer returns
                    // this drawing.
                    memoryCache = null;

                    // Must notify preview editor to change cuts
                    SelectionChanged(false);
                }

                // Restores the flag after an accepted edit.
                EditorSession.IsEnabled = backupAllowGuiActions;// restore the flag to allow actions
                return;
            }
            else if (trackItem is ImageTrackItem)
            {
                bool backupAllowGuiActions = EditorSession.IsEnabled;
                EditorSession.IsEnabled = false; // to prevent execution of shared commands


                using (Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector frmInspector = new Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector())
                {
                    memoryCache = new MemoryCad();

                    memoryCache.New();

                    memoryCache.CoordSystem = CoordSystem.Planar;
                    memoryCache.CoordUnits = CoordUnits.m;
                    memoryCache.Bounds = RectReal.Invalid;
                    memoryCache.AerialViewLayerName = string.Empty;
                    var layer = memoryCache.Layers[memoryCache.AddLayer("Static", null)];
                    memoryCache.CurrentLayerName = "Static";

                    int idInDab = layer.AddShape((trackItem as ImageTrackItem).ImageShape);


                    //if user cancels then return
                    if (frmInspector.EnterDialog(currentFrameContainer.Commander, layer, idInDab, true) != DialogResult.OK)
                    {
                        EditorSession.IsEnabled = backupAllowGuiActions;
                        return;
                    }

                    MediaImageShape imageShape = layer.LoadShape(idInDab) as MediaImageShape;
                    imageShape.UpdateBounds(currentFrameContainer.CurrentFrameControl.Grapher);
                    (trackItem as ImageTrackItem).ImageShape = imageShape;
                    track.UpdateTrackItem(index, trackItem);

                    memoryCache = null;

                    // Must notify preview editor to change cuts
                    SelectionChanged(false);
                }

                EditorSession.IsEnabled = backupAllowGuiActions;// restore the flag to allow actions
                return;
            }
            else if (trackItem is GifTrackItem)
            {
                bool backupAllowGuiActions = EditorSession.IsEnabled;
                EditorSession.IsEnabled = false; // to prevent execution of shared commands


                using (Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector frmInspector = new Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector())
                {
                    memoryCache = new MemoryCad();

                    memoryCache.New();

                    memoryCache.CoordSystem = CoordSystem.Planar;
                    memoryCache.CoordUnits = CoordUnits.m;
                    memoryCache.Bounds = RectReal.Invalid;
                    memoryCache.AerialViewLayerName = string.Empty;
                    var layer = memoryCache.Layers[memoryCache.AddLayer("Static", null)];
                    memoryCache.CurrentLayerName = "Static";

                    int idInDab = layer.AddShape((trackItem as GifTrackItem).ImageShape);


                    //if user cancels then return
                    if (frmInspector.EnterDialog(currentFrameContainer.Commander, layer, idInDab, true) != DialogResult.OK)
                    {
                        EditorSession.IsEnabled = backupAllowGuiActions;
                        return;
                    }

                    MediaAnimatedGifShape animatedGifShape = layer.LoadShape(idInDab) as MediaAnimatedGifShape;
                    animatedGifShape.UpdateBounds(currentFrameContainer.CurrentFrameControl.Grapher);
                    (trackItem as GifTrackItem).ImageShape = animatedGifShape;
                    track.UpdateTrackItem(index, trackItem);

                    memoryCache = null;

                    // Must notify preview editor to change cuts
                    SelectionChanged(false);
                }

                EditorSession.IsEnabled = backupAllowGuiActions;// restore the flag to allow actions
                return;
            }
            else if (trackItem is MultilineTextTrackItem)
            {
                bool backupAllowGuiActions = EditorSession.IsEnabled;
                EditorSession.IsEnabled = false; // to prevent execution of shared commands
                using (Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector frmInspector = new Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector())
                {
                    memoryCache = new MemoryCad();

                    memoryCache.CoordSystem = CoordSystem.Planar;
                    memoryCache.CoordUnits = CoordUnits.m;
                    memoryCache.Bounds = RectReal.Invalid;
                    memoryCache.AerialViewLayerName = string.Empty;
                    var layer = memoryCache.Layers[memoryCache.AddLayer("Static", null)];
                    memoryCache.CurrentLayerName = "Static";

                    int idInDab = layer.AddShape((trackItem as MultilineTextTrackItem).TextShape);


                    //if user cancels then return
                    if (frmInspector.EnterDialog(currentFrameContainer.Commander, layer, idInDab, true) != DialogResult.OK)
                    {
                        EditorSession.IsEnabled = backupAllowGuiActions;
                        return;
                    }

                    // Text shapes are stored back as loaded, without a bounds update.
                    MediaTextExShape mediaTextExShape = layer.LoadShape(idInDab) as MediaTextExShape;
                    (trackItem as MultilineTextTrackItem).TextShape = mediaTextExShape;
                    track.UpdateTrackItem(index, trackItem);

                    memoryCache = null;

                    // Must notify preview editor to change cuts
                    SelectionChanged(false);
                }

                EditorSession.IsEnabled = backupAllowGuiActions;// restore the flag to allow actions
                return;
            }
            else if (trackItem is SubtitlesTrackItem)
            {
                bool backupAllowGuiActions = EditorSession.IsEnabled;
                EditorSession.IsEnabled = false; // to prevent execution of shared commands
                using (Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector frmInspector = new Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector())
                {
                    memoryCache = new MemoryCad();

                    memoryCache.CoordSystem = CoordSystem.Planar;
                    memoryCache.CoordUnits = CoordUnits.m;
                    memoryCache.Bounds = RectReal.Invalid;
                    memoryCache.AerialViewLayerName = string.Empty;
                    var layer = memoryCache.Layers[memoryCache.AddLayer("Static", null)];
                    memoryCache.CurrentLayerName = "Static";

                    int idInDab = layer.AddShape((trackItem as SubtitlesTrackItem).TextShape);


                    //if user cancels then return
                    if (frmInspector.EnterDialog(currentFrameContainer.Commander, layer, idInDab, true) != DialogResult.OK)
                    {
                        EditorSession.IsEnabled = backupAllowGuiActions;
                        return;
                    }

                    MediaTextExShape mediaTextExShape = layer.LoadShape(idInDab) as MediaTextExShape;
                    (trackItem as SubtitlesTrackItem).TextShape = mediaTextExShape;
                    track.UpdateTrackItem(index, trackItem);

                    memoryCache = null;

                    // Must notify preview editor to change cuts
                    SelectionChanged(false);
                }

                EditorSession.IsEnabled = backupAllowGuiActions;// restore the flag to allow actions
                return;
            }
        }

        /// <summary>
        /// Null before any inspector edit and after a committed one; during an inspector session it
        /// holds the temporary drawing built in EditSelection.
        /// </summary>
        public MemoryCad CadPreviewEditor
        {
            get { return this.memoryCache; }
        }

        /// <summary>
        /// Edit action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEditClick(object sender, ItemClickEventArgs e)
        {
            EditSelection();
        }

        private void OnGalleryItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            // The brush and pen style is applied to the frame control before any timeline item is
            // checked, so it takes effect even when no track item is selected.
            GalleryBuilder.ApplyBrushPenStyle(this.currentFrameContainer.CurrentFrameControl, e);

            string shapeFullId;
            int shapeId;
            BaseShape selectedShape = this.currentFrameContainer.CurrentFrameControl.GetCurrentOneSelectedShape(out shapeFullId, out shapeId);

            VideoTimeline.TracksCore.Track track;
            // The out value overwrites shapeId with the item's index in its track, and from here
            // on that index is what UpdateTrackItem receives.
            VideoTimeline.TrackItems.TrackItem trackItem = this.TracksEditor.TrackControl.GetCurrentOneSelectedTrackItem(out track, out shapeId);
            if (trackItem == null) return;

            //Update selected shape in timeline Track item
            if (selectedShape is MediaTextExShape && trackItem is MultilineTextTrackItem)
            {
                (trackItem as MultilineTextTrackItem).TextShape = selectedShape as MediaTextExShape;
                track.UpdateTrackItem(shapeId, trackItem);
                this.currentFrameContainer.CurrentFrameControl.Repaint();
            }
            else if (selectedShape is MediaTextExShape && trackItem is SubtitlesTrackItem)
            {
                (trackItem as SubtitlesTrackItem).TextShape = selectedShape as MediaTextExShape;
                track.UpdateTrackItem(shapeId, trackItem);
                this.currentFrameContainer.CurrentFrameControl.Repaint();
            }
        }

        /// <summary>
        /// Refreshes the current frame after a size change and updates the status caption
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnFrameContainerResize(object sender, EventArgs e)
        {
            // Any pending frame update is cancelled before the size change is applied, so it is
            // not drawn at the old size.
            CurrentFrameContainer.CurrentFrameControl.CancelUpdate();

            CurrentFrameContainer.CurrentFrameControlSizeChanged();

            UpdateCaption(); 
        }

        /// <summary>
        /// Shows the licence state in the status item
        /// </summary>
        internal void UpdateCaption()
        {
            // The message box is shown in addition to the caption update below, not instead of it.
            if (Licensing.Program.CurrentLicenseStatus == ShapeFlags.Grouped)
            {
                XtraMessageBox.Show(StringResources.GetString(86387));
            }
            if (Licensing.Program.IsLicenseValid)
            {
                // When the licence is valid the caption shows the licence level and email, and the
                // method stops here.
                StatusItem.Caption = string.Format(StringResources.GetString(86579), Licensing.Program.LicenseLevel, Licensing.Program.LicenseEmail);
                return;
            }
            // Fallback caption when the licence is not valid.
            StatusItem.Caption = StringResources.GetString(86638);
        }

        #region Preview to Create Video

         /// <summary>
        /// Open Frm_CreateVideo to create video
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviewVideoClick(object sender, ItemClickEventArgs e)
        {
            // The image list is emptied before the preview dialog opens, so it starts from an
            // empty list.
            Globals.Preferences.Images.Clear();
            using (Animator.Dialogs.Frm_CreateVideo frmCreateVideo = new Animator.Dialogs.Frm_CreateVideo())
            {
                frmCreateVideo.EnterDialog(true);
            }
        }

        #endregion Preview to Create Video

        #region TransitionEffect
        /// <summary>
        /// 
        /// Transition Effect
        ///     Represent TransitionEffect window.
        ///     
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectTransitionClick(object sender, ItemClickEventArgs e)
        {
            int index;
            VideoTimeline.TracksCore.Track track;
            VideoTimeline.TrackItems.TrackItem trackItem = this.TracksEditor.TrackControl.GetCurrentOneSelectedTrackItem(out track, out index);
            // Only image, gif, video and combined video and audio items accept transitions; a null
            // item also returns here, since "is" is false for null.
            if (!(trackItem is ImageTrackItem) && !(trackItem is GifTrackItem) && !(trackItem is VideoTrackItem) && !(trackItem is VideoAudioTrackItem)) return;
            using (Animator.Dialogs.Frm_SelectTransition frmSelectTransition = new Animator.Dialogs.Frm_SelectTransition())
            {
                if (trackItem is VideoAudioTrackItem)
                {
                    // For a combined item the transition is applied to its first child.
                    trackItem = (trackItem as VideoAudioTrackItem).TrackItems[0];
                }

                // The tracks' frame rate is passed so that the dialog can work in frames.
                frmSelectTransition.EnterDialog(trackItem as BaseTrackItem, track, index, this.TracksEditor.TrackControl.TracksSource.FrameRate, true);
            }
        }

        #endregion TransitionEffect

        #region VideoAudioTrackItem 

        /// <summary> 
        /// 
        /// Video Audio Track Item
        ///     Create a new video and audio item in timeline.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnVideoAudioItemClick(object sender, ItemClickEventArgs e)
        {
            using (Animator.Dialogs.Frm_VideoAudioTrackItem frmVideoAudioTrackItem = new Animator.Dialogs.Frm_VideoAudioTrackItem())
            {
                
                frmVideoAudioTrackItem.EnterDialog();
            }
        }

        #endregion VideoAudioTrackItem

        #region AnimatorTrackItem

        /// <summary>
        /// Starts moving the given track item and shows a hint on the timeline ruler.
        /// </summary>
        /// <param name="track"></param>
        /// <param name="itemIndex"></param>
        private void StartMovingWithHint(Track track, int itemIndex)
        {
            // Operation mode
            this.TracksEditor.Commander.Clear();
            ((VideoTimeline.CommanderCore.TrackDefaultAction)this.TracksEditor.Commander.DefaultAction).AutoStartMoving(track, itemIndex);

            // Show tooltip
            TimelineRuler timelineRuler = this.TracksEditor.TimelineRuler;
            Size size = timelineRuler.ClientSize;
            // The point is the centre of the ruler's client area, and the tooltip is drawn 16
            // pixels right and down from it; for an 800 by 40 ruler the centre is (400, 20) and
            // the tooltip appears at (416, 36).
            Point pt = new Point(size.Width / 2, timelineRuler.ClientSize.Height / 2);
            timelineRuler.ToolTip.Show(StringResources.GetString(86689), timelineRuler, pt.X + 16, pt.Y + 16, timelineRuler.ToolTipInterval);
        }

        /// <summary>
        /// Create a new image item in timeline.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnImageItemClick(object sender, ItemClickEventArgs e)
        {
            using (Animator.Dialogs.Frm_ImageTrackItem frmImageTrackItem = new Animator.Dialogs.Frm_ImageTrackItem())
            {
                // An empty path opens the dialog with no preset image, unlike the paste path,
                // which passes the saved bitmap file.
                frmImageTrackItem.EnterDialog(string.Empty);
            }
        }

        #endregion AnimatorTrackItem

        #region Animator track item

        /// <summary>
        /// 
        /// Animator Track Item
        ///     Create a new animator item in timeline.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAnimatorItemClick(object sender, ItemClickEventArgs e)
        {

            using (Animator.Dialogs.Frm_AnimatorTrackItem frmAnimatorTrackItem = new Animator.Dialogs.Frm_AnimatorTrackItem())
            {
                frmAnimatorTrackItem.EnterDialog();
            }

        }
        #endregion Animator track item

        #region text track item

        /// <summary>
        /// 
        /// Text Track Item
        ///     Create a new text track item in timeline.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextItemClick(object sender, ItemClickEventArgs e)
        {
            using (Animator.Dialogs.Frm_TextTrackitem frmTextTrackItem = new Animator.Dialogs.Frm_TextTrackitem())
            {
                frmTextTrackItem.EnterDialog(false);
            }
        }
        #endregion text track item

        #region audio track item

        /// <summary>
        /// 
        /// Audio Track Item
        ///     Create a new audio track item in timeline.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAudioItemClick(object sender, ItemClickEventArgs e)
        {
            using (Animator.Dialogs.Frm_AudioTrackItem frmAudioTrackItem = new Animator.Dialogs.Frm_AudioTrackItem())
            {

                frmAudioTrackItem.EnterDialog();
            }
             
        }
        #endregion audio track item

        #region Insert empty
        /// <summary>
        /// Opens the tracks with an empty file name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnInsertEmptyClick(object sender, ItemClickEventArgs e)
        {
            // An empty file name is passed to OpenTracks in place of a file to load.
            OpenTracks(string.Empty);
        }

        #endregion Insert empty
    }
}
