/*
 * Connects the editor form's ribbon commands to drawing-editor actions and to the shapes being
 * edited. The vertex-editing buttons act only when MediaCommander's current action is a
 * MediaDrawReshapeAction, and the node ribbon page is shown or hidden around that editing. The
 * text tool lazily creates one add-text form and keeps the field, the form's Disposed event and
 * the ribbon check button in step. All text-formatting controls call ApplyTextStyleToSelection,
 * which reads the ribbon's current values and writes them into every selected text shape.
 * SaveChanges and ApplyChangesAndClose write the edited track item, or else the selected shape,
 * back to its track or layer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Security.Permissions;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;


using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;

using Licensing;

using VideoTimeline;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;



using Animator.MediaDrawEditor.Actions;
using Animator.MediaDrawEditor.GlobalEditors;
using Animator.MediaDrawEditor.Miscel;

namespace Animator.MediaDrawEditor
{
    public partial class Frm_AnimatorEditor : DevExpress.XtraBars.Ribbon.RibbonForm, IDrawEditorHost
    {
        /// <summary>
        /// The pattern match both tests and binds the current action, so a click with any other
        /// action active, or with none, does nothing; the six handlers below follow the same guard.
        /// </summary>
        private void DeleteVertexClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!(MediaCommander.CurrentAction is MediaDrawReshapeAction action))
                return;

            action.DeleteSelectedVertex();
        }

        private void MakeVertexTangentClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!(MediaCommander.CurrentAction is MediaDrawReshapeAction action))
                return;

            action.MakeSelectedVertexTangent();
        }

        private void MakeVertexBrokenClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!(MediaCommander.CurrentAction is MediaDrawReshapeAction action))
                return;

            action.MakeSelectedVertexBroken();
        }

        private void VertexToCurveClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!(MediaCommander.CurrentAction is MediaDrawReshapeAction action))
                return;

            action.SelectedVertexToCurve();
        }

        private void VertexToLinearClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!(MediaCommander.CurrentAction is MediaDrawReshapeAction action))
                return;

            action.SelectedVertexToLinear();
        }

        /// <summary>
        /// Unlike the selected-vertex handlers above, this and AllToLinearClick call reshape
        /// methods that take no selected vertex.
        /// </summary>
        private void AllToCurveClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!(MediaCommander.CurrentAction is MediaDrawReshapeAction action))
                return;

            action.AllToCurve();
        }

        private void AllToLinearClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!(MediaCommander.CurrentAction is MediaDrawReshapeAction action))
                return;

            action.AllToLinear();
        }

        /// <summary>
        /// Compares exact runtime types, so an action of a type derived from MediaDrawReshapeAction
        /// leaves the page visible; it only hides the page and, unlike HideEditNodePage, does not
        /// change the selected page or mainRibbonPage.
        /// </summary>
        private void HandleAfterCommand(object sender, AfterCommandEventArgs e)
        {
            if (e.Action.GetType().Equals(typeof(MediaDrawReshapeAction)))
            {
                ribbonPageNodes.Visible = false;
            }
        }

        /// <summary>
        /// The early return stops a repeated call from overwriting mainRibbonPage with the nodes
        /// page itself while it is already shown.
        /// </summary>
        public void ShowEditNodePage()
        {
            if (ribbonPageNodes.Visible)
                return;

            ribbonPageNodes.Visible = true;
            // Captured before SelectedPage changes, so it records the page the user was on.
            mainRibbonPage = MainRibbon.SelectedPage;

            MainRibbon.SelectedPage = ribbonPageNodes;
        }

        public void HideEditNodePage()
        {
            if (!ribbonPageNodes.Visible)
                return;

            // Stores the page selected at hiding time, but the ribbon always returns to Pages[0]
            // rather than to a stored page.
            mainRibbonPage = MainRibbon.SelectedPage;

            ribbonPageNodes.Visible = false;
            MainRibbon.SelectedPage = MainRibbon.Pages[0];
        }

        // Enable or disable the buttons belonging to the vertex edit group of the vertex edit menu
        public void SetEditNodePageEnableStatus(ControlPointType type)
        {
            // Only deCurveVertex and Tangent points enable the group; every other control point
            // type disables all seven buttons, and the delete-vertex button is not touched here.
            bool enableStatus;
            if (type == ControlPointType.deCurveVertex || type == ControlPointType.Tangent)
                enableStatus = true;
            else
                enableStatus = false;

            makeVertexTangentItem.Enabled = enableStatus;
            makeVertexBrokenItem.Enabled = enableStatus;
            vertexToCurveItem.Enabled = enableStatus;
            vertexToLinearItem.Enabled = enableStatus;
            allToCurveItem.Enabled = enableStatus;
            allToLinearItem.Enabled = enableStatus;
            selectNextNodeItem.Enabled = enableStatus;
        }

        // Toggles the Snap to Guides property of the program
        private void SnapToGuidesClick(object sender, 
                                       DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reads Checked after the click has toggled it, so the preference follows the check
            // box state.
            Globals.Preferences.SnapToGuides = ribbonCheckSnapToGuides.Checked;
        }

        // Show the preferences dialog
        private void PreferencesClick(object sender, 
                                      DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Dialogs.Frm_Preferences preferencesDlg = new Dialogs.Frm_Preferences();
            preferencesDlg.EnterDialog();
        }

        private void MarkInRepaint(object sender, EventArgs e)
        {
            // Only sets the flag; this handler never clears it.
            drawEditor.InRepaint = true;
        }

        private void SimplifyPolygonClick(object sender, ItemClickEventArgs e)
        {
            Frm_SimpifyPolygon dlg = new Animator.MediaDrawEditor.Miscel.Frm_SimpifyPolygon();
            dlg.EnterDialog();
        }

        private void OnTextToPolygonsClick(object sender, ItemClickEventArgs e)
        {
            ShapeEditHelpers.ConvertTextToPolygons();
        }

        private void UpdateSkinCheckedItems(object sender, EventArgs e)
        {
            // Exactly the item whose caption equals the active skin name gets checked and every
            // other one is unchecked; the cast throws InvalidCastException if any linked item is
            // not a BarCheckItem.
            foreach (BarItemLink link in ribbonMenuLayouts.ItemLinks)
            {
                ((BarCheckItem)link.Item).Checked = (link.Item.Caption == Program.MainWindow.DefaultLookAndFeel.LookAndFeel.ActiveSkinName);
            }
        }

        private void ClearCanvasClick(object sender, ItemClickEventArgs e)
        {
            // Clears the current action first, so no earlier action stays active when the command
            // looked up by resource id runs.
            MediaCommander.Clear();
            MediaCommander.DoCommand(StringResources.GetString(7649));
        }

        // The font size of the next-created text shape
        public float TextActionFontSize
        {
            get { return textFontSize; }
            set { textFontSize = value; }
        }

        // The font name of the next-created text shape
        public String TextActionFontName
        {
            get { return textFontName; }
            set { textFontName = value; }
        }

        // The font color of the next-created text shape
        public Color TextActionFontColor
        {
            get { return textFontColor; }
            set { textFontColor = value; }
        }

        // The font style of the next-created text shape
        public System.Drawing.FontStyle TextActionFontStyle
        {
            get { return currentFontStyle; }
            set { currentFontStyle = value; }
        }

        // The text editor which is shown when the add-text button in pressed
        public Frm_AddText TextEditor
        {
            get { return addTextForm; }
            set
            {
                // Disposing the old form raises its Disposed event, which runs TextEditorDisposed,
                // nulling the field and unchecking the tool, before the new value is stored;
                // assigning the current instance again disposes it.
                if (addTextForm != null)
                    addTextForm.Dispose();

                addTextForm = value;
            }
        }

        // Add text action was invoked by pressing the add-text button on the main menu bar
        private void TextToolToggle(object sender, ItemClickEventArgs e)
        {
            // Runs whether the tool is being switched on or off, so any active action is ended in
            // both cases.
            MediaCommander.Clear();

            if (ribbonCheckTextTool.Checked)
            {
                // The form is created once and reused while it lives; the Disposed subscription
                // resets the field and the button when the form goes away by any route.
                if (addTextForm == null)
                {
                    addTextForm = new Frm_AddText();
                    addTextForm.Disposed += TextEditorDisposed;
                }

                // A template shape at the origin with resource placeholder text; its fill is then
                // forced to solid white before it is handed to the editor form.
                MediaTextExShape shape = new MediaTextExShape(new PointReal(0, 0), StringResources.GetString(7658), 1.0f, 1.0f, 12.0f, 0.0f);
                shape.FontStyle.BrushStyle.Style = FillStyle.Solid;
                shape.FontStyle.BrushStyle.Color = Color.White;
                // Uses the Grapher of the first map control, so MapControls must not be empty
                // here.
                addTextForm.EnterDialog(this, MediaCommander, shape, false, MediaCommander.MapControls[0].MapControl.Grapher, TracksSource);

                // Returns keyboard focus to the canvas after the text form is shown.
                if (MediaCommander.FocusedMapControl != null)
                    MediaCommander.FocusedMapControl.Focus();
            }
            else
            {   // Text adding mode was cancelled
                if (addTextForm != null)
                {   // Close the text editor
                    addTextForm.Close();
                    // Clearing the field makes the next activation create a fresh form.
                    addTextForm = null;
                }
            }
        }

        void TextEditorDisposed(object sender, EventArgs e)
        {
            // Unchecking the button keeps the ribbon in line with the form being gone, however it
            // was closed.
            if (addTextForm != null)
                addTextForm = null;

            // Unpress the text add button
            ribbonCheckTextTool.Checked = false;
        }

        private void CopyShapeBoundsClick(object sender, ItemClickEventArgs e)
        {
            // Works only when SelectedCount is 1 and then takes the first oid of the first
            // selection layer; Bounds is copied as text, and the true argument keeps it on the
            // clipboard after the application exits.
            if (drawEditor.Selection.SelectedCount == 1)
            {
                Layer layer = drawEditor.Selection[0].Layer;
                int oid = drawEditor.Selection[0].SelectedOids[0];

                BaseShape shape = layer.LoadShape(oid);
                if (shape == null)
                    return;

                Clipboard.SetDataObject(shape.Bounds.ToString(), true);
            }
        }

        private void CopyCurrentPointClick(object sender, ItemClickEventArgs e)
        {
            // The point is copied in its ToString form.
            Clipboard.SetDataObject(MediaCommander.CurrentPoint.ToString(), true);
        }

        private void ApplyChangesAndClose(object sender, ItemClickEventArgs e)
        {
            // A track item takes precedence; the shape is written only when no track item exists,
            // and selectedTrackIndex serves as the item index in one case and as the shape id in
            // the other.
            if (animatorTrackItem != null)
            {
                currentTrack.UpdateTrackItem(selectedTrackIndex,
                                             animatorTrackItem);
            }
            else if (selectedShape != null)
            {
                activeLayer.UpdateShape(selectedTrackIndex,
                                        selectedShape);
            }

            // Setting DialogResult on a modally shown form closes it; unlike SaveChanges, no
            // repaint is done.
            DialogResult = DialogResult.OK;
        }

        private void AddGuideAreaClick(object sender, ItemClickEventArgs e)
        {
            // Stops running work before a new add-shape action is pushed onto the commander.
            StopAll();

            Lorbefen.MediaGis.WinForms.Actions.AddShapeAction action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();
            action.Shape = new MediaAreaGuideShape();

            // The two resource strings are passed with the action; true is the commander's flag
            // for this push.
            MediaCommander.Push(action, true, StringResources.GetString(7681), StringResources.GetString(7700));
        }

        private void SaveChangesClick(object sender, ItemClickEventArgs e)
        {
            SaveChanges();
        }

        public void SaveChanges()
        {
            // Same write-back rule as ApplyChangesAndClose: track item first, otherwise the
            // selected shape under selectedTrackIndex.
            if (animatorTrackItem != null)
            {
                currentTrack.UpdateTrackItem(selectedTrackIndex,
                                             animatorTrackItem);
            }
            else if (selectedShape != null)
            {
                activeLayer.UpdateShape(selectedTrackIndex,
                                        selectedShape);
            }

            // Repaints so the canvas reflects what was written back.
            drawEditor.Repaint();
        }

        private void ShowCurrentFrameImageClick(object sender, 
                                                ItemClickEventArgs e)
        {
            drawEditor.ForceEndUpdate();
            drawEditor.ShowCurrentFrameImage = ribbonCheckCurrentFrameImage.Checked;
        }

        private void ZoomToFitClick(object sender, EventArgs e)
        {
            TracksSource timeline = TracksSource;
            // The margin is 1/40 of each timeline dimension; for a 1920x1080 timeline deltax is 48
            // and deltay 27, giving RectReal(-48, -27, 1968, 1107).
            double deltax = timeline.Width / 40.0;
            double deltay = timeline.Height / 40.0;

            RectReal rect = new RectReal(0.0 - deltax, 0.0 - deltay, timeline.Width + deltax, timeline.Height + deltay);

            drawEditor.Grapher.SetViewTo(rect);
            // Ends repaint mode before requesting a repaint of the new view.
            drawEditor.EndRepaint();
            drawEditor.Repaint();
        }

        private void PlayPreviewClick(object sender, ItemClickEventArgs e)
        {
            // Saves first so the preview plays the current edits rather than the last stored
            // state.
            SaveChanges();

            Frm_PlayPreview dlg = new Frm_PlayPreview();
            try
            {
                dlg.EnterDialog(animatorTrackItem,
                                selectedShape,
                                timelineRuler,
                                Program.MainWindow.TimelineEditor.TrackControl.TracksSource);
            }
            finally
            {
                // The finally block disposes the dialog even if EnterDialog throws.
                if (dlg != null)
                    dlg.Dispose();
            }
        }

        // Show the style manager form
        private void ManageStylesClick(object sender, 
                                       ItemClickEventArgs e)
        {
            // The using block disposes the style form once its dialog returns, whatever the
            // result.
            using (Frm_ManageStyles styleForm = new Animator.MediaDrawEditor.GlobalEditors.Frm_ManageStyles())
            {
                DialogResult result = styleForm.EnterDialog();

                if (result != DialogResult.OK)
                    return;
            }
        }

        // A style was selected
        private void ApplyGalleryStyleClick(object sender, GalleryItemClickEventArgs e)
        {
            // GalleryBuilder applies the clicked gallery item's brush and pen style through
            // drawEditor.
            GalleryBuilder.ApplyBrushPenStyle(drawEditor, e);
        }

        private void ManageWordArtStylesClick(object sender, ItemClickEventArgs e)
        {
            using (Frm_ManageWordArtStyles form = new Frm_ManageWordArtStyles())
            {
                DialogResult result = form.EnterDialog();
            }
        }

        private void WordArtGalleryClick(object sender, 
                                         GalleryItemClickEventArgs e)
        {
            bool w;
            // The out flag is required by the call but is not used afterwards.
            GalleryBuilder.ApplyTextEffects(this.DrawEditorControl, e, out w);
        }

        private void ClearAndRunTextCommand(object sender, ItemClickEventArgs e)
        {
            MediaCommander.Clear();
            // Same pattern as ClearCanvasClick, with a different command resource id.
            MediaCommander.DoCommand(StringResources.GetString(7723));
        }

        private void TextFontNameChanged(object sender, EventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextFontSizeChanged(object sender, EventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void ApplyTextStyleToSelection()
        {
            // An empty selection or an empty font name ends the method before any shape is
            // changed.
            if (drawEditor.Selection.Count == 0)
                return;

            string fontName = Convert.ToString(ribbonEditFont.EditValue);
            if (String.IsNullOrEmpty(fontName))
                return;

            bool bRepaint = false;

            // Style bits are ORed together; with Bold and Italic checked the result is Bold |
            // Italic, and with nothing checked it stays Regular.
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
            if (ribbonCheckBold.Checked)
                fontStyle |= System.Drawing.FontStyle.Bold;

            if (ribbonCheckItalic.Checked)
                fontStyle |= System.Drawing.FontStyle.Italic;

            if (ribbonCheckUnderline.Checked)
                fontStyle |= System.Drawing.FontStyle.Underline;

            if (ribbonCheckStrikeout.Checked)
                fontStyle |= System.Drawing.FontStyle.Strikeout;

            foreach (SelectionLayer selList in drawEditor.Selection)
            {
                foreach (int oid in selList.SelectedOids)
                {
                    // Shapes whose oid no longer loads are skipped.
                    BaseShape shape = selList.Layer.LoadShape(oid);
                    if (shape != null)
                    {
                        bool bUpdateShape = false;
                        // Non-text shapes give null here but are still written back unchanged,
                        // since bUpdateShape is set regardless.
                        MediaTextExShape textShape = MediaDrawUtils.GetTextExShape(shape);
                        if (textShape != null)
                        {
                            textShape.FontStyle.Style = fontStyle;

                            if (!String.IsNullOrEmpty(fontName))
                                textShape.FontStyle.Name = fontName;

                            // Convert.ToSingle turns a null EditValue into 0 and throws if the
                            // value is not numeric.
                            textShape.FontHeightInPoints = Convert.ToSingle(ribbonEditFontSize.EditValue);

                            // When several buttons are checked, the last test wins: horizontally
                            // the order is Near, Far, Center, so Center overrides the others.
                            if (ribbonCheckAlignNear.Checked)
                                textShape.Alignment = StringAlignment.Near;
                            if (ribbonCheckAlignFar.Checked)
                                textShape.Alignment = StringAlignment.Far;
                            if (ribbonCheckAlignCenter.Checked)
                                textShape.Alignment = StringAlignment.Center;

                            // Vertically the order is Near, Center, Far, so Far wins if more than
                            // one is checked.
                            if (ribbonCheckLineAlignNear.Checked)
                                textShape.LineAlignment = StringAlignment.Near;
                            if (ribbonCheckLineAlignCenter.Checked)
                                textShape.LineAlignment = StringAlignment.Center;
                            if (ribbonCheckLineAlignFar.Checked)
                                textShape.LineAlignment = StringAlignment.Far;


                            // The color is set only when the editor holds a value, while the solid
                            // fill style is always forced.
                            if (ribbonEditTextColor.EditValue != null)
                                textShape.FontStyle.BrushStyle.Color = (System.Drawing.Color)ribbonEditTextColor.EditValue;
                            textShape.FontStyle.BrushStyle.Style = FillStyle.Solid;
                        }
                        bUpdateShape = true;

                        if (bUpdateShape)
                        {
                            selList.Layer.UpdateShape(oid, shape);
                            bRepaint = true;
                        }
                    }
                }
            }
            // A single repaint after the loop covers all updated shapes.
            if (bRepaint)
                drawEditor.Repaint();
        }

        /// <summary>
        /// Like every formatting handler below, re-applies the full ribbon text state to the whole
        /// selection, not just the property that changed.
        /// </summary>
        private void TextFontColorClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextBoldToggled(object sender, ItemClickEventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextItalicToggled(object sender, ItemClickEventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextUnderlineToggled(object sender, ItemClickEventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextStrikeoutToggled(object sender, ItemClickEventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextAlignNearClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextAlignCenterClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextAlignFarClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextLineAlignNearClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextLineAlignCenterClick(object sender, ItemClickEventArgs e)
        {
            ApplyTextStyleToSelection();
        }

        private void TextLineAlignFarClick(object sender, EventArgs e)
        {
            ApplyTextStyleToSelection();
        }
    }
}
