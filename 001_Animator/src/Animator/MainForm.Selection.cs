/*
 * Refreshes the main form whenever the timeline selection changes, and implements cut and copy of
 * timeline items. SelectionChanged first calls CloseControl on the two transition pickers and
 * UpdateTrackItem on the image filter panel of the editor already in the splitter's second panel.
 * It returns there when the form is closing. Otherwise it sets the ribbon buttons and resets the
 * current frame's commander according to whether exactly one item is selected. It then reuses or
 * builds one UserControl_TrackItemEditor, puts a properties control for the selected item's type
 * into it, and sets the visibility of the properties, transition and image filter groups from
 * three flags. OnSelectionRefresh forwards an event to the same method, and the cut and copy
 * handlers act only when the track control has focus and a selection.
 */
using Animator.UserControls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using VideoTimeline;
using VideoTimeline.TracksCore;
using VideoTimeline.TrackItems;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;
using Lorbefen.MediaGis.Core;
using Licensing;

namespace Animator
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// With closing true, only the previous editor's transition and filter controls receive
        /// their close and update calls. Buttons, ribbon page and panel layout are left as they
        /// were.
        /// </summary>
        public void SelectionChanged(bool closing)
        {
            // At most one of these eight locals is assigned per call, by the branch that matches
            // the selected item's type. Each holds either the control found in the properties slot
            // or a new control that replaces it.
            UserControl_ImageTrackItem saveUserControlImageProperties = null;
            UserControl_GifTrackItem saveUserControlGifProperties = null;
            UserControl_AnimatorTrackItem saveUserControlAnimatorProperties = null;
            UserControl_VideoTrackItem saveUserControlVideoProperties = null;
            UserControl_AudioTrackItem saveUserControlAudioProperties = null;
            UserControl_TextTrackItem saveUserControlTextProperties = null;
            UserControl_SubtitlesTrackItem saveUserControlSubtitlesProperties = null;
            UserControl_Text2SpeechTrackItem saveUserControlText2SpeechProperties = null;
            // An editor is recognized only when it is the first control in Panel2. Any other
            // control there counts as no editor and is cleared when the editor is built further
            // down.
            UserControl_TrackItemEditor priorEditor =
                this.MainSplitter.Panel2.Controls.Count > 0 && this.MainSplitter.Panel2.Controls[0] is UserControl_TrackItemEditor ?
                (UserControl_TrackItemEditor)this.MainSplitter.Panel2.Controls[0] : null;
            if (priorEditor != null)
            {
                // The start transition group holds a single LayoutControlItem, added when the
                // editor was built, so slot 0 is cast straight to UserControl_SelectTransition. An
                // empty group yields null and is skipped.
                UserControl_SelectTransition userControlTransition = priorEditor.LayoutControlGroupTransitionStart.Count > 0 ? (UserControl_SelectTransition)((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupTransitionStart[0]).Control : null;
                if (userControlTransition != null)
                    userControlTransition.CloseControl();
                userControlTransition = priorEditor.LayoutControlGroupTransitionEnd.Count > 0 ? (UserControl_SelectTransition)((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupTransitionEnd[0]).Control : null;
                if (userControlTransition != null)
                    userControlTransition.CloseControl();
                // This runs while the filter panel still refers to the item that was selected
                // before. EnterControl later points it at the newly selected item, so the order
                // matters.
                UserControl_ImageFilterParams userControlImageFilterParams = priorEditor.LayoutControlImageFilter.Count > 0 ? (UserControl_ImageFilterParams)((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlImageFilter[0]).Control : null;
                if (userControlImageFilterParams != null)
                    userControlImageFilterParams.UpdateTrackItem();
            }
            // A closing form stops here, after its child controls have been given their close and
            // update calls.
            if (closing)
                return;
            // main frame
            this.editButton.Enabled = this.TracksEditor.TrackControl.Selection.SelectedCount == 1;
            // Every single-item action follows editButton. For example, one selected item enables
            // them all, while zero or two selected items disable them all.
            this.galleryItem.Enabled = this.editButton.Enabled;
            this.selectTransitionButton.Enabled = this.editButton.Enabled;
            this.editTransitionButton.Enabled = this.editButton.Enabled;
            this.reshapeButton.Enabled = this.editButton.Enabled;
            this.defaultActionButton.Enabled = this.editButton.Enabled;
            // Moving needs two or more items. With one item selected, the edit group is on and
            // move is off. With none selected, both are off.
            this.moveTrackItemsButton.Enabled = this.TracksEditor.TrackControl.Selection.SelectedCount > 1;
            // current frame
            this.currentFrameContainer.CurrentFrameControl.CurrentFramePreviewEditingPosition = this.editButton.Enabled;
            // Preview editing position and AccuDraw are available only while exactly one item is
            // selected, the same rule as editButton.
            this.currentFrameContainer.Commander.AccuDraw.Enabled = this.editButton.Enabled;
            // An Escape key press is fed into the commander's key handler as if it came from the
            // current frame control. Only then are the commander and the frame selection cleared,
            // so the Escape handling still sees the old state.
            this.currentFrameContainer.Commander.MapControl_KeyPress(this.currentFrameContainer.CurrentFrameControl, new KeyPressEventArgs(Convert.ToChar(Keys.Escape)));
            this.currentFrameContainer.Commander.Clear();
            this.currentFrameContainer.CurrentFrameControl.Selection.Clear();
            // current frame preview editing states
            this.CurrentFrameChanged();
            // show/hide property pages appropriately
            if (this.editButton.Enabled)
            {
                // When single selection is entered from another ribbon page, that page is
                // remembered and mainPage is shown. Example: the user is on page X and selects one
                // item, so previousPage becomes X. Deselecting then returns to X and nulls
                // previousPage. If another single item is selected while mainPage is already
                // showing, previousPage becomes null and deselecting stays on mainPage.
                if (this.Ribbon.SelectedPage != this.mainPage)
                {
                    this.previousPage = this.Ribbon.SelectedPage;
                    this.Ribbon.SelectedPage = this.mainPage;
                }
                else
                    this.previousPage = null;
            }
            else
				if (this.previousPage != null)
				{
					// The remembered page is restored only once. It is cleared at once, so a later
					// deselection does not switch pages again.
					this.Ribbon.SelectedPage = this.previousPage;
					this.previousPage = null;
				}
            // Both are "as" casts on the same DefaultAction, so at most one is non-null. They are
            // used only when zero or several items are selected.
            DefaultAction defaultAction = this.currentFrameContainer.Commander.DefaultAction as DefaultAction;
            ReshapeShapeAction reshapeShapeAction = this.currentFrameContainer.Commander.DefaultAction as ReshapeShapeAction;
            TrackControl trackControl = this.TracksEditor.TrackControl;
            // The editor is built only on the first call, or after Panel2 held something else.
            // Every later call reuses it. All four optional groups start hidden.
            if (priorEditor == null)
            {
                // Whatever control was in Panel2 is removed before the editor is added, because
                // only Controls[0] is read back on later calls.
                this.MainSplitter.Panel2.Controls.Clear();
                priorEditor = new UserControl_TrackItemEditor();
                priorEditor.LayoutControlGroupProperties.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                priorEditor.LayoutControlGroupTransitionStart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                priorEditor.LayoutControlGroupTransitionEnd.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                priorEditor.LayoutControlImageFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.MainSplitter.Panel2.Controls.Add(priorEditor);
                priorEditor.Dock = DockStyle.Fill;

                // Each group created here gets exactly one LayoutControlItem at index 0. Later
                // code reads the groups by [0] without a count check for the transitions and the
                // filter.
                UserControl_GalleryMediaCollection userControlMediaCollection = new UserControl_GalleryMediaCollection();
                DevExpress.XtraLayout.LayoutControlItem layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                layoutControlItem.Control = userControlMediaCollection;
                layoutControlItem.TextVisible = false;
                layoutControlItem.Text = StringResources.GetString(6006);
                priorEditor.LayoutControlGroupMediaCollection.Add(layoutControlItem);
                userControlMediaCollection.Dock = DockStyle.Fill;
                // The media collection is bound to TracksSource only at this point. Later
                // selection changes reuse the same binding.
                userControlMediaCollection.EnterControl(this.TracksEditor.TrackControl.TracksSource);

                // The start and end groups each get their own picker instance. The boolean last
                // argument of EnterControl later tells them apart: true for the start, false for
                // the end.
                UserControl_SelectTransition userControlTransition = new UserControl_SelectTransition();
                layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                layoutControlItem.Control = userControlTransition;
                layoutControlItem.TextVisible = false;
                layoutControlItem.Text = string.Empty;
                priorEditor.LayoutControlGroupTransitionStart.Add(layoutControlItem);

                userControlTransition = new UserControl_SelectTransition();
                layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                layoutControlItem.Control = userControlTransition;
                layoutControlItem.TextVisible = false;
                layoutControlItem.Text = string.Empty;
                priorEditor.LayoutControlGroupTransitionEnd.Add(layoutControlItem);

                // The image filter panel is created here once, and the start of each call reads it
                // back to call UpdateTrackItem on it.
                UserControl_ImageFilterParams userControlImageFilterParams = new UserControl_ImageFilterParams();
                layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                layoutControlItem.Control = userControlImageFilterParams;
                layoutControlItem.TextVisible = false;
                layoutControlItem.Text = string.Empty;
                priorEditor.LayoutControlImageFilter.Add(layoutControlItem);
            }
            // Layout is suspended on both the editor and the splitter, so the swaps and visibility
            // changes below take effect in one layout pass. The finally block resumes layout even
            // if a branch throws.
            priorEditor.SuspendLayout();
            this.MainSplitter.SuspendLayout();
            try
            {
                // These flags decide visibility at the end. anyTracks hides both transition
                // groups, haveImages hides the image filter, and notPlayableSelected hides the
                // properties. Video and image items leave all three false, so every group stays
                // visible.
                bool anyTracks = false, haveImages = false, notPlayableSelected = false;
                // determine if one and only one track item is selected
                if (trackControl.Selection.SelectedCount == 1)
                {
                    // A single selection opens the properties tab and makes it visible before its
                    // content is chosen.
                    priorEditor.TabbedControlGroup.SelectedTabPage = priorEditor.LayoutControlGroupProperties;
                    priorEditor.LayoutControlGroupProperties.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.CreatePreviewShapeEditor();
                    Track trackSelected; int trackItemSelected;
                    // The track and the item's index come back through out parameters.
                    // UpdateControl and EnterControl identify the item by these two values, not by
                    // the item object alone.
                    TrackItem trackItem = trackControl.GetCurrentOneSelectedTrackItem(out trackSelected, out trackItemSelected);
                    RectReal mapExtentRect = new RectReal(0, 0, trackControl.TracksSource.Width, trackControl.TracksSource.Height);
                    // create a video track item if necessary and save to-be-changed properties
                    if (trackItem is VideoAudioTrackItem || trackItem is VideoTrackItem)
                    {
                        // retain existing editor if possible
                        saveUserControlVideoProperties = priorEditor.LayoutControlGroupProperties.Count > 0 ? ((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupProperties[0]).Control as UserControl_VideoTrackItem : null;
                        // The existing control is kept when slot 0 already holds a video control.
                        // Otherwise the group is cleared and a new one is added. So moving from an
                        // image item to a video item replaces the control, while two video
                        // selections in a row reuse it.
                        if (saveUserControlVideoProperties == null)
                        {
                            priorEditor.LayoutControlGroupProperties.Clear();
                            saveUserControlVideoProperties = new UserControl_VideoTrackItem();
                            saveUserControlVideoProperties.Dock = DockStyle.Fill;
                            DevExpress.XtraLayout.LayoutControlItem layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                            layoutControlItem.Control = saveUserControlVideoProperties;
                            layoutControlItem.TextVisible = false;
                            layoutControlItem.Text = StringResources.GetString(6006);
                            priorEditor.LayoutControlGroupProperties.Add(layoutControlItem);
                        }
                        // The control is loaded from the selected track and index every time,
                        // whether it was just created or reused.
                        saveUserControlVideoProperties.UpdateControl(trackSelected, trackItemSelected);

                        // The video branch shows the transition groups itself. Because anyTracks
                        // stays false, the final block keeps them visible.
                        priorEditor.LayoutControlGroupTransitionStart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        UserControl_SelectTransition userControlTransition = (UserControl_SelectTransition)((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupTransitionStart[0]).Control;
                        // trackItem is passed through an "as" cast, so an item that does not
                        // derive from BaseTrackItem arrives as null. The frame rate goes to the
                        // start picker, which true selects.
                        userControlTransition.EnterControl(trackItem as BaseTrackItem, trackSelected, trackItemSelected, trackControl.TracksSource.FrameRate, true);

                        priorEditor.LayoutControlGroupTransitionEnd.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        userControlTransition = (UserControl_SelectTransition)((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupTransitionEnd[0]).Control;
                        // The same picker call with false targets the end transition group.
                        userControlTransition.EnterControl(trackItem as BaseTrackItem, trackSelected, trackItemSelected, trackControl.TracksSource.FrameRate, false);

                        priorEditor.LayoutControlImageFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        UserControl_ImageFilterParams userControlImageFilterParams = (UserControl_ImageFilterParams)((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlImageFilter[0]).Control;
                        // The filter panel is bound to the new item here. That is the binding
                        // whose values the next selection change pushes back through
                        // UpdateTrackItem.
                        userControlImageFilterParams.EnterControl(trackItem as BaseTrackItem, trackSelected, trackItemSelected);
                    }
                    // create an animator track item if necessary and save to-be-changed properties
                    else if (trackItem is AnimatorTrackItem)
                    {
                        // Animator items follow the same reuse or replace rule on slot 0, with
                        // their own control type.
                        saveUserControlAnimatorProperties = priorEditor.LayoutControlGroupProperties.Count > 0 ? ((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupProperties[0]).Control as UserControl_AnimatorTrackItem : null;
                        if (saveUserControlAnimatorProperties == null)
                        {
                            priorEditor.LayoutControlGroupProperties.Clear();
                            saveUserControlAnimatorProperties = new UserControl_AnimatorTrackItem();
                            saveUserControlAnimatorProperties.Dock = DockStyle.Fill;
                            DevExpress.XtraLayout.LayoutControlItem layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                            layoutControlItem.Control = saveUserControlAnimatorProperties;
                            layoutControlItem.TextVisible = false;
                            layoutControlItem.Text = StringResources.GetString(6006);
                            priorEditor.LayoutControlGroupProperties.Add(layoutControlItem);
                        }
                        saveUserControlAnimatorProperties.UpdateControl(trackSelected, trackItemSelected);
                        // With both flags set, animator items show only the properties group. The
                        // transition and filter groups are hidden at the end.
                        anyTracks = true;
                        haveImages = true;
                    }
                    // create an image track item if necessary and save to-be-changed properties
                    else if (trackItem is ImageTrackItem)
                    {
                        // Image items use the same slot 0 reuse rule with
                        // UserControl_ImageTrackItem.
                        saveUserControlImageProperties = priorEditor.LayoutControlGroupProperties.Count > 0 ? ((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupProperties[0]).Control as UserControl_ImageTrackItem : null;
                        if (saveUserControlImageProperties == null)
                        {
                            priorEditor.LayoutControlGroupProperties.Clear();
                            saveUserControlImageProperties = new UserControl_ImageTrackItem();
                            saveUserControlImageProperties.Dock = DockStyle.Fill;
                            DevExpress.XtraLayout.LayoutControlItem layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                            layoutControlItem.Control = saveUserControlImageProperties;
                            layoutControlItem.TextVisible = false;
                            layoutControlItem.Text = StringResources.GetString(6006);
                            priorEditor.LayoutControlGroupProperties.Add(layoutControlItem);
                        }
                        saveUserControlImageProperties.UpdateControl(trackSelected, trackItemSelected);

                        // Unlike the video branch, the transition groups are not made visible
                        // here. They become visible in the final block because anyTracks stays
                        // false.
                        UserControl_SelectTransition userControlTransition = (UserControl_SelectTransition)((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupTransitionStart[0]).Control;
                        userControlTransition.EnterControl(trackItem as BaseTrackItem, trackSelected, trackItemSelected, trackControl.TracksSource.FrameRate, true);
                        userControlTransition = (UserControl_SelectTransition)((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupTransitionEnd[0]).Control;
                        userControlTransition.EnterControl(trackItem as BaseTrackItem, trackSelected, trackItemSelected, trackControl.TracksSource.FrameRate, false);

                        // The image filter is shown and bound to the image item, as in the video
                        // branch.
                        priorEditor.LayoutControlImageFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        UserControl_ImageFilterParams userControlImageFilterParams = (UserControl_ImageFilterParams)((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlImageFilter[0]).Control;
                        userControlImageFilterParams.EnterControl(trackItem as BaseTrackItem, trackSelected, trackItemSelected);
                    }
                    // create a gif track item if necessary and save to-be-changed properties
                    else if (trackItem is GifTrackItem)
                    {
                        // GIF items reuse or replace slot 0 with the GIF control.
                        saveUserControlGifProperties = priorEditor.LayoutControlGroupProperties.Count > 0 ? ((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupProperties[0]).Control as UserControl_GifTrackItem : null;
                        if (saveUserControlGifProperties == null)
                        {
                            priorEditor.LayoutControlGroupProperties.Clear();
                            saveUserControlGifProperties = new UserControl_GifTrackItem();
                            saveUserControlGifProperties.Dock = DockStyle.Fill;
                            DevExpress.XtraLayout.LayoutControlItem layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                            layoutControlItem.Control = saveUserControlGifProperties;
                            layoutControlItem.TextVisible = false;
                            layoutControlItem.Text = StringResources.GetString(6006);
                            priorEditor.LayoutControlGroupProperties.Add(layoutControlItem);
                        }
                        saveUserControlGifProperties.UpdateControl(trackSelected, trackItemSelected);
                        // As for animator items, only the properties group remains visible for GIF
                        // items.
                        anyTracks = true;
                        haveImages = true;
                    }
                    // create an audio track item if necessary and save to-be-changed properties
                    else if (trackItem is AudioTrackItem)
                    {
                        // Audio items reuse or replace slot 0 with the audio control.
                        saveUserControlAudioProperties = priorEditor.LayoutControlGroupProperties.Count > 0 ? ((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupProperties[0]).Control as UserControl_AudioTrackItem : null;
                        if (saveUserControlAudioProperties == null)
                        {
                            priorEditor.LayoutControlGroupProperties.Clear();
                            saveUserControlAudioProperties = new UserControl_AudioTrackItem();
                            saveUserControlAudioProperties.Dock = DockStyle.Fill;
                            DevExpress.XtraLayout.LayoutControlItem layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                            layoutControlItem.Control = saveUserControlAudioProperties;
                            layoutControlItem.TextVisible = false;
                            layoutControlItem.Text = StringResources.GetString(6006);
                            priorEditor.LayoutControlGroupProperties.Add(layoutControlItem);
                        }
                        saveUserControlAudioProperties.UpdateControl(trackSelected, trackItemSelected);
                        // Audio items also hide both the transition groups and the image filter.
                        anyTracks = true;
                        haveImages = true;
                    }
                    // create a text track item if necessary and save to-be-changed properties
                    else if (trackItem is MultilineTextTrackItem)
                    {
                        // MultilineTextTrackItem selections use the text control in slot 0.
                        saveUserControlTextProperties = priorEditor.LayoutControlGroupProperties.Count > 0 ? ((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupProperties[0]).Control as UserControl_TextTrackItem : null;
                        if (saveUserControlTextProperties == null)
                        {
                            priorEditor.LayoutControlGroupProperties.Clear();
                            saveUserControlTextProperties = new UserControl_TextTrackItem();
                            saveUserControlTextProperties.Dock = DockStyle.Fill;
                            DevExpress.XtraLayout.LayoutControlItem layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                            layoutControlItem.Control = saveUserControlTextProperties;
                            layoutControlItem.TextVisible = false;
                            layoutControlItem.Text = StringResources.GetString(6006);
                            priorEditor.LayoutControlGroupProperties.Add(layoutControlItem);
                        }
                        saveUserControlTextProperties.UpdateControl(trackSelected, trackItemSelected);
                        anyTracks = true;
                        haveImages = true;
                    }
                    // create a subtitles track item if necessary and save to-be-changed properties
                    else if (trackItem is SubtitlesTrackItem)
                    {
                        // Subtitle items use their own control in slot 0. Like the text items,
                        // they end with only the properties group visible.
                        saveUserControlSubtitlesProperties = priorEditor.LayoutControlGroupProperties.Count > 0 ? ((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupProperties[0]).Control as UserControl_SubtitlesTrackItem : null;
                        if (saveUserControlSubtitlesProperties == null)
                        {
                            priorEditor.LayoutControlGroupProperties.Clear();
                            saveUserControlSubtitlesProperties = new UserControl_SubtitlesTrackItem();
                            saveUserControlSubtitlesProperties.Dock = DockStyle.Fill;
                            DevExpress.XtraLayout.LayoutControlItem layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                            layoutControlItem.Control = saveUserControlSubtitlesProperties;
                            layoutControlItem.TextVisible = false;
                            layoutControlItem.Text = StringResources.GetString(6006);
                            priorEditor.LayoutControlGroupProperties.Add(layoutControlItem);
                        }
                        saveUserControlSubtitlesProperties.UpdateControl(trackSelected, trackItemSelected);
                        anyTracks = true;
                        haveImages = true;
                    }
                    // create a text to speech track item if necessary and save to-be-changed properties
                    else if (trackItem is TextToSpeechTrackItem)
                    {
                        // Text-to-speech items follow the same slot 0 pattern and set the same two
                        // flags.
                        saveUserControlText2SpeechProperties = priorEditor.LayoutControlGroupProperties.Count > 0 ? ((DevExpress.XtraLayout.LayoutControlItem)priorEditor.LayoutControlGroupProperties[0]).Control as UserControl_Text2SpeechTrackItem : null;
                        if (saveUserControlText2SpeechProperties == null)
                        {
                            priorEditor.LayoutControlGroupProperties.Clear();
                            saveUserControlText2SpeechProperties = new UserControl_Text2SpeechTrackItem();
                            saveUserControlText2SpeechProperties.Dock = DockStyle.Fill;
                            DevExpress.XtraLayout.LayoutControlItem layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
                            layoutControlItem.Control = saveUserControlText2SpeechProperties;
                            layoutControlItem.TextVisible = false;
                            layoutControlItem.Text = StringResources.GetString(6006);
                            priorEditor.LayoutControlGroupProperties.Add(layoutControlItem);
                        }
                        saveUserControlText2SpeechProperties.UpdateControl(trackSelected, trackItemSelected);
                        anyTracks = true;
                        haveImages = true;
                    }
                }
                else
                {
                    // With zero or several items selected, the media collection tab is brought
                    // forward, because no single item can be edited.
                    priorEditor.TabbedControlGroup.SelectedTabPage = priorEditor.LayoutControlGroupMediaCollection;
                    // none or several track items selected
                    this.currentFrameContainer.CurrentFrameControl.Selection.Clear();
                    // The current frame layer is zapped after the frame selection is cleared.
                    this.currentFrameContainer.CurrentFrameLayer.Zap();
                    // All three flags are set, so the properties, transition and filter groups are
                    // all hidden. Only the media collection remains.
                    anyTracks = true;
                    haveImages = true;
                    notPlayableSelected = true;
                    // If the commander's default action is a DefaultAction, its sizer is updated.
                    // If it is a ReshapeShapeAction, the first shape is selected instead. Any
                    // other action gets neither call.
                    if (defaultAction != null)
                        defaultAction.UpdateSizerPos();
                    else if (reshapeShapeAction != null)
                        this.SelectFirstShape();
                    // The current frame is repainted so that the cleared selection and zapped
                    // layer are shown.
                    this.CurrentFrameContainer.CurrentFrameControl.Repaint();
                }
                // hide selection related properties appropriately
                if (notPlayableSelected)
                    priorEditor.LayoutControlGroupProperties.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                else
                    priorEditor.LayoutControlGroupProperties.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // This block runs for every selection count and overrides any visibility set
                // inside the video branch. For a video item, all flags are false, so both
                // transition groups are set to Always again.
                if (anyTracks)
                {
                    priorEditor.LayoutControlGroupTransitionStart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    priorEditor.LayoutControlGroupTransitionEnd.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    priorEditor.LayoutControlGroupTransitionStart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    priorEditor.LayoutControlGroupTransitionEnd.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                // Example: a GIF item sets haveImages, so the filter group is hidden. An image
                // item leaves it false, so the filter group is shown.
                if (haveImages)
                    priorEditor.LayoutControlImageFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                else
                    priorEditor.LayoutControlImageFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            finally
            {
                // Layout on both containers resumes even if an exception was thrown inside the try
                // block.
                priorEditor.ResumeLayout();
                this.MainSplitter.ResumeLayout();
            }
        }

        /// <summary>
        /// An event handler that runs a full refresh, since closing is false.
        /// </summary>
        private void OnSelectionRefresh(object sender, EventArgs e)
        {
            // Passing false means the early return in SelectionChanged is never taken from this
            // path.
            this.SelectionChanged(false);
        }

        /// <summary>
        /// Cut acts only when the track control has focus and its selection is non-empty. Otherwise
        /// the ribbon command does nothing, so cut in another focused control does not remove
        /// timeline items.
        /// </summary>
        private void OnCutClick(object sender, ItemClickEventArgs e)
        {
            if (!this.TracksEditor.TrackControl.Focused || this.TracksEditor.TrackControl.Selection.Count == 0)
                return;
            // The items are copied to the clipboard and passed to UndeleteFromSelection while they
            // are still selected. DeleteSelection runs after both calls and removes them.
            this.TracksEditor.TrackControl.Undo.CopyToClipboardFromSelection();
            this.TracksEditor.TrackControl.Undo.UndeleteFromSelection();
            this.TracksEditor.TrackControl.Selection.DeleteSelection();
            // The track control is repainted so that the removed items disappear from view.
            this.TracksEditor.TrackControl.Repaint();
        }

        /// <summary>
        /// Copy uses the same focus and non-empty selection guard as cut, but leaves the items and
        /// the undo history unchanged.
        /// </summary>
        private void OnCopyItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.TracksEditor.TrackControl.Focused || this.TracksEditor.TrackControl.Selection.Count == 0)
                return;
            // Only the clipboard copy is made. Nothing is deleted, and no repaint is needed.
            this.TracksEditor.TrackControl.Undo.CopyToClipboardFromSelection();
        }
    }
}
