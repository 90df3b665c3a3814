/*
 * A tool-window inspector shows one shape's properties in a vertical property grid and writes
 * edits back to the shape's layer. It can be opened in two ways. The modal EnterDialog is given a
 * layer and oid, and on OK it stores the loaded shape with layer.UpdateShape. The modeless
 * EnterDialog runs a ShapeClickAction, so each click on the map picks the shape to show. Grid
 * edits and ShapeEditor.Changed both set needUpdate and call UpdateShapeSelectedObject, which
 * recomputes bounds, writes the current row and repaints. Grid rows are rebuilt only when the
 * shape index or the layer changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;


using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.Engine;

using Animator.MediaDrawEditor.Actions;

using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
{
	public class Frm_Inspector : DevExpress.XtraEditors.XtraForm
	{
		#region Vars

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Client;
		private Lorbefen.MediaGis.WinForms.Actions.ShapeClickAction shapeClickAction;
		private DevExpress.XtraEditors.SimpleButton buttonEx_Close;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Close;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_GridControl;
		private DevExpress.XtraEditors.SimpleButton buttonEx_EditAnimatorMovie;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_EditAnimatorMovie;
		private DevExpress.XtraEditors.SimpleButton buttonEx_ImageFilterEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ImageFilterEdit;

		/// <summary>
		/// Win32 child-window style bit, OR'ed into CreateParams.Style during an editor session.
		/// </summary>
		const int WS_CHILD = 0x40000000;

		/// <summary>
		/// Set true only by the modal EnterDialog. It then makes the Close button set DialogResult
		/// to OK, and closing skips clearing the commander.
		/// </summary>
		bool ignoreOKClick = false;

		Commander commander = null;

		/// <summary>
		/// Together with oid, identifies the row that UpdateShapeSelectedObject writes to. Both are
		/// reset when a click hits no layer.
		/// </summary>
		Layer shapeLayer = null; 
		/// <summary>
		/// Layer whose rows are currently built in the grid. Together with shapeIndex, it decides
		/// whether DisplayShapeEditor must rebuild the rows.
		/// </summary>
		Layer forImageFiltersShapeEditLayer = null;
		/// <summary>
		/// ShapeIndex of the built rows. Clearing the grid sets it to the NoneShape index, so the
		/// next display always rebuilds.
		/// </summary>
		int shapeIndex;
		int oid;

		ShapeEditor selectedShapeEditor = null;

		bool isCurrentFrameEditor = false;

        /// <summary>
        /// Guards ShapeClick_OnFinalized against re-entry while the Close call it makes is still
        /// running.
        /// </summary>
        bool callFromClose = false;
        /// <summary>
        /// Set by edits and cleared only when a new editor is displayed. It stays true after a
        /// write, so later UpdateShapeSelectedObject calls write again.
        /// </summary>
        bool needUpdate = false;

        #endregion Vars

		#region Main

		public Frm_Inspector()
		{
            LorbefenInitializeComponent();
        }

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) 
			{
				components.Dispose();
			}
			
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. The ShapeClickAction's TrackedShapeClick and Finalized events
        /// drive shape selection and closing in the modeless mode.
        /// </summary>
        private void LorbefenInitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Inspector));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.buttonEx_ImageFilterEdit = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEx_EditAnimatorMovie = new DevExpress.XtraEditors.SimpleButton();
            this.propertyGridControl = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.buttonEx_Close = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup_Client = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Close = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_GridControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_EditAnimatorMovie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ImageFilterEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.shapeClickAction = new Lorbefen.MediaGis.WinForms.Actions.ShapeClickAction(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Client)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_GridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_EditAnimatorMovie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ImageFilterEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.buttonEx_ImageFilterEdit);
            this.layoutControl.Controls.Add(this.buttonEx_EditAnimatorMovie);
            this.layoutControl.Controls.Add(this.propertyGridControl);
            this.layoutControl.Controls.Add(this.buttonEx_Close);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "lorbefenLayoutControlInspector";
            this.layoutControl.OptionsView.AllowHotTrack = true;
            this.layoutControl.Root = this.layoutControlGroup_Client;
            this.layoutControl.Size = new System.Drawing.Size(398, 400);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "lorbefenLayoutControlInspector";
            // 
            // buttonEx_ImageFilterEdit
            // 
            this.buttonEx_ImageFilterEdit.Enabled = false;
            this.buttonEx_ImageFilterEdit.Location = new System.Drawing.Point(87, 365);
            this.buttonEx_ImageFilterEdit.Name = "buttonEx_ImageFilterEdit";
            this.buttonEx_ImageFilterEdit.Size = new System.Drawing.Size(70, 22);
            this.buttonEx_ImageFilterEdit.StyleController = this.layoutControl;
            this.buttonEx_ImageFilterEdit.TabIndex = 12;
            this.buttonEx_ImageFilterEdit.Text = "&Edit Filters";
            this.buttonEx_ImageFilterEdit.Click += new System.EventHandler(this.LorbefenButton_ImageFilterEdit_OnClick);
            // 
            // buttonEx_EditAnimatorMovie
            // 
            this.buttonEx_EditAnimatorMovie.Location = new System.Drawing.Point(161, 365);
            this.buttonEx_EditAnimatorMovie.Name = "buttonEx_EditAnimatorMovie";
            this.buttonEx_EditAnimatorMovie.Size = new System.Drawing.Size(102, 22);
            this.buttonEx_EditAnimatorMovie.StyleController = this.layoutControl;
            this.buttonEx_EditAnimatorMovie.TabIndex = 11;
            this.buttonEx_EditAnimatorMovie.Text = "&Load Timeline";
            this.buttonEx_EditAnimatorMovie.Click += new System.EventHandler(this.LorbefenButton_EditAnimatorMovie_Click);
            // 
            // propertyGridControl
            // 
            this.propertyGridControl.Location = new System.Drawing.Point(13, 13);
            this.propertyGridControl.Name = "propertyGridControl";
            this.propertyGridControl.Size = new System.Drawing.Size(372, 348);
            this.propertyGridControl.TabIndex = 10;
            this.propertyGridControl.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.LorbefenPropertyGridControl_OnCellValueChanged);
            // 
            // buttonEx_Close
            // 
            this.buttonEx_Close.Location = new System.Drawing.Point(267, 365);
            this.buttonEx_Close.Name = "buttonEx_Close";
            this.buttonEx_Close.Size = new System.Drawing.Size(118, 22);
            this.buttonEx_Close.StyleController = this.layoutControl;
            this.buttonEx_Close.TabIndex = 9;
            this.buttonEx_Close.Text = "&Close";
            this.buttonEx_Close.Click += new System.EventHandler(this.LorbefenButtonEx_Close_OnClick);
            // 
            // layoutControlGroup_Client
            // 
            this.layoutControlGroup_Client.CustomizationFormText = "lorbefenLayoutControlGroup";
            this.layoutControlGroup_Client.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Close,
            this.emptySpaceItem1,
            this.layoutControlItem_GridControl,
            this.layoutControlItem_EditAnimatorMovie,
            this.layoutControlItem_ImageFilterEdit});
            this.layoutControlGroup_Client.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Client.Name = "lorbefenLayoutControlGroup";
            this.layoutControlGroup_Client.Size = new System.Drawing.Size(398, 400);
            this.layoutControlGroup_Client.Text = "lorbefenLayoutControlGroup";
            this.layoutControlGroup_Client.TextVisible = false;
            // 
            // layoutControlItem_Close
            // 
            this.layoutControlItem_Close.Control = this.buttonEx_Close;
            this.layoutControlItem_Close.CustomizationFormText = "layoutControlItem_Close";
            this.layoutControlItem_Close.Location = new System.Drawing.Point(254, 352);
            this.layoutControlItem_Close.MaxSize = new System.Drawing.Size(122, 26);
            this.layoutControlItem_Close.MinSize = new System.Drawing.Size(122, 26);
            this.layoutControlItem_Close.Name = "layoutControlItem_Close";
            this.layoutControlItem_Close.Size = new System.Drawing.Size(122, 26);
            this.layoutControlItem_Close.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Close.Text = "layoutControlItem_Close";
            this.layoutControlItem_Close.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Close.TextToControlDistance = 0;
            this.layoutControlItem_Close.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "layoutControlItemEx_Checkbox";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 352);
            this.emptySpaceItem1.Name = "layoutControlItemEx_Checkbox";
            this.emptySpaceItem1.Size = new System.Drawing.Size(74, 26);
            this.emptySpaceItem1.Text = "layoutControlItemEx_Checkbox";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_GridControl
            // 
            this.layoutControlItem_GridControl.Control = this.propertyGridControl;
            this.layoutControlItem_GridControl.CustomizationFormText = "layoutControlItem_GridControl";
            this.layoutControlItem_GridControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_GridControl.Name = "layoutControlItem_GridControl";
            this.layoutControlItem_GridControl.Size = new System.Drawing.Size(376, 352);
            this.layoutControlItem_GridControl.Text = "layoutControlItem_GridControl";
            this.layoutControlItem_GridControl.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_GridControl.TextToControlDistance = 0;
            this.layoutControlItem_GridControl.TextVisible = false;
            // 
            // layoutControlItem_EditAnimatorMovie
            // 
            this.layoutControlItem_EditAnimatorMovie.Control = this.buttonEx_EditAnimatorMovie;
            this.layoutControlItem_EditAnimatorMovie.CustomizationFormText = "layoutControlItem_EditAnimatorMovie";
            this.layoutControlItem_EditAnimatorMovie.Location = new System.Drawing.Point(148, 352);
            this.layoutControlItem_EditAnimatorMovie.MaxSize = new System.Drawing.Size(106, 26);
            this.layoutControlItem_EditAnimatorMovie.MinSize = new System.Drawing.Size(106, 26);
            this.layoutControlItem_EditAnimatorMovie.Name = "layoutControlItem_EditAnimatorMovie";
            this.layoutControlItem_EditAnimatorMovie.Size = new System.Drawing.Size(106, 26);
            this.layoutControlItem_EditAnimatorMovie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_EditAnimatorMovie.Text = "layoutControlItem_EditAnimatorMovie";
            this.layoutControlItem_EditAnimatorMovie.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_EditAnimatorMovie.TextToControlDistance = 0;
            this.layoutControlItem_EditAnimatorMovie.TextVisible = false;
            // 
            // layoutControlItem_ImageFilterEdit
            // 
            this.layoutControlItem_ImageFilterEdit.Control = this.buttonEx_ImageFilterEdit;
            this.layoutControlItem_ImageFilterEdit.CustomizationFormText = "layoutControlItem_Ok";
            this.layoutControlItem_ImageFilterEdit.Location = new System.Drawing.Point(74, 352);
            this.layoutControlItem_ImageFilterEdit.MaxSize = new System.Drawing.Size(74, 26);
            this.layoutControlItem_ImageFilterEdit.MinSize = new System.Drawing.Size(74, 26);
            this.layoutControlItem_ImageFilterEdit.Name = "layoutControlItem_Ok";
            this.layoutControlItem_ImageFilterEdit.Size = new System.Drawing.Size(74, 26);
            this.layoutControlItem_ImageFilterEdit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ImageFilterEdit.Text = "layoutControlItem_Ok";
            this.layoutControlItem_ImageFilterEdit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ImageFilterEdit.TextToControlDistance = 0;
            this.layoutControlItem_ImageFilterEdit.TextVisible = false;
            // 
            // shapeClickAction
            // 
            this.shapeClickAction.ActionID = "";
            this.shapeClickAction.AllowHighlight = true;
            this.shapeClickAction.CanBeSuspended = true;
            this.shapeClickAction.Caption = "";
            this.shapeClickAction.ChainedTo = null;
            this.shapeClickAction.Commander = null;
            this.shapeClickAction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.shapeClickAction.DefaultKeyboardInput = "";
            this.shapeClickAction.InfoForPrevious = null;
            this.shapeClickAction.Oid = 0;
            this.shapeClickAction.SearchLayerName = "";
            this.shapeClickAction.ShowClickedShape = true;
            this.shapeClickAction.TrackedShapeClick += new Lorbefen.MediaGis.WinForms.TrackedShapeClickEventHandler(this.ShapeClick_OnMouseClick);
            this.shapeClickAction.Finalized += new System.EventHandler(this.ShapeClick_OnFinalized);
            // 
            // Frm_Inspector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 400);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Frm_Inspector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Object Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Inspector_OnFormClosing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Frm_Inspector_OnKeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Client)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_GridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_EditAnimatorMovie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ImageFilterEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Form

        private void Frm_Inspector_OnKeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is true, so Escape closes the form even when a grid editor has focus.
			if(e.KeyChar == Convert.ToChar(Keys.Escape))
				this.Close();
		}

		/// <summary>
		/// When the click action finishes, the form closes, unless the action was finalized during
		/// a close that is already in progress.
		/// </summary>
		private void ShapeClick_OnFinalized(object sender, EventArgs e)
		{
			if(callFromClose)
				return;

			callFromClose = true;
			this.Close();
			callFromClose = false;
		}

		/// <summary>
		/// Shows the form modally for a known shape. The result is returned unchanged, and only OK
		/// with a non-null layer stores the shape loaded here back under the same oid.
		/// </summary>
		public DialogResult EnterDialog(Commander commander, Layer layer, int oid, bool isCurrentFrameEditor)
		{
			this.commander = commander;
			this.shapeLayer = layer;
			this.oid = oid;
			this.isCurrentFrameEditor = isCurrentFrameEditor;

			if(EditorSession.Host != null)
				DialogHelpers.CenterFormOnOwner(EditorSession.Host.Form, this);

			BaseShape shape = null;

			if(layer != null)
			{
				shape = layer.LoadShape(oid);

				if(shape != null)
				{
					string shapeName = MediaDrawUtils.GetShapePublicName(shape.GetType());
					this.Text = String.Format("{0} - {1} {2}", shapeLayer.Name, shape.Name, shapeName);
				}
			}
			else
				this.Text = "Object Properties";

				// Also called with a null shape, which clears the grid and disables the timeline
				// button.
				DisplayShapeEditor(shape, layer, oid);

			ignoreOKClick = true;
			DialogResult res = base.ShowDialog();

			if(res != DialogResult.OK || layer == null)
				return res;

			layer.UpdateShape(oid, shape);
			return res;
		}

		/// <summary>
		/// Modeless mode. It clears the commander and points the click action at layerName. It
		/// clears the map selection and focuses the map, then shows the form without waiting. The
		/// shapes themselves arrive through ShapeClick_OnMouseClick.
		/// </summary>
		public void EnterDialog(Form parent, Commander commander, string layerName)
		{
			this.commander = commander;

			#region Setting Parent

			DialogHelpers.CenterFormOnOwner(parent, this);

			#endregion Setting Parent

			commander.Clear();
			
			if(parent != null)
				base.Owner = parent;

			shapeClickAction.Commander = this.commander;
			this.shapeClickAction.SearchLayerName = layerName;
			
			this.commander.FocusedMapControl.Selection.Clear();
			
			this.shapeClickAction.MouseDrawElements = Lorbefen.MediaGis.Core.MouseDrawElements.Selected | Lorbefen.MediaGis.Core.MouseDrawElements.Circled;

			if (this.commander.FocusedMapControl.Enabled)
			{
				this.commander.FocusedMapControl.Focus();
			}
			this.shapeClickAction.Run(true, "Click the Shape", String.Empty);
			this.Show();

		}

        #endregion Form

		#region Form Class Style

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;

				// Inside an editor session the form is created as a child window of the host, only
				// on Windows: Mono's X11 driver puts a child window with no parent handle into a
				// hidden window, where the inspector would never show.
				if(EditorSession.IsEnabled)
					if (System.Environment.OSVersion.Platform != System.PlatformID.Unix)
						cp.Style = cp.Style | WS_CHILD;

				return cp;
			}
		}

		#endregion Form Class Style

        #region MediaDraw

		/// <summary>
		/// Pending edits of the previous shape are flushed first, because shapeLayer and oid are
		/// overwritten below.
		/// </summary>
		private void ShapeClick_OnMouseClick(object sender, TrackedShapeClickEventArgs e)
		{
			UpdateShapeSelectedObject();
			buttonEx_EditAnimatorMovie.Enabled = false;
			// A click that hits no layer empties the grid and forgets the current row.
			if(e.Layer == null)
			{
				PropertyGridControlClearSelectedObject();
				selectedShapeEditor = null;
				this.Text = "Object Properties";
				
				this.shapeLayer = null;
				this.oid = 0;

				return;
			}

			string shapeName = MediaDrawUtils.GetShapePublicName(e.Shape.GetType());
			this.shapeLayer = e.Layer;
			this.oid = e.Oid;

			this.Text = String.Format("{0} - {1} {2}", e.Layer.Name, e.Shape.Name, shapeName);

			DisplayShapeEditor(e.Shape, e.Layer, e.Oid);

		}

		/// <summary>
		/// Commits any open cell editor, then unhooks Changed from the old editor so it can no
		/// longer trigger writes. It then drops all rows and repository items and resets the cache
		/// key.
		/// </summary>
		private void PropertyGridControlClearSelectedObject()
		{
			this.propertyGridControl.CloseEditor();

			ShapeEditor oldEditor = propertyGridControl.SelectedObject as ShapeEditor;
			if(oldEditor != null)
				oldEditor.Changed -= new EventHandler(ShapeEditor_OnChanged);

			propertyGridControl.SelectedObject = null;
			propertyGridControl.Rows.Clear();
			propertyGridControl.RepositoryItems.Clear();
			propertyGridControl.LayoutChanged();

			shapeIndex = Lorbefen.MediaGis.Core.Globals.GetShapeIndex(typeof(NoneShape));			
			forImageFiltersShapeEditLayer = null;
		}

		/// <summary>
		/// Rows are reused when the shape has the same ShapeIndex on the same layer. For example,
		/// picking a second shape of the same type on the same layer only swaps SelectedObject,
		/// while a different type or layer clears the grid and calls AddRows.
		/// </summary>
		private void DisplayShapeEditor(BaseShape shape, Layer layer, int oid)
		{
			if(shape == null || (layer != forImageFiltersShapeEditLayer || shape.ShapeIndex != this.shapeIndex))
				PropertyGridControlClearSelectedObject();

			selectedShapeEditor = null;

			if(shape == null)
			{
				buttonEx_EditAnimatorMovie.Enabled = false;
				return;
			}

			if(shape is MediaAnimatorShape)
				buttonEx_EditAnimatorMovie.Enabled = true;
		
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				// Detaches the old editor before the new one is built and bound.
				propertyGridControl.SelectedObject = null;
			
				ShapeEditor editor = new ShapeEditor(shape);

				if(shape.ShapeIndex != this.shapeIndex || layer != forImageFiltersShapeEditLayer)
				{
					editor.AddRows(shape.ShapeIndex, this.propertyGridControl, this.isCurrentFrameEditor, commander.MapControls[0].MapControl.Grapher);
					this.shapeIndex = shape.ShapeIndex;
					forImageFiltersShapeEditLayer = layer;
				}
			
				editor.Changed += new EventHandler(ShapeEditor_OnChanged);
				selectedShapeEditor = editor;
				propertyGridControl.SelectedObject = editor;
				propertyGridControl.LayoutChanged();

				// A freshly displayed editor has nothing pending to write.
				needUpdate = false;

				buttonEx_ImageFilterEdit.Enabled = shape is MediaImageFiltersShape;
				
				// The filters dialog opens immediately when an image-filters shape is displayed.
				if(buttonEx_ImageFilterEdit.Enabled)
					ShowImageFiltersDialog();
			}
			finally
			{
				Cursor.Current = oldCursor;
			}
		}

		private void ShowImageFiltersDialog()
		{
			if(shapeLayer == null)
				return;

			// Uses the edited shape when an editor is active, and otherwise reloads it from the
			// layer. Shapes of any other type return without a dialog.
			MediaImageFiltersShape shape = (selectedShapeEditor != null ? selectedShapeEditor.Shape : this.shapeLayer.LoadShape(this.oid)) as MediaImageFiltersShape;

			if(shape == null)
				return;

			using(Frm_EditImageFiltersShape frmImageFiltersShapeEdit = new Frm_EditImageFiltersShape())
			{
				DialogResult dialogResult = frmImageFiltersShapeEdit.EnterDialog(shape);

				if(dialogResult == DialogResult.OK)
				{
					// Only OK writes the filter changes to the layer.
					shapeLayer.UpdateShape(oid, shape);
				}
			}
		}

		private void ShapeEditor_OnChanged(object sender, EventArgs e)
		{
			needUpdate = true;
			UpdateShapeSelectedObject();
		}

		/// <summary>
		/// Writes only when there is a layer, a bound editor and pending changes. Before the row is
		/// written, the shape's bounds are recomputed with the first map control's grapher.
		/// </summary>
		private void UpdateShapeSelectedObject()
		{
			this.propertyGridControl.CloseEditor();
						
			if(this.shapeLayer == null ||
				(propertyGridControl.SelectedObject == null || this.selectedShapeEditor == null) ||
				needUpdate == false)
				return;

			ShapeEditor se = this.selectedShapeEditor;

			se.Shape.UpdateBounds(commander.MapControls[0].MapControl.Grapher);

			// Positions the layer on the edited row. CancelFilter in the finally block releases
			// that positioning even if the write throws.
			this.shapeLayer.Go(this.oid);

			try
			{
				this.shapeLayer.CurrentRow.UpdateShape(se.Shape);

				MediaDrawDefaultAction ma = commander.DefaultAction as MediaDrawDefaultAction;

				if(ma != null)
				{
					// Hides the selection sizer and moves it to the shape's new bounds.
					ma.ShowingSizer = false;
					ma.UpdateSizerPos();
				}
			}
			finally
			{
				this.shapeLayer.CancelFilter();
			}

			commander.MapControls[0].MapControl.Repaint();
		}

		/// <summary>
		/// Reads the focused row's property from the editor by reflection and opens the colour
		/// editor only for Color values. A returned Color.Empty means the editor's value is left as
		/// it was.
		/// </summary>
		private void propertyGridControl_OnMouseDoubleClick()
		{
			if(propertyGridControl.FocusedRow == null || propertyGridControl.FocusedRow.Properties.FieldName.Length == 0)
				return;

			propertyGridControl.CloseEditor();
			Type t = typeof(ShapeEditor);
						
			ShapeEditor se = selectedShapeEditor;

			object obj = t.InvokeMember(propertyGridControl.FocusedRow.Properties.FieldName, BindingFlags.GetProperty, null, se, null);
			if(!(obj is Color))
				return;

			Frm_ColorEditor dlg = new Frm_ColorEditor();

			Color colorOut = dlg.EnterDialog((Color)obj);
			if(colorOut != Color.Empty)
			{
				t.InvokeMember(propertyGridControl.FocusedRow.Properties.FieldName, BindingFlags.SetProperty, null, se, new object[] { colorOut });
				this.propertyGridControl.LayoutChanged();
			}			
		}

		private void Frm_Inspector_OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Edits are flushed on every close path, including Escape.
			UpdateShapeSelectedObject();
			
			if(ignoreOKClick)
				return;

			// In modeless mode, closing also clears the click action's commander.
			shapeClickAction.Commander.Clear();
		}

		private void LorbefenButtonEx_Close_OnClick(object sender, EventArgs e)
		{
			UpdateShapeSelectedObject();
			this.Close();

			if(ignoreOKClick)
				this.DialogResult = DialogResult.OK;
		}

		private void LorbefenPropertyGridControl_OnCellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{
			needUpdate = true;
			UpdateShapeSelectedObject();
		}
			
		/// <summary>
		/// Only works when the selected shape is a MediaAnimatorShape. Loading the timeline file
		/// replaces the shape's movie size, aspect flag and Cad, and the change is then written
		/// through UpdateShapeSelectedObject.
		/// </summary>
		private void LorbefenButton_EditAnimatorMovie_Click(object sender, EventArgs e)
		{
			if(selectedShapeEditor != null &&
				this.selectedShapeEditor.Shape is MediaAnimatorShape)
			{
				VideoTimeline.MediaDraw.Shapes.MediaAnimatorShape mediaShape = this.selectedShapeEditor.Shape as VideoTimeline.MediaDraw.Shapes.MediaAnimatorShape;

				#region Loading from File

				var ofd = new OpenFileDialog();
				ofd.Title = "Load Animator Timeline File";
				ofd.DefaultExt = ".mda";
				ofd.Filter = "Animator Timeline Files|*.mda";
				ofd.InitialDirectory = TimelineGlobals.Preferences.TemplatesPath;
				
				if (ofd.ShowDialog() != DialogResult.OK)
					return;

				Stream stream = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
				BinaryReader br = new BinaryReader(stream);

				try
				{
					var trackControl = ((DrawEditorControl)this.commander.FocusedMapControl).TimelineRuler.TrackControl;
				    
				    // File layout as read here: an int32 width, an int32 height and a byte aspect
				    // flag (nonzero means true). Then come the map data, an int32 layer count, and
				    // for each layer a presence byte, an optional name string and the layer data.
				    mediaShape.MovieWidth = br.ReadInt32();
					mediaShape.MovieHeight = br.ReadInt32();
					mediaShape.PreserveAspectRatio = br.ReadByte() == 0 ? false : true;
					
					VideoTimeline.MemCad.MemoryCad memoryCad = new VideoTimeline.MemCad.MemoryCad();
					memoryCad.MapData.LoadFromStream(br);
					int memLayerCount = br.ReadInt32();
				
					for(int memLayerIndex = 0; memLayerIndex < memLayerCount; memLayerIndex++)
					{
						string memLayerName = String.Empty;
						if(br.ReadByte() != 0)
							memLayerName = br.ReadString();
						// The layer data follows every entry and is read, but a layer with no name
						// or an empty name is not added.
						var memLyr = new VideoTimeline.MemCad.MemoryLayer();
						memLyr.LoadFromStream(br);
						if(String.IsNullOrEmpty(memLayerName) == false)
						{
							memoryCad.MemoryLayers.Add(memLayerName, memLyr);
						}
					}
					
					// Marked as not opened before DoOpen, so the freshly loaded layers are opened
					// and the result is assigned to the shape.
					memoryCad.IsOpened = false;
					memoryCad.DoOpen();
					mediaShape.Cad = memoryCad;
				}
				finally
				{
					// Reader and stream are closed even if reading fails part-way. In that case
					// the shape may already hold the new size values.
					br.Close();
					stream.Close();
					stream.Dispose();
				}
				needUpdate = true;
				UpdateShapeSelectedObject();
				#endregion Loading from File
			}
		}

		private void LorbefenButton_ImageFilterEdit_OnClick(object sender, EventArgs e)
		{
			ShowImageFiltersDialog();
		}

		#endregion MediaDraw
	}
}
