/*
 * Handles the ribbon, status-bar and dialog events for the animator's drawing editor form. Tool
 * buttons clear MediaCommander's pending command before issuing a new one. Edit boxes move or
 * resize the current selection through the active MediaDrawDefaultAction, and alignment buttons
 * pass two HandleSide values to ShapeAligner. Inspector handlers switch EditorSession.IsEnabled
 * off while a modal dialog runs, and several handlers return early while isBusy is set. Status
 * captions are refreshed from drawEditor's mouse and zoom events.
 */
using System.Data;
using System;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraLayout;
using DevExpress.XtraEditors;

using Lorbefen.MediaGis;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using FrameStyle = Lorbefen.MediaGis.WinForms.FrameStyle;
using VideoTimeline.MediaDraw.EventsDef;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;

using Animator.MediaDrawEditor.GlobalEditors;
using Animator.MediaDrawEditor.Actions;
using Animator.MediaDrawEditor.Miscel;
using VideoTimeline;
using Licensing;

namespace Animator.MediaDrawEditor
{
    public partial class Frm_AnimatorEditor : DevExpress.XtraBars.Ribbon.RibbonForm, IDrawEditorHost
	{
		/// <summary>
		/// The segment count is written to Preferences after Clear and before DoCommand, so the
		/// command that starts here runs with 8 segments.
		/// </summary>
		void OnEllipseSegmentsItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MediaCommander.Clear ();
			Globals.Preferences.EllipseSegs = 8;
			MediaCommander.DoCommand (StringResources.GetString (7370), string.Empty);
		}

		/// <summary>
		/// Each draw-command button follows the same pattern: it drops the pending command, then
		/// issues the resource-text command with an empty argument.
		/// </summary>
		void OnDrawCommandOneClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MediaCommander.Clear ();
			MediaCommander.DoCommand (StringResources.GetString (7385), string.Empty);
		}

		void OnDrawCommandTwoClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MediaCommander.Clear ();
			MediaCommander.DoCommand (StringResources.GetString (7402), string.Empty);
		}

		void OnDrawCommandThreeClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MediaCommander.Clear ();
			MediaCommander.DoCommand (StringResources.GetString (7419), string.Empty);
		}

		void OnDrawCommandFourClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MediaCommander.Clear ();
			MediaCommander.DoCommand (StringResources.GetString (7436), string.Empty);
		}

		void OnDrawCommandFiveClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MediaCommander.Clear ();
			MediaCommander.DoCommand (StringResources.GetString (7443), string.Empty);
		}

		void OnDrawCommandSixClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MediaCommander.Clear ();
			MediaCommander.DoCommand (StringResources.GetString (7454), string.Empty);
		}
		
		/// <summary>
		/// Enum.Parse ignores case here; if the edit value names no ArcStyle member, including a
		/// null value that Convert turns into an empty string, it throws instead of keeping the old
		/// style.
		/// </summary>
		void OnArcStyleEditValueChanged(object sender, EventArgs e)
		{
			Globals.Preferences.ArcStyle = (ArcStyle)Enum.Parse (typeof (ArcStyle), Convert.ToString (ribbonEditArcStyle.EditValue), true);
		}

		/// <summary>
		/// Nothing is stored when no data source is open. Otherwise the grapher's current visual
		/// window is kept on the data source as its LastView.
		/// </summary>
		public void SaveLastView ()
		{
			if ((ActiveDataSource == null) || (!ActiveDataSource.IsOpened))
			{
				return;
			}
			ActiveDataSource.LastView = drawEditor.Grapher.CurrentParams.VisualWindow;
		}
		
		void OnClipPolygonsClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeEditHelpers.ClipSelectedPolygons ();
		}

		void OnAccuDrawAttach(object sender, EventArgs e)
		{
			ShapeEditHelpers.UpdateAccuDrawPanel (AccuDrawUserControl, MediaCommander);
		}

		void OnResetToDefaultRequested(object sender, EventArgs e)
		{
			accuSnapPanel.ResetToDefault();
		}

		void OnBeforeCommand (object sender, BeforeCommandEventArgs e)
		{
			ShapeEditHelpers.CheckLayerZoomRange (e);
		}

		void OnGetCaption(object sender, TextEventArgs e)
		{
		}

		void OnSetCaption(object sender, TextEventArgs e)
		{
		}

		void OnSetText(object sender, TextEventArgs e)
		{
		}

		void OnStatusMessageChanged(object sender, StatusMessageEventArgs e)
		{
			staticItemStatusMessage.Caption = e.Message;
		}

		void OnAddAnimationPathClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeEditHelpers.StartAddAnimationPathTool ();
		}

		void OnCenterViewClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeEditHelpers.CenterViewport (TracksSource, this.DrawEditorControl);
		}

		/// <summary>
		/// The existence check means the confirmation message appears only when a temp file was
		/// actually there to delete.
		/// </summary>
		void OnDeleteFileClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (File.Exists (EditorSession.TempFilePath))
			{
				File.Delete (EditorSession.TempFilePath);
				XtraMessageBox.Show (StringResources.GetString (7467));
			}
		}

		void OnClearVertexSnapClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MediaCommander.AccuSnap.ClearVertexSnapList ();
			MediaCommander.RefreshAll ();
		}

		void OnConvertToAnimationPathsClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeEditHelpers.ConvertSelectedToAnimationPaths ();
		}

        /// <summary>
        /// X and Y show MediaCommander.AccuDraw's DeltaX and DeltaY, not the pointer position. They
        /// are refreshed only while the AccuDraw control has a frame style other than None.
        /// </summary>
        private void OnMouseCoordsChanged(object sender, MouseEventArgs2D e)
        {
            staticItemStatusCoordinates.Caption = drawEditor.CoordsToDisplayText(e.WX, e.WY);
            staticItemStatusPosition.Caption = string.Format(StringResources.GetString(7603), e.X, e.Y);

            if (AccuDrawUserControl.FrameStyle != FrameStyle.None)
            {
                AccuDrawUserControl.InUpdate = true;
                AccuDrawUserControl.X = MediaCommander.AccuDraw.DeltaX.ToString();
                AccuDrawUserControl.Y = MediaCommander.AccuDraw.DeltaY.ToString();
                AccuDrawUserControl.InUpdate = false;
            }
        }

		/// <summary>
		/// EditorSession.IsEnabled is saved, turned off while the modal inspector is open for the
		/// double-clicked object, and then restored to its earlier value. Double-clicks that carry
		/// no layer are ignored.
		/// </summary>
		void OnShapeDoubleClick(object sender, ShapeSelectEventArgs e)
		{
			if (e.Layer != null)
			{
				Frm_Inspector ci = new Frm_Inspector();
				bool formDesignModeSaved = EditorSession.IsEnabled;
				EditorSession.IsEnabled = false;

				DialogResult result = ci.EnterDialog(MediaCommander, e.Layer, e.Oid, false);

				EditorSession.IsEnabled = formDesignModeSaved;
			}
		}

		void OnZoomChanged(object sender, ZoomChangeEventArgs e)
		{
			staticItemStatusScale.Caption = string.Format(StringResources.GetString(7624), drawEditor.GraphicMaster.CurrentScale());
		}

		void OnShowGridChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Globals.Preferences.GridInfo.ShowGrid = ribbonCheckShowGrid.Checked;
			drawEditor.RegenDrawing();
		}

		void OnSnapToGridChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Globals.Preferences.GridInfo.SnapToGrid = ribbonCheckSnapToGrid.Checked;
			drawEditor.Refresh();
		}

		void OnConfigureGridClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Frm_ConfigureGrid configureGrid = new Frm_ConfigureGrid();
			configureGrid.EnterDialog();
		}

		/// <summary>
		/// With exactly one selection entry holding one object, a modal inspector opens for that
		/// object. In every other case the click toggles a modeless inspector: it is created when
		/// FormInspector is null and closed when it already exists.
		/// </summary>
		void OnInspectorClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (drawEditor.Selection.Count == 1)
			{
				if (drawEditor.Selection.SelectedCount == 1)
				{
					bool formDesignModeSaved = EditorSession.IsEnabled;
					EditorSession.IsEnabled = false;

					Frm_Inspector ci = new Frm_Inspector();
					ci.EnterDialog(MediaCommander, drawEditor.Selection[0].Layer, drawEditor.Selection[0].SelectedOids[0], false);

					EditorSession.IsEnabled = formDesignModeSaved;

					return;
				}
			}

			if (isBusy)
			{
				return;
			}

			MediaCommander.Clear ();
			if (FormInspector == null)
			{
				FormInspector = new Frm_Inspector();
				FormInspector.Closing += new System.ComponentModel.CancelEventHandler(OnInspectorClosed);
				FormInspector.EnterDialog(this, MediaCommander, null);
			}
			else
			{
				FormInspector.Close();
			}
		}

		/// <summary>
		/// If anything is selected, the events inspector opens on the first selection entry's first
		/// object id. Otherwise it opens without a target. A click while the form already exists
		/// closes it.
		/// </summary>
		void OnInspectorEventsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (isBusy)
				return;

			MediaCommander.Clear ();
			if (FormInspectorEvents == null)
			{
				FormInspectorEvents = new Animator.MediaDrawEditor.GlobalEditors.Frm_InspectorEvents();
				FormInspectorEvents.Closing += new System.ComponentModel.CancelEventHandler(OnInspectorEventsClosed);
				if (drawEditor.Selection.Count > 0)
				{
					Layer layer = drawEditor.Selection[0].Layer;
					int oid = drawEditor.Selection[0].SelectedOids[0];

					FormInspectorEvents.EnterDialog(MediaCommander, layer, oid, null, -1);
				}
				else
				{
					FormInspectorEvents.EnterDialog(this, MediaCommander, null, string.Empty);
				}
			}
			else
			{
				FormInspectorEvents.Close();
			}
		}

		/// <summary>
		/// The repaint and update flags are cleared first, and then the view is set from the origin
		/// using TracksSource's width and height.
		/// </summary>
		private void OnViewReset(object sender, System.EventArgs e)
		{
			drawEditor.InRepaint = false;
			drawEditor.InUpdate = false;

			TracksSource videoEvents = TracksSource;
			drawEditor.SetViewTo(0, 0, videoEvents.Width, videoEvents.Height);
		}

		/// <summary>
		/// The link's group caption is used as the layer name and its item Tag as the object id. A
		/// Tag that is not numeric makes Convert.ToInt32 throw.
		/// </summary>
		void OnNavBarLinkClicked (object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			string layerName = e.Link.Group.Caption;
			int oid = Convert.ToInt32 (e.Link.Item.Tag);

			Layer layer = ActiveDataSource.Layers[layerName];
			
			// A missing, hidden or unselectable layer leaves the current selection untouched.
			if ((layer == null) || (!layer.Visible) || (!layer.Selectable))
			{
				return;
			}
			drawEditor.Selection.Clear ();
			MediaCommander.Clear ();

			drawEditor.Selection.Add (layer, oid);

			// With a default action active, the sizer is hidden and repositioned for the new
			// single-object selection before the redraw.
			MediaDrawDefaultAction action = MediaCommander.DefaultAction as MediaDrawDefaultAction;
			if (action == null)
				return;

			action.ShowingSizer = false;
			action.UpdateSizerPos ();
			drawEditor.Refresh ();
		}
		private void OnFillGalleryItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
		{
			GalleryBuilder.ApplyBrushPenStyle (this.DrawEditorControl, e);
		}

		/// <summary>
		/// The edit value is an absolute X for the selection's left edge. Only the difference is
		/// applied: with Xmin 40 and an entry of 100, the selection moves by 60 on X and stays put
		/// on Y.
		/// </summary>
		void OnTranslateXChanged (object sender, EventArgs e)
		{
			if ((isBusy) || (drawEditor.Selection.Count == 0))
				return;
			MediaDrawDefaultAction mdda = MediaCommander.CurrentAction as MediaDrawDefaultAction;

			if (mdda == null)
				return;

			RectReal bounds = drawEditor.Selection.GetBounds (0, true);

			double dx = Convert.ToDouble (ribbonEditX.EditValue);

			mdda.TranslateSelection (dx - bounds.Xmin, 0.0);
		}

		/// <summary>
		/// Works like the X handler but is measured against the bounds' Ymax. For example, with
		/// Ymax 80 and an entry of 50, the selection moves by -30 on Y.
		/// </summary>
		void OnTranslateYChanged (object sender, EventArgs e)
		{
			if ((isBusy) || (drawEditor.Selection.Count == 0))
				return;
			
			MediaDrawDefaultAction mdda = MediaCommander.CurrentAction as MediaDrawDefaultAction;

			if (mdda == null)
				return;

			RectReal bounds = drawEditor.Selection.GetBounds (0, true);

			double dy = Convert.ToDouble (ribbonEditY.EditValue);

			mdda.TranslateSelection (0.0, dy - bounds.Ymax);
		}

		/// <summary>
		/// The current height is passed back unchanged, so only the width follows the entry. For
		/// example, bounds of 200×50 with an entry of 300 ask for 300×50.
		/// </summary>
		void OnScaleWidthChanged(object sender, EventArgs e)
		{
			if ((isBusy) || (drawEditor.Selection.Count == 0))
				return;

			MediaDrawDefaultAction mdda = MediaCommander.CurrentAction as MediaDrawDefaultAction;

			if (mdda == null)
				return;

			RectReal bounds = drawEditor.Selection.GetBounds (0, true);

			double ex = Convert.ToDouble (ribbonEditWidth.EditValue);

			mdda.ScaleSelection (ex, bounds.Height);
		}

		/// <summary>
		/// Unlike the width handler, this one requires SelectedCount to be exactly 1. It keeps the
		/// current width and applies the entered height.
		/// </summary>
		void OnScaleHeightChanged(object sender, EventArgs e)
		{
			if ((isBusy) || (drawEditor.Selection.SelectedCount != 1))
				return;

			MediaDrawDefaultAction mdda = MediaCommander.CurrentAction as MediaDrawDefaultAction;

			if (mdda == null)
				return;

            RectReal bounds = drawEditor.Selection.GetBounds (0, true);

			double ey = Convert.ToDouble (ribbonEditHeight.EditValue);
            
			mdda.ScaleSelection (bounds.Width, ey);
		}

		/// <summary>
		/// In the horizontal alignment handlers the second HandleSide stays North and only the
		/// first one varies.
		/// </summary>
		void OnAlignLeftClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeAligner.AlignSelectedShapes (drawEditor, HandleSide.NorthEast, HandleSide.North);
		}

		void OnAlignCenterClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeAligner.AlignSelectedShapes (drawEditor, HandleSide.SouthEast, HandleSide.North);
		}

		void OnCenterHorizontallyClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeAligner.AlignSelectedShapes (drawEditor, HandleSide.NorthWest, HandleSide.North);
		}

		void OnDistributeHorizontallyClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeAligner.AlignSelectedShapes (drawEditor, HandleSide.West, HandleSide.North);
		}

		void OnAlignRightClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeAligner.AlignSelectedShapes (drawEditor, HandleSide.South, HandleSide.North);
		}

		/// <summary>
		/// In the vertical alignment handlers the first HandleSide stays North and only the second
		/// one varies.
		/// </summary>
		void OnAlignTopClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeAligner.AlignSelectedShapes (drawEditor, HandleSide.North, HandleSide.East);
		}

		void OnAlignMiddleClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeAligner.AlignSelectedShapes (drawEditor, HandleSide.North, HandleSide.SouthEast);
		}

		void OnCenterVerticallyClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeAligner.AlignSelectedShapes (drawEditor, HandleSide.North, HandleSide.NorthWest);
		}

		void OnDistributeVerticallyClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeAligner.AlignSelectedShapes (drawEditor, HandleSide.North, HandleSide.West);
		}

		void OnAlignBottomClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShapeAligner.AlignSelectedShapes (drawEditor, HandleSide.North, HandleSide.SouthWest);
		}

		/// <summary>
		/// Vertex edits apply only while a reshape action is current. With any other action the
		/// click does nothing.
		/// </summary>
		void OnEditSelectedVertexClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MediaDrawReshapeAction action = MediaCommander.CurrentAction as MediaDrawReshapeAction;

			if (action == null)
				return;

			action.EditSelectedVertex();
		}

		void OnSelectNextNodeClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			MediaDrawReshapeAction action = MediaCommander.CurrentAction as MediaDrawReshapeAction;

			if (action == null)
				return;

			action.SelectNextNode ();
		}
	}
}
