/*
 * Drives a ribbon-based button editor form: text formatting, text effects, scroll panning, shape
 * deletion, the inspector and moving between buttons in the global buttons library. The text and
 * effect handlers share one pattern. They load each selected shape by its Oid from its selection
 * layer, change its text part, write it back with UpdateShape, and repaint once if anything was
 * written. The scroll handlers treat each scrollbar as a relative control: they move the grapher's
 * midpoint and visual window by the thumb's change since the last event, then snap the thumb back
 * to the middle at either end. Navigation changes buttonIndex and calls ShowCurrentButton, which
 * swaps the event hooks and rebinds the editor control to the chosen button. The form also serves
 * as its own IDrawEditorHost.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using FontStyle = System.Drawing.FontStyle;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline;
using VideoTimeline.Pages;
using VideoTimeline.MediaDraw;

using Animator.MediaDrawEditor;
using Animator.MediaDrawEditor.Miscel;
using Licensing;
using Animator.Properties;

namespace Animator.ButtonEditor
{
    public partial class Frm_ButtonEditor : DevExpress.XtraBars.Ribbon.RibbonForm, IDrawEditorHost
    {
        #region Text

        /// <summary>
        /// Toggles a modeless add-text dialog. While addTextForm is null, it creates the dialog and
        /// hands it a template text shape placed at the origin, using the grapher of the first map
        /// control, so MapControls must hold at least one entry. Otherwise it closes the open
        /// dialog and clears the field.
        /// </summary>
        private void ToggleAddTextDialog(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            if (addTextForm == null)
            {
                addTextForm = new Frm_AddText();
                // The Disposed handler also clears the field, so a dialog the user closed is
                // recreated on the next click instead of being closed a second time.
                addTextForm.Disposed += new EventHandler(OnAddTextDialogDisposed);

                VideoTimeline.MediaDraw.Shapes.MediaTextExShape tShape
                    = new VideoTimeline.MediaDraw.Shapes.MediaTextExShape(
                    new PointReal(0, 0), Resources.ObjectText, 1, 1, 12f, 0);

                // The template's text brush is set to solid white before the dialog receives it.
                tShape.FontStyle.BrushStyle.Style = FillStyle.Solid;
                tShape.FontStyle.BrushStyle.Color = Color.White;

                addTextForm.EnterDialog(this, mediaCommander, tShape, false, mediaCommander.MapControls[0].MapControl.Grapher, tracksSource);
                // Focus goes back to the focused map control, if there is one, after the dialog
                // opens.
                if (mediaCommander.FocusedMapControl != null)
                    mediaCommander.FocusedMapControl.Focus();
            }
            else
            {
                if (addTextForm != null)
                {
                    addTextForm.Close();
                    addTextForm = null;
                }
            }
        }
        /// <summary>
        /// Runs however the dialog is disposed, which keeps addTextForm in step with whether a
        /// dialog exists.
        /// </summary>
        void OnAddTextDialogDisposed(object sender, EventArgs e)
        {
            if (addTextForm != null)
                addTextForm = null;
        }
        #endregion
        #region Repaint events
        /// <summary>
        /// When the tracks source repaints, the editor's repaint is ended and its viewport is
        /// centred again on the tracks source.
        /// </summary>
        private void OnTracksSourceRepaint(object sender, EventArgs e)
        {
            buttonEditorControl.EndRepaint();
            ShapeEditHelpers.CenterViewport(tracksSource, this.ButtonEditorControl);
        }
        #endregion
        #region ItemGalleryFonts
        /// <summary>
        /// The gallery click is passed to GalleryBuilder.ApplyTextEffects, which works on the
        /// editor control directly.
        /// </summary>
        private void OnWordArtGalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            bool bDirty;
            GalleryBuilder.ApplyTextEffects(this.ButtonEditorControl,
                e, out bDirty);
        }
        #endregion
        #region ApplyFontSettings

        /// <summary>
        /// The font name and size edits, and every check item below, lead into ApplyTextFormat.
        /// </summary>
        void OnFontEditChanged(object sender, EventArgs e)
        {
            ApplyTextFormat();
        }

        void OnFontSizeChanged(object sender, EventArgs e)
        {
            ApplyTextFormat();
        }

        /// <summary>
        /// Rebuilds the complete text format from the current ribbon state, not just the item that
        /// changed. Every selected text shape therefore gets every current ribbon value at once. It
        /// returns without doing anything when the selection is empty or the font edit holds no
        /// name.
        /// </summary>
        private void ApplyTextFormat()
        {
            if (buttonEditorControl.Selection.Count == 0)
                return;

            string sFontName = Convert.ToString(barEditFont.EditValue);
            if (string.IsNullOrEmpty(sFontName))
                return;
            bool bDirty = false;

            // Style flags are OR-ed together from the four checks; for example, Bold and Underline
            // checked gives Bold | Underline, and nothing checked leaves Regular.
            FontStyle Style = FontStyle.Regular;

            if (barCheckBold.Checked)
                Style |= FontStyle.Bold;
            if (barCheckItalic.Checked)
                Style |= FontStyle.Italic;
            if (barCheckUnderline.Checked)
                Style |= FontStyle.Underline;
            if (barCheckStrikeout.Checked)
                Style |= FontStyle.Strikeout;

            foreach (SelectionLayer SL in buttonEditorControl.Selection)
            {
                foreach (int Oid in SL.SelectedOids)
                {
                    BaseShape Shape = SL.Layer.LoadShape(Oid);
                    if (Shape != null)
                    {
                        bool bVal = false;
                        // GetTextExShape returns null for shapes without a text part. Such shapes
                        // are skipped here but still written back below unchanged.
                        VideoTimeline.MediaDraw.Shapes.MediaTextExShape MTS = MediaDrawUtils.GetTextExShape(Shape);
                        if (MTS != null)
                        {
                            MTS.FontStyle.Style = Style;
                            if (!String.IsNullOrEmpty(sFontName))
                                MTS.FontStyle.Name = sFontName;
                            MTS.FontHeightInPoints = Convert.ToSingle(barEditFontSize.EditValue);
                            // The horizontal alignment checks are tested in the order Near, Far,
                            // Center, so if several are checked the last one wins (Center over Far
                            // over Near). If none is checked, the shape keeps its alignment.
                            if (barCheckAlignNear.Checked)
                                MTS.Alignment = StringAlignment.Near;
                            if (barCheckAlignFar.Checked)
                                MTS.Alignment = StringAlignment.Far;
                            if (barCheckAlignCenter.Checked)
                                MTS.Alignment = StringAlignment.Center;
                            // The vertical alignment checks are tested in the order Near, Center,
                            // Far, so Far wins when several are checked.
                            if (barCheckLineAlignNear.Checked)
                                MTS.LineAlignment = StringAlignment.Near;
                            if (barCheckLineAlignCenter.Checked)
                                MTS.LineAlignment = StringAlignment.Center;
                            if (barCheckLineAlignFar.Checked)
                                MTS.LineAlignment = StringAlignment.Far;
                            // Colour is applied only when the colour edit holds a value, but the
                            // fill is always forced to solid.
                            if (barEditColor.EditValue != null)
                                MTS.FontStyle.BrushStyle.Color = (Color)barEditColor.EditValue;
                            MTS.FontStyle.BrushStyle.Style = FillStyle.Solid;
                        }
                        

                        bVal = true;

                        if (bVal)
                        {
                            // Every non-null shape loaded is written back through its layer, and
                            // any write marks the edit as dirty.
                            SL.Layer.UpdateShape(Oid, Shape);
                            bDirty = true;
                        }
                    }
                }
            }
            // One repaint covers all the updated shapes.
            if (bDirty)
                buttonEditorControl.Repaint();
        }
        #endregion
        #region Gradient

        /// <summary>
        /// Opens the gradient editor for the current selection as a scoped dialog that the using
        /// block disposes. With no selection it does nothing.
        /// </summary>
        private void ShowGradientEditor(object sender, ItemClickEventArgs e)
        {
            if (buttonEditorControl.Selection.Count == 0)
                return;
            using (Animator.MediaDrawEditor.GlobalEditors.Frm_GradientEditor FE
                = new Animator.MediaDrawEditor.GlobalEditors.Frm_GradientEditor())
            {
                FE.EnterDialog(buttonEditorControl);
            }
        }

        #endregion
        #region Font Properties
        /// <summary>
        /// Each of these check handlers re-applies the full format, so toggling one item also
        /// pushes the font, size, colour and alignments onto the selection.
        /// </summary>
        private void OnBoldItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextFormat();
        }

        private void OnItalicItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextFormat();
        }

        private void OnUnderlineItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextFormat();
        }

        private void OnStrikeoutItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextFormat();
        }

        private void OnAlignNearItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextFormat();
        }

        private void OnAlignCenterItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextFormat();
        }

        private void OnAlignFarItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextFormat();
        }

        private void OnLineAlignNearItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextFormat();
        }

        private void OnLineAlignCenterItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextFormat();
        }

        private void OnLineAlignFarItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextFormat();
        }

        private void OnTextColorChanged(object sender, EventArgs e)
        {
            ApplyTextFormat();
        }

        /// <summary>
        /// Uses the same load, modify and write-back loop as ApplyTextFormat, but only sets the
        /// outline effect of each selected text shape to None.
        /// </summary>
        private void ClearTextOutline(object sender, ItemClickEventArgs e)
        {
            if (buttonEditorControl.Selection.Count == 0)
                return;

            bool bDirty = false;
            foreach (SelectionLayer SL in buttonEditorControl.Selection)
            {
                foreach (int Oid in SL.SelectedOids)
                {
                    BaseShape Shape = SL.Layer.LoadShape(Oid);
                    if (Shape != null)
                    {
                        bool bVal = false;
                        VideoTimeline.MediaDraw.Shapes.MediaTextExShape MTS = MediaDrawUtils.GetTextExShape(Shape);
                        if (MTS != null)
                        {
                            MTS.OutlineEffect = VideoTimeline.MediaDraw.Shapes.OutlineEffect.None;
                        }


                        bVal = true;

                        if (bVal)
                        {
                            SL.Layer.UpdateShape(Oid, Shape);
                            bDirty = true;
                        }
                    }
                }
            }
            if (bDirty)
                buttonEditorControl.Repaint();
        }
        #endregion
        #region Effects

        /// <summary>
        /// The shadow's visibility follows the drop-shadow check. When it is switched on, the
        /// shadow is reset to fixed values: offset 4,4, thickness 8, neither diffused nor extruded,
        /// and black at alpha 128 of 255. Switching it off only hides it, so the other settings
        /// stay as they were.
        /// </summary>
        private void ApplyDropShadow(object sender, ItemClickEventArgs e)
        {
            if (buttonEditorControl.Selection.Count == 0)
                return;

            bool bDirty = false;
            foreach (SelectionLayer SL in buttonEditorControl.Selection)
            {
                foreach (int Oid in SL.SelectedOids)
                {
                    BaseShape Shape = SL.Layer.LoadShape(Oid);
                    if (Shape != null)
                    {
                        bool bVal = false;
                        VideoTimeline.MediaDraw.Shapes.MediaTextExShape MTS = MediaDrawUtils.GetTextExShape(Shape);
                        if (MTS != null)
                        {
                            MTS.DropShadow.Visible = barCheckDropShadow.Checked;
                            if (barCheckDropShadow.Checked)
                            {
                                MTS.DropShadow.OffsetX = 4;
                                MTS.DropShadow.OffsetY = 4;
                                MTS.DropShadow.Thickness = 8;
                                MTS.DropShadow.Diffused = false;
                                MTS.DropShadow.Extruded = false;
                                MTS.DropShadow.Color = Color.FromArgb(128, Color.Black);
                            }
                        }


                        bVal = true;

                        if (bVal)
                        {
                            SL.Layer.UpdateShape(Oid, Shape);
                            bDirty = true;
                        }
                    }
                }
            }
            if (bDirty)
                buttonEditorControl.Repaint();
        }
        #endregion
        #region tbRibbonPage_ButtonEditor_()

        /// <summary>
        /// Pans vertically by the thumb's movement since the last event. With a range of 0 to 200
        /// the half range is 100. A window 50 units tall and a thumb moving from 100 to 110 gives
        /// value 10, so the midpoint moves 10 * 50 / 100 = 5 units. The Y midpoint is decreased
        /// while the horizontal handler increases X.
        /// </summary>
        private void OnVerticalScroll(object sender, ScrollEventArgs e)
        {
            // EndScroll events are skipped, so only movement events pan the view.
            if (e.Type == ScrollEventType.EndScroll)
                return;

            // Any asynchronous repaint in progress is cancelled before the view changes, and a
            // fresh Repaint is issued at the end.
            buttonEditorControl.RepaintAsyncCancel();
            // The old midpoint is kept so Emin and Emax can be moved by exactly the same amount as
            // the midpoint, which keeps the window's height unchanged.
            double dDelta = buttonEditorControl.Grapher.CurrentParams.MidPoint.Y;

            int value = e.NewValue - verticalScrollCenter;
            verticalScrollCenter = e.NewValue;
            buttonEditorControl.Grapher.CurrentParams.MidPoint.Y = buttonEditorControl.Grapher.CurrentParams.MidPoint.Y
                - value *
                (buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emax.Y - buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emin.Y) / ((verticalScrollBar.Maximum - verticalScrollBar.Minimum) / 2);
            buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emin.Y = buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emin.Y - (dDelta - buttonEditorControl.Grapher.CurrentParams.MidPoint.Y);
            buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emax.Y = buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emax.Y - (dDelta - buttonEditorControl.Grapher.CurrentParams.MidPoint.Y);
            buttonEditorControl.Grapher.OnChange();
            // At Minimum, or at the last reachable value (Maximum - LargeChange), the thumb is
            // moved back to the middle and the reference reset. With 0 to 200 and LargeChange 10,
            // values 0 or 190 and above snap to 100, so panning can continue past the bar's range.
            if ((e.NewValue == verticalScrollBar.Minimum) || ((e.NewValue) >= verticalScrollBar.Maximum - verticalScrollBar.LargeChange))
            {
                e.NewValue = (verticalScrollBar.Minimum + verticalScrollBar.Maximum) / 2;
                verticalScrollCenter = e.NewValue;
            }

            buttonEditorControl.Repaint();
        }

        /// <summary>
        /// Same relative panning as the vertical handler, along X. Here the midpoint moves in the
        /// same direction as the thumb.
        /// </summary>
        private void OnHorizontalScroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
                return;

            buttonEditorControl.RepaintAsyncCancel();
            double dDelta = buttonEditorControl.Grapher.CurrentParams.MidPoint.X;

            int value = e.NewValue - horizontalScrollCenter;
            horizontalScrollCenter = e.NewValue;
            buttonEditorControl.Grapher.CurrentParams.MidPoint.X = buttonEditorControl.Grapher.CurrentParams.MidPoint.X
                + value *
                (buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emax.X - buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emin.X) / ((horizontalScrollBar.Maximum - horizontalScrollBar.Minimum) / 2);
            buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emin.X = buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emin.X - (dDelta - buttonEditorControl.Grapher.CurrentParams.MidPoint.X);
            buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emax.X = buttonEditorControl.Grapher.CurrentParams.VisualWindow.Emax.X - (dDelta - buttonEditorControl.Grapher.CurrentParams.MidPoint.X);
            buttonEditorControl.Grapher.OnChange();

            if ((e.NewValue == horizontalScrollBar.Minimum) || ((e.NewValue) >= horizontalScrollBar.Maximum - horizontalScrollBar.LargeChange))
            {
                e.NewValue = (horizontalScrollBar.Minimum + horizontalScrollBar.Maximum) / 2;
                horizontalScrollCenter = e.NewValue;
            }

            buttonEditorControl.Repaint();
        }

        #endregion
        #region interaction
        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally and reports OK to the
        /// caller.
        /// </summary>
        private void OnOkClicked(object sender, ItemClickEventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Order matters here. The selected shapes are copied first. The bounds are taken while the
        /// selection still exists, the undo entry is recorded before the deletion, and only the old
        /// bounds are repainted. The undo/redo and edit ribbon items are then refreshed.
        /// </summary>
        private void DeleteSelectedShapes(object sender, ItemClickEventArgs e)
        {
            if (buttonEditorControl.Selection.Count == 0)
                return;


            ShapeEditHelpers.CopySelectedShapesToLayer();
            Lorbefen.MediaGis.Core.RectReal ER = buttonEditorControl.Selection.GetBounds();
            buttonEditorControl.Undo.UndeleteFromSelection();
            buttonEditorControl.DeleteSelection();
            buttonEditorControl.RepaintRect(ER);
            UpdateUndoRedoItems();
            UpdateEditItemStates();
        }
        /// <summary>
        /// The setting is stored in the global preferences, not per form, and a refresh redraws the
        /// control points with or without numbers.
        /// </summary>
        private void OnShowControlPointNumbersClick(object sender, ItemClickEventArgs e)
        {
            Globals.Preferences.ControlPointsShowNumber = barCheckShowNumbers.Checked;
            buttonEditorControl.Refresh();
        }
        /// <summary>
        /// With exactly one selection layer holding exactly one shape, an inspector opens on that
        /// shape while EditorSession is disabled. The previous enabled state is restored afterwards
        /// rather than forced on. Otherwise the handler toggles a modeless inspector, unless
        /// suppressEvents is set.
        /// </summary>
        private void ShowInspector(object sender, ItemClickEventArgs e)
        {
            if (buttonEditorControl.Selection.Count == 1)
            {
                if (buttonEditorControl.Selection.SelectedCount == 1)
                {
                    bool Enabled = EditorSession.IsEnabled;
                    EditorSession.IsEnabled = false;
                    Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector GSD
                        = new Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector();
                    GSD.EnterDialog(mediaCommander,
                        buttonEditorControl.Selection[0].Layer, buttonEditorControl.Selection[0].SelectedOids[0], false);
                    EditorSession.IsEnabled = Enabled;
                    return;
                }
            }
            if (suppressEvents)
                return;
            mediaCommander.Clear();
            // The first click creates the modeless inspector and hooks its Closing event; a later
            // click closes the existing one.
            if (FormInspector == null)
            {
                FormInspector = new Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector();
                FormInspector.Closing += new CancelEventHandler(OnInspectorClosing);
                FormInspector.EnterDialog(this, mediaCommander, null);
            }
            else
            {
                FormInspector.Close();
            }
        }
        #endregion

        #region IDrawEditorHost Members

        /// <summary>
        /// These IDrawEditorHost members expose the form's commander, ribbon and memory CAD to the
        /// shared drawing editors.
        /// </summary>
        public Lorbefen.MediaGis.WinForms.Commander Commander
        {
            get
            {
                return this.mediaCommander;
            }
        }

        public Form Form
        {
            get
            {
                return this;
            }
        }

        public DevExpress.XtraBars.Ribbon.RibbonControl RibbonControl
        {
            get
            {
                return ribbonControl;
            }
        }

        public VideoTimeline.MemCad.MemoryCad SourceCad
        {
            get
            {
                return CadMemory;
            }
        }

        /// <summary>
        /// The button editor has no timeline, so hosts get null here and must cope with having no
        /// ruler.
        /// </summary>
        public TimelineRuler TimelineRuler
        {
            get 
            { 
                return null; 
            }
        }
        /// <summary>
        /// The mode always reads Drawing, and assignments are ignored.
        /// </summary>
        public EditingMode EditingMode
        {
            get
            {
                return EditingMode.Drawing;
            }
            set
            {
            }
        }
        #endregion
        #region Create Button

        /// <summary>
        /// Makes sure the library holds at least one button, so index 0 is valid for
        /// ShowCurrentButton. The new button's name comes from GetNewButtonName based on the basic
        /// button name resource.
        /// </summary>
        private void EnsureDefaultButton()
        {
            if (MediaGlobals.ButtonsLibrary.Buttons.Count == 0)
            {
                MediaCanvasButton NewButton = new MediaCanvasButton();
                NewButton.Name = MediaGlobals.ButtonsLibrary.Buttons.GetNewButtonName(Resources.BasicButtonName);
                MediaGlobals.ButtonsLibrary.Buttons.Add(NewButton);
            }
        }

        #endregion
        #region Open Button

        /// <summary>
        /// Displays the library button at buttonIndex. Events are unhooked from any previous button
        /// before the new one is bound and hooked again after the layers are populated and the
        /// viewport centred. buttonIndex must already be within the library's range.
        /// </summary>
        private void ShowCurrentButton()
        {
            if (canvasButton != null)
            {
                UnhookEvents();
            }

            canvasButton = MediaGlobals.ButtonsLibrary.Buttons[buttonIndex];
            buttonEditorControl.DataSource = CadMemory;
            buttonEditorControl.Button = canvasButton;

            layerControl.PopulateLayers();
            PopulateComboLayerList();

            ShapeEditHelpers.CenterViewport(tracksSource, this.ButtonEditorControl);
            HookEvents();

            RebuildLayerGroups();

            // suppressEvents is raised while the guides check is set from preferences, so handlers
            // that test the flag skip their work during this change.
            suppressEvents = true;
            barCheckGuides.Checked = Globals.Preferences.ShowGuides;
            suppressEvents = false;

            // The ribbon caption shows the button's name, and the button states are refreshed for
            // the new index.
            ribbonControl.ApplicationDocumentCaption = string.Format(Resources.LabelButtonEditor, canvasButton.Name);
            UpdateButtonStates();
        }
        #endregion
        #region Buttons navigation

        private void ShowFirstButton()
        {
            buttonIndex = 0;
            ShowCurrentButton();
        }

        /// <summary>
        /// Previous and Next stop at the ends rather than wrapping. For example, with three buttons
        /// and index 2, Next does nothing.
        /// </summary>
        private void ShowPreviousButton()
        {
            if (buttonIndex == 0)
                return;
            buttonIndex--;
            ShowCurrentButton();
        }

        private void ShowNextButton()
        {
            if (buttonIndex == MediaGlobals.ButtonsLibrary.Buttons.Count - 1)
                return;
            buttonIndex++;
            ShowCurrentButton();
        }

        /// <summary>
        /// Jumps to the last button, index Count - 1.
        /// </summary>
        private void ShowLastButton()
        {
            buttonIndex = MediaGlobals.ButtonsLibrary.Buttons.Count - 1;
            ShowCurrentButton();
        }
        #endregion
    }
}
