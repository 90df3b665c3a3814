/*
 * Shows one track item's start, duration and repeat flag, plus the text and binding text of
 * multiline text items, in DevExpress editors, and writes edits back to the track. UpdateControl
 * stores the track and item id, reloads the item and fills the editors while isEntering is set.
 * Editor events and the two text-editor dialogs then call UpdateTrackItem. It reloads the item by
 * the stored id, copies the editor values in, hands the item back to the track and refreshes the
 * main window's views. UpdateControl must run before any edit handler, because rTrack starts out
 * null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Animator.MediaDrawEditor.GlobalEditors;

using TrackItems = VideoTimeline.TrackItems;

using Lorbefen.MediaGis.Core;

namespace Animator.UserControls
{
	/// <summary>
	/// User control to visualize and edit the properties of a TextTrackItem.
	/// </summary>
	public class UserControl_TextTrackItem: DevExpress.XtraEditors.XtraUserControl
	{

		#region Designer code

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.MemoEdit memoEdit1;
		private DevExpress.XtraEditors.SpinEdit spinEdit_duration;
		private DevExpress.XtraEditors.SpinEdit spinEdit_start;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraEditors.SimpleButton simpleButton_EditBoundingRect;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.CheckEdit checkEdit_repeatable;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraEditors.SimpleButton simpleButton_openTextEditor;
		private DevExpress.XtraEditors.SimpleButton simpleButton_openBindingTextEditor;
		private DevExpress.XtraEditors.MemoEdit memoEdit_BindingText;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
		private DevExpress.XtraLayout.LayoutControlGroup tabbedPageTextContent;
		private DevExpress.XtraLayout.EmptySpaceItem EmptySpaceItem_lblTextContent;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_TextControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1_openEditor;
		private DevExpress.XtraLayout.LayoutControlGroup tabbedPageTextBinding;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BindingTextControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5_EditBoundRectBtn;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

		#endregion

		/// <summary>
		/// The rendering track the track item belongs to.
		/// </summary>
		private VideoTimeline.TracksCore.Track rTrack = null;

		/// <summary>
		/// The id of the related text track item.
		/// </summary>
		private int trackItem_id;

		/// <summary>
		/// Flag that indicates if the control loads data.
		/// </summary>
		private bool isEntering = false;

		#region Constructor & Destructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public UserControl_TextTrackItem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region UserControl implementation

		/// <summary>
		/// Updates the content of the control.
		/// </summary>
		/// <param name="track">The track where the track item to edit belongs to.</param>
		/// <param name="oid">The item's object id.</param>
		public void UpdateControl(VideoTimeline.TracksCore.Track track, int oid)
		{
			// Track and id are stored before the load, so they keep pointing at this item even if
			// the load does not yield a BaseTrackItem and the method returns early.
			this.rTrack = track;
			this.trackItem_id = oid;
			TrackItems.BaseTrackItem item = this.rTrack.LoadTrackItem(oid) as TrackItems.BaseTrackItem;
			if (null == item)
				return;

			// Setting the spin edits and the check box raises EditValueChanged, which is wired to
			// childControl_Leave. Without this flag, setting the start would write back the
			// duration still shown from the previously displayed item. That would overwrite the
			// new item's real duration before the duration line runs.
			this.isEntering = true;
			// The spin edits cap both values at 60000 ms and floor the start at 0 ms and the duration
			// at 100 ms, so a duration over 60 s shown here is clamped by the editor.
			this.spinEdit_start.Value = Convert.ToDecimal(item.TrackStart.TotalMilliseconds);
			this.spinEdit_duration.Value = Convert.ToDecimal(item.Duration.TotalMilliseconds);
			this.checkEdit_repeatable.Checked = item.Repeatable;

			//Text Stuff
			if (item is TrackItems.MultilineTextTrackItem)
			{
				// Only multiline text items carry a text shape. For other item types the memo
				// edits keep whatever text they held before.
				VideoTimeline.MediaDraw.Shapes.MediaTextExShape shape = ((TrackItems.MultilineTextTrackItem)item).TextShape;
				this.memoEdit1.Text = shape.Text;
				this.memoEdit_BindingText.Text = shape.BindingText;
			}
			this.isEntering = false;
		}

		/// <summary>
		/// Updates the rendering track <code>Track</code>.
		/// </summary>
		public void UpdateTrackItem()
		{
			// The item is reloaded by id instead of being kept from UpdateControl, so each write
			// starts from the track's current copy.
			TrackItems.BaseTrackItem item = this.rTrack.LoadTrackItem(this.trackItem_id) as TrackItems.BaseTrackItem;
			if (null == item)
				return;

			// Spin values are whole milliseconds, because the mask is "F0" and IsFloatValue is
			// false. For example, a start of 1500 becomes a TimeSpan of 1.5 s.
			TimeSpan newTs = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinEdit_start.Value));
			item.TrackStart = newTs;
			item.Duration = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinEdit_duration.Value));
			item.Repeatable = this.checkEdit_repeatable.Checked;

			//Text Stuff
			if (item is TrackItems.MultilineTextTrackItem)
			{
				VideoTimeline.MediaDraw.Shapes.MediaTextExShape shape = ((TrackItems.MultilineTextTrackItem)item).TextShape;
				shape.Text = this.memoEdit1.Text;
				shape.BindingText = this.memoEdit_BindingText.Text;
			}

			// The modified item is handed back to the track under the same id before any view is
			// refreshed, so the repaints below draw the new values.
			this.rTrack.UpdateTrackItem(this.trackItem_id, item);

			// Refreshes run in this order: the timeline is repainted, the sizer is repositioned
			// only when the default command action is a track action, then the current frame is
			// repainted and the preview shape editor is recreated.
			UserControl_TracksEditor editor = Licensing.Program.MainWindow.TracksEditorControl;
			editor.TrackControl.Repaint();
			if (editor.Commander.DefaultAction is VideoTimeline.CommanderCore.TrackDefaultAction)
			{
				VideoTimeline.CommanderCore.TrackDefaultAction defAction = editor.Commander.DefaultAction as VideoTimeline.CommanderCore.TrackDefaultAction;
				defAction.UpdateSizerPos();
			}
			Licensing.Program.MainWindow.CurrentFrameContainer.CurrentFrameControl.Repaint();
			Licensing.Program.MainWindow.CreatePreviewShapeEditor();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Bounding-rectangle editing is handed to the main window's selection editing; this
		/// control changes nothing itself.
		/// </summary>
		void simpleButton_EditBoundingRect_Click(object sender, EventArgs e)
		{
			Licensing.Program.MainWindow.EditSelection();
		}

		/// <summary>
		/// Wired to memoEdit1's Leave event and to EditValueChanged of both spin edits and the
		/// repeatable check box. Spin and check changes are therefore written at once, while main
		/// text is written when focus leaves the memo.
		/// </summary>
		void childControl_Leave(object sender, EventArgs e)
		{
			if (this.isEntering)
				return;
			UpdateTrackItem();
		}

		/// <summary>
		/// The modal editor starts with the current memo text. Only an OK result copies the edited
		/// text back and writes the item; Cancel changes nothing.
		/// </summary>
		private void simpleButton_openTextEditor_Click(object sender, EventArgs e)
		{
			using (Frm_TextEditor frmTextEditor = new Frm_TextEditor())
			{
				if (frmTextEditor.EnterDialog(this.memoEdit1.Text) == DialogResult.OK)
				{
					this.memoEdit1.Text = frmTextEditor.EditedText;
					this.UpdateTrackItem();
				}
			}
		}

		private void simpleButton_openBindingTextEditor_Click(object sender, EventArgs e)
		{
			// Same flow as the main-text editor, with the binding memo instead. The try/finally
			// disposes the form just as the using block above does.
			Frm_TextEditor frmTextEditor = new Frm_TextEditor();
			try
			{
				if (frmTextEditor.EnterDialog(this.memoEdit_BindingText.Text) == DialogResult.OK)
				{
					this.memoEdit_BindingText.Text = frmTextEditor.EditedText;
					this.UpdateTrackItem();
				}
			}
			finally
			{
				if (null != frmTextEditor)
					frmTextEditor.Dispose();
			}
		}

		/// <summary>
		/// Writes the binding text when focus leaves its memo. It is skipped while UpdateControl is
		/// filling the editors.
		/// </summary>
		void memoEdit_BindingText_Leave(object sender, EventArgs e)
		{
			if (this.isEntering)
				return;
			UpdateTrackItem();
		}
		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButton_openBindingTextEditor = new DevExpress.XtraEditors.SimpleButton();
			this.memoEdit_BindingText = new DevExpress.XtraEditors.MemoEdit();
			this.simpleButton_EditBoundingRect = new DevExpress.XtraEditors.SimpleButton();
			this.checkEdit_repeatable = new DevExpress.XtraEditors.CheckEdit();
			this.simpleButton_openTextEditor = new DevExpress.XtraEditors.SimpleButton();
			this.spinEdit_duration = new DevExpress.XtraEditors.SpinEdit();
			this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
			this.spinEdit_start = new DevExpress.XtraEditors.SpinEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.EmptySpaceItem_lblTextContent = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
			this.tabbedPageTextContent = new DevExpress.XtraLayout.LayoutControlGroup();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem_TextControl = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1_openEditor = new DevExpress.XtraLayout.LayoutControlItem();
			this.tabbedPageTextBinding = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_BindingTextControl = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem5_EditBoundRectBtn = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_repeatable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_duration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_start.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EmptySpaceItem_lblTextContent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedPageTextContent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1_openEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_TextControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedPageTextBinding)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_BindingText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BindingTextControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5_EditBoundRectBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.simpleButton_openBindingTextEditor);
			this.layoutControl1.Controls.Add(this.memoEdit_BindingText);
			this.layoutControl1.Controls.Add(this.simpleButton_openTextEditor);
			this.layoutControl1.Controls.Add(this.checkEdit_repeatable);
			this.layoutControl1.Controls.Add(this.simpleButton_EditBoundingRect);
			this.layoutControl1.Controls.Add(this.spinEdit_duration);
			this.layoutControl1.Controls.Add(this.memoEdit1);
			this.layoutControl1.Controls.Add(this.spinEdit_start);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(522, 210, 250, 350);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(370, 242);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// simpleButton_openTextEditor
			// 
			this.simpleButton_openTextEditor.Location = new System.Drawing.Point(288, 44);
			this.simpleButton_openTextEditor.Name = "simpleButton_openTextEditor";
			this.simpleButton_openTextEditor.Size = new System.Drawing.Size(58, 22);
			this.simpleButton_openTextEditor.StyleController = this.layoutControl1;
			this.simpleButton_openTextEditor.TabIndex = 32;
			this.simpleButton_openTextEditor.Text = "<<<";
			this.simpleButton_openTextEditor.Click += new System.EventHandler(this.simpleButton_openTextEditor_Click);
			// 
			// memoEdit_BindingText
			// 
			this.memoEdit_BindingText.Location = new System.Drawing.Point(24, 44);
			this.memoEdit_BindingText.Name = "memoEdit_BindingText";
			this.memoEdit_BindingText.Size = new System.Drawing.Size(262, 77);
			this.memoEdit_BindingText.StyleController = this.layoutControl1;
			this.memoEdit_BindingText.TabIndex = 33;
			this.memoEdit_BindingText.Leave += new System.EventHandler(this.memoEdit_BindingText_Leave);
			// 
			// checkEdit_repeatable
			// 
			this.checkEdit_repeatable.Location = new System.Drawing.Point(12, 185);
			this.checkEdit_repeatable.Name = "checkEdit_repeatable";
			this.checkEdit_repeatable.Properties.Caption = "Repeatable";
			this.checkEdit_repeatable.Size = new System.Drawing.Size(346, 19);
			this.checkEdit_repeatable.StyleController = this.layoutControl1;
			this.checkEdit_repeatable.TabIndex = 31;
			this.checkEdit_repeatable.ToolTip = "Edit the bounding rectangle of the TextShape using Manipulator or Crop/Align Tool.";
			this.checkEdit_repeatable.EditValueChanged += new System.EventHandler(this.childControl_Leave);
			// 
			// simpleButton_EditBoundingRect
			// 
			this.simpleButton_EditBoundingRect.Location = new System.Drawing.Point(261, 208);
			this.simpleButton_EditBoundingRect.Name = "simpleButton_EditBoundingRect";
			this.simpleButton_EditBoundingRect.Size = new System.Drawing.Size(97, 22);
			this.simpleButton_EditBoundingRect.StyleController = this.layoutControl1;
			this.simpleButton_EditBoundingRect.TabIndex = 20;
			this.simpleButton_EditBoundingRect.Text = "Edit Bounding Rectangle...";
			this.simpleButton_EditBoundingRect.Click += new System.EventHandler(this.simpleButton_EditBoundingRect_Click);
			// 
			// simpleButton_openBindingTextEditor
			// 
			this.simpleButton_openBindingTextEditor.Location = new System.Drawing.Point(290, 44);
			this.simpleButton_openBindingTextEditor.Name = "simpleButton_openBindingTextEditor";
			this.simpleButton_openBindingTextEditor.Size = new System.Drawing.Size(56, 22);
			this.simpleButton_openBindingTextEditor.StyleController = this.layoutControl1;
			this.simpleButton_openBindingTextEditor.TabIndex = 34;
			this.simpleButton_openBindingTextEditor.Text = "<<<";
			this.simpleButton_openBindingTextEditor.Click += new System.EventHandler(this.simpleButton_openBindingTextEditor_Click);
			// 
			// spinEdit_duration
			// 
			this.spinEdit_duration.EditValue = new decimal(new int[] {
            7000,
            0,
            0,
            0});
			this.spinEdit_duration.Location = new System.Drawing.Point(130, 161);
			this.spinEdit_duration.Name = "spinEdit_duration";
			this.spinEdit_duration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_duration.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.spinEdit_duration.Properties.IsFloatValue = false;
			this.spinEdit_duration.Properties.Mask.EditMask = "F0";
			this.spinEdit_duration.Properties.MaxValue = new decimal(new int[] {
            60000,
            0,
            0,
            0});
			this.spinEdit_duration.Properties.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.spinEdit_duration.Size = new System.Drawing.Size(228, 20);
			this.spinEdit_duration.StyleController = this.layoutControl1;
			this.spinEdit_duration.TabIndex = 12;
			this.spinEdit_duration.EditValueChanged += new System.EventHandler(this.childControl_Leave);
			// 
			// memoEdit1
			// 
			this.memoEdit1.EditValue = "memoEdit1";
			this.memoEdit1.Location = new System.Drawing.Point(24, 44);
			this.memoEdit1.Name = "memoEdit1";
			this.memoEdit1.Size = new System.Drawing.Size(260, 77);
			this.memoEdit1.StyleController = this.layoutControl1;
			this.memoEdit1.TabIndex = 5;
			this.memoEdit1.Leave += new System.EventHandler(this.childControl_Leave);
			// 
			// spinEdit_start
			// 
			this.spinEdit_start.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEdit_start.Location = new System.Drawing.Point(130, 137);
			this.spinEdit_start.Name = "spinEdit_start";
			this.spinEdit_start.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_start.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.spinEdit_start.Properties.IsFloatValue = false;
			this.spinEdit_start.Properties.Mask.EditMask = "F0";
			this.spinEdit_start.Properties.MaxValue = new decimal(new int[] {
            60000,
            0,
            0,
            0});
			this.spinEdit_start.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEdit_start.Size = new System.Drawing.Size(228, 20);
			this.spinEdit_start.StyleController = this.layoutControl1;
			this.spinEdit_start.TabIndex = 13;
			this.spinEdit_start.EditValueChanged += new System.EventHandler(this.childControl_Leave);
			// 
			// Root
			// 
			this.Root.CustomizationFormText = "Root";
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem6,
            this.EmptySpaceItem_lblTextContent,
            this.layoutControlItem3,
            this.tabbedControlGroup1});
			this.Root.Location = new System.Drawing.Point(0, 0);
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(370, 242);
			this.Root.Text = "Root";
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.spinEdit_start;
			this.layoutControlItem1.CustomizationFormText = "TracStart:";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 125);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(350, 24);
			this.layoutControlItem1.Text = "TracStart:";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(114, 13);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.spinEdit_duration;
			this.layoutControlItem2.CustomizationFormText = "Duration:";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 149);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(350, 24);
			this.layoutControlItem2.Text = "Duration:";
			this.layoutControlItem2.TextSize = new System.Drawing.Size(114, 13);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.simpleButton_EditBoundingRect;
			this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
			this.layoutControlItem6.Location = new System.Drawing.Point(249, 196);
			this.layoutControlItem6.MaxSize = new System.Drawing.Size(101, 26);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(101, 26);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(101, 26);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.Text = "layoutControlItem6";
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextToControlDistance = 0;
			this.layoutControlItem6.TextVisible = false;
			// 
			// EmptySpaceItem_lblTextContent
			// 
			this.EmptySpaceItem_lblTextContent.CustomizationFormText = "EmptySpaceItem_textcontent";
			this.EmptySpaceItem_lblTextContent.Location = new System.Drawing.Point(0, 196);
			this.EmptySpaceItem_lblTextContent.Name = "EmptySpaceItem_textcontent";
			this.EmptySpaceItem_lblTextContent.Size = new System.Drawing.Size(249, 26);
			this.EmptySpaceItem_lblTextContent.Text = "EmptySpaceItem_textcontent";
			this.EmptySpaceItem_lblTextContent.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.checkEdit_repeatable;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 173);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(350, 23);
			this.layoutControlItem3.Text = "layoutControlItem3";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextToControlDistance = 0;
			this.layoutControlItem3.TextVisible = false;
			// 
			// tabbedControlGroup1
			// 
			this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
			this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.tabbedControlGroup1.Name = "tabbedControlGroup1";
			this.tabbedControlGroup1.SelectedTabPage = this.tabbedPageTextContent;
			this.tabbedControlGroup1.SelectedTabPageIndex = 0;
			this.tabbedControlGroup1.Size = new System.Drawing.Size(350, 125);
			this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedPageTextContent,
            this.tabbedPageTextBinding});
			this.tabbedControlGroup1.Text = "tabbedControlGroup1";
			// 
			// tabbedPageTextContent
			// 
			this.tabbedPageTextContent.CustomizationFormText = "tabbedPageTextContent";
			this.tabbedPageTextContent.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem1_openEditor,
            this.layoutControlItem_TextControl});
			this.tabbedPageTextContent.Location = new System.Drawing.Point(0, 0);
			this.tabbedPageTextContent.Name = "tabbedPageTextContent";
			this.tabbedPageTextContent.Size = new System.Drawing.Size(326, 81);
			this.tabbedPageTextContent.Text = "tabbedPageTextContent";
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(264, 26);
			this.emptySpaceItem1.MaxSize = new System.Drawing.Size(62, 0);
			this.emptySpaceItem1.MinSize = new System.Drawing.Size(62, 10);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(62, 55);
			this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem_TextControl
			// 
			this.layoutControlItem_TextControl.Control = this.memoEdit1;
			this.layoutControlItem_TextControl.CustomizationFormText = "layoutControlItem_TextControl";
			this.layoutControlItem_TextControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_TextControl.Name = "layoutControlItem_TextControl";
			this.layoutControlItem_TextControl.Size = new System.Drawing.Size(264, 81);
			this.layoutControlItem_TextControl.Text = "layoutControlItem_TextControl";
			this.layoutControlItem_TextControl.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItem_TextControl.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_TextControl.TextToControlDistance = 0;
			this.layoutControlItem_TextControl.TextVisible = false;
			// 
			// layoutControlItem1_openEditor
			// 
			this.layoutControlItem1_openEditor.Control = this.simpleButton_openTextEditor;
			this.layoutControlItem1_openEditor.CustomizationFormText = "layoutControlItem1_openEditor";
			this.layoutControlItem1_openEditor.Location = new System.Drawing.Point(264, 0);
			this.layoutControlItem1_openEditor.Name = "layoutControlItem1_openEditor";
			this.layoutControlItem1_openEditor.Size = new System.Drawing.Size(62, 26);
			this.layoutControlItem1_openEditor.Text = "layoutControlItem1_openEditor";
			this.layoutControlItem1_openEditor.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1_openEditor.TextToControlDistance = 0;
			this.layoutControlItem1_openEditor.TextVisible = false;
			// 
			// tabbedPageTextBinding
			// 
			this.tabbedPageTextBinding.CustomizationFormText = "Text for binding";
			this.tabbedPageTextBinding.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_BindingTextControl,
            this.layoutControlItem5_EditBoundRectBtn,
            this.emptySpaceItem2});
			this.tabbedPageTextBinding.Location = new System.Drawing.Point(0, 0);
			this.tabbedPageTextBinding.Name = "tabbedPageTextBinding";
			this.tabbedPageTextBinding.Size = new System.Drawing.Size(326, 81);
			this.tabbedPageTextBinding.Text = "Text for binding";
			// 
			// layoutControlItem_BindingTextControl
			// 
			this.layoutControlItem_BindingTextControl.Control = this.memoEdit_BindingText;
			this.layoutControlItem_BindingTextControl.CustomizationFormText = "layoutControlItem_BindingTextControl";
			this.layoutControlItem_BindingTextControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_BindingTextControl.Name = "layoutControlItem_BindingTextControl";
			this.layoutControlItem_BindingTextControl.Size = new System.Drawing.Size(266, 81);
			this.layoutControlItem_BindingTextControl.Text = "layoutControlItem_BindingTextControl";
			this.layoutControlItem_BindingTextControl.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem_BindingTextControl.TextToControlDistance = 0;
			this.layoutControlItem_BindingTextControl.TextVisible = false;
			//
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
			this.emptySpaceItem2.Location = new System.Drawing.Point(266, 26);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(60, 55);
			this.emptySpaceItem2.Text = "emptySpaceItem2";
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem5_EditBoundRectBtn
			// 
			this.layoutControlItem5_EditBoundRectBtn.Control = this.simpleButton_openBindingTextEditor;
			this.layoutControlItem5_EditBoundRectBtn.CustomizationFormText = "layoutControlItem5_EditBoundRectBtn";
			this.layoutControlItem5_EditBoundRectBtn.Location = new System.Drawing.Point(266, 0);
			this.layoutControlItem5_EditBoundRectBtn.MaxSize = new System.Drawing.Size(60, 26);
			this.layoutControlItem5_EditBoundRectBtn.MinSize = new System.Drawing.Size(60, 26);
			this.layoutControlItem5_EditBoundRectBtn.Name = "layoutControlItem5_EditBoundRectBtn";
			this.layoutControlItem5_EditBoundRectBtn.Size = new System.Drawing.Size(60, 26);
			this.layoutControlItem5_EditBoundRectBtn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5_EditBoundRectBtn.Text = "layoutControlItem5_EditBoundRectBtn";
			this.layoutControlItem5_EditBoundRectBtn.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5_EditBoundRectBtn.TextToControlDistance = 0;
			this.layoutControlItem5_EditBoundRectBtn.TextVisible = false;
			// 
			// UserControl_TextTrackItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "UserControl_TextTrackItem";
			this.Size = new System.Drawing.Size(370, 242);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_repeatable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_duration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_start.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EmptySpaceItem_lblTextContent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedPageTextContent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1_openEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_TextControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedPageTextBinding)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_BindingText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BindingTextControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5_EditBoundRectBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
