/*
 * Routes the editor form's ribbon clicks to the shared MediaCommander, the drawEditor view, the
 * active data source or small dialogs. Most command handlers first call Clear on the commander,
 * and some also call StopAll. They then start a command whose name is read from the
 * StringResources table by number. Media items carry their command in Tag, and OnExecCommand hands
 * commands to MediaDrawCommands.AddMediaShape. On closing, the form saves preferences and user
 * settings, detaches its error handler and the timeline ruler, and puts the grid preference back
 * to its opening value.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;
using Lorbefen.MediaGis.Core;
using Animator.MediaDrawEditor.AccuDraw;
using Animator.MediaDrawEditor.GlobalEditors;
using Animator.MediaDrawEditor.Miscel;
using Animator.MediaDrawEditor.UserControls;
using VideoTimeline;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MemCad;
using Licensing;

namespace Animator.MediaDrawEditor {
    public partial class Frm_AnimatorEditor : RibbonForm, IDrawEditorHost {

        #region Methods
        /// <summary>
        /// Reset calls StopAll, then Clear, and only then starts the command. The string table
        /// entry, not this code, decides which command runs.
        /// </summary>
        private void OnResetCommandClick(object sender, ItemClickEventArgs e) {
            StopAll();
            MediaCommander.Clear();
            MediaCommander.DoCommand(StringResources.GetString(6825));
        }
        /// <summary>
        /// Regenerates the drawing of every map control registered with the commander, not just
        /// drawEditor. With no registered controls the loop does nothing.
        /// </summary>
        private void OnRegenerateDrawingClick(object sender, ItemClickEventArgs e) {
            foreach (MapControlItem mci in MediaCommander.MapControls) {
                mci.MapControl.RegenDrawing();
            }
        }
        /// <summary>
        /// Clear runs before DoCommand so the new command does not start on top of the one the
        /// commander already holds. The second argument is an empty string.
        /// </summary>
        private void OnStartModeOneClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
            MediaCommander.DoCommand(StringResources.GetString(6840), string.Empty);
        }
        private void OnStartModeTwoClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
            MediaCommander.DoCommand(StringResources.GetString(6853), string.Empty);
        }
        /// <summary>
        /// Zoom in and zoom out skip StopAll, unlike the previous, selection, layer and extension
        /// zooms below.
        /// </summary>
        private void OnZoomInClick(object sender, ItemClickEventArgs e) {
            drawEditor.ZoomIn();
        }

        private void OnZoomOutClick(object sender, ItemClickEventArgs e) {
            drawEditor.ZoomOut();
        }

        private void OnZoomPreviousClick(object sender, ItemClickEventArgs e) {
            StopAll();
            drawEditor.ZoomPrevious(false);
        }

        /// <summary>
        /// ZoomToSelection is followed by an explicit Repaint(false), so the view is redrawn right
        /// after the zoom.
        /// </summary>
        private void OnZoomToSelectionClick(object sender, ItemClickEventArgs e) {
            StopAll();
            drawEditor.ZoomToSelection();
            drawEditor.Repaint(false);
        }

        private void OnZoomToLayerClick(object sender, ItemClickEventArgs e) {
            StopAll();
            // The as-cast passes null to the dialog when ActiveDataSource is not a DataSource.
            Layer l = Frm_LayerSelect.GetLayerFromDialog(ActiveDataSource as DataSource, null);
            // A null layer ends the handler before any zoom happens.
            if (l == null) return;
            drawEditor.ZoomToLayer(l);
        }

        private void OnZoomToExtensionClick(object sender, ItemClickEventArgs e) {
            StopAll();
            drawEditor.ZoomToExtension(false);
        }
        private void OnClearClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
        }

        /// <summary>
        /// Each click builds a fresh UserControl_SelectActionUser and a new SelectAction. RunAction
        /// hosts them in EditorSession.ActionContainerForm together with the commander and a
        /// resource prompt. The circle and polygon handlers below follow the same pattern with
        /// their own action types.
        /// </summary>
        private void OnSelectActionClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
            var ca = new UserControl_SelectActionUser();
            ca.RunAction(EditorSession.ActionContainerForm, MediaCommander, new SelectAction(), 
                StringResources.GetString(6860), string.Empty);
        }

        private void OnCircleSelectActionClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
            var ca = new UserControl_SelectActionUser();
            ca.RunAction(EditorSession.ActionContainerForm, MediaCommander, new CircleSelectAction(), 
                StringResources.GetString(6873), string.Empty);
        }

        private void OnPolygonSelectActionClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
            var ca = new UserControl_SelectActionUser();
            ca.RunAction(EditorSession.ActionContainerForm, MediaCommander, new PolygonSelectAction(),
				StringResources.GetString(6892), string.Empty);
        }

        private void OnSelectAllClick(object sender, ItemClickEventArgs e) {
            drawEditor.SelectAll();
        }

        private void OnUnselectAllClick(object sender, ItemClickEventArgs e) {
            // This handler checks drawEditor for null before unselecting, whereas OnSelectAllClick
            // calls it directly.
            if (drawEditor == null) return;
            drawEditor.UnSelectAll();
        }

        private void OnLayerFilterClick(object sender, ItemClickEventArgs e) {
            ShapeEditHelpers.ShowSelectLayerFilter();
        }

        private void OnCopyToLayerClick(object sender, ItemClickEventArgs e) {
            ShapeEditHelpers.CopySelectedShapesToLayer();
        }

        /// <summary>
        /// StopAll runs before the measures dialog opens through EnterDialog.
        /// </summary>
        private void OnMeasuresClick(object sender, ItemClickEventArgs e) {
            StopAll();
            Frm_Measures f = new Frm_Measures();
            f.EnterDialog();
        }

        private void OnAddRoundRectangleClick(object sender, ItemClickEventArgs e) {
            StopAll();
            // The action is typed as the base Action and cast back to set its Shape. It then goes
            // to Push with true and two resource strings, instead of going through DoCommand.
            Lorbefen.MediaGis.WinForms.Action a = new AddShapeAction();
            (a as AddShapeAction).Shape = new MediaRoundRectangleShape();
            MediaCommander.Push(a, true, StringResources.GetString(6913), StringResources.GetString(6932));
        }

        private void OnAddPolylineClick(object sender, ItemClickEventArgs e) {
            ShapeEditHelpers.StartAddPolylineTool();
        }

        private void OnAddPolygonClick(object sender, ItemClickEventArgs e) {
            ShapeEditHelpers.StartAddPolygonTool();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e) {
            StopAll();
            // Preferences are written as XML into the folder held in EditorSession.LastMessage.
            // The file name comes from the string table.
            Globals.Preferences.WriteXml(Path.Combine(EditorSession.LastMessage, StringResources.GetString(6672)));
            string fileUi = Path.Combine(EditorSession.LastMessage, StringResources.GetString(6945));           // save it ...
            // The skin name must be copied from the main window's ribbon before Serialize.
            // Otherwise the settings file keeps the previously stored skin.
            Program.UserSettings.SkinStyle = Program.MainWindow.Ribbon.LookAndFeel.SkinName;
            Program.UserSettings.Serialize(fileUi);
            EnableDisableAutoSuspend();

            // Globals.Preferences is shared beyond this form. Removing the delegate stops it from
            // calling Preferences_GeneralError on a form that is closing.
            Globals.Preferences.GeneralError -= new GeneralErrorEventHandler(Preferences_GeneralError);

            // Clearing TimelineRuler detaches the ruler from the editor as the form closes.
            drawEditor.TimelineRuler = null;

            // The grid visibility preference gets back the value it had when the editor was
            // opened.
            Globals.Preferences.GridInfo.ShowGrid = showGridOnOpen;
        }

        /// <summary>
        /// After each z-order change GetSelectionColorCtrl is called again. The other three
        /// ordering handlers do the same.
        /// </summary>
        private void OnBringToFrontClick(object sender, ItemClickEventArgs e) {
            drawEditor.BringShapeToFront(false);
            GetSelectionColorCtrl();
        }
        private void OnSendToBackClick(object sender, ItemClickEventArgs e) {
            drawEditor.SendShapeToBack(false);
            GetSelectionColorCtrl();
        }
        private void OnMoveForwardClick(object sender, ItemClickEventArgs e) {
            drawEditor.MoveForward(false);
            GetSelectionColorCtrl();
        }

        private void OnSendBackwardsClick(object sender, ItemClickEventArgs e) {
            drawEditor.SendBackwards(false);
            GetSelectionColorCtrl();
        }
        
        private void OnGroupSelectionClick(object sender, ItemClickEventArgs e) {
            // A new MediaGroupShape is created on every click, so each grouping receives its own
            // group shape instance. GroupSelection is called with true and a resource string, then
            // the editor repaints.
            MediaGroupShape ms = new MediaGroupShape();
            drawEditor.GraphicMaster.GroupSelection(true, StringResources.GetString(6998), ms);
            drawEditor.Repaint(false);
        }
        private void OnUngroupSelectionClick(object sender, ItemClickEventArgs e) {
            drawEditor.UnGroupSelection();
        }

        private void OnOrthoClick(object sender, ItemClickEventArgs e) {
            // UseOrto takes whatever Checked state orthoItem has when the click event fires.
            MediaCommander.UseOrto = orthoItem.Checked;
        }

        private void OnRebuildTreeClick(object sender, ItemClickEventArgs e) {
            // The rebuild is skipped when the active data source is not opened.
            if (!ActiveDataSource.IsOpened) return;
            Cursor currentCursor = Cursor.Current;
            // The wait cursor is restored in finally, so the previous cursor comes back even if
            // RebuildTree throws.
            Cursor.Current = Cursors.WaitCursor;
            try {
                ActiveDataSource.RebuildTree();
            }
            finally {
                Cursor.Current = currentCursor;
            }
        }
        private void OnUpdateBoundsClick(object sender, ItemClickEventArgs e) {
            // Same cursor save-and-restore pattern as the tree rebuild, but without the IsOpened
            // check. Bounds are recomputed using drawEditor.Grapher.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try {
				ActiveDataSource.UpdateBounds(drawEditor.Grapher);
            }
            finally {
                Cursor.Current = currentCursor;
            }
        }

        private void OnAccuSnapConfigClick(object sender, ItemClickEventArgs e) {
            var form = new FormAccuSnapConfig();
            form.EnterDialog();
        }
        private void OnAccuDrawConfigClick(object sender, ItemClickEventArgs e) {
            var form = new FormAccuDrawConfig();
            form.EnterDialog();
        }
        private void OnRotateAccuDrawClick(object sender, ItemClickEventArgs e) {
            var dlg = new Frm_RotateAccuDraw();
            // Anything but OK from the rotation dialog leaves AccuDraw unchanged. The dialog is
            // opened with 0 as its argument.
            if (dlg.EnterDialog(0) != System.Windows.Forms.DialogResult.OK) return;
            try {
                // The dialog angle is in degrees and becomes radians here. For example, 90 gives
                // 90·π/180 ≈ 1.5708.
                double ang = dlg.Angle * Math.PI / 180.0;
                // The origin is passed back unchanged, so only the rotation of AccuDraw changes.
                MediaCommander.AccuDraw.ChangeOrigin(MediaCommander.AccuDraw.AccuOrigin, ang);
            }
            catch { }
        }
        private void OnShowUnrotatedAccuDrawClick(object sender, ItemClickEventArgs e) {
            // Does nothing while AccuDraw is not showing. Otherwise it shows the unrotated compass
            // and refreshes every view through RefreshAll.
            if (!MediaCommander.AccuDraw.Showing) return;
            MediaCommander.AccuDraw.ShowUnRotated();
            MediaCommander.RefreshAll();
        }
        private void OnSnapAccuDrawOriginClick(object sender, ItemClickEventArgs e) {
            if (!MediaCommander.AccuDraw.Showing) return;
            // Moves the AccuDraw origin to the commander's current snapped point while keeping the
            // existing rotation angle.
            MediaCommander.AccuDraw.ChangeOrigin(MediaCommander.GetSnappedPoint(), MediaCommander.AccuDraw.Rotangle);
            MediaCommander.RefreshAll();
        }
        /// <summary>
        /// Start modes three to six call StopAll before Clear, unlike modes one, two and seven
        /// onwards.
        /// </summary>
        private void OnStartModeThreeClick(object sender, ItemClickEventArgs e) {
            StopAll();
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7009), string.Empty);
        }
        private void OnStartModeFourClick(object sender, ItemClickEventArgs e) {
            StopAll();
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7018), string.Empty);
        }
        private void OnStartModeFiveClick(object sender, ItemClickEventArgs e) {
            StopAll();
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7029), string.Empty);
        }
        
        private void OnStartModeSixClick(object sender, ItemClickEventArgs e) {
            StopAll();
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7042), string.Empty);
            // After its command starts, mode six also makes the nodes ribbon page visible.
            ribbonPageNodes.Visible = true;
        }

        /// <summary>
        /// Start modes seven to sixteen only clear the commander before running their command,
        /// without calling StopAll.
        /// </summary>
        private void OnStartModeSevenClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7057), string.Empty);
        }

        private void OnStartModeEightClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7076), string.Empty);
        }
        private void OnStartModeNineClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7095), string.Empty);
        }
        private void OnStartModeTenClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7108), string.Empty);
        }
        private void OnStartModeElevenClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7117), string.Empty);
        }

        private void OnStartModeTwelveClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7130), string.Empty);
        }

        private void OnStartModeThirteenClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7141), string.Empty);
        }

        private void OnStartModeFourteenClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7154), string.Empty);
        }
        private void OnSelectionToPolygonClick(object sender, ItemClickEventArgs e) {
            // The shape conversion is followed by a parameterless Repaint, unlike the
            // Repaint(false) calls used after zooming and grouping.
            drawEditor.SelectionToPolygon();
            drawEditor.Repaint();
        }
        private void OnSelectionToPolylineClick(object sender, ItemClickEventArgs e) {
            drawEditor.SelectionToPolyline();
            drawEditor.Repaint();
        }

        private void OnDeleteAllClick(object sender, ItemClickEventArgs e) {
            // Delete-all is gated on the show-guides check item: when it is unchecked a message
            // is shown and no command runs.
            if (!ribbonCheckShowGuides.Checked) {
                // The message box result is not inspected; the handler returns after the box
                // closes.
                var z = DevExpress.XtraEditors.XtraMessageBox.Show(StringResources.GetString(7167));
                return;
            }
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7299), string.Empty);
        }

        private void OnShowGuidesClick(object sender, ItemClickEventArgs e) {
            #region Preconditions
            // Clicks that arrive while isBusy is set, or with no active data source, leave the
            // guides preference unchanged.
            if (isBusy) return;
            if (ActiveDataSource == null) return;
            #endregion // Preconditions
            // The guides preference follows the show-guides check item.
            Globals.Preferences.ShowGuides = ribbonCheckShowGuides.Checked;
            // RefreshAll redraws the views so the guide visibility change shows at once.
            MediaCommander.RefreshAll();
        }
        private void OnStartModeFifteenClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7318), string.Empty);

        }
        private void OnStartModeSixteenClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7331), string.Empty);
        }
        private void OnDeleteGuidelineClick(object sender, ItemClickEventArgs e) {
            // Guideline deletion runs through its own action control without clearing the
            // commander first. RunAction receives only the container form and the commander.
            var ca = new UserControl_DeleteGuideline();
            ca.RunAction(EditorSession.ActionContainerForm, MediaCommander);
        }
        private void OnClearGuidesClick(object sender, ItemClickEventArgs e) {
            // Both the horizontal and vertical guide lists of the active data source are emptied,
            // then every view is refreshed. Unlike OnShowGuidesClick, there is no null check on
            // ActiveDataSource here.
            ActiveDataSource.HorizontalGuides.Clear();
            ActiveDataSource.VerticalGuides.Clear();
            MediaCommander.RefreshAll();
        }
        private void OnStartModeSeventeenClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			// This DoCommand call passes only the command name, with no second argument. Start
			// mode eighteen does the same.
			MediaCommander.DoCommand(StringResources.GetString(7344));
        }

        private void OnAddMediaClick(object sender, ItemClickEventArgs e) {
            // Each media item holds its command in Tag; the commander hands it on to
            // OnExecCommand, where AddMediaShape adds the shape.
            MediaCommander.Clear();
            // The Tag is cast straight to string. A null Tag passes null on, and a non-string Tag
            // throws InvalidCastException.
            MediaCommander.DoCommand((string)e.Item.Tag, string.Empty);
        }

        private void OnExecCommand(object sender, ExecCommandEventArgs e) {
            // The command goes on as sent: AddMediaShape matches the names case-sensitively. Handled
            // reports whether a media shape command consumed it.
            e.Handled = MediaDrawCommands.AddMediaShape(MediaCommander, e.Command, e.ActionID);
        }

        private void OnInspectorClosed(object sender, System.ComponentModel.CancelEventArgs e) {
            // Repaints the editor once the inspector closes so its changes show. The field is then
            // set to null, so it no longer refers to the closed form.
            drawEditor.Repaint();
            FormInspector = null;
        }
        private void OnInspectorEventsClosed(object sender, System.ComponentModel.CancelEventArgs e) {
            // Only the reference to the closed events inspector is dropped; no repaint happens
            // here.
            FormInspectorEvents = null;
        }

        private void OnStartModeEighteenClick(object sender, ItemClickEventArgs e) {
            MediaCommander.Clear();
			MediaCommander.DoCommand(StringResources.GetString(7357));
        }

        #endregion // Methods

    }
}
