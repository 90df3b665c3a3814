/*
 * Keeps the nav bar's layer and shape list in step with the canvas, and runs cut, copy, paste,
 * delete, undo and redo for the button editor. It also builds the editor control and updates the
 * ribbon when the selection changes. Copy writes the selected shapes and their events into a
 * MemoryStream that begins with a shape count. Paste reads that stream back in the same order into
 * the current layer and selects the new shapes. Shape insert and delete events rebuild the nav
 * bar. Most members work through CadMemory, which comes from canvasButton, and through
 * ButtonEditorControl and mediaCommander.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.MemCad;
using DevExpress.XtraNavBar;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw;
using VideoTimeline.TrackItems;
using Licensing;

namespace Animator.ButtonEditor
{
    public partial class Frm_ButtonEditor : DevExpress.XtraBars.Ribbon.RibbonForm, IDrawEditorHost
    {
        // ---------------------------
        private void OnShapeInserted(object sender, ShapeEventArgs e)
        {
            // An insertion changes the shape list, so the whole nav bar is rebuilt rather than
            // patched.
            RebuildLayerGroups();
        }
        // ---------------------------
        private void OnShapeDeleted(object sender, ShapeEventArgs e)
        {
            // References to the deleted shape, found by its layer and oid, are cleared through
            // ShapeEditHelpers before the nav bar is rebuilt without it.
            ShapeEditHelpers.RemoveShapeEventReferences(CadMemory, e.Layer, e.Oid);

            RebuildLayerGroups();
        }
        // ---------------------------
        private void OnShapeChanged(object sender, ShapeEventArgs e)
        {
            // A change to an existing shape leaves the shape list as it is, so only the edit item
            // states and the undo/redo buttons are refreshed.
            UpdateEditItemStates();
            UpdateUndoRedoItems();
        }

        /// <summary>
        /// Is null while canvasButton is unset; RebuildLayerGroups and PopulateComboLayerList check
        /// for that before using it.
        /// </summary>
        internal MemoryCad CadMemory
        {
            get
            {
                if (canvasButton == null)
                    return null;
                else
                    return canvasButton.MemoryCad;
            }
        }

        public ButtonEditorControl ButtonEditorControl
        {
            get
            {
                return buttonEditorControl;
            }
        }

        /// <summary>
        /// Rebuilds the nav bar from scratch: one group per layer and one item per shape that is
        /// not deleted and does load.
        /// </summary>
        internal void RebuildLayerGroups()
        {
            // The early return below also calls EndUpdate, so the control is never left in update
            // mode.
            navBarControl.BeginUpdate();

            navBarControl.Groups.Clear();

            if (CadMemory == null)
            {
                navBarControl.EndUpdate();
                return;
            }


            // Layers are walked from last to first, so the last layer becomes the top group; with
            // three layers, groups are added for indices 2, 1, 0.
            for (int ii = CadMemory.Layers.Count - 1; ii >= 0; ii--)
            {
                Layer layer = CadMemory.Layers[ii] as Layer;

                NavBarGroup group = navBarControl.Groups.Add() as NavBarGroup;
                group.Caption = layer.Name;

                IShapeEnumerator shape_enumerator = layer.GetEnumerator();
                shape_enumerator.Reset();
                while (shape_enumerator.MoveNext())
                {
                    // Deleted records and shapes whose load returns null get no nav bar item.
                    if (shape_enumerator.IsDeleted)
                        continue;

                    BaseShape shape = shape_enumerator.LoadShape();
                    if (shape == null)
                        continue;

                    NavBarItem item = new NavBarItem(shape.Name);
                    item.SmallImageIndex = 0;
                    // The item's Tag keeps the shape's oid, so the item can be traced back to its
                    // record.
                    item.Tag = shape_enumerator.Oid;

                    NavBarItemLink link = group.ItemLinks.Add(item) as NavBarItemLink;
                }
                // Resets the layer's filter once its enumeration is finished, as the paste code
                // also does after positioning the layer.
                layer.CancelFilter();

                group.Expanded = true;
            }

            navBarControl.EndUpdate();
        }

        #region Private Methods

        /// <summary>
        /// The layer control is always refreshed, but the nav bar only when CadMemory exists.
        /// </summary>
        public void PopulateComboLayerList()
        {
            LayerUserControl.PopulateLayers();

            if (CadMemory == null)
                return;

            RebuildLayerGroups();
        }

        /// <summary>
        /// Repaints every map control registered with mediaCommander, one by one.
        /// </summary>
        public void RepaintMapControls(bool useThread)
        {
            for (int ii = 0; ii < mediaCommander.MapControls.Count; ii++)
            {
                mediaCommander.MapControls[ii].MapControl.Repaint();
            }
        }

        /// <summary>
        /// Copying and recording the undo must both come before DeleteSelection, because both read
        /// the selection that the delete clears.
        /// </summary>
        private void OnCutClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopySelectionToClipboard();

            ButtonEditorControl.Undo.UndeleteFromSelection();

            ButtonEditorControl.DeleteSelection();
            RepaintMapControls(false);

            UpdateUndoRedoItems();
            UpdateEditItemStates();

        }

        /// <summary>
        /// Stream layout: an int shape count, then for each shape its shape index, its own data, an
        /// int event count, and for each event its event index and data. Two shapes, the first with
        /// one event, give: 2, index, shape, 1, event index, event, index, shape, 0.
        /// </summary>
        private void CopySelectionToClipboard()
        {
            MemoryStream m = new MemoryStream();
            BinaryWriter w = new BinaryWriter(m);

            int shape_count = 0;
            // A placeholder count of 0 is written first, because the real count is known only
            // after the loop.
            w.Write(shape_count);

            int ss;
            for(ss=0;ss< ButtonEditorControl.Selection.Count;ss++)
            {
                Lorbefen.MediaGis.Core.SelectionLayer layer_selection = ButtonEditorControl.Selection[ss];

                Layer layer = layer_selection.Layer;
                for (int ii = 0; ii < layer_selection.SelectedOids.Count; ii++)
                {
                    int oid = layer_selection.SelectedOids[ii];
                    Lorbefen.MediaGis.Core.BaseShape shape = layer.LoadShape(oid);
                    // Shapes that fail to load are skipped and not counted, so the header can be
                    // smaller than the number of selected oids.
                    if (shape == null)
                        continue;

                    int shape_index = shape.ShapeIndex;
                    w.Write(shape_index);
                    shape.SaveToStream(w);

                    List<VideoTimeline.MediaDraw.EventsDef.EventBase> custom_list = VideoTimeline.TrackItems.AnimatorTrackItem.LoadShapeEvents(layer, oid);
                    int custom_list_count = custom_list.Count;
                    w.Write(custom_list_count);
                    foreach (VideoTimeline.MediaDraw.EventsDef.EventBase custom in custom_list)
                    {
                        int ev_index = custom.EventIndex;
                        w.Write(ev_index);
                        custom.SaveToStream(w);
                    }
                    shape_count++;
                }
            }

            // An int takes 4 bytes, so rewinding to 0 and writing the count overwrites only the
            // placeholder.
            w.BaseStream.Position = 0;
            w.Write(shape_count);

            IDataObject data_object = new DataObject();
            // The stream is stored under the custom format name from string resource 6557, the
            // same name that paste looks for.
            data_object.SetData(StringResources.GetString(6557), false, m);

            // With copy set to false, WinForms does not keep the data on the clipboard after the
            // application exits.
            Clipboard.SetDataObject(data_object, false);

        }

        /// <summary>
        /// Reads in exactly the order CopySelectionToClipboard writes. Each shape gets a new oid in
        /// the current layer, is selected, and has its events rebuilt for that oid.
        /// </summary>
        private void PasteShapesFromClipboard()
        {
            Layer layer = CadMemory.CurrentLayer();
            // With no current layer a message is shown and the clipboard is never read.
            if (layer == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.GetString(6598));
                return;
            }

            IDataObject data = Clipboard.GetDataObject();
            // Returns quietly when the clipboard holds no shape data in this format.
            if (!data.GetDataPresent(StringResources.GetString(6557)))
                return;


            MemoryStream m = data.GetData(StringResources.GetString(6557)) as MemoryStream;

            BinaryReader r = new BinaryReader(m);

            // Clearing the selection first means that afterwards only the pasted shapes are
            // selected.
            ButtonEditorControl.Selection.Clear();

            // Reading starts at the count header, wherever the stream was left.
            m.Position = 0;


            int class_index;
            BaseShape shape;
            int oid;
            int shape_count = r.ReadInt32();

            //to store new events
            List<VideoTimeline.MediaDraw.EventsDef.EventBase> custom_list = new List<VideoTimeline.MediaDraw.EventsDef.EventBase>();

            // Runs from 1 to the count read; a count of 0 adds nothing, although the selection has
            // already been cleared.
            for (int pp = 1; pp <= shape_count; pp++)
            {
                class_index = r.ReadInt32();
                shape = Lorbefen.MediaGis.Core.Globals.CreateShape(class_index, 1);
                shape.LoadFromStream(r);
                // Bounds are recomputed with the editor's grapher after the shape's data is
                // loaded.
                shape.UpdateBounds(ButtonEditorControl.Grapher);

                // Oids are not stored in the stream, so every pasted shape gets a fresh oid here,
                // and its events are bound to it.
                oid = layer.AddShape(shape);

                ButtonEditorControl.Selection.Add(layer, oid);

                //load new events
                custom_list.Clear();
                int custom_list_count = r.ReadInt32();
                for (int jj = 0; jj < custom_list_count; jj++)
                {
                    int event_index = r.ReadInt32();
                    // Each event is created for the layer and the new oid and then filled from the
                    // stream.
                    VideoTimeline.MediaDraw.EventsDef.EventBase custom = VideoTimeline.MediaDraw.MediaGlobals.CreateShapeEventInstance(event_index, layer, oid);
                    if (custom != null)
                    {
                        custom.LoadFromStream(r);
                    }
                    custom_list.Add(custom);
                }

                // SaveShapeEvents takes no oid, so the layer is first moved onto the new shape.
                layer.Go(oid);

                //save events. 
                VideoTimeline.TrackItems.AnimatorTrackItem.SaveShapeEvents(layer, custom_list);
                layer.CancelFilter();
            }
        }

        private void OnCopyClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Copy leaves the selection in place; the item states are refreshed so that Paste can
            // become enabled.
            CopySelectionToClipboard();

            UpdateUndoRedoItems();
            UpdateEditItemStates();

        }

        /// <summary>
        /// Pastes a clipboard bitmap as an image shape: the image is saved as a JPEG in the images
        /// folder under the first unused numbered name and placed at the centre of tracksSource.
        /// </summary>
        private void PasteImageFromClipboard()
        {
            IDataObject data = new DataObject();
            string str = string.Empty;


            try
            {
                // If the clipboard can't be read, the exception text is shown and nothing is
                // pasted.
                data = Clipboard.GetDataObject();
            }
            catch (Exception ee)
            {
                DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show(ee.ToString());
                return;
            }


            if (data.GetDataPresent(DataFormats.Bitmap))
            {
                Image image = (Image)data.GetData(DataFormats.Bitmap, true);
                // The centre of the track source; the image is placed around this point.
                PointReal pnt = new PointReal(tracksSource.Width / 2d, tracksSource.Height / 2d);

                // Numbers go up from 1 through the format in string resource 6504 until a name is
                // free; if numbers 1 and 2 exist, 3 is used.
                int ii = 1;
                string file_name = System.IO.Path.Combine(Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath, string.Format(StringResources.GetString(6504), ii));
                while (System.IO.File.Exists(file_name))
                {
                    ii++;
                    file_name = System.IO.Path.Combine(Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath, string.Format(StringResources.GetString(6504), ii));
                }
                image.Save(file_name, System.Drawing.Imaging.ImageFormat.Jpeg);

                // The corners lie half the image size on either side of the centre: a 200x100
                // image on an 800x600 source centres at (400,300) with corners (300,250) and
                // (500,350).
                BaseShape shape = new MediaImageShape(
                        new PointReal(pnt.X - image.Width / 2d, pnt.Y - image.Height / 2d),
                        new PointReal(pnt.X + image.Width / 2d, pnt.Y + image.Height / 2d),
                        System.IO.Path.GetFileName(file_name));

                shape.UpdateBounds();

                // The shape is added to the current layer by name, and a New undo entry is
                // recorded for its oid so the paste can be undone.
                int new_oid = ButtonEditorControl.AddShape(ButtonEditorControl.DataSource.CurrentLayerName, shape);
                ButtonEditorControl.Undo.AddUndo(ButtonEditorControl.DataSource.CurrentLayer(),
                    new_oid, UndoAction.New);

                ButtonEditorControl.Repaint();

                return;
            }

        }
        private void OnPasteClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // CanPaste picks between the shape path and the bitmap path.
            if (ButtonEditorControl.Undo.CanPaste())
            {
                // paste shape 
                PasteShapesFromClipboard();

                // The sizer position is updated only when the default action is a
                // MediaDrawDefaultAction.
                if (mediaCommander.DefaultAction is Animator.MediaDrawEditor.Actions.MediaDrawDefaultAction)
                {
                    ((Animator.MediaDrawEditor.Actions.MediaDrawDefaultAction)mediaCommander.DefaultAction).UpdateSizerPos();
                }

                ButtonEditorControl.Repaint();
                UpdateUndoRedoItems();
                UpdateEditItemStates();
            }
            else
            {
                PasteImageFromClipboard();
            }
        }

        private void OnDeleteClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // With nothing selected there is nothing to delete, record or repaint.
            if (ButtonEditorControl.Selection.Count == 0)
                return;

            // The bounds are taken before the delete clears the selection, so only that rectangle
            // needs repainting.
            RectReal rc = ButtonEditorControl.Selection.GetBounds();
            ButtonEditorControl.Undo.UndeleteFromSelection();

            ButtonEditorControl.DeleteSelection();

            ButtonEditorControl.RepaintRect(rc);

            UpdateUndoRedoItems();
            UpdateEditItemStates();
        }

        private void OnUndoClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Undo and Redo act on the focused map control, and then all controls are repainted.
            mediaCommander.FocusedMapControl.Undo.Undo();
            mediaCommander.RepaintAll();

            UpdateUndoRedoItems();
            UpdateEditItemStates();
        }

        private void OnRedoClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mediaCommander.FocusedMapControl.Redo.Redo();
            mediaCommander.RepaintAll();

            UpdateUndoRedoItems();
            UpdateEditItemStates();
        }
        public Animator.MediaDrawEditor.LayerControl.UserControl_Layer LayerUserControl
        {
            get { return layerControl; }
        }

        /// <summary>
        /// Creates the editor control, hooks its events, docks it in panelCanvas and binds it to
        /// CadMemory. It then adds the AccuSnap and AccuDraw panels, loads their settings from
        /// files under EditorSession.LastMessage, registers the control with mediaCommander and
        /// refreshes the ribbon.
        /// </summary>
        private void InitializeEditor()
        {
            ribbonPageCategory.Visible = false;
            barCheckGuides.Checked = Lorbefen.MediaGis.Core.Globals.Preferences.ShowGuides;

            buttonEditorControl = new ButtonEditorControl();
            buttonEditorControl.Name = StringResources.GetString(43851);
            buttonEditorControl.BeginRepaint();
            buttonEditorControl.DoubleBufferPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
            // Background colour RGB(154, 192, 236).
            buttonEditorControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(192)))), ((int)(((byte)(236)))));
            buttonEditorControl.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            buttonEditorControl.TabIndex = 0;

            buttonEditorControl.ZoomChange += new ZoomChangeEventHandler(UpdateZoomCaption);
            buttonEditorControl.MouseMove2D += new MouseEventHandler2D(UpdateCursorInfo);
            buttonEditorControl.ShapeDblClick += new ShapeSelectEventHandler(ShowInspectorDialog);
            buttonEditorControl.MouseDown2D += new MouseEventHandler2D(OnMouseDown2D);


            buttonEditorControl.Source = tracksSource;
            this.panelCanvas.Controls.Add(buttonEditorControl);
            buttonEditorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonEditorControl.BringToFront();
            // The editor draws from the same MemoryCad that CadMemory returns from canvasButton.
            buttonEditorControl.DataSource = (Lorbefen.MediaGis.Core.DataSource)CadMemory;
            ribbonControl.SelectedPage = ribbonPageEdit;

            mediaCommander.DefaultAction = new Animator.MediaDrawEditor.Actions.MediaDrawDefaultAction();


            barEditFont.EditValue = Lorbefen.MediaGis.Core.Globals.Preferences.ArcStyle.ToString();
            accuSnapControl = new Animator.MediaDrawEditor.AccuSnap.UserControl_AccuSnap();
            accuSnapControl.Init(mediaCommander);
            // Both panels dock to the top of dockPanelLeft, each stacking below the other
            // according to the order they are added.
            accuSnapControl.Dock = DockStyle.Top;
            this.dockPanelLeft.Controls.Add(accuSnapControl);

            accuDrawControl = new Animator.MediaDrawEditor.AccuDraw.UserControl_AccuDraw();
            accuDrawControl.Init(mediaCommander);
            accuDrawControl.Dock = DockStyle.Top;
            this.dockPanelLeft.Controls.Add(accuDrawControl);

            navBarControl.Dock = DockStyle.Fill;
            layerControl.Initialize();

            ribbonControl.ForceInitialize();

            barCheckSnapToGuides.Checked = Lorbefen.MediaGis.Core.Globals.Preferences.SnapToGuides;

            Lorbefen.MediaGis.Core.Globals.Preferences.GeneralError += new GeneralErrorEventHandler(OnGeneralError);
            Application.DoEvents();

            IniFile m = new IniFile(System.IO.Path.Combine(EditorSession.LastMessage, StringResources.GetString(6689)));

            string f = System.IO.Path.Combine(EditorSession.LastMessage, StringResources.GetString(43892));
            // Each settings file is loaded only if it exists; otherwise the defaults stay.
            if (System.IO.File.Exists(f))
            {
                mediaCommander.AccuDraw.LoadFromFile(f);
            }
            f = System.IO.Path.Combine(EditorSession.LastMessage, StringResources.GetString(43925));
            if (System.IO.File.Exists(f))
            {
                mediaCommander.AccuSnap.LoadFromFile(f);
            }


            // The default is false, so a missing ini entry leaves AccuDraw untouched; these flags
            // only ever switch it on.
            bool b = m.ReadBoolean(StringResources.GetString(6760),
                                        StringResources.GetString(6785), false);
            if (b)
            {
                mediaCommander.AccuDraw.Enabled = true;
            }


            b = m.ReadBoolean(StringResources.GetString(6800),
                                        StringResources.GetString(6785), false);
            if (b)
            {
                mediaCommander.AccuSnap.Enabled = true;
            }


            // Registering the control here brings it into RepaintMapControls and
            // mediaCommander.RepaintAll.
            mediaCommander.MapControls.Add(buttonEditorControl);

            buttonEditorControl.MouseWheel += new MouseEventHandler(OnMapMouseWheel);

            buttonEditorControl.ScaleBar.Visible = false;



            SyncGridMenuState();


            GalleryBuilder.PopulateBrushPenGallery(galleryStyles);
            GalleryBuilder.PopulateOutlineGallery(galleryWordArt);

            // Selection changes drive the format category, the item states and the text controls
            // through OnSelectionChangedUpdateFormat.
            buttonEditorControl.GraphicMaster.SelectionChanged += new EventHandler(OnSelectionChangedUpdateFormat);

            ShowHideFormatCategory();
            UpdateUndoRedoItems();
            UpdateEditItemStates();
            barCheckSnapToGuides.Checked = Lorbefen.MediaGis.Core.Globals.Preferences.SnapToGuides;

            buttonEditorControl.ForceFullRepaint = true;

            mediaCommander.UseRepaintThread = false;

        }

        private void OnMouseDown2D(Object sender, MouseEventArgs2D e)
        {
        }

        private void OnSkinSelected(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The skin name is taken from the clicked item's Tag and set on the main window's
            // ribbon.
            Licensing.Program.MainWindow.ribbonControl.LookAndFeel.SetSkinStyle(e.Item.Tag.ToString());
        }

        /// <summary>
        /// Shows the first page category when anything is selected, fills the X, Y, width and
        /// height fields from the selection bounds, and selects the category's first page;
        /// otherwise hides it.
        /// </summary>
        public void ShowHideFormatCategory()
        {
            DevExpress.XtraBars.Ribbon.RibbonPageCategory category = Ribbon.PageCategories[0];
            if (category == null)
                return;

            if (ButtonEditorControl.Selection.Count > 0)
            {

                // The current page is stored in ribbonPageHome before the category page is
                // selected.
                ribbonPageHome = Ribbon.SelectedPage;

                RectReal position = ButtonEditorControl.Selection.GetBounds(0, true);

                category.Visible = true;
                // suppressEvents stays true while the four edit values are assigned and is cleared
                // right after.
                suppressEvents = true;

                barEditX.EditValue = position.Xmin;
                // Y shows Ymax, the top edge of the bounds, while X shows the left edge.
                barEditY.EditValue = position.Ymax;
                barEditWidth.EditValue = position.Width;
                barEditHeight.EditValue = position.Height;

                suppressEvents = false;

            }
            else
            {
                category.Visible = false;
            }

            // if shown select it
            if (category.Visible)
                Ribbon.SelectedPage = category.Pages[0];
        }

        /// <summary>
        /// After the general refresh, counts the selected shapes that load and how many of them are
        /// MediaTextExShape.
        /// </summary>
        private void OnSelectionChangedUpdateFormat(object sender, EventArgs e)
        {
            ShowHideFormatCategory();

            UpdateEditItemStates();
            UpdateUndoRedoItems();

            // check, if selection are text shapes 
            int nSelected = 0;
            int nTextSelected = 0;
            foreach (Lorbefen.MediaGis.Core.SelectionLayer s in ButtonEditorControl.Selection)
            {
                foreach (int oid in s.SelectedOids)
                {
                    Lorbefen.MediaGis.Core.BaseShape shape = s.Layer.LoadShape(oid);
                    if (shape != null)
                    {
                        if (shape is MediaTextExShape)
                            nTextSelected++;
                        nSelected++;
                    }
                }
            }


            // The Display page opens only if every selected shape is text: two text shapes give 2
            // == 2 and switch, while one text shape plus one other shape give 2 vs 1 and don't.
            // The font fields are filled only for exactly one text shape.
            if (nSelected > 0 && nSelected == nTextSelected)
            {
                ribbonControl.SelectedPage = ribbonPageDisplay;

                if (nTextSelected == 1)
                {
                    //fill Text dialog values
                    string text;
                    int default_font_height;

                    Lorbefen.MediaGis.Core.BaseShape shape = ButtonEditorControl.GetCurrentOneSelectedShape(out text, out default_font_height);

                    VideoTimeline.MediaDraw.Shapes.MediaTextExShape t = VideoTimeline.MediaDraw.MediaDrawUtils.GetTextExShape(shape);
                    if (t != null)
                    {
                        // Each style check box reflects one flag, tested with a bitwise AND on the
                        // font style.
                        barCheckBold.Checked = ((t.FontStyle.Style & System.Drawing.FontStyle.Bold) != 0);
                        barCheckItalic.Checked = ((t.FontStyle.Style & System.Drawing.FontStyle.Italic) != 0);
                        barCheckUnderline.Checked = ((t.FontStyle.Style & System.Drawing.FontStyle.Underline) != 0);
                        barCheckStrikeout.Checked = ((t.FontStyle.Style & System.Drawing.FontStyle.Strikeout) != 0);
                        barEditFont.EditValue = t.FontStyle.Name;
                        barEditFontSize.EditValue = t.FontHeightInPoints;

                        barCheckAlignNear.Checked = (t.Alignment == StringAlignment.Near);
                        barCheckAlignFar.Checked = (t.Alignment == StringAlignment.Far);
                        barCheckAlignCenter.Checked = (t.Alignment == StringAlignment.Center);

                        barCheckLineAlignNear.Checked = (t.LineAlignment == StringAlignment.Near);
                        barCheckLineAlignCenter.Checked = (t.LineAlignment == StringAlignment.Center);
                        barCheckLineAlignFar.Checked = (t.LineAlignment == StringAlignment.Far);


                        barEditColor.EditValue = t.FontStyle.BrushStyle.Color;


                        barCheckDropShadow.Checked = t.DropShadow.Visible;
                    }
                }
            }
        }

        #endregion

    }
}
