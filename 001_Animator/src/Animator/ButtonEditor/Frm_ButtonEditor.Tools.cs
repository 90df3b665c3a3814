/*
 * Event handlers and small accessors for the button editor's ribbon form. They route toolbar
 * clicks, status updates and edit-box changes to the shared mediaCommander and
 * buttonEditorControl. Every handler that starts a command calls mediaCommander.Clear() before
 * DoCommand. Selection edits act only while a MediaDrawDefaultAction is current, and they turn
 * typed values into moves or scales using the selection's bounds. Node edits act only while a
 * MediaDrawReshapeAction is current, and ShowEditNodePage and HideEditNodePage show and hide the
 * ribbon page that holds those node buttons.
 */
#region Using directives

using System;
using System.Drawing;
using FontStyle = System.Drawing.FontStyle;
using System.Drawing.Drawing2D;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Win32;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.Core;
using System.ComponentModel;
using System.Xml.XPath;
using Animator.ButtonEditor;
using Animator.MediaDrawEditor.Actions;
using Animator.MediaDrawEditor.Miscel;
using Licensing;

#endregion 

namespace Animator.ButtonEditor
{
    /// <summary>
    /// Show a map editor form.
    /// </summary>
    public partial class Frm_ButtonEditor : DevExpress.XtraBars.Ribbon.RibbonForm, IDrawEditorHost
    {
        #region Private members

        /// <summary>
        /// Empties both guide lists held by CadMemory, then calls RefreshAll so the removed guides
        /// are no longer drawn on screen.
        /// </summary>
        private void ClearGuides(object sender, ItemClickEventArgs e)
        {
            CadMemory.HorizontalGuides.Clear();
            CadMemory.VerticalGuides.Clear();
            mediaCommander.RefreshAll();
        }

        /// <summary>
        /// Clears the commander before starting the command named by the string resource, the same
        /// order every DoCommand handler in this form keeps.
        /// </summary>
        private void RunDefaultCommand(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7344));
        }

        /// <summary>
        /// Upper-casing means AddMediaShape always receives the name in capitals, e.g. "rect"
        /// arrives as "RECT". e.Handled takes AddMediaShape's boolean result, so the event reports
        /// handled only when that call returns true.
        /// </summary>
        private void HandleExecCommand(object sender, Lorbefen.MediaGis.WinForms.ExecCommandEventArgs e)       
        {           
            string command = e.Command.ToUpper();
            e.Handled = MediaDrawCommands.AddMediaShape(mediaCommander, command, e.ActionID);
        }

        /// <summary>
        /// Repaints the editor when the inspector closes and drops the FormInspector reference, so
        /// later code sees no inspector open.
        /// </summary>
        private void OnInspectorClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            buttonEditorControl.Repaint(); 
            FormInspector = null;
        }

        /// <summary>
        /// Resets the ellipse segment preference to 8 after clearing and before DoCommand, so the
        /// started command runs with the reset value already in place.
        /// </summary>
        private void ResetEllipseSegments(object sender, ItemClickEventArgs e)
        {
           mediaCommander.Clear();
           Globals.Preferences.EllipseSegs = 8;          
           mediaCommander.DoCommand(StringResources.GetString(7370), string.Empty); 
        }

        /// <summary>
        /// Each of these three buttons clears the commander and starts a different resource-named
        /// command with an empty argument.
        /// </summary>
        private void OnDrawCommandOneClick(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7385), string.Empty);           
        }
        
        private void OnDrawCommandTwoClick(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7402), string.Empty);   
        }

        private void OnDrawCommandThreeClick(object sender, ItemClickEventArgs e)
        {
            mediaCommander.Clear();
            mediaCommander.DoCommand(StringResources.GetString(7419), string.Empty); 
        }

        /// <summary>
        /// Copies the grapher's current visual window into CadMemory.LastView. When there is no
        /// CadMemory, or it is not opened, the method returns and changes nothing, so calling it
        /// before a document is open has no effect.
        /// </summary>
        public void SaveLastView()
        {
            if ((CadMemory == null) ||
                (! CadMemory.IsOpened))
            {
                return;
            }
            
            CadMemory.LastView = buttonEditorControl.Grapher.CurrentParams.VisualWindow;
        }

        /// <summary>
        /// Refreshes the AccuDraw panel from the commander's current state through the shared
        /// helper.
        /// </summary>
        private void BindAccuDraw(object sender, EventArgs e)
        {
            ShapeEditHelpers.UpdateAccuDrawPanel(AccuDrawUserControl, mediaCommander);            
        }    

        private void OnResetToDefault(object sender, EventArgs e)
        {
            accuSnapControl.ResetToDefault();            
        }

        /// <summary>
        /// Runs for each command before it starts and hands the event args to the layer zoom-range
        /// check, so the check can act on that pending command.
        /// </summary>
        private void OnBeforeCommand(object sender, BeforeCommandEventArgs e)
        {
            ShapeEditHelpers.CheckLayerZoomRange(e);                       
        }

        /// <summary>
        /// Mirrors every status message into the status bar caption.
        /// </summary>
        private void ShowStatusMessage(object sender, StatusMessageEventArgs e)
        {
            this.statusMessage.Caption = e.Message;
        }

        private void OnCenterViewClick(object sender, ItemClickEventArgs e)
        {
            ShapeEditHelpers.CenterViewport(tracksSource, this.ButtonEditorControl);
        }

        /// <summary>
        /// Deletes the session's temporary file and confirms with a message box. When the file does
        /// not exist, nothing is deleted and no message appears.
        /// </summary>
        private void DeleteSettingsFile(object sender, ItemClickEventArgs e)
        {
            if (File.Exists(EditorSession.TempFilePath))
            {
                File.Delete(EditorSession.TempFilePath);
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("The temporary file has been deleted "); 
            }
        }

        /// <summary>
        /// Empties the AccuSnap vertex snap list, then redraws so any marks from the removed snaps
        /// disappear.
        /// </summary>
        private void ClearVertexSnaps(object sender, ItemClickEventArgs e)
        {
            mediaCommander.AccuSnap.ClearVertexSnapList();
            mediaCommander.RefreshAll();
        }

        /// <summary>
        /// Fires on mouse movement. It shows the world position (WX, WY), formatted by the control,
        /// and the event's X and Y under the Delta labels.
        /// </summary>
        private void UpdateCursorInfo(object sender, Lorbefen.MediaGis.Core.MouseEventArgs2D e)
        {
            //Show coordinates.
            this.statusCoordinates.Caption = buttonEditorControl.CoordsToDisplayText(e.WX, e.WY);
            this.statusDelta.Caption = string.Format("DeltaX:{0} DeltaY:{1}", e.X, e.Y);       
            // Update AccuDraw controls.
            if (this.AccuDrawUserControl.FrameStyle != Lorbefen.MediaGis.WinForms.FrameStyle.AlwaysHide)
            {
                // InUpdate brackets the two writes of the AccuDraw deltas and is set back to false
                // right after them, so it is true only while these values are copied. The whole
                // block is skipped when the panel is set to AlwaysHide.
                this.AccuDrawUserControl.InUpdate = true;
                this.AccuDrawUserControl.X = mediaCommander.AccuDraw.DeltaX.ToString();
                this.AccuDrawUserControl.Y = mediaCommander.AccuDraw.DeltaY.ToString();
                this.AccuDrawUserControl.InUpdate = false;
            }
        }

        /// <summary>
        /// Opens the inspector for the shape named by the event's layer and OID. If the event
        /// carries no layer, no dialog is shown and the session state is never touched.
        /// </summary>
        private void ShowInspectorDialog(object sender, ShapeSelectEventArgs e)
        {
            if (e.Layer == null)
            {
                return;
            }

            Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector dlg = new Animator.MediaDrawEditor.GlobalEditors.Frm_Inspector();
            // Editor session events stay off while the modal inspector runs; the earlier state is
            // saved first and restored when the inspector closes.
            bool state = EditorSession.IsEnabled;
            EditorSession.IsEnabled = false;
            DialogResult t = dlg.EnterDialog(mediaCommander, e.Layer, e.Oid, false);
            EditorSession.IsEnabled = state;
        }

        /// <summary>
        /// Builds the caption from the graphic master's current scale, e.g. a scale of 500 gives
        /// "Scale:500".
        /// </summary>
        private void UpdateZoomCaption(object sender, ZoomChangeEventArgs e)
        {
            this.statusScale.Caption = string.Format("Scale:{0}", buttonEditorControl.GraphicMaster.CurrentScale());
        }

        /// <summary>
        /// Turning grid visibility on or off triggers a full RegenDrawing, whereas the snap-to-grid
        /// toggle below only calls Refresh.
        /// </summary>
        private void ToggleGridVisibility(object sender, ItemClickEventArgs e)
        {
           Globals.Preferences.GridInfo.ShowGrid = barCheckShowGrid.Checked;
           buttonEditorControl.RegenDrawing();
        }

        private void ToggleSnapToGrid(object sender, ItemClickEventArgs e)
        {
            Globals.Preferences.GridInfo.SnapToGrid = barCheckSnapToGrid.Checked;
            buttonEditorControl.Refresh();
        }

        /// <summary>
        /// The using block disposes the grid dialog once EnterDialog returns.
        /// </summary>
        private void ShowGridSettings(object sender, ItemClickEventArgs e)
        {
            using(Animator.MediaDrawEditor.Miscel.Frm_ConfigureGrid dlg = new Animator.MediaDrawEditor.Miscel.Frm_ConfigureGrid())
            {
                dlg.EnterDialog();
            }
        }

        /// <summary>
        /// Clears both InRepaint and InUpdate, undoing the InRepaint flag set by SuspendRepaint,
        /// and then recenters the viewport on tracksSource.
        /// </summary>
        private void ResetRepaintFlags(object sender, EventArgs e)
        {
            buttonEditorControl.InRepaint = false;
            buttonEditorControl.InUpdate = false;
            ShapeEditHelpers.CenterViewport(tracksSource, this.ButtonEditorControl);
        }

        /// <summary>
        /// Reads the layer name from the nav bar group caption and the shape OID from the item Tag.
        /// Convert.ToInt32 turns a null Tag into 0 and throws on a Tag that cannot be converted.
        /// </summary>
        private void SelectShapeFromNavBar(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {           
            string strLayerName = e.Link.Group.Caption;
            int intShapeOid = Convert.ToInt32(e.Link.Item.Tag);
            Layer layer = CadMemory.Layers[strLayerName];
            // A missing, hidden or unselectable layer ends the handler before the existing
            // selection is touched.
            if ((layer == null) || (! layer.Visible) ||
                (! layer.Selectable))
            {
                return;
            }
            
            // Replaces whatever was selected with exactly this one shape.
            buttonEditorControl.Selection.Clear();
            mediaCommander.Clear();
            buttonEditorControl.Selection.Add(layer, intShapeOid);

            // If the default action is not a MediaDrawDefaultAction, the selection still changes,
            // but there is no sizer update and no Refresh.
            if (! (mediaCommander.DefaultAction is MediaDrawDefaultAction))
            {
                return;
            }
            
            MediaDrawDefaultAction action = (MediaDrawDefaultAction) mediaCommander.DefaultAction;
            // Hides the sizer and recomputes its position for the new selection before the view is
            // refreshed.
            action.ShowingSizer = false;
            action.UpdateSizerPos();

            buttonEditorControl.Refresh();
        }
      
        private void ApplyGalleryStyle(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            GalleryBuilder.ApplyBrushPenStyle(this.ButtonEditorControl, e);
        }


        /// <summary>
        /// Returns when suppressEvents is set, when nothing is selected, or when the current action
        /// is not a MediaDrawDefaultAction.
        /// </summary>
        private void TranslateSelectionX(object sender, EventArgs e)
        {            
            if (suppressEvents || buttonEditorControl.Selection.Count == 0)
            {
                return;
            }

            if (! (mediaCommander.CurrentAction is MediaDrawDefaultAction))
            {
                return;
            }

            // Moves the selection so its left edge lands on the typed value. For example, Xmin 10
            // with 25 typed gives TranslateSelection(15, 0).
            RectReal bounds = this.buttonEditorControl.Selection.GetBounds(0, true);
            double typedValue = Convert.ToDouble(this.barEditX.EditValue);
            MediaDrawDefaultAction action = (MediaDrawDefaultAction)mediaCommander.CurrentAction;
            action.TranslateSelection(typedValue - bounds.Xmin, 0);
        }

        private void TranslateSelectionY(object sender, EventArgs e)
        {
           if (suppressEvents || buttonEditorControl.Selection.Count == 0)
            {
                return;
            }

            if (! (mediaCommander.CurrentAction is MediaDrawDefaultAction))
            {
                return;
            }

            // Moves the selection so its Ymax edge lands on the typed value. For example, Ymax 40
            // with 30 typed gives TranslateSelection(0, -10).
            RectReal bounds = this.buttonEditorControl.Selection.GetBounds(0, true);
            double typedValue = Convert.ToDouble(this.barEditY.EditValue);
            MediaDrawDefaultAction action = (MediaDrawDefaultAction)mediaCommander.CurrentAction;
            action.TranslateSelection(0, typedValue - bounds.Ymax);
        }

        private void ScaleSelectionWidth(object sender, EventArgs e)
        {
            if (suppressEvents || buttonEditorControl.Selection.Count == 0)
            {
                return;
            }

            if (! (mediaCommander.CurrentAction is MediaDrawDefaultAction))
            {
                return;
            }

            // Passes the typed width and keeps the current height. For example, bounds of 50 by 20
            // with 80 typed give ScaleSelection(80, 20).
            RectReal bounds = this.buttonEditorControl.Selection.GetBounds(0, true);
            double typedValue = Convert.ToDouble(this.barEditWidth.EditValue);
            MediaDrawDefaultAction action = (MediaDrawDefaultAction)mediaCommander.CurrentAction;
            action.ScaleSelection(typedValue, bounds.Height);
        }

        private void ScaleSelectionHeight(object sender, EventArgs e)
        {
            // Unlike the three handlers above, this one requires exactly one selected shape
            // (SelectedCount == 1).
            if (suppressEvents || buttonEditorControl.Selection.SelectedCount != 1)
            {
                return;
            }

            if (! (mediaCommander.CurrentAction is MediaDrawDefaultAction))
            {
                return;
            }

            // Keeps the current width and passes the typed height. For example, a width of 50 with
            // 35 typed gives ScaleSelection(50, 35).
            RectReal bounds = this.buttonEditorControl.Selection.GetBounds(0, true);             
            double typedValue = Convert.ToDouble(this.barEditHeight.EditValue);
            MediaDrawDefaultAction action =  (MediaDrawDefaultAction)mediaCommander.CurrentAction;
            action.ScaleSelection(bounds.Width, typedValue);
        }

        /// <summary>
        /// Every align and distribute button calls AlignSelectedShapes with two HandleSide values.
        /// The horizontal group varies the first value and passes North as the second; the vertical
        /// group passes North first and varies the second.
        /// </summary>
        private void OnAlignLeftClick(object sender, ItemClickEventArgs e)
        {
            ShapeAligner.AlignSelectedShapes(buttonEditorControl, HandleSide.NorthEast, HandleSide.North);
        }

        private void OnAlignCenterClick(object sender, ItemClickEventArgs e)
        {
            ShapeAligner.AlignSelectedShapes(buttonEditorControl, HandleSide.SouthEast, HandleSide.North);
        }

        private void OnCenterHorizontallyClick(object sender, ItemClickEventArgs e)
        {
            ShapeAligner.AlignSelectedShapes(buttonEditorControl, HandleSide.NorthWest, HandleSide.North);
        }

        private void OnDistributeHorizontallyClick(object sender, ItemClickEventArgs e)
        {
            ShapeAligner.AlignSelectedShapes(buttonEditorControl, HandleSide.West, HandleSide.North);
        }

        private void OnAlignRightClick(object sender, ItemClickEventArgs e)
        {
            ShapeAligner.AlignSelectedShapes(buttonEditorControl, HandleSide.South, HandleSide.North);
        }

        private void OnAlignTopClick(object sender, ItemClickEventArgs e)
        {
            ShapeAligner.AlignSelectedShapes(buttonEditorControl, HandleSide.North, HandleSide.East);
        }

        private void OnAlignMiddleClick(object sender, ItemClickEventArgs e)
        {
            ShapeAligner.AlignSelectedShapes(buttonEditorControl, HandleSide.North, HandleSide.SouthEast);
        }

        private void OnCenterVerticallyClick(object sender, ItemClickEventArgs e)
        {
            ShapeAligner.AlignSelectedShapes(buttonEditorControl, HandleSide.North, HandleSide.NorthWest);
        }

        private void OnDistributeVerticallyClick(object sender, ItemClickEventArgs e)
        {
            ShapeAligner.AlignSelectedShapes(buttonEditorControl, HandleSide.North, HandleSide.West);
        }

        private void OnAlignBottomClick(object sender, ItemClickEventArgs e)
        {
            ShapeAligner.AlignSelectedShapes(buttonEditorControl, HandleSide.North, HandleSide.SouthWest);
        }

        /// <summary>
        /// The four TextActionFont properties pass straight through to private fields without any
        /// validation.
        /// </summary>
        public float TextActionFontSize
        {
            get { return defaultTextSize; }
            set { defaultTextSize = value; }
        }
        
        public string TextActionFontName
        {
            get { return textFontName; }
            set { textFontName = value; }
        }
        
        public Color TextActionFontColor
        {
            get { return textColor; }
            set { textColor = value; }
        }

        public FontStyle TextActionFontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; }
        }

        public Animator.MediaDrawEditor.Miscel.Frm_AddText TextEditor
        {
            get { return addTextForm; }
            // Disposes the form held so far before storing the new one. Assigning null disposes
            // the current form and leaves no form held.
            set 
            {
                if (addTextForm != null)
                {
                    ((Component)addTextForm).Dispose();
                }
                addTextForm = value;
            }
        }

        /// <summary>
        /// The node buttons work only while a MediaDrawReshapeAction is current. The as-cast yields
        /// null for any other action, and the click then does nothing.
        /// </summary>
        private void EditSelectedVertex(object sender, ItemClickEventArgs e)
        {
            MediaDrawReshapeAction action = (mediaCommander.CurrentAction as MediaDrawReshapeAction);
            if (action == null)
            {
                return;
            }

            action.EditSelectedVertex();
        }

        private void SelectNextNode(object sender, ItemClickEventArgs e)
        {
            MediaDrawReshapeAction action = (mediaCommander.CurrentAction as MediaDrawReshapeAction);
            if (action == null)
            {
                return;
            }

            action.SelectNextNode();    
        }

        private void DeleteSelectedVertex(object sender, ItemClickEventArgs e)
        {
            MediaDrawReshapeAction action = (mediaCommander.CurrentAction as MediaDrawReshapeAction);            
            if (action == null)
            {
                return;
            }

            action.DeleteSelectedVertex();           
        }

        private void HideNodePanelAfterReshape(object sender, AfterCommandEventArgs e)
        {
            // Uses an exact type match, so a subclass of MediaDrawReshapeAction would not hide the
            // page, unlike the as-casts used elsewhere in this form.
            if ((e.Action).GetType().Equals(typeof(MediaDrawReshapeAction)))
            {
                this.ribbonPageAnimate.Visible = false;
            }            
        }

        public void ShowEditNodePage()
        {
            // The early return keeps ribbonPageHome from being overwritten with the node page
            // itself on a second call.
            if (this.ribbonPageAnimate.Visible == true) return;

            this.ribbonPageAnimate.Visible = true;
            // Remembers the page selected before the switch, then brings the node page to the
            // front.
            ribbonPageHome = this.ribbonControl.SelectedPage;
            this.ribbonControl.SelectedPage = this.ribbonPageAnimate;
        }

        public void HideEditNodePage()
        {
            if (this.ribbonPageAnimate.Visible == false) return;

            // Reads the selected page before hiding the node page, then falls back to the first
            // ribbon page.
            ribbonPageHome = this.ribbonControl.SelectedPage;
            this.ribbonPageAnimate.Visible = false;
            this.ribbonControl.SelectedPage = this.ribbonControl.Pages[0];

        }

        public void SetEditNodePageEnableStatus(ControlPointType type)
        {
            // Only Node and PartNode enable the three node buttons; any other control point type
            // disables all three.
            bool bEnableNodeIcon = (type == ControlPointType.Node) || (type == ControlPointType.PartNode);
            barItemEditVertex.Enabled = bEnableNodeIcon;
            barItemSelectNextNode.Enabled = bEnableNodeIcon;
            barItemDeleteVertex.Enabled = bEnableNodeIcon;
        }

        private void ToggleSnapToGuides(object sender, ItemClickEventArgs e)
        {
            // Only the preference is written here; no redraw follows.
            Globals.Preferences.SnapToGuides = barCheckSnapToGuides.Checked;
        }

        private void ShowPreferences(object sender, ItemClickEventArgs e)
        {
            Animator.Dialogs.Frm_Preferences dlg = new Animator.Dialogs.Frm_Preferences();
            dlg.EnterDialog();
        }

        private void SuspendRepaint(object sender, EventArgs e)
        {
            // Sets InRepaint until ResetRepaintFlags clears it again.
            buttonEditorControl.InRepaint = true;
        }        

        #endregion
    }
}
