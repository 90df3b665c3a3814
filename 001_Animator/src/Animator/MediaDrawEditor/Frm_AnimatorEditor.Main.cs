using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Animator.MediaDrawEditor.Actions;
using Animator.MediaDrawEditor.GlobalEditors;
using Animator.MediaDrawEditor.Miscel;
using VideoTimeline;
using VideoTimeline.MemCad;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using Licensing;

namespace Animator.MediaDrawEditor
{
    /// <summary>
    /// The drawing editor of an animator item: a ribbon of drawing tools over a canvas that shows
    /// the timeline's current frame under the item's drawing. It edits either an animator track
    /// item of a track or, for nested animations, the drawing of a MediaAnimatorShape.
    /// </summary>
    public partial class Frm_AnimatorEditor : DevExpress.XtraBars.Ribbon.RibbonForm, IDrawEditorHost
    {
        // edited object: a track item (track + index) or an animator shape (layer + oid)
        AnimatorTrackItem animatorTrackItem;
        Track currentTrack;
        MediaAnimatorShape selectedShape;
        Layer activeLayer;
        int selectedTrackIndex;

        TimelineRuler timelineRuler;
        MemoryCad activeDataSource;
        IDrawEditorHost previousHost;

        // isBusy holds off the ribbon edit handlers while the form fills them itself
        bool isBusy;
        // grid visibility when the editor was opened, given back on close
        bool showGridOnOpen;

        DevExpress.XtraBars.Ribbon.RibbonPage mainRibbonPage;
        int lastVerticalScroll;
        int lastHorizontalScroll;

        // text tool
        Frm_AddText addTextForm;
        float textFontSize = 12f;
        string textFontName = FontFamily.GenericSansSerif.Name;
        Color textFontColor = Color.Black;
        System.Drawing.FontStyle currentFontStyle = System.Drawing.FontStyle.Regular;

        Frm_Inspector inspectorForm;
        Frm_InspectorEvents inspectorEventsForm;

        public Frm_AnimatorEditor()
        {
            // DrawEditorControl turns the grid on for everyone; the value it had is kept here
            showGridOnOpen = Globals.Preferences.GridInfo.ShowGrid;
            InitializeComponent();
        }

        #region EnterDialog
        /// <summary>
        /// Edits the animator item at index of track.
        /// </summary>
        public DialogResult EnterDialog(TimelineRuler ruler, Track track, int index, AnimatorTrackItem item)
        {
            timelineRuler = ruler;
            currentTrack = track;
            selectedTrackIndex = index;
            animatorTrackItem = item;
            return RunDialog(item.Cad);
        }

        /// <summary>
        /// Edits the drawing of a nested animation: the MediaAnimatorShape oid of layer.
        /// </summary>
        public DialogResult EnterDialog(TimelineRuler ruler, Layer layer, int oid, MediaAnimatorShape shape)
        {
            timelineRuler = ruler;
            activeLayer = layer;
            selectedTrackIndex = oid;
            selectedShape = shape;
            if (shape.Cad == null)
            {
                shape.Cad = new MemoryCad();
                shape.Cad.New();
            }
            return RunDialog(shape.Cad);
        }

        DialogResult RunDialog(MemoryCad cad)
        {
            activeDataSource = cad;
            // the editor that opened this one (nested animation) gets the session back afterwards
            previousHost = EditorSession.Host;
            EditorSession.Host = this;
            try
            {
                InitializeEditor();
                Cursor.Current = Cursors.Default;
                return ShowDialog();
            }
            finally
            {
                EditorSession.Host = previousHost;
            }
        }

        void InitializeEditor()
        {
            isBusy = true;
            drawEditor.BeginRepaint();
            drawEditor.TimelineRuler = timelineRuler;
            drawEditor.DataSource = activeDataSource;
            mediaCommander.DefaultAction = new MediaDrawDefaultAction();
            mediaCommander.MapControls.Add(drawEditor);

            accuSnapPanel.Init(mediaCommander);
            accuDrawControl.Init(mediaCommander);

            Globals.Preferences.GeneralError += new GeneralErrorEventHandler(Preferences_GeneralError);

            // ribbon state from the preferences
            ribbonCheckShowGrid.Checked = Globals.Preferences.GridInfo.ShowGrid;
            ribbonCheckSnapToGrid.Checked = Globals.Preferences.GridInfo.SnapToGrid;
            ribbonCheckShowGuides.Checked = Globals.Preferences.ShowGuides;
            ribbonCheckSnapToGuides.Checked = Globals.Preferences.SnapToGuides;
            ribbonCheckShowNumbers.Checked = Globals.Preferences.ControlPointsShowNumber;
            ribbonCheckCurrentFrameImage.Checked = drawEditor.ShowCurrentFrameImage;
            orthoItem.Checked = mediaCommander.UseOrto;
            repositoryArcStyle.Items.AddRange(Enum.GetNames(typeof(ArcStyle)));
            ribbonEditArcStyle.EditValue = Globals.Preferences.ArcStyle.ToString();
            ribbonEditFont.EditValue = textFontName;
            ribbonEditFontSize.EditValue = textFontSize;
            ribbonEditTextColor.EditValue = textFontColor;

            GalleryBuilder.PopulateButtonGallery(galleryItem);
            GalleryBuilder.PopulateBrushPenGallery(styleGalleryItem);
            GalleryBuilder.PopulateBrushPenGallery(fillGalleryItem);
            GalleryBuilder.PopulateOutlineGallery(wordArtGalleryItem);
            Program.MainWindow.FillSkinMenu(ribbonMenuLayouts);

            // the scroll bars pan endlessly: they start in the middle of their range
            horizontalScrollBar.Value = (horizontalScrollBar.Minimum + horizontalScrollBar.Maximum) / 2;
            lastHorizontalScroll = horizontalScrollBar.Value;
            verticalScrollBar.Value = (verticalScrollBar.Minimum + verticalScrollBar.Maximum) / 2;
            lastVerticalScroll = verticalScrollBar.Value;

            drawEditor.GraphicMaster.SelectionChanged += new EventHandler(OnSelectionChanged);
            drawEditor.EndRepaint();
            PopulateComboLayerList();
            isBusy = false;
        }
        #endregion

        #region Properties
        public Lorbefen.MediaGis.WinForms.Commander MediaCommander
        {
            get { return mediaCommander; }
        }

        /// <summary>
        /// The drawing being edited.
        /// </summary>
        public MemoryCad ActiveDataSource
        {
            get { return activeDataSource; }
        }

        /// <summary>
        /// The track item being edited; null for a nested animation.
        /// </summary>
        public AnimatorTrackItem AnimatorTrackItem
        {
            get { return animatorTrackItem; }
        }

        public TracksSource TracksSource
        {
            get { return timelineRuler.TrackControl.TracksSource; }
        }

        public BaseMapControl DrawEditorControl
        {
            get { return drawEditor; }
        }

        public Animator.MediaDrawEditor.AccuDraw.UserControl_AccuDraw AccuDrawUserControl
        {
            get { return accuDrawControl; }
        }

        /// <summary>
        /// Setting another inspector disposes the one before.
        /// </summary>
        public Frm_Inspector FormInspector
        {
            get { return inspectorForm; }
            set
            {
                if (inspectorForm != null && inspectorForm != value)
                    inspectorForm.Dispose();
                inspectorForm = value;
            }
        }

        public Frm_InspectorEvents FormInspectorEvents
        {
            get { return inspectorEventsForm; }
            set
            {
                if (inspectorEventsForm != null && inspectorEventsForm != value)
                    inspectorEventsForm.Dispose();
                inspectorEventsForm = value;
            }
        }

        public Frm_ImageFilter FormImageFilter { get; set; }

        public Frm_ConnectToDatabase FormConnectToDatabase { get; set; }
        #endregion

        #region IDrawEditorHost
        /// <summary>
        /// Fills the position and size edits of the Arrange page from the selection bounds.
        /// </summary>
        public void ShowHideFormatCategory()
        {
            if (drawEditor.Selection.Count == 0)
                return;
            RectReal bounds = drawEditor.Selection.GetBounds(0, true);
            isBusy = true;
            ribbonEditX.EditValue = bounds.Xmin;
            ribbonEditY.EditValue = bounds.Ymax;
            ribbonEditWidth.EditValue = bounds.Width;
            ribbonEditHeight.EditValue = bounds.Height;
            isBusy = false;
        }

        public void RepaintMapControls(bool useThread)
        {
            foreach (MapControlItem item in mediaCommander.MapControls)
            {
                item.MapControl.Repaint(useThread);
            }
        }

        /// <summary>
        /// The side list: a group per layer holding its shapes, whose link tag is the oid.
        /// </summary>
        public void PopulateComboLayerList()
        {
            navBarControl.BeginUpdate();
            navBarControl.Groups.Clear();
            if (activeDataSource != null)
            {
                foreach (Layer layer in activeDataSource.Layers)
                {
                    NavBarGroup group = new NavBarGroup(layer.Name);
                    IShapeEnumerator shapes = layer.GetEnumerator();
                    shapes.Reset();
                    while (shapes.MoveNext())
                    {
                        if (shapes.IsDeleted)
                            continue;
                        NavBarItem item = new NavBarItem(shapes.Oid.ToString());
                        item.Tag = shapes.Oid;
                        group.ItemLinks.Add(item);
                    }
                    navBarControl.Groups.Add(group);
                }
            }
            navBarControl.EndUpdate();
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Cancels pending repaints before the commander is cleared.
        /// </summary>
        public void StopAll()
        {
            mediaCommander.RepaintAsyncCancelAll();
            mediaCommander.Clear();
        }

        /// <summary>
        /// Shows the text colour of the one selected text shape in the colour edit.
        /// </summary>
        void GetSelectionColorCtrl()
        {
            if (drawEditor.Selection.SelectedCount != 1)
                return;
            BaseShape shape = drawEditor.Selection[0].Layer.LoadShape(drawEditor.Selection[0].SelectedOids[0]);
            MediaTextExShape text = shape == null ? null : MediaDrawUtils.GetTextExShape(shape);
            if (text == null)
                return;
            isBusy = true;
            ribbonEditTextColor.EditValue = text.FontStyle.BrushStyle.Color;
            isBusy = false;
        }

        void Preferences_GeneralError(object sender, GeneralErrorEventArgs e)
        {
            staticItemStatusMessage.Caption = e.Exception.Message;
        }

        /// <summary>
        /// Stops the background repaints of the closing editor.
        /// </summary>
        void EnableDisableAutoSuspend()
        {
            mediaCommander.RepaintAsyncCancelAll();
            mediaCommander.UseRepaintThread = false;
        }

        void UpdateClipboardButtons()
        {
            bool any = drawEditor.Selection.Count > 0;
            deleteSelectionItem.Enabled = any;
            copyBoundsItem.Enabled = any;
        }

        void UpdateUndoButtons()
        {
            staticItemStatusMessage.Caption = drawEditor.Undo.CanUndo() ? drawEditor.Undo.GetVerb() : string.Empty;
        }

        void OnSelectionChanged(object sender, EventArgs e)
        {
            ShowHideFormatCategory();
            UpdateClipboardButtons();
        }
        #endregion
    }
}
