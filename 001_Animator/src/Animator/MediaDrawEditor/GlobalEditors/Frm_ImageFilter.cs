/*
 * Edits the image filter attached to one image, warped-image, video or warped-video shape on a
 * layer, either modally for a given layer and oid or modelessly after the user clicks a shape on
 * the map. Both paths end in UpdateGUI, which copies the shape's filter parameters into
 * filterParamsGrid and shows them in plMain through either a highlight user control or a property
 * grid. Edits raise ParametersChanged, which sets isMinorChange, and UpdateParams then writes a
 * clone back to a freshly loaded shape and repaints the map. Choosing a filter type in the combo
 * replaces the parameters with defaults for that type. isUpdatingUI mutes the combo handler while
 * code changes the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;

using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.Core;

using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.ImageFilter;
using VideoTimeline.Engine;

using Animator.MediaDrawEditor.Actions;
using Animator.MediaDrawEditor.GlobalEditors.UserControls;
using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
	{
	public partial class Frm_ImageFilter : XtraForm
		{
		#region ПОЛЯ
		/// <summary>
		/// Source of the focused map control and the default action; UpdateParams dereferences it,
		/// so it must be set by an EnterDialog overload first.
		/// </summary>
		private Commander commander;
		/// <summary>
		/// Set while actionSelectImage_Finalized is closing the form, so a second call that arrives
		/// during Close returns at once.
		/// </summary>
		private bool isClosing;
		/// <summary>
		/// Holds the Layer of the shape being edited. Null means there is no target, and
		/// UpdateParams and the combo handler then do nothing.
		/// </summary>
		private Layer layerName;
		/// <summary>
		/// Id of the target shape within layerName; reset to 0 when a click hits no layer.
		/// </summary>
		private int oid;
		/// <summary>
		/// Set to true only by the modal EnterDialog. When true, Apply sets DialogResult instead of
		/// calling Close, and FormClosing leaves the commander alone.
		/// </summary>
		private bool cancelClear;
		private Layer currentLayer;
		private int imageFilterType;
		/// <summary>
		/// Raised around programmatic changes to cbImageParams so its SelectedIndexChanged handler
		/// does not treat them as user choices.
		/// </summary>
		private bool isUpdatingUI;
		/// <summary>
		/// plMain holds either this grid or ParmsHighlight, never both; switching kinds disposes
		/// the other and sets it to null, and UpdateParams checks this one first.
		/// </summary>
		private PropertyGridControl pgImageParams;
		private UserControl_HighlightParams ParmsHighlight;
		/// <summary>
		/// UpdateParams writes back only when this is true. UpdateGUI clears it after loading, so
		/// merely showing a shape or closing without edits writes nothing.
		/// </summary>
		private bool isMinorChange;
		/// <summary>
		/// Holds the working copy of the filter parameters. Its ParametersChanged event drives the
		/// write-back to the shape.
		/// </summary>
		private FilterParamsGrid filterParamsGrid = new FilterParamsGrid();
		/// <summary>
		/// Enum names in declaration order. The combo is filled from the same list, so a list index
		/// equals a combo index.
		/// </summary>
		private List<string> parmNameList = new List<string>(Enum.GetNames(typeof(ImageFilterType)));
		#endregion

		#region ФОРМА
		//=========================================
		public Frm_ImageFilter()
			{
			InitializeComponent();
			return;
			}
		//------------------------------------------------------------------------------------
		private void Frm_ImageFilter_KeyPress(object sender, KeyPressEventArgs e)
			{ // ------------------------------
			// KeyPreview is on in the designer, so Escape reaches the form even when a child
			// editor has focus.
			if (e.KeyChar == (char)Keys.Escape) this.Close();
			}
		//------------------------------------------------------------------------------------
		private void actionSelectImage_Finalized(object sender, EventArgs e)
			{ // ------------------------------
			// Closing may lead back here, so the flag stops a second Close.
			if (this.isClosing) return;
			this.isClosing = true;
			this.Close();
			this.isClosing = false;
			}
		//====================================================================================
		public DialogResult EnterDialog(Commander commander, Layer layer, int oid)
			{ // ------------------------------
			// Modal path: the target layer and oid are fixed up front, not picked by clicking.
			this.commander = commander;
			this.layerName = layer;
			this.oid = oid;
			this.filterParamsGrid.ParametersChanged += new EventHandler(HighlighParams_PropertyValueChanged);
			// The combo is filled only once; a later call on the same form keeps the existing
			// items.
			if (cbImageParams.Properties.Items.Count == 0)
				{ // ------------------------------
				isUpdatingUI = true;
				cbImageParams.SuspendLayout();
				cbImageParams.Properties.Items.Clear();
				cbImageParams.Properties.Items.AddRange(parmNameList.ToArray());
				cbImageParams.ResumeLayout();
				isUpdatingUI = false;
				} // ------------------------------
			BaseShape shape = null;
			if (layer != null)
				{ // ------------------------------
				shape = layer.LoadShape(oid);
				if (shape != null)
					{ // ------------------------------
					string shapeTypeName = MediaDrawUtils.GetShapePublicName(shape.GetType());

					this.litLayerAndObject.Text = string.Format(@"Слой {0}, объект {1}, {2}",
																shapeTypeName,
																this.layerName.Name,
																oid,
																!string.IsNullOrEmpty(shape.Name) ? shape.Name : @"без имени");
					} // ------------------------------
				}
			else
				{ // ------------------------------
				this.litLayerAndObject.Text = string.Empty;
				} // ------------------------------
			// With a null shape, UpdateGUI only clears the editor, leaving the panel empty.
			this.UpdateGUI(shape, layer, oid);
			
			// Marks modal mode for btApply_Click and Frm_ImageFilter_FormClosing.
			this.cancelClear = true;
			DialogResult dr = base.ShowDialog();
			// Edits are written to the layer while the dialog is open, so returning early on
			// Cancel does not undo them.
			if (dr != DialogResult.OK || layer == null) return dr;
			// LoadShape gives a new copy each time and the filter was stored from fresh copies, so the
			// shape loaded before the dialog is loaded again rather than written back out of date.
			layer.UpdateShape(oid, layer.LoadShape(oid));
			return dr;
			} // ------------------------------ EnterDialog() ---
		//====================================================================================
		public void EnterDialog(Form parent, Commander commander, string layerName)
			{ // ------------------------------
			// Modeless path: the commander and selection are cleared, then the click action runs
			// limited to layerName, and the chosen shape arrives through
			// ActionSelectImage_TrackedShapeClick.
			this.commander = commander;
			this.filterParamsGrid.ParametersChanged += new EventHandler(this.HighlighParams_PropertyValueChanged);
			commander.Clear();
			if (parent != null)
				{ // ------------------------------
				base.Owner = parent;
				} // ------------------------------
			this.actionSelectImage.Commander = this.commander;
			this.actionSelectImage.SearchLayerName = layerName;
			this.commander.FocusedMapControl.Selection.Clear();
			this.actionSelectImage.MouseDrawElements = MouseDrawElements.All;
			if (this.commander.FocusedMapControl.Enabled) this.commander.FocusedMapControl.Focus();
			this.actionSelectImage.Run(true, "Указать объект для коррекции", string.Empty);
			if (cbImageParams.Properties.Items.Count == 0)
				{ // ------------------------------
				isUpdatingUI = true;
				cbImageParams.SuspendLayout();
				cbImageParams.Properties.Items.Clear();
				cbImageParams.Properties.Items.AddRange(parmNameList.ToArray());
				cbImageParams.ResumeLayout();
				isUpdatingUI = false;
				} // ------------------------------
			// Show returns at once. The form stays open across several shape clicks until Apply,
			// Escape or the action's Finalized event closes it.
			base.Show();
			}// ------------------------------- EnterDialog() ---
		//====================================================================================
		protected override CreateParams CreateParams
			{
			get
				{ // ------------------------------
				CreateParams cp = base.CreateParams;
				// When EditorSession is enabled the window is created as a child window instead of
				// a top-level one, only on Windows: Mono's X11 driver puts a child window with no
				// parent handle into a hidden window, where the filter window would never show.
				if (System.Environment.OSVersion.Platform != System.PlatformID.Unix)
					if (EditorSession.IsEnabled) cp.Style |= 0x40000000; // WS_CHILD
				return cp;
				} // ------------------------------
			}
		//====================================================================================
		private void ActionSelectImage_TrackedShapeClick(object sender, TrackedShapeClickEventArgs e)
			{ // ------------------------------
			// Flushes any pending edit to the previous shape before the target fields are
			// replaced.
			this.UpdateParams();
			// A click that hits no layer drops the target, so later edits and combo choices have
			// no effect.
			if (e.Layer == null)
				{ //  ------------------------------
				this.ClearPropertyGrid();
				this.litLayerAndObject.Text = "";
				this.layerName = null;
				this.oid = 0;
				return;
				//  ------------------------------
				}
			string shapeTypeName = MediaDrawUtils.GetShapePublicName(e.Shape.GetType());

			this.litLayerAndObject.Text = e.Layer == null ? "" : string.Format(@"Слой {0}, шейп {1}, {2}",
																shapeTypeName,
																e.Layer.Name,
																e.Oid);
			
			this.layerName = e.Layer;
			this.oid = e.Oid;
			this.UpdateGUI(e.Shape, e.Layer, e.Oid);
			} // ------------------------------ ActionSelectImage_TrackedShapeClick() ---
		//------------------------------------------------------------------------------------
		private void ClearPropertyGrid()
			{ // ------------------------------
			// Commits any open in-place editor before the grid is emptied.
			if (pgImageParams != null)
				{ // ------------------------------
				pgImageParams.CloseEditor();
				} // ------------------------------
			else if (ParmsHighlight != null) ParmsHighlight.UpdateParams();
			// Selecting -1 under the guard keeps the combo handler from running; the handler would
			// also return on a negative index.
			this.isUpdatingUI = true;
			this.cbImageParams.SelectedIndex = -1;
			this.isUpdatingUI = false;
			if (pgImageParams != null)
				{ // ----------------------------
				pgImageParams.SelectedObject = null;
				pgImageParams.Rows.Clear();
				pgImageParams.RepositoryItems.Clear();
				pgImageParams.LayoutChanged();
				} // ----------------------------
			this.imageFilterType = Globals.GetShapeIndex(typeof(NoneShape));
			this.currentLayer = null;
			} // ------------------------------ ClearPropertyGrid() ---
		//------------------------------------------------------------------------------------
		private void UpdateGUI(BaseShape shape, Layer layer, int oid)
			{ // ------------------------------
			this.ClearPropertyGrid();
			if (shape == null) return;
			// The previous cursor is restored in finally, including after the early return when
			// the shape has no filter.
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
				{ // ------------------------------
				ImageFilterParams filterParams = null;
				// The parameters are cloned so the editor works on a copy. Any other shape type
				// leaves filterParams null and the panel cleared.
				if (shape is MediaImageShape) { filterParams = ((MediaImageShape)shape).ImageFilterParams.Clone() as ImageFilterParams; }
				else if (shape is MediaImageWarpShape) { filterParams = ((MediaImageWarpShape)shape).ImageFilterParams.Clone() as ImageFilterParams; }
				else if (shape is MediaVideoShape) { filterParams = ((MediaVideoShape)shape).ImageFilterParams.Clone() as ImageFilterParams; }
				else if (shape is MediaVideoWarpShape) { filterParams = ((MediaVideoWarpShape)shape).ImageFilterParams.Clone() as ImageFilterParams; }
				if (filterParams == null) return;

				// The control already in plMain is reused when it is of the needed kind; otherwise
				// the panel is emptied and the other kind is disposed.
				if (filterParams is HighlightParams)
					{ // ------------------------------
					ParmsHighlight = null;
					if (this.plMain.Controls.Count > 0)
						{ // ------------------------------
						ParmsHighlight = this.plMain.Controls[0] as UserControl_HighlightParams;
						} // ------------------------------
					if (ParmsHighlight == null)
						{ // ------------------------------
						if (pgImageParams != null) { pgImageParams.Dispose(); pgImageParams = null; }
						this.plMain.Controls.Clear();
						ParmsHighlight = new UserControl_HighlightParams();
						this.plMain.Controls.Add(ParmsHighlight);
						ParmsHighlight.Dock = DockStyle.Fill;
						ParmsHighlight.ParamsGrid = this.filterParamsGrid;
						} // ------------------------------
					ParmsHighlight.EnterControl((HighlightParams)filterParams);
					this.filterParamsGrid.FilterParams = filterParams;
					ParmsHighlight.ShowPreview();
					} // ------------------------------
				else
					{ // ------------------------------
					pgImageParams = null;
					if (this.plMain.Controls.Count > 0)
						{ // ------------------------------
						pgImageParams = this.plMain.Controls[0] as PropertyGridControl;
						} // ------------------------------
					if (pgImageParams == null)
						{ // ------------------------------
						if (this.ParmsHighlight != null) { ParmsHighlight.Dispose(); ParmsHighlight = null; }
						this.plMain.Controls.Clear();
						pgImageParams = new PropertyGridControl();

						// Rows come only from BuildRows, not from reflection over SelectedObject.
						pgImageParams.AutoGenerateRows = false;
						this.plMain.Controls.Add(pgImageParams);
						pgImageParams.Dock = DockStyle.Fill;
						} // ------------------------------
					pgImageParams.SelectedObject = null;
					this.filterParamsGrid.BuildRows(pgImageParams, filterParams);
					imageFilterType = shape.ShapeIndex;
					currentLayer = layer;
					// For FilterType.None, SelectedObject stays null even if rows exist, so there
					// is nothing to edit.
					if (pgImageParams.Rows.Count > 0) { pgImageParams.SelectedObject = filterParams.FilterType == ImageFilterType.None ? null : this.filterParamsGrid; }
					pgImageParams.LayoutChanged();
					} // ------------------------------
				this.isUpdatingUI = true;
				// Example: a filter whose FilterType is None selects the item at the index of
				// "None" in parmNameList. A name not in the list gives -1 and no selection.
				cbImageParams.SelectedIndex = parmNameList.IndexOf(filterParams.FilterType.ToString());
				this.isUpdatingUI = false;
				// Loading the editor is not an edit, so nothing is written until ParametersChanged
				// fires.
				this.isMinorChange = false;
				} // ------------------------------
			finally
				{ // ------------------------------
				Cursor.Current = current;
				} // ------------------------------
			}
		//------------------------------------------------------------------------------------
		private void HighlighParams_PropertyValueChanged(object sender, EventArgs e)
			{ // ------------------------------
			// Called from filterParamsGrid.ParametersChanged; marks a real edit so UpdateParams
			// goes on to write.
			this.isMinorChange = true;
			this.UpdateParams();
			}
		//------------------------------------------------------------------------------------
		private void UpdateParams()
			{ // ------------------------------
			// The active editor decides which values are committed. With neither editor present,
			// or no target, selected object or edit, nothing is written.
			if (pgImageParams != null)
				{ // ------------------------------
				if (this.layerName == null || pgImageParams.SelectedObject == null || this.filterParamsGrid == null || !isMinorChange) return;
				pgImageParams.CloseEditor();
				} // ------------------------------
			else if (ParmsHighlight != null)
				{ // ------------------------------
				if (this.layerName == null || ParmsHighlight.Parms == null || this.filterParamsGrid == null || !isMinorChange) return;
				ParmsHighlight.UpdateParams();
				} // ------------------------------
			else return;
			// The clone assigned below keeps the stored shape from sharing the object the editor
			// goes on changing.
			BaseShape shape = this.layerName.LoadShape(this.oid);
			if (shape == null) return;
			if (shape is MediaImageShape) { ((MediaImageShape)shape).ImageFilterParams = this.filterParamsGrid.FilterParams.Clone() as ImageFilterParams; }
			else if (shape is MediaImageWarpShape) { ((MediaImageWarpShape)shape).ImageFilterParams = this.filterParamsGrid.FilterParams.Clone() as ImageFilterParams; }
			else if (shape is MediaVideoShape) { ((MediaVideoShape)shape).ImageFilterParams = this.filterParamsGrid.FilterParams.Clone() as ImageFilterParams; }
			else if (shape is MediaVideoWarpShape) { ((MediaVideoWarpShape)shape).ImageFilterParams = this.filterParamsGrid.FilterParams.Clone() as ImageFilterParams; }
			this.layerName.UpdateShape(this.oid, shape);
			// Only a MediaDrawDefaultAction gets its sizer hidden and repositioned after the shape
			// changes.
			var filterAction = (this.commander.DefaultAction as MediaDrawDefaultAction);
			if (filterAction != null)
				{
				filterAction.ShowingSizer = false;
				filterAction.UpdateSizerPos();
				}
			
			this.commander.FocusedMapControl.Repaint();
			}
		//====================================================================================
		private void Frm_ImageFilter_FormClosing(object sender, FormClosingEventArgs e)
			{ // ------------------------------
			// Pending edits are written before closing. In modeless mode the commander is also
			// cleared, which ends the click action.
			UpdateParams();
			if (this.cancelClear) return;
			actionSelectImage.Commander.Clear();
			} // ------------------------------
		//====================================================================================
		private void btApply_Click(object sender, EventArgs e)
			{ // ------------------------------
			// In modal mode, setting DialogResult ends ShowDialog with OK, so EnterDialog also
			// stores the shape.
			if (this.cancelClear)
				{ // ------------------------------
				DialogResult = DialogResult.OK;
				} // ------------------------------
			else
				{ // ------------------------------
				this.Close();
				} // ------------------------------
			} // ------------------------------
		//------------------------------------------------------------------------------------
		private void cbImageParams_SelectedIndexChanged(object sender, EventArgs e)
			{ // ------------------------------
			if (this.isUpdatingUI) return;
			if (this.layerName == null || this.isUpdatingUI || cbImageParams.SelectedIndex < 0) return;

			// Items come from parmNameList, so the selected text always parses to an enum value.
			ImageFilterType fType = (ImageFilterType)Enum.Parse(typeof(ImageFilterType),
				cbImageParams.SelectedItem.ToString(), true);

			// Choosing a type discards the current settings and starts from that type's default
			// parameters.
			ImageFilterParams newParm = Utils.GetImageFilterParams(fType);
			if (this.filterParamsGrid != null) { this.filterParamsGrid.FilterParams = newParm; }

			BaseShape shape = this.layerName.LoadShape(this.oid);
			if (shape == null) return;
			if (shape is MediaImageShape) { ((MediaImageShape)shape).ImageFilterParams = newParm; }
			else if (shape is MediaImageWarpShape) { ((MediaImageWarpShape)shape).ImageFilterParams = newParm; }
			else if (shape is MediaVideoShape) { ((MediaVideoShape)shape).ImageFilterParams = newParm; }
			else if (shape is MediaVideoWarpShape) { ((MediaVideoWarpShape)shape).ImageFilterParams = newParm; }
			this.layerName.UpdateShape(this.oid, shape);
			// UpdateGUI rebuilds the editor for the new type and reloads a clone of newParm. It
			// also clears isMinorChange, so the flag is set again for the following write and
			// repaint.
			this.UpdateGUI(shape, this.layerName, this.oid);
			this.isMinorChange = true;
			this.UpdateParams();
			} // ------------------------------
		#endregion
		//====================================================================================
		} // ------------ CLASS ---
	}
