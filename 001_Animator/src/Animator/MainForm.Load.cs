using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TracksCore;
using VideoTimeline.TrackItems;
using Licensing;

namespace Animator
{
    public partial class MainForm
    {
        private DevExpress.XtraBars.BarButtonItem preferencesButton;

        #region  ########################## PROPERTIES ##########################

        /// <summary>
        /// The timeline of the window. VideoTimelineWidget, TimelineControl, Editor and
        /// TimelineEditor are the names other windows reach it by.
        /// </summary>
        public UserControl_TracksEditor TracksEditorControl
        {
            get { return TracksEditor; }
        }

        public UserControl_TracksEditor VideoTimelineWidget
        {
            get { return TracksEditor; }
        }

        public UserControl_TracksEditor TimelineControl
        {
            get { return TracksEditor; }
        }

        public UserControl_TracksEditor Editor
        {
            get { return TracksEditor; }
        }

        public UserControl_TracksEditor TimelineEditor
        {
            get { return TracksEditor; }
        }

        public UserControl_CurrentFrameContainer CurrentFrameContainer
        {
            get { return currentFrameContainer; }
        }

        /// <summary>
        /// The look-and-feel component holding the skin of the program.
        /// </summary>
        public DevExpress.LookAndFeel.DefaultLookAndFeel DefaultLookAndFeel
        {
            get { return LookAndFeelComponent; }
        }

        public DevExpress.LookAndFeel.DefaultLookAndFeel Skins
        {
            get { return LookAndFeelComponent; }
        }

        internal DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl
        {
            get { return Ribbon; }
        }

        #endregion  ########################## PROPERTIES ##########################


        #region  ########################## EVENTS ##########################

        /// <summary>
        /// Builds the recent-files menu, loads the preferences, puts the current frame preview
        /// beside the item editor and starts an empty project.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // recent files
            animationEngine = new Licensing.AnimationEngine();
            LoadRecentFiles(animationEngine);
            InitRecentFiles();
            colorPopup.VisibleChanged += new EventHandler(OnRecentFilesVisibleChanged);

            // preferences
            string preferencesFile = Path.Combine(EditorSession.LastMessage, StringResources.GetString(0xcf46));
            if (File.Exists(preferencesFile))
                Globals.Preferences.ReadXml(preferencesFile);
            Globals.Preferences.GeneralError += Preferences_GeneralError;

            // style galleries, from the style library
            GalleryBuilder.PopulateBrushPenGallery(galleryItem);
            GalleryBuilder.PopulateOutlineGallery(effectGallery);
            // skins, checked when the menu opens
            FillSkinMenu(optionsMenu);
            optionsMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(UpdateSkinCheckedItems);

            // current frame preview, showing the frame of the timeline ruler
            currentFrameContainer = new UserControl_CurrentFrameContainer();
            currentFrameContainer.Dock = DockStyle.Fill;
            MainSplitter.Panel1.Controls.Add(currentFrameContainer);
            currentFrameContainer.CurrentFrameControl.TimelineRuler = TracksEditor.TimelineRuler;
            currentFrameContainer.CurrentFrameControl.DataSource.AfterTransform += new Lorbefen.MediaGis.Core.ShapeEventHandler(OnPreviewShapeTransformed);

            // timeline selection drives the item editor
            TracksEditor.TrackControl.SelectionChanged += new EventHandler(OnSelectionRefresh);
            TracksEditor.TimelineRuler.CurrentFrameChanged += new EventHandler(OnCurrentFrameChanged);

            ResetTracks(false);
            TracksEditor.TrackControl.TracksSource.HasChanged = false;
            Ribbon.ApplicationDocumentCaption = StringResources.GetString(8513);
        }

        /// <summary>
        /// The recent-files pane is refilled each time the application menu shows it, so files
        /// opened or saved since the start are listed too.
        /// </summary>
        private void OnRecentFilesVisibleChanged(object sender, EventArgs e)
        {
            if (colorPopup.Visible)
                InitRecentFiles();
        }

        private void OnCurrentFrameChanged(object sender, EventArgs e)
        {
            CurrentFrameChanged();
        }

        /// <summary>
        /// A shape moved or reshaped on the current frame is written back into the selected
        /// track item.
        /// </summary>
        private void OnPreviewShapeTransformed(object sender, ShapeEventArgs e)
        {
            Track track;
            int oid;
            TrackItem trackItem = TracksEditor.TrackControl.GetCurrentOneSelectedTrackItem(out track, out oid);
            BaseShape shape = e.Layer.LoadShape(e.Oid);
            if (trackItem == null || shape == null)
                return;

            if (trackItem is VideoAudioTrackItem && shape is MediaImageShape)
                ((VideoTrackItem)((VideoAudioTrackItem)trackItem).TrackItems[0]).ImageShape = (MediaImageShape)shape;
            else if (trackItem is VideoTrackItem && shape is MediaImageShape)
                ((VideoTrackItem)trackItem).ImageShape = (MediaImageShape)shape;
            else if (trackItem is ImageTrackItem && shape is MediaImageShape)
                ((ImageTrackItem)trackItem).ImageShape = (MediaImageShape)shape;
            else if (trackItem is GifTrackItem && shape is MediaAnimatedGifShape)
                ((GifTrackItem)trackItem).ImageShape = (MediaAnimatedGifShape)shape;
            else if (trackItem is MultilineTextTrackItem && shape is MediaTextExShape)
                ((MultilineTextTrackItem)trackItem).TextShape = (MediaTextExShape)shape;
            else if (trackItem is SubtitlesTrackItem && shape is MediaTextExShape)
                ((SubtitlesTrackItem)trackItem).TextShape = (MediaTextExShape)shape;
            else
                return;

            track.UpdateTrackItem(oid, trackItem);
            TracksEditor.TrackControl.TracksSource.HasChanged = true;
            TracksEditor.TrackControl.Repaint();
        }

        /// <summary>
        /// The item of the active skin is checked, the others are not.
        /// </summary>
        private void UpdateSkinCheckedItems(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraBars.BarItemLink link in optionsMenu.ItemLinks)
                ((DevExpress.XtraBars.BarCheckItem)link.Item).Checked = (link.Item.Caption == LookAndFeelComponent.LookAndFeel.ActiveSkinName);
        }

        private void Preferences_GeneralError(object sender, GeneralErrorEventArgs e)
        {
            statusLabelItem.Caption = e.Exception.Message;
        }

        #endregion  ########################## EVENTS ##########################


        #region  ########################## METHODS ##########################

        /// <summary>
        /// One entry per recent file in the menu's right pane, the newest at the top; clicking an
        /// entry opens that file.
        /// </summary>
        private void InitRecentFiles()
        {
            while (colorPopupPanel.Controls.Count > 0)
                colorPopupPanel.Controls[0].Dispose();
            for (int pos = animationEngine.Count - 1; pos >= 0; pos--)
            {
                string fileName = animationEngine[pos];
                LabelControl fileLabel = new LabelControl();
                fileLabel.Text = Path.GetFileName(fileName);
                fileLabel.Dock = DockStyle.Top;
                fileLabel.Cursor = Cursors.Hand;
                fileLabel.Click += (s, args) => OnRecentFileClick(fileName, args);
                colorPopupPanel.Controls.Add(fileLabel);
            }
        }

        /// <summary>
        /// Fills a skin menu of this window or of the drawing editor with one check item per skin,
        /// captioned and tagged with the skin name; a click sets that skin.
        /// </summary>
        internal void FillSkinMenu(DevExpress.XtraBars.BarSubItem menu)
        {
            foreach (DevExpress.Skins.SkinContainer skin in DevExpress.Skins.SkinManager.Default.Skins)
            {
                DevExpress.XtraBars.BarCheckItem item = new DevExpress.XtraBars.BarCheckItem();
                item.Caption = skin.SkinName;
                item.Tag = skin.SkinName;
                item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(SetSkin_Click);
                menu.ItemLinks.Add(item);
            }
        }

        /// <summary>
        /// Puts the shape of the selected track item on the current frame, where the default and
        /// reshape actions edit it. With no single selection the frame layer stays empty.
        /// </summary>
        public void CreatePreviewShapeEditor()
        {
            Layer layer = currentFrameContainer.CurrentFrameLayer;
            layer.Zap();

            Track track;
            int oid;
            TrackItem trackItem = TracksEditor.TrackControl.GetCurrentOneSelectedTrackItem(out track, out oid);
            BaseShape shape = null;
            if (trackItem is VideoAudioTrackItem)
                shape = ((VideoTrackItem)((VideoAudioTrackItem)trackItem).TrackItems[0]).ImageShape;
            else if (trackItem is VideoTrackItem)
                shape = ((VideoTrackItem)trackItem).ImageShape;
            else if (trackItem is ImageTrackItem)
                shape = ((ImageTrackItem)trackItem).ImageShape;
            else if (trackItem is GifTrackItem)
                shape = ((GifTrackItem)trackItem).ImageShape;
            else if (trackItem is MultilineTextTrackItem)
                shape = ((MultilineTextTrackItem)trackItem).TextShape;
            else if (trackItem is SubtitlesTrackItem)
                shape = ((SubtitlesTrackItem)trackItem).TextShape;

            if (shape != null)
                layer.AddShape(shape);
            CurrentFrameChanged();
            currentFrameContainer.CurrentFrameControl.Repaint();
        }

        /// <summary>
        /// The shape of the selected item is shown and edited on the frame only while the ruler
        /// stands inside the item's time span.
        /// </summary>
        private void CurrentFrameChanged()
        {
            Track track;
            int oid;
            TrackItem trackItem = TracksEditor.TrackControl.GetCurrentOneSelectedTrackItem(out track, out oid);
            double time = TracksEditor.TimelineRuler.CurrentTimeline.TotalMilliseconds;
            bool inside = trackItem != null && time >= trackItem.Bounds.Xmin && time <= trackItem.Bounds.Xmax;
            if (currentFrameContainer.CurrentFrameLayer.Visible == inside)
                return;
            currentFrameContainer.CurrentFrameLayer.Visible = inside;
            currentFrameContainer.CurrentFrameControl.Repaint();
        }

        /// <summary>
        /// Applies the font editors and the ten check items of the text ribbon group to the text
        /// shape selected on the frame and stores it in the selected text track item: four style
        /// checks (bold, italic, underline, strikeout), three alignment checks (near, far,
        /// center; the last checked wins) and three line alignment checks (near, center, far).
        /// </summary>
        private void ApplyFontAttributesToSelection()
        {
            if (currentFrameContainer == null || currentFrameContainer.CurrentFrameControl.Selection.Count == 0)
                return;

            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
            if (boldCheck.Checked)
                fontStyle |= System.Drawing.FontStyle.Bold;
            if (italicCheck.Checked)
                fontStyle |= System.Drawing.FontStyle.Italic;
            if (underlineCheck.Checked)
                fontStyle |= System.Drawing.FontStyle.Underline;
            if (strikeoutCheck.Checked)
                fontStyle |= System.Drawing.FontStyle.Strikeout;

            bool isThereChange = false;
            foreach (SelectionLayer selection in currentFrameContainer.CurrentFrameControl.Selection)
            {
                foreach (int oid in new System.Collections.Generic.List<int>(selection.SelectedOids))
                {
                    MediaTextExShape textShape = selection.Layer.LoadShape(oid) as MediaTextExShape;
                    if (textShape == null)
                        continue;

                    textShape.FontStyle.Style = fontStyle;
                    string fontName = Convert.ToString(fontEditItem.EditValue);
                    if (!string.IsNullOrEmpty(fontName))
                        textShape.FontStyle.Name = fontName;
                    if (fontSizeEditItem.EditValue != null)
                        textShape.FontHeightInPoints = Convert.ToSingle(fontSizeEditItem.EditValue);
                    if (textAlignNearCheck.Checked)
                        textShape.Alignment = StringAlignment.Near;
                    if (textAlignFarCheck.Checked)
                        textShape.Alignment = StringAlignment.Far;
                    if (textAlignCenterCheck.Checked)
                        textShape.Alignment = StringAlignment.Center;
                    if (lineAlignNearCheck.Checked)
                        textShape.LineAlignment = StringAlignment.Near;
                    if (lineAlignCenterCheck.Checked)
                        textShape.LineAlignment = StringAlignment.Center;
                    if (lineAlignFarCheck.Checked)
                        textShape.LineAlignment = StringAlignment.Far;
                    if (fontColorEditItem.EditValue is Color)
                        textShape.FontStyle.BrushStyle.Color = (Color)fontColorEditItem.EditValue;

                    // TrackItem Update
                    Track track;
                    int trackItemOid;
                    TrackItem trackItem = TracksEditor.TrackControl.GetCurrentOneSelectedTrackItem(out track, out trackItemOid);
                    if (trackItem is MultilineTextTrackItem)
                        ((MultilineTextTrackItem)trackItem).TextShape = textShape;
                    else if (trackItem is SubtitlesTrackItem)
                        ((SubtitlesTrackItem)trackItem).TextShape = textShape;
                    if (track != null)
                        track.UpdateTrackItem(trackItemOid, trackItem);

                    selection.Layer.UpdateShape(oid, textShape);
                    isThereChange = true;
                }
            }

            if (isThereChange)
                currentFrameContainer.CurrentFrameControl.Repaint();
        }

        /// <summary>
        /// After a text effect from the gallery: the frame's text shape is written back into the
        /// selected track item, and the frame gets the focus back from the gallery so that Esc
        /// reaches its commander.
        /// </summary>
        private void GetBackOnEscKey()
        {
            SelectionLayer selection = currentFrameContainer.CurrentFrameControl.Selection[0];
            OnPreviewShapeTransformed(this, new ShapeEventArgs(selection.Layer, selection.SelectedOids[0]));
            currentFrameContainer.CurrentFrameControl.Focus();
        }

        /// <summary>
        /// Called after a licence was registered and reloaded: the window shows the new licence
        /// state.
        /// </summary>
        internal void ActivateFeatures()
        {
            UpdateCaption();
        }

        #endregion  ########################## METHODS ##########################
    }
}
