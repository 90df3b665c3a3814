/*
 * Handles ribbon commands and input events for the button editor form. Most handlers go either to
 * the editor control (zoom, selection, z-order, shape conversion) or to the shared media
 * commander, which runs named commands and pushed actions. Many handlers first call StopAll to
 * cancel pending async repaints and clear the commander, then start a command whose name is read
 * from string resources. Helper methods set ribbon item states from the editor's undo/redo stacks,
 * its selection count and the system clipboard. Wheel zooming runs under a global lock, guarded by
 * the isZooming flag, and the closing handler saves user settings before detaching handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using DevExpress.XtraBars;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using System.IO;
using VideoTimeline.MediaDraw;
using Animator.MediaDrawEditor;
using VideoTimeline.MediaDraw.Shapes;
using Animator.MediaDrawEditor.UserControls;
using Animator.MediaDrawEditor.Miscel;
using Animator.MediaDrawEditor.AccuDraw;
using System.Speech.Synthesis;
using Licensing;


namespace Animator.ButtonEditor
{
    public partial class Frm_ButtonEditor : RibbonForm, IDrawEditorHost
    {
        /// <summary>
        /// Copies the verb text and availability of the undo and redo stacks onto the two ribbon
        /// items, so their captions describe the next step that would be undone or redone.
        /// </summary>
        private void UpdateUndoRedoItems()
        {
            barItemUndo.Caption = buttonEditorControl.Undo.GetVerb();
            barItemUndo.Enabled = buttonEditorControl.Undo.CanUndo();

            barItemRedo.Caption = buttonEditorControl.Redo.GetVerb();
            barItemRedo.Enabled = buttonEditorControl.Redo.CanRedo();
        }

        /// <summary>
        /// Enables the selection-dependent commands only when at least one shape is selected; with
        /// an empty selection all ten items are disabled together.
        /// </summary>
        private void UpdateEditItemStates()
        {
            bool findsome = buttonEditorControl.Selection.Count > 0;

            barItemBringToFront.Enabled = findsome;
            barItemSendToBack.Enabled = findsome;
            barItemMoveForward.Enabled = findsome;
            barItemSendBackwards.Enabled = findsome;
            barItemDeleteSelection.Enabled = findsome;

            barItemSelectionToPolygon.Enabled = findsome;
            barItemSelectionToPolyline.Enabled = findsome;
            barItemCopy.Enabled = findsome;
            barItemCut.Enabled = findsome;
            barItemDelete.Enabled = findsome;

            // Paste is enabled directly when the editor's own stack reports pasteable content;
            // only otherwise is the system clipboard checked for a bitmap.
            bool val = buttonEditorControl.Undo.CanPaste();

            if (val)
                barItemPaste.Enabled = true;
            else
                UpdatePasteAvailability();
        }

        /// <summary>
        /// Enables paste only when the system clipboard holds bitmap data.
        /// </summary>
        private void UpdatePasteAvailability()
        {
            IDataObject ClipDataObject = new DataObject();
            try
            {
                // Clipboard access can throw, for example while another process holds the
                // clipboard open. In that case the exception text is shown and the method returns
                // before the paste item is reset, so the item keeps its previous state.
                ClipDataObject = Clipboard.GetDataObject();
            }
            catch (Exception ex)
            {
                DialogResult DRes1 = XtraMessageBox.Show(ex.ToString());
                return;
            }

            // Turned off first, so a null data object or one without a bitmap leaves paste
            // disabled.
            barItemPaste.Enabled = false;

            if (ClipDataObject != null)
            {
                if (ClipDataObject.GetDataPresent(DataFormats.Bitmap))
                {
                    barItemPaste.Enabled = true;
                    return;
                }
            }

        }

        /// <summary>
        /// Makes the grid check items match the global grid preferences, so it should run after any
        /// code that changes those preferences.
        /// </summary>
        private void SyncGridMenuState()
        {
            barCheckShowGrid.Checked = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid;
            barCheckSnapToGrid.Checked = Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.SnapToGrid;
        }

        /// <summary>
        /// Zooms in or out with the wheel while keeping the world point under the cursor fixed on
        /// screen.
        /// </summary>
        private void OnMapMouseWheel(object sender, MouseEventArgs e)
        {
            // isZooming drops wheel events that arrive while a zoom is still running. The data
            // source check skips zooming when no data source is open.
            if (isZooming)
                return;
            if (buttonEditorControl.DataSource == null || buttonEditorControl.DataSource.IsOpened == false)
                return;

           // Holds the global lock so the view parameters are not changed while other code holding
           // the same lock is using them.
           lock (Lorbefen.MediaGis.Core.Globals.locker)
           {
               
            isZooming = true;
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Pending async repaints are cancelled so they don't draw with a view that is
                // about to change.
                buttonEditorControl.RepaintAsyncCancel();

                // Records the world coordinate under the cursor before zooming, to compare it with
                // the one after.
                PointReal RealP = buttonEditorControl.Grapher.PointToReal(new System.Drawing.Point(e.X, e.Y));

                buttonEditorControl.Grapher.InUpdate = true;
                // A negative delta zooms out and a positive one zooms in, each with the value 85.
                // With Shift or Ctrl held, neither the zoom nor the recentering below takes place.
                if (e.Delta < 0)
                {
                    if ((ModifierKeys & Keys.Shift) == 0 && (ModifierKeys & Keys.Control) == 0)
                        buttonEditorControl.ZoomOut(85, false);
                }
                else
                {
                    if ((ModifierKeys & Keys.Shift) == 0 && (ModifierKeys & Keys.Control) == 0)
                        buttonEditorControl.ZoomIn(85, false);
                }

                // After the zoom, the same pixel maps to a new world point, and shifting the view
                // midpoint by the difference brings the old point back under the cursor. Example:
                // the cursor is over X=100 before and over X=90 after, with the midpoint at 50.
                // The new centre is 50 + (100 − 90) = 60, so every point under a pixel moves by
                // +10 and the cursor is again over 100.
                if ((ModifierKeys & Keys.Shift) == 0 && (ModifierKeys & Keys.Control) == 0)
                {
                    // Update mode is released before converting the point, so that PointToReal
                    // works on the zoomed view.
                    buttonEditorControl.Grapher.InUpdate = false;
                    PointReal NewRealP = buttonEditorControl.Grapher.PointToReal(new System.Drawing.Point(e.X, e.Y));
                    PointReal currProView = buttonEditorControl.Grapher.CurrentParams.MidPoint;

                    buttonEditorControl.Grapher.ReCentre(currProView.X + (RealP.X - NewRealP.X), currProView.Y + (RealP.Y - NewRealP.Y));
                    buttonEditorControl.Repaint();
                }
            }
            finally
            {
                // Restored in finally, so a failing zoom doesn't leave the grapher in update mode,
                // the wait cursor on screen, or later wheel events blocked.
                buttonEditorControl.Grapher.InUpdate = false;
                Cursor.Current = currentCursor;
                isZooming = false;
            }
           }
        }

        /// <summary>
        /// Shows the reported error message as a three-second tooltip over the editor. If that call
        /// throws, the message of the new exception is shown instead.
        /// </summary>
        void OnGeneralError(object sender, GeneralErrorEventArgs e)
        {
            try
            {
                toolTip.Show(e.Exception.Message, buttonEditorControl, 3000);
            }
            catch (Exception ex)
            {
                toolTip.Show(ex.Message, buttonEditorControl, 3000);
            }
        }

        /// <summary>
        /// Cancels every pending async repaint and clears the commander, so a new command doesn't
        /// start on top of one already running.
        /// </summary>
        public void StopAll()
        {
            mediaCommander.RepaintAsyncCancelAll();
            mediaCommander.Clear();
        }


        /// <summary>
        /// Escape stops all running work, except while an in-place text action or a reshape action
        /// is current; those are left running.
        /// </summary>
        private void OnEscapeKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Lorbefen.MediaGis.WinForms.Action act = mediaCommander.CurrentAction;
                if (act.GetType().Equals(typeof(Lorbefen.MediaGis.WinForms.Actions.AddInplaceTextAction)))
                    return;

                if (act.GetType().Equals(typeof(Animator.MediaDrawEditor.Actions.MediaDrawReshapeAction)))
                    return;

                StopAll();
            }
        }

        /// <summary>
        /// Stops everything, then runs the command named by a resource string with no second
        /// argument.
        /// </summary>
        private void ClearAndRunDrawCommand(object sender, ItemClickEventArgs e)
        {
            StopAll();
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(6825));
        }

        /// <summary>
        /// Asks each registered map control, in the commander's list order, to regenerate its
        /// drawing.
        /// </summary>
        private void RegenerateAllMapControls(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < mediaCommander.MapControls.Count; i++)
                mediaCommander.MapControls[i].MapControl.RegenDrawing();
        }

        /// <summary>
        /// This handler and several below clear the commander without calling StopAll, so pending
        /// async repaints are not cancelled first. An empty string is passed as the second
        /// argument.
        /// </summary>
        private void ClearAndRunEditCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(6840), string.Empty);
        }

        private void ClearAndRunViewCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(6853), string.Empty);
        }

        private void OnZoomInClick(object sender, ItemClickEventArgs e)
        {
            buttonEditorControl.ZoomIn();
        }

        private void OnZoomOutClick(object sender, ItemClickEventArgs e)
        {
            buttonEditorControl.ZoomOut();
        }

        /// <summary>
        /// Both zoom-previous and zoom-to-selection stop running work first. Zoom-to-selection then
        /// forces a repaint with false.
        /// </summary>
        private void OnZoomPreviousClick(object sender, ItemClickEventArgs e)
        {
            StopAll();
            buttonEditorControl.ZoomPrevious(false);
        }

        private void OnZoomToSelectionClick(object sender, ItemClickEventArgs e)
        {
            StopAll();
            buttonEditorControl.ZoomToSelection();
            buttonEditorControl.Repaint(false);
        }

        private void OnSelectAllClick(object sender, ItemClickEventArgs e)
        {
            buttonEditorControl.SelectAll();
        }

        private void OnUnselectAllClick(object sender, ItemClickEventArgs e)
        {
            // Returns quietly if the editor control is not present.
            if (buttonEditorControl == null)
                return;
            buttonEditorControl.UnSelectAll();
        }

        private void OnMeasuresClick(object sender, ItemClickEventArgs e)
        {
            StopAll();
            Frm_Measures Frm_Measures = new Frm_Measures();
            Frm_Measures.EnterDialog();          
        }

        /// <summary>
        /// Creates a shape-adding action preset with a round rectangle and pushes it on the
        /// commander with true and two resource strings.
        /// </summary>
        private void OnAddRoundRectangleClick(object sender, ItemClickEventArgs e)
        {
            StopAll();
            Lorbefen.MediaGis.WinForms.Action action = new Lorbefen.MediaGis.WinForms.Actions.AddShapeAction();
            ((AddShapeAction)action).Shape = new MediaRoundRectangleShape();
            mediaCommander.Push(action, true, StringResources.GetString(6913), StringResources.GetString(6932));
        }

        private void OnAddPolylineClick(object sender, ItemClickEventArgs e)
        {
            ShapeEditHelpers.StartAddPolylineTool();
        }

        private void OnAddPolygonClick(object sender, ItemClickEventArgs e)
        {
            ShapeEditHelpers.StartAddPolygonTool();
        }

        /// <summary>
        /// Saves the current skin name into the user settings, writing them to a file in the folder
        /// held by EditorSession.LastMessage. Afterwards it detaches the clipboard viewer and the
        /// error handler, releases the edited button and unhooks events. Settings are written
        /// before the handlers are detached.
        /// </summary>
        private void OnFormClosingSaveSettings(object sender, FormClosingEventArgs e)
        {
            StopAll();
            string xmlPreferencesFullPath = Path.Combine(EditorSession.LastMessage, StringResources.GetString(43958));

            Program.UserSettings.SkinStyle = Program.MainWindow.Skins.LookAndFeel.SkinName;
            Program.UserSettings.Save(xmlPreferencesFullPath);

            UnregisterClipboardViewer();
            Lorbefen.MediaGis.Core.Globals.Preferences.GeneralError -= new GeneralErrorEventHandler(OnGeneralError);
            buttonEditorControl.Button = null;           
            
            
            // Puts back the ShowGrid preference kept in the showGrid field, so grid changes made
            // while the editor was open don't stay in the global preferences.
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = showGrid;

            UnhookEvents();
        }

        /// <summary>
        /// Each z-order command reorders the selected shapes and then rebuilds the layer groups so
        /// they match the new order.
        /// </summary>
        private void OnBringToFrontClick(object sender, ItemClickEventArgs e)
        {
            buttonEditorControl.BringShapeToFront(false);
            RebuildLayerGroups();
        }

        private void OnSendToBackClick(object sender, ItemClickEventArgs e)
        {
            buttonEditorControl.SendShapeToBack(false);
            RebuildLayerGroups();
        }

        private void OnMoveForwardClick(object sender, ItemClickEventArgs e)
        {
            buttonEditorControl.MoveForward(false);
            RebuildLayerGroups();
        }

        private void OnSendBackwardsClick(object sender, ItemClickEventArgs e)
        {
            buttonEditorControl.SendBackwards(false);
            RebuildLayerGroups();
        }

        /// <summary>
        /// Skipped when CadMemory is not open. The wait cursor is restored in finally even if the
        /// rebuild throws.
        /// </summary>
        private void OnRebuildTreeClick(object sender, ItemClickEventArgs e)
        {
            if (CadMemory.IsOpened == false)
                return;
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CadMemory.RebuildTree();
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// Unlike the rebuild handler, this one doesn't check that CadMemory is open before
        /// recomputing bounds against the editor's grapher.
        /// </summary>
        private void OnUpdateBoundsClick(object sender, ItemClickEventArgs e)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CadMemory.UpdateBounds(buttonEditorControl.Grapher);
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }


        private void OnAccuSnapConfigClick(object sender, ItemClickEventArgs e)
        {
            FormAccuSnapConfig FormAccuSnapConfig = new FormAccuSnapConfig();
            FormAccuSnapConfig.EnterDialog();
        }

        private void OnAccuDrawConfigClick(object sender, ItemClickEventArgs e)
        {
            FormAccuDrawConfig FormAccuDrawConfig = new FormAccuDrawConfig();
            FormAccuDrawConfig.EnterDialog();
        }

        /// <summary>
        /// Asks for an angle in degrees, with the dialog starting at 0, and rotates AccuDraw around
        /// its current origin. For example, 90 degrees becomes π/2 ≈ 1.5708 radians. Any exception
        /// from the change is swallowed.
        /// </summary>
        private void OnRotateAccuDrawClick(object sender, ItemClickEventArgs e)
        {
            Frm_RotateAccuDraw FormSettingsRotateAccuDraw = new Frm_RotateAccuDraw();

            if (FormSettingsRotateAccuDraw.EnterDialog(0) != DialogResult.OK)
                return;

            try
            {
                double radAng = FormSettingsRotateAccuDraw.Angle * Math.PI / 180.0;
                mediaCommander.AccuDraw.ChangeOrigin(mediaCommander.AccuDraw.AccuOrigin, radAng);
            }
            catch
            {
                // do nothing
            }


        }

        /// <summary>
        /// Acts only while AccuDraw is showing, then refreshes all views.
        /// </summary>
        private void OnShowUnRotatedClick(object sender, ItemClickEventArgs e)
        {
            if (mediaCommander.AccuDraw.Showing == false)
                return;

            mediaCommander.AccuDraw.ShowUnRotated();
            mediaCommander.RefreshAll();
        }

        /// <summary>
        /// Moves the AccuDraw origin to the commander's current snapped point, keeps the existing
        /// rotation angle, and refreshes all views.
        /// </summary>
        private void OnSnapOriginClick(object sender, ItemClickEventArgs e)
        {
            if (mediaCommander.AccuDraw.Showing == false)
                return;

            mediaCommander.AccuDraw.ChangeOrigin(mediaCommander.GetSnappedPoint(), mediaCommander.AccuDraw.Rotangle);
            mediaCommander.RefreshAll();
        }

        /// <summary>
        /// Select, move, rotate and guideline commands call StopAll before clearing, so pending
        /// async repaints are cancelled first.
        /// </summary>
        private void ClearAndRunSelectCommand(object sender, ItemClickEventArgs e)
        {
            StopAll();
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7009), string.Empty);
        }

        private void ClearAndRunMoveCommand(object sender, ItemClickEventArgs e)
        {
            StopAll();
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7018), string.Empty);
        }

        private void ClearAndRunRotateCommand(object sender, ItemClickEventArgs e)
        {
            StopAll();
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7029), string.Empty);
        }

        private void ClearAndRunGuidelineCommand(object sender, ItemClickEventArgs e)
        {
            StopAll();
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7042), string.Empty);
            // Also makes the animate ribbon page visible after the command starts.
            ribbonPageAnimate.Visible = true;
        }

        private void ClearAndRunSnapCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7057), string.Empty);
        }

        private void ClearAndRunGridCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7076), string.Empty);
        }

        private void ClearAndRunPolygonCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7095), string.Empty);
        }

        private void ClearAndRunPolylineCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7108), string.Empty);
        }

        private void ClearAndRunTextCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7117), string.Empty);
        }

        private void ClearAndRunImageCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7130), string.Empty);
        }

        private void ClearAndRunLayerCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7141), string.Empty);
        }

        private void ClearAndRunStyleCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7154), string.Empty);
        }

        private void OnSelectionToPolygonClick(object sender, ItemClickEventArgs e)
        {
            buttonEditorControl.SelectionToPolygon();
            buttonEditorControl.Repaint();
        }

        private void OnSelectionToPolylineClick(object sender, ItemClickEventArgs e)
        {
            buttonEditorControl.SelectionToPolyline(); 
            buttonEditorControl.Repaint();
        }

        /// <summary>
        /// Runs the command only when the guides check item is on. Otherwise it shows a resource
        /// message and returns without clearing the commander.
        /// </summary>
        private void OnCheckedCommandClick(object sender, ItemClickEventArgs e)
        {
            if (barCheckGuides.Checked == false)
            {
                DialogResult DRes = XtraMessageBox.Show(StringResources.GetString(7167));
                return;
            }
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7299), string.Empty);
        }

        private void OnShowGuidesToggled(object sender, ItemClickEventArgs e)
        {
            // While suppressEvents is set, changes to the check item are not written to the
            // preferences. They are also ignored when CadMemory is null.
            if (suppressEvents == true) return;

            if (CadMemory == null) return;
            Lorbefen.MediaGis.Core.Globals.Preferences.ShowGuides = barCheckGuides.Checked;                  
            mediaCommander.RefreshAll();            
           
        }

        private void ClearAndRunMeasureCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7318), string.Empty);
        }

        private void ClearAndRunAlignCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7331), string.Empty);
        }

        /// <summary>
        /// Creates a delete-guideline control and runs it inside the session's action container
        /// form, using this form's commander.
        /// </summary>
        private void OnDeleteGuidelineClick(object sender, ItemClickEventArgs e)
        {
            UserControl_DeleteGuideline uc = new UserControl_DeleteGuideline(); 
            uc.RunAction(EditorSession.ActionContainerForm, mediaCommander);
        }

    }
}
