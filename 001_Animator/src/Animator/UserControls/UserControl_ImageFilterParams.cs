/*
 * Edits the image filter parameters of a single track item. EnterControl clones the item's current
 * parameters and selects their filter type in the combo box. It then hosts either a
 * UserControl_HighlightParams or a property grid built by FilterParamsGrid inside panelControl1.
 * UpdateTrackItem reloads the item by oid from the track, writes a fresh clone of the edited
 * parameters into it, and repaints the timeline, the current frame and the preview editor. Picking
 * another filter type replaces the parameters with new ones for that type, saves them and
 * re-enters the control. EnterControl has to run first, because track and oid are set only there.
 */
using System;

using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;

using VideoTimeline;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using VideoTimeline.CommanderCore;
using VideoTimeline.ImageFilter;
using VideoTimeline.Engine;

using Animator.MediaDrawEditor.GlobalEditors.UserControls;
using Licensing;

namespace Animator.UserControls
{
    public class UserControl_ImageFilterParams : DevExpress.XtraEditors.XtraUserControl
    {
        public UserControl_ImageFilterParams()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the working parameters being edited; a new instance is created on every
        /// EnterControl call.
        /// </summary>
        FilterParamsGrid editor;
        Track track;
        /// <summary>
        /// Identifies the item inside track; each save reloads the item through this id instead of
        /// keeping a reference to it.
        /// </summary>
        int oid;
        /// <summary>
        /// Raised while EnterControl sets the combo selection itself, so
        /// comboBox_SelectedIndexChanged does not treat that as a user choice and reset the
        /// parameters.
        /// </summary>
        bool programmaticallyChange = false;

        private PropertyGridControl propertyGridControl1;
        private UserControl_HighlightParams ctrl_ImageFilterParams;

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton simpleButton1;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private ComboBoxEdit comboBox;
        private LayoutControlItem layoutControlItem2;
        private PanelControl panelControl1;
        private LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Reuses the hosted editor when it already matches the parameter kind, and otherwise
        /// disposes it and creates the other kind.
        /// </summary>
        public void EnterControl(BaseTrackItem trackItem, Track track, int oid)
        {
            this.track = track;
            this.oid = oid;

            editor = new FilterParamsGrid();

            // Enum names come in declaration order, so a list index doubles as a combo index, and
            // IndexOf maps a filter type to its entry.
            List<string> filterTypes = new List<string>(Enum.GetNames(typeof(ImageFilterType)));
            // The list of names never changes, so the combo box is filled only on the first entry.
            if (comboBox.Properties.Items.Count == 0)
            {
                comboBox.SuspendLayout();
                comboBox.Properties.Items.Clear();
                comboBox.Properties.Items.AddRange(filterTypes.ToArray());
                comboBox.ResumeLayout();
            }

            ImageFilterParams imageFilterParams = null;
            if (trackItem is ImageTrackItem)
            {
                ImageTrackItem imageTrackItem = trackItem as ImageTrackItem;
                // The clone keeps edits away from the stored item until UpdateTrackItem writes
                // them back.
                imageFilterParams = imageTrackItem.ImageShape.ImageFilterParams.Clone() as ImageFilterParams;
            }
            else if (trackItem is VideoAudioTrackItem)
            {
                VideoAudioTrackItem videoTrackItem = trackItem as VideoAudioTrackItem;
                // For a combined video and audio item, the filter lives on its first child, which
                // is cast to VideoTrackItem.
                imageFilterParams = (videoTrackItem.TrackItems[0] as VideoTrackItem).ImageShape.ImageFilterParams.Clone() as ImageFilterParams;
            }
            else if (trackItem is VideoTrackItem)
            {
                VideoTrackItem videoTrackItem = trackItem as VideoTrackItem;
                imageFilterParams = videoTrackItem.ImageShape.ImageFilterParams.Clone() as ImageFilterParams;
            }
            // Any other item type has no filter parameters, and the panel is left as it was.
            if (imageFilterParams == null)
                return;

            programmaticallyChange = true;
            // If the type's name is not in the list, IndexOf returns -1 and the selection is
            // cleared.
            comboBox.SelectedIndex = filterTypes.IndexOf(imageFilterParams.FilterType.ToString());
            programmaticallyChange = false;

            if (imageFilterParams is HighlightParams)
            {
                ctrl_ImageFilterParams = null;
                // An existing highlight editor is reused only when it is the first child of the
                // panel.
                if (panelControl1.Controls.Count > 0)
                {
                    ctrl_ImageFilterParams = panelControl1.Controls[0] as UserControl_HighlightParams;
                }

                if (ctrl_ImageFilterParams == null)
                {
                    // The grid is disposed here because the panel is about to hold the highlight
                    // editor instead.
                    if (propertyGridControl1 != null)
                    {
                        propertyGridControl1.Dispose();
                        propertyGridControl1 = null;
                    }

                    panelControl1.Controls.Clear();
                    ctrl_ImageFilterParams = new UserControl_HighlightParams();
                    panelControl1.Controls.Add(ctrl_ImageFilterParams);
                    ctrl_ImageFilterParams.Dock = DockStyle.Fill;
                }

                ctrl_ImageFilterParams.EnterControl((HighlightParams)imageFilterParams);
                // editor.FilterParams refers to the same cloned object that was handed to the
                // highlight editor.
                editor.FilterParams = imageFilterParams;
                ctrl_ImageFilterParams.ShowPreview();
                // This branch subscribes to no ParametersChanged event, so changes are saved
                // through the button, which calls UpdateTrackItem.
                return;
            }

            propertyGridControl1 = null;
            if (panelControl1.Controls.Count > 0)
            {
                propertyGridControl1 = panelControl1.Controls[0] as PropertyGridControl;
            }

            if (propertyGridControl1 == null)
            {
                if (ctrl_ImageFilterParams != null)
                {
                    ctrl_ImageFilterParams.Dispose();
                    ctrl_ImageFilterParams = null;
                }

                panelControl1.Controls.Clear();
                propertyGridControl1 = new PropertyGridControl();
                propertyGridControl1.AutoGenerateRows = false;
                panelControl1.Controls.Add(propertyGridControl1);
                propertyGridControl1.Dock = DockStyle.Fill;
            }

            // Detaching the object and clearing the rows lets BuildRows start from an empty grid,
            // whether the grid was reused or just created.
            propertyGridControl1.SelectedObject = null;
            propertyGridControl1.LayoutChanged();
            propertyGridControl1.Rows.Clear();

            editor.BuildRows(propertyGridControl1, imageFilterParams);
            // Only a grid with rows is bound to editor; each reported parameter change then saves
            // through UpdateTrackItem straight away.
            if (propertyGridControl1.Rows.Count > 0)
            {
                editor.ParametersChanged += new EventHandler(editor_ChangeImageFilterParamsHandler);

                propertyGridControl1.SelectedObject = editor;
                propertyGridControl1.LayoutChanged();
            }
            else
            {
                propertyGridControl1.SelectedObject = null;
                propertyGridControl1.LayoutChanged();
            }
        }

        void editor_ChangeImageFilterParamsHandler(object sender, EventArgs e)
        {
            UpdateTrackItem();
        }

        /// <summary>
        /// Does nothing until EnterControl has created editor.
        /// </summary>
        public void UpdateTrackItem()
        {
            if (editor == null)
                return;

            // CloseEditor commits a cell that is still being edited before the values are read;
            // the highlight editor is asked to push its values instead.
            if (propertyGridControl1 != null)
                propertyGridControl1.CloseEditor();
            else if (ctrl_ImageFilterParams != null)
                ctrl_ImageFilterParams.UpdateParams();

            // The item is loaded again by oid, so the write goes to the track's current copy of
            // it.
            BaseTrackItem trackItem = track.LoadTrackItem(oid) as BaseTrackItem;
            if (trackItem == null)
                return;

            if (trackItem is ImageTrackItem)
            {
                ((ImageTrackItem)trackItem).ImageShape.ImageFilterParams = editor.FilterParams.Clone() as ImageFilterParams;

                track.UpdateTrackItem(oid, trackItem);
            }
            else if (trackItem is VideoAudioTrackItem)
            {
                ((VideoTrackItem)((VideoAudioTrackItem)trackItem).TrackItems[0]).ImageShape.ImageFilterParams = editor.FilterParams.Clone() as ImageFilterParams;

                track.UpdateTrackItem(oid, trackItem);
            }
            else if (trackItem is VideoTrackItem)
            {
                ((VideoTrackItem)trackItem).ImageShape.ImageFilterParams = editor.FilterParams.Clone() as ImageFilterParams;

                track.UpdateTrackItem(oid, trackItem);
            }

            // After the write, the timeline, the sizer position of the default track action, the
            // current frame and the preview editor are all refreshed.
            UserControl_TracksEditor tracksEditorUserControl = Program.MainWindow.TracksEditorControl;
            tracksEditorUserControl.TrackControl.Repaint();
            if (tracksEditorUserControl.Commander.DefaultAction is TrackDefaultAction)
            {
                TrackDefaultAction trackDefaultAction = tracksEditorUserControl.Commander.DefaultAction as TrackDefaultAction;
                trackDefaultAction.UpdateSizerPos();
            }
            Program.MainWindow.CurrentFrameContainer.CurrentFrameControl.Repaint();
            Program.MainWindow.CreatePreviewShapeEditor();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            UpdateTrackItem();
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips selections made by code and the -1 index of a cleared selection.
            if (programmaticallyChange || comboBox.SelectedIndex < 0)
                return;

            // The displayed name is parsed back to the enum without regard to case.
            ImageFilterType filterType = (ImageFilterType)Enum.Parse(typeof(ImageFilterType), comboBox.SelectedItem.ToString(), true);
            // The same new object goes into both editor and the item, with no clone taken.
            ImageFilterParams newImageFilterParams = Utils.GetImageFilterParams(filterType);
            if (editor != null)
            {
                editor.FilterParams = newImageFilterParams;
            }

            BaseTrackItem trackItem = track.LoadTrackItem(oid) as BaseTrackItem;
            if (trackItem is ImageTrackItem)
            {
                ((ImageTrackItem)trackItem).ImageShape.ImageFilterParams = newImageFilterParams;
            }
            else if (trackItem is VideoAudioTrackItem)
            {
                ((VideoTrackItem)((VideoAudioTrackItem)trackItem).TrackItems[0]).ImageShape.ImageFilterParams = newImageFilterParams;
            }
            else if (trackItem is VideoTrackItem)
            {
                ((VideoTrackItem)trackItem).ImageShape.ImageFilterParams = newImageFilterParams;
            }
            track.UpdateTrackItem(oid, trackItem);
            // Re-entering rebuilds the panel for the new type; the selection it sets is ignored
            // because programmaticallyChange is raised.
            EnterControl(trackItem, track, oid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo box takes the top row, the panel fills the middle, and the button sits at the
        /// bottom right beside an empty space item; all names and captions come from
        /// StringResources by number.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.panelControl1 = new PanelControl();
            this.comboBox = new ComboBoxEdit();
            this.simpleButton1 = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            ((ISupportInitialize)(this.comboBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.comboBox);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(410, 441);
            this.layoutControl1.TabIndex = 6;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // panelControl1
            // 
            this.panelControl1.Location = new Point(12, 36);
            this.panelControl1.Name = StringResources.GetString(52621);
            this.panelControl1.Size = new Size(386, 367);
            this.panelControl1.TabIndex = 12;
            // 
            // comboBox
            // 
            this.comboBox.Location = new Point(79, 12);
            this.comboBox.Name = StringResources.GetString(137375);
            this.comboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.comboBox.Properties.DropDownRows = 15;
            this.comboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.comboBox.Size = new Size(319, 20);
            this.comboBox.StyleController = this.layoutControl1;
            this.comboBox.TabIndex = 7;
            this.comboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(325, 407);
            this.simpleButton1.Name = StringResources.GetString(137396);
            this.simpleButton1.Size = new Size(73, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 6;
            this.simpleButton1.Text = StringResources.GetString(52442);
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5533);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.emptySpaceItem1,
                this.layoutControlItem2,
                this.layoutControlItem3});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new Size(410, 441);
            this.layoutControlGroup1.Text = StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButton1;
            this.layoutControlItem1.CustomizationFormText = StringResources.GetString(5589);
            this.layoutControlItem1.Location = new Point(313, 395);
            this.layoutControlItem1.MaxSize = new Size(77, 26);
            this.layoutControlItem1.MinSize = new Size(77, 26);
            this.layoutControlItem1.Name = StringResources.GetString(5589);
            this.layoutControlItem1.Size = new Size(77, 26);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = StringResources.GetString(5589);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new Point(0, 395);
            this.emptySpaceItem1.Name = StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new Size(313, 26);
            this.emptySpaceItem1.Text = StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBox;
            this.layoutControlItem2.CustomizationFormText = StringResources.GetString(88538);
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Name = StringResources.GetString(5679);
            this.layoutControlItem2.Size = new Size(390, 24);
            this.layoutControlItem2.Text = StringResources.GetString(88538);
            this.layoutControlItem2.TextSize = new Size(63, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl1;
            this.layoutControlItem3.CustomizationFormText = StringResources.GetString(6006);
            this.layoutControlItem3.Location = new Point(0, 24);
            this.layoutControlItem3.Name = StringResources.GetString(5784);
            this.layoutControlItem3.Size = new Size(390, 371);
            this.layoutControlItem3.Text = StringResources.GetString(6006);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // UserControl_ImageFilterParams
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = StringResources.GetString(137421);
            this.Size = new Size(410, 441);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            ((ISupportInitialize)(this.comboBox.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
