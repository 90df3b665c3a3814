/*
 * A modal dialog collects text, a voice and audio settings and turns them into a text-to-speech
 * item on the timeline. EnterDialog fills the voice, bit-depth and channel lists from
 * System.Speech, seeds the start time from the visible window, then shows the form. The Convert
 * button synthesizes the text to a temporary wave file in the chosen format and copies its length
 * into the duration field. After OK, the values become a TextToSpeechTrackItem handed to the
 * timeline's current default action, provided some open, visible track lies in view.
 */
using System;
using System.Collections.Generic;
using Licensing;
using VideoTimeline;
using VideoTimeline.TracksCore;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TrackItems;
using VideoTimeline.CommanderCore;

namespace Animator.Dialogs 
{
	public class Frm_Text2SpeechTrackItem : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl m_layoutControl;
		/// <summary>
		/// Volume as a whole number up to 100, default 100; it goes both to the item and to the
		/// synthesizer's Volume.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit m_sbSpeechVolume;
		/// <summary>
		/// Duration in milliseconds, 100 to 60000 in steps of 100, default 7000; Convert overwrites
		/// it with the measured audio length.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit m_sbDuration;
		/// <summary>
		/// Start time in milliseconds, stepped by 100; EnterDialog overwrites the designer default
		/// before showing the form.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit m_sbStartTime;
		private DevExpress.XtraEditors.SimpleButton m_btnCancel;
		private DevExpress.XtraEditors.SimpleButton m_btnOk;
		private DevExpress.XtraEditors.ComboBoxEdit m_cbSpeechToken;
		private DevExpress.XtraEditors.MemoEdit m_txtBox;
		private DevExpress.XtraLayout.LayoutControlGroup m_layoutRoot;
		private DevExpress.XtraLayout.LayoutControlItem m_lciSpeechToken;
		private DevExpress.XtraLayout.LayoutControlItem m_lciOk;
		private DevExpress.XtraLayout.LayoutControlItem m_lciCancel;
		private DevExpress.XtraLayout.EmptySpaceItem m_emptySpaceItem;
		private DevExpress.XtraLayout.LayoutControlItem m_lciStartTime;
		private DevExpress.XtraLayout.LayoutControlItem m_lciDuration;
		private DevExpress.XtraLayout.LayoutControlItem m_lciSpeechVolume;
		private DevExpress.XtraEditors.SimpleButton m_btnConvert;
		private DevExpress.XtraLayout.LayoutControlItem m_lciConvert;
		private DevExpress.XtraEditors.ComboBoxEdit m_cbBitsPerSample;
		private DevExpress.XtraLayout.LayoutControlItem m_lciBitsPerSample;
		private DevExpress.XtraEditors.ComboBoxEdit m_cbChannel;
		private DevExpress.XtraLayout.LayoutControlItem m_lciChannel;
		private DevExpress.XtraEditors.ComboBoxEdit m_cbSamplesPerSecond;
		private DevExpress.XtraLayout.LayoutControlItem m_lciSamplesPerSecond;
		private DevExpress.XtraEditors.MemoEdit m_txtBoxBindingText;
		private DevExpress.XtraLayout.TabbedControlGroup m_tabbedGroup;
		private DevExpress.XtraLayout.LayoutControlGroup m_lcgText;
		private DevExpress.XtraLayout.LayoutControlItem m_lciText;
		private DevExpress.XtraLayout.LayoutControlGroup m_lcgBindingText;
		private DevExpress.XtraLayout.LayoutControlItem m_lciBindingText;

		public Frm_Text2SpeechTrackItem()
		{
			
			InitializeComponent();
		}

		#region Overrides

		/// <summary>
		/// Releases the designer container only on explicit disposal, then lets the base form
		/// dispose its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Designer

		/// <summary>
		/// Lays out two tabs for spoken text and binding text on top, then rows for start, duration
		/// with Convert, voice, volume, sample rate, bit depth and channel, with OK and Cancel
		/// wired as accept and cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.m_txtBoxBindingText = new DevExpress.XtraEditors.MemoEdit();
			this.m_cbSamplesPerSecond = new DevExpress.XtraEditors.ComboBoxEdit();
			this.m_cbChannel = new DevExpress.XtraEditors.ComboBoxEdit();
			this.m_cbBitsPerSample = new DevExpress.XtraEditors.ComboBoxEdit();
			this.m_btnConvert = new DevExpress.XtraEditors.SimpleButton();
			this.m_sbSpeechVolume = new DevExpress.XtraEditors.SpinEdit();
			this.m_sbDuration = new DevExpress.XtraEditors.SpinEdit();
			this.m_sbStartTime = new DevExpress.XtraEditors.SpinEdit();
			this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.m_btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.m_cbSpeechToken = new DevExpress.XtraEditors.ComboBoxEdit();
			this.m_txtBox = new DevExpress.XtraEditors.MemoEdit();
			this.m_layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			this.m_lciSpeechToken = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_lciOk = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
			this.m_lciStartTime = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_lciDuration = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_lciSpeechVolume = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_lciConvert = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_lciBitsPerSample = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_lciChannel = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_lciSamplesPerSecond = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_tabbedGroup = new DevExpress.XtraLayout.TabbedControlGroup();
			this.m_lcgText = new DevExpress.XtraLayout.LayoutControlGroup();
			this.m_lciText = new DevExpress.XtraLayout.LayoutControlItem();
			this.m_lcgBindingText = new DevExpress.XtraLayout.LayoutControlGroup();
			this.m_lciBindingText = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.m_layoutControl)).BeginInit();
			this.m_layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_txtBoxBindingText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_cbSamplesPerSecond.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_cbChannel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_cbBitsPerSample.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_sbSpeechVolume.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_sbDuration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_sbStartTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_cbSpeechToken.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_txtBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_layoutRoot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciSpeechToken)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciOk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_emptySpaceItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciStartTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciSpeechVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciConvert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciBitsPerSample)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciChannel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciSamplesPerSecond)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_tabbedGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lcgText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lcgBindingText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciBindingText)).BeginInit();
			this.SuspendLayout();
			// 
			// m_layoutControl
			// 
			this.m_layoutControl.Controls.Add(this.m_txtBoxBindingText);
			this.m_layoutControl.Controls.Add(this.m_cbSamplesPerSecond);
			this.m_layoutControl.Controls.Add(this.m_cbChannel);
			this.m_layoutControl.Controls.Add(this.m_cbBitsPerSample);
			this.m_layoutControl.Controls.Add(this.m_btnConvert);
			this.m_layoutControl.Controls.Add(this.m_sbSpeechVolume);
			this.m_layoutControl.Controls.Add(this.m_sbDuration);
			this.m_layoutControl.Controls.Add(this.m_sbStartTime);
			this.m_layoutControl.Controls.Add(this.m_btnCancel);
			this.m_layoutControl.Controls.Add(this.m_btnOk);
			this.m_layoutControl.Controls.Add(this.m_cbSpeechToken);
			this.m_layoutControl.Controls.Add(this.m_txtBox);
			this.m_layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_layoutControl.Location = new System.Drawing.Point(0, 0);
			this.m_layoutControl.Name = StringResources.GetString(5077);
			this.m_layoutControl.Root = this.m_layoutRoot;
			this.m_layoutControl.Size = new System.Drawing.Size(383, 329);
			this.m_layoutControl.TabIndex = 1;
			this.m_layoutControl.Text = StringResources.GetString(5077);
			// 
			// m_txtBoxBindingText
			// 
			this.m_txtBoxBindingText.Location = new System.Drawing.Point(24, 44);
			this.m_txtBoxBindingText.Name = StringResources.GetString(6073);
			this.m_txtBoxBindingText.Size = new System.Drawing.Size(335, 65);
			this.m_txtBoxBindingText.StyleController = this.m_layoutControl;
			this.m_txtBoxBindingText.TabIndex = 29;
			// 
			// m_cbSamplesPerSecond
			// 
			this.m_cbSamplesPerSecond.EditValue = StringResources.GetString(49140);
			this.m_cbSamplesPerSecond.Location = new System.Drawing.Point(180, 223);
			this.m_cbSamplesPerSecond.Name = StringResources.GetString(49151);
			this.m_cbSamplesPerSecond.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_cbSamplesPerSecond.Properties.Items.AddRange(new object[] {
				StringResources.GetString(49190),
				StringResources.GetString(177969),
				StringResources.GetString(49241),
				StringResources.GetString(49252),
				StringResources.GetString(49274),
				StringResources.GetString(49140),
				StringResources.GetString(49285),
				StringResources.GetString(49296),
				StringResources.GetString(49307),
				StringResources.GetString(49318),
				StringResources.GetString(49331)});
			this.m_cbSamplesPerSecond.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.m_cbSamplesPerSecond.Size = new System.Drawing.Size(191, 20);
			this.m_cbSamplesPerSecond.StyleController = this.m_layoutControl;
			this.m_cbSamplesPerSecond.TabIndex = 28;
			// 
			// m_cbChannel
			// 
			this.m_cbChannel.EditValue = StringResources.GetString(49038);
			this.m_cbChannel.Location = new System.Drawing.Point(180, 271);
			this.m_cbChannel.Name = StringResources.GetString(49051);
			this.m_cbChannel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_cbChannel.Properties.Items.AddRange(new object[] {
				StringResources.GetString(49072),
				StringResources.GetString(49038)});
			this.m_cbChannel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.m_cbChannel.Size = new System.Drawing.Size(191, 20);
			this.m_cbChannel.StyleController = this.m_layoutControl;
			this.m_cbChannel.TabIndex = 25;
			// 
			// m_cbBitsPerSample
			// 
			this.m_cbBitsPerSample.EditValue = StringResources.GetString(49081);
			this.m_cbBitsPerSample.Location = new System.Drawing.Point(180, 247);
			this.m_cbBitsPerSample.Name = StringResources.GetString(49096);
			this.m_cbBitsPerSample.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_cbBitsPerSample.Properties.Items.AddRange(new object[] {
				StringResources.GetString(49129),
				StringResources.GetString(49081)});
			this.m_cbBitsPerSample.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.m_cbBitsPerSample.Size = new System.Drawing.Size(191, 20);
			this.m_cbBitsPerSample.StyleController = this.m_layoutControl;
			this.m_cbBitsPerSample.TabIndex = 24;
			// 
			// m_btnConvert
			// 
			this.m_btnConvert.Location = new System.Drawing.Point(293, 149);
			this.m_btnConvert.Name = StringResources.GetString(34317);
			this.m_btnConvert.Size = new System.Drawing.Size(78, 22);
			this.m_btnConvert.StyleController = this.m_layoutControl;
			this.m_btnConvert.TabIndex = 22;
			this.m_btnConvert.Text = StringResources.GetString(59276);
			this.m_btnConvert.ToolTip = StringResources.GetString(177980);
			this.m_btnConvert.Click += new System.EventHandler(this.OnConvertFromText);
			// 
			// m_sbSpeechVolume
			// 
			this.m_sbSpeechVolume.EditValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.m_sbSpeechVolume.Location = new System.Drawing.Point(180, 199);
			this.m_sbSpeechVolume.Name = StringResources.GetString(49344);
			this.m_sbSpeechVolume.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_sbSpeechVolume.Properties.IsFloatValue = false;
			this.m_sbSpeechVolume.Properties.Mask.EditMask = StringResources.GetString(5430);
			this.m_sbSpeechVolume.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.m_sbSpeechVolume.Size = new System.Drawing.Size(191, 20);
			this.m_sbSpeechVolume.StyleController = this.m_layoutControl;
			this.m_sbSpeechVolume.TabIndex = 21;
			// 
			// m_sbDuration
			// 
			this.m_sbDuration.EditValue = new decimal(new int[] { 7000, 0, 0, 0 });
			this.m_sbDuration.Location = new System.Drawing.Point(180, 149);
			this.m_sbDuration.Name = StringResources.GetString(5409);
			this.m_sbDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_sbDuration.Properties.Increment = new decimal(new int[] { 100, 0, 0, 0 });
			this.m_sbDuration.Properties.IsFloatValue = false;
			this.m_sbDuration.Properties.Mask.EditMask = StringResources.GetString(5430);
			this.m_sbDuration.Properties.MaxValue = new decimal(new int[] { 60000, 0, 0, 0 });
			this.m_sbDuration.Properties.MinValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.m_sbDuration.Size = new System.Drawing.Size(109, 20);
			this.m_sbDuration.StyleController = this.m_layoutControl;
			this.m_sbDuration.TabIndex = 10;
			// 
			// m_sbStartTime
			// 
			this.m_sbStartTime.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.m_sbStartTime.Location = new System.Drawing.Point(180, 125);
			this.m_sbStartTime.Name = StringResources.GetString(5479);
			this.m_sbStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.m_sbStartTime.Properties.Increment = new decimal(new int[] { 100, 0, 0, 0 });
			this.m_sbStartTime.Properties.IsFloatValue = false;
			this.m_sbStartTime.Properties.Mask.EditMask = StringResources.GetString(5430);
			this.m_sbStartTime.Properties.MaxValue = new decimal(new int[] { 60000, 0, 0, 0 });
			this.m_sbStartTime.Properties.MinValue = new decimal(new int[] { 100, 0, 0, 0 });
			this.m_sbStartTime.Size = new System.Drawing.Size(191, 20);
			this.m_sbStartTime.StyleController = this.m_layoutControl;
			this.m_sbStartTime.TabIndex = 11;
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(293, 295);
			this.m_btnCancel.Name = StringResources.GetString(43370);
			this.m_btnCancel.Size = new System.Drawing.Size(78, 22);
			this.m_btnCancel.StyleController = this.m_layoutControl;
			this.m_btnCancel.TabIndex = 19;
			this.m_btnCancel.Text = StringResources.GetString(6363);
			// 
			// m_btnOk
			// 
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Location = new System.Drawing.Point(211, 295);
			this.m_btnOk.Name = StringResources.GetString(43395);
			this.m_btnOk.Size = new System.Drawing.Size(78, 22);
			this.m_btnOk.StyleController = this.m_layoutControl;
			this.m_btnOk.TabIndex = 18;
			this.m_btnOk.Text = StringResources.GetString(6387);
			// 
			// m_cbSpeechToken
			// 
			this.m_cbSpeechToken.Location = new System.Drawing.Point(180, 175);
			this.m_cbSpeechToken.Name = StringResources.GetString(49361);
			this.m_cbSpeechToken.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.m_cbSpeechToken.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.m_cbSpeechToken.Size = new System.Drawing.Size(191, 20);
			this.m_cbSpeechToken.StyleController = this.m_layoutControl;
			this.m_cbSpeechToken.TabIndex = 15;
			// 
			// m_txtBox
			// 
			this.m_txtBox.EditValue = StringResources.GetString(5437);
			this.m_txtBox.Location = new System.Drawing.Point(24, 44);
			this.m_txtBox.Name = StringResources.GetString(5460);
			this.m_txtBox.Size = new System.Drawing.Size(335, 65);
			this.m_txtBox.StyleController = this.m_layoutControl;
			this.m_txtBox.TabIndex = 4;
			// 
			// m_layoutRoot
			// 
			this.m_layoutRoot.CustomizationFormText = StringResources.GetString(5494);
			this.m_layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.m_layoutRoot.GroupBordersVisible = false;
			this.m_layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.m_lciSpeechToken,
				this.m_lciOk,
				this.m_lciCancel,
				this.m_emptySpaceItem,
				this.m_lciStartTime,
				this.m_lciDuration,
				this.m_lciSpeechVolume,
				this.m_lciConvert,
				this.m_lciBitsPerSample,
				this.m_lciChannel,
				this.m_lciSamplesPerSecond,
				this.m_tabbedGroup});
			this.m_layoutRoot.Location = new System.Drawing.Point(0, 0);
			this.m_layoutRoot.Name = StringResources.GetString(5533);
			this.m_layoutRoot.Size = new System.Drawing.Size(383, 329);
			this.m_layoutRoot.Text = StringResources.GetString(5533);
			this.m_layoutRoot.TextVisible = false;
			// 
			// m_lciSpeechToken
			// 
			this.m_lciSpeechToken.Control = this.m_cbSpeechToken;
			this.m_lciSpeechToken.CustomizationFormText = StringResources.GetString(49483);
			this.m_lciSpeechToken.Location = new System.Drawing.Point(0, 163);
			this.m_lciSpeechToken.Name = StringResources.GetString(35691);
			this.m_lciSpeechToken.Size = new System.Drawing.Size(363, 24);
			this.m_lciSpeechToken.Text = StringResources.GetString(49483);
			this.m_lciSpeechToken.TextSize = new System.Drawing.Size(164, 13);
			// 
			// m_lciOk
			// 
			this.m_lciOk.Control = this.m_btnOk;
			this.m_lciOk.CustomizationFormText = StringResources.GetString(35821);
			this.m_lciOk.Location = new System.Drawing.Point(199, 283);
			this.m_lciOk.MaxSize = new System.Drawing.Size(82, 26);
			this.m_lciOk.MinSize = new System.Drawing.Size(82, 26);
			this.m_lciOk.Name = StringResources.GetString(35821);
			this.m_lciOk.Size = new System.Drawing.Size(82, 26);
			this.m_lciOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.m_lciOk.Text = StringResources.GetString(35821);
			this.m_lciOk.TextSize = new System.Drawing.Size(0, 0);
			this.m_lciOk.TextToControlDistance = 0;
			this.m_lciOk.TextVisible = false;
			// 
			// m_lciCancel
			// 
			this.m_lciCancel.Control = this.m_btnCancel;
			this.m_lciCancel.CustomizationFormText = StringResources.GetString(35167);
			this.m_lciCancel.Location = new System.Drawing.Point(281, 283);
			this.m_lciCancel.MaxSize = new System.Drawing.Size(82, 26);
			this.m_lciCancel.MinSize = new System.Drawing.Size(82, 26);
			this.m_lciCancel.Name = StringResources.GetString(35167);
			this.m_lciCancel.Size = new System.Drawing.Size(82, 26);
			this.m_lciCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.m_lciCancel.Text = StringResources.GetString(35167);
			this.m_lciCancel.TextSize = new System.Drawing.Size(0, 0);
			this.m_lciCancel.TextToControlDistance = 0;
			this.m_lciCancel.TextVisible = false;
			// 
			// m_emptySpaceItem
			// 
			this.m_emptySpaceItem.CustomizationFormText = StringResources.GetString(5753);
			this.m_emptySpaceItem.Location = new System.Drawing.Point(0, 283);
			this.m_emptySpaceItem.Name = StringResources.GetString(5753);
			this.m_emptySpaceItem.Size = new System.Drawing.Size(199, 26);
			this.m_emptySpaceItem.Text = StringResources.GetString(5753);
			this.m_emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
			// 
			// m_lciStartTime
			// 
			this.m_lciStartTime.Control = this.m_sbStartTime;
			this.m_lciStartTime.CustomizationFormText = StringResources.GetString(5542);
			this.m_lciStartTime.Location = new System.Drawing.Point(0, 113);
			this.m_lciStartTime.Name = StringResources.GetString(35753);
			this.m_lciStartTime.Size = new System.Drawing.Size(363, 24);
			this.m_lciStartTime.Text = StringResources.GetString(5542);
			this.m_lciStartTime.TextSize = new System.Drawing.Size(164, 13);
			// 
			// m_lciDuration
			// 
			this.m_lciDuration.Control = this.m_sbDuration;
			this.m_lciDuration.CustomizationFormText = StringResources.GetString(54012);
			this.m_lciDuration.Location = new System.Drawing.Point(0, 137);
			this.m_lciDuration.Name = StringResources.GetString(35206);
			this.m_lciDuration.Size = new System.Drawing.Size(281, 26);
			this.m_lciDuration.Text = StringResources.GetString(54012);
			this.m_lciDuration.TextSize = new System.Drawing.Size(164, 13);
			// 
			// m_lciSpeechVolume
			// 
			this.m_lciSpeechVolume.Control = this.m_sbSpeechVolume;
			this.m_lciSpeechVolume.CustomizationFormText = StringResources.GetString(54087);
			this.m_lciSpeechVolume.Location = new System.Drawing.Point(0, 187);
			this.m_lciSpeechVolume.Name = StringResources.GetString(5679);
			this.m_lciSpeechVolume.Size = new System.Drawing.Size(363, 24);
			this.m_lciSpeechVolume.Text = StringResources.GetString(178045);
			this.m_lciSpeechVolume.TextSize = new System.Drawing.Size(164, 13);
			// 
			// m_lciConvert
			// 
			this.m_lciConvert.Control = this.m_btnConvert;
			this.m_lciConvert.CustomizationFormText = StringResources.GetString(5589);
			this.m_lciConvert.Location = new System.Drawing.Point(281, 137);
			this.m_lciConvert.MaxSize = new System.Drawing.Size(82, 26);
			this.m_lciConvert.MinSize = new System.Drawing.Size(82, 26);
			this.m_lciConvert.Name = StringResources.GetString(5589);
			this.m_lciConvert.Size = new System.Drawing.Size(82, 26);
			this.m_lciConvert.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.m_lciConvert.Text = StringResources.GetString(5589);
			this.m_lciConvert.TextSize = new System.Drawing.Size(0, 0);
			this.m_lciConvert.TextToControlDistance = 0;
			this.m_lciConvert.TextVisible = false;
			// 
			// m_lciBitsPerSample
			// 
			this.m_lciBitsPerSample.Control = this.m_cbBitsPerSample;
			this.m_lciBitsPerSample.CustomizationFormText = StringResources.GetString(49608);
			this.m_lciBitsPerSample.Location = new System.Drawing.Point(0, 235);
			this.m_lciBitsPerSample.Name = StringResources.GetString(5939);
			this.m_lciBitsPerSample.Size = new System.Drawing.Size(363, 24);
			this.m_lciBitsPerSample.Text = StringResources.GetString(49608);
			this.m_lciBitsPerSample.TextSize = new System.Drawing.Size(164, 13);
			// 
			// m_lciChannel
			// 
			this.m_lciChannel.Control = this.m_cbChannel;
			this.m_lciChannel.CustomizationFormText = StringResources.GetString(49645);
			this.m_lciChannel.Location = new System.Drawing.Point(0, 259);
			this.m_lciChannel.Name = StringResources.GetString(6092);
			this.m_lciChannel.Size = new System.Drawing.Size(363, 24);
			this.m_lciChannel.Text = StringResources.GetString(49645);
			this.m_lciChannel.TextSize = new System.Drawing.Size(164, 13);
			// 
			// m_lciSamplesPerSecond
			// 
			this.m_lciSamplesPerSecond.Control = this.m_cbSamplesPerSecond;
			this.m_lciSamplesPerSecond.CustomizationFormText = StringResources.GetString(178080);
			this.m_lciSamplesPerSecond.Location = new System.Drawing.Point(0, 211);
			this.m_lciSamplesPerSecond.Name = StringResources.GetString(6175);
			this.m_lciSamplesPerSecond.Size = new System.Drawing.Size(363, 24);
			this.m_lciSamplesPerSecond.Text = StringResources.GetString(178080);
			this.m_lciSamplesPerSecond.TextSize = new System.Drawing.Size(164, 13);
			// 
			// m_tabbedGroup
			// 
			this.m_tabbedGroup.CustomizationFormText = StringResources.GetString(5821);
			this.m_tabbedGroup.Location = new System.Drawing.Point(0, 0);
			this.m_tabbedGroup.Name = StringResources.GetString(5821);
			this.m_tabbedGroup.SelectedTabPage = this.m_lcgText;
			this.m_tabbedGroup.SelectedTabPageIndex = 0;
			this.m_tabbedGroup.Size = new System.Drawing.Size(363, 113);
			this.m_tabbedGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.m_lcgText,
				this.m_lcgBindingText});
			this.m_tabbedGroup.Text = StringResources.GetString(5821);
			// 
			// m_lcgText
			// 
			this.m_lcgText.CustomizationFormText = StringResources.GetString(5860);
			this.m_lcgText.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.m_lciText});
			this.m_lcgText.Location = new System.Drawing.Point(0, 0);
			this.m_lcgText.Name = StringResources.GetString(5869);
			this.m_lcgText.Size = new System.Drawing.Size(339, 69);
			this.m_lcgText.Text = StringResources.GetString(5860);
			// 
			// m_lciText
			// 
			this.m_lciText.Control = this.m_txtBox;
			this.m_lciText.CustomizationFormText = StringResources.GetString(5976);
			this.m_lciText.Location = new System.Drawing.Point(0, 0);
			this.m_lciText.Name = StringResources.GetString(5784);
			this.m_lciText.Size = new System.Drawing.Size(339, 69);
			this.m_lciText.Text = StringResources.GetString(6006);
			this.m_lciText.TextLocation = DevExpress.Utils.Locations.Right;
			this.m_lciText.TextSize = new System.Drawing.Size(0, 0);
			this.m_lciText.TextToControlDistance = 0;
			this.m_lciText.TextVisible = false;
			// 
			// m_lcgBindingText
			// 
			this.m_lcgBindingText.CustomizationFormText = StringResources.GetString(6009);
			this.m_lcgBindingText.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.m_lciBindingText});
			this.m_lcgBindingText.Location = new System.Drawing.Point(0, 0);
			this.m_lcgBindingText.Name = StringResources.GetString(6034);
			this.m_lcgBindingText.Size = new System.Drawing.Size(339, 69);
			this.m_lcgBindingText.Text = StringResources.GetString(6009);
			// 
			// m_lciBindingText
			// 
			this.m_lciBindingText.Control = this.m_txtBoxBindingText;
			this.m_lciBindingText.CustomizationFormText = StringResources.GetString(6006);
			this.m_lciBindingText.Location = new System.Drawing.Point(0, 0);
			this.m_lciBindingText.Name = StringResources.GetString(5716);
			this.m_lciBindingText.Size = new System.Drawing.Size(339, 69);
			this.m_lciBindingText.Text = StringResources.GetString(6006);
			this.m_lciBindingText.TextSize = new System.Drawing.Size(0, 0);
			this.m_lciBindingText.TextToControlDistance = 0;
			this.m_lciBindingText.TextVisible = false;
			// 
			// Frm_Text2SpeechTrackItem
			// 
			this.AcceptButton = this.m_btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(383, 329);
			this.Controls.Add(this.m_layoutControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = StringResources.GetString(178123);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringResources.GetString(178172);
			((System.ComponentModel.ISupportInitialize)(this.m_layoutControl)).EndInit();
			this.m_layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_txtBoxBindingText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_cbSamplesPerSecond.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_cbChannel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_cbBitsPerSample.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_sbSpeechVolume.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_sbDuration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_sbStartTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_cbSpeechToken.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_txtBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_layoutRoot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciSpeechToken)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciOk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_emptySpaceItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciStartTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciSpeechVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciConvert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciBitsPerSample)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciChannel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciSamplesPerSecond)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_tabbedGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lcgText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lcgBindingText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_lciBindingText)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region Methods

		/// <summary>
		/// The lists are filled here, not in the constructor, so the form shows no voices unless
		/// opened through this method, which also inserts the item itself.
		/// </summary>
		public void EnterDialog()
		{
			using (System.Speech.Synthesis.SpeechSynthesizer speech = new System.Speech.Synthesis.SpeechSynthesizer())
			{
				System.Collections.ObjectModel.ReadOnlyCollection<System.Speech.Synthesis.InstalledVoice> installedVoices = speech.GetInstalledVoices();
				foreach (System.Speech.Synthesis.InstalledVoice installedVoice in installedVoices)
				{
					this.m_cbSpeechToken.Properties.Items.Add(installedVoice.VoiceInfo.Name);
				}
			}

			// With no installed voices the combo stays empty, and Convert then returns at once.
			if (this.m_cbSpeechToken.Properties.Items.Count > 0)
			{
				this.m_cbSpeechToken.SelectedIndex = 0;
			}

			this.m_cbBitsPerSample.Properties.Items.Clear();
			foreach (string n in Enum.GetNames(typeof(System.Speech.AudioFormat.AudioBitsPerSample)))
			{
				this.m_cbBitsPerSample.Properties.Items.Add(n);
			}

			this.m_cbChannel.Properties.Items.Clear();
			foreach (string n in Enum.GetNames(typeof(System.Speech.AudioFormat.AudioChannel)))
			{
				this.m_cbChannel.Properties.Items.Add(n);
			}

			TrackControl trackControl = Program.MainWindow.TracksEditorControl.TrackControl;

			// Xmin of the visible window is used directly as the start value, which is later read
			// as milliseconds.
			this.m_sbStartTime.Value = (decimal)trackControl.Grapher.CurrentParams.VisualWindow.Xmin;

			// Any result but OK, such as Cancel, Escape or closing the window, ends here with no
			// item created.
			if (base.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}

			RectReal tmpWorldRectVisible = trackControl.Grapher.CurrentParams.VisualWindow;
			Track tmpTrack = null;
			// Finds the first track in source order that is open, visible and whose background
			// track Globals.IsRectVisible accepts against the visible window.
			foreach (Track track in trackControl.TracksSource.Tracks)
			{
				if (track.IsOpened)
				{
					if (track.Visible)
					{
						BackgroundTrack tmpBackgroundTrack = trackControl.GetBackgroundTrack(track);

						if (Globals.IsRectVisible(tmpBackgroundTrack.Bounds, tmpWorldRectVisible))
						{
							tmpTrack = track;
							break;
						}
					}
				}
			}

			if (tmpTrack == null)
			{
				return;
			}


			// The clip runs from the start time for the measured duration.
			TimeSpan tmpStartTime = TimeSpan.FromMilliseconds(System.Convert.ToDouble(this.m_sbStartTime.Value));
			// With start 2000 and duration 7000 the item spans 2000 ms to 9000 ms.
			TimeSpan tmpEndTime = tmpStartTime + TimeSpan.FromMilliseconds(System.Convert.ToDouble(this.m_sbDuration.Value));

			TextToSpeechTrackItem item = new TextToSpeechTrackItem(
				this.m_txtBox.Text,
				tmpStartTime,
				tmpEndTime,
				1
				);

			item.BindingText = this.m_txtBoxBindingText.Text;
			item.SpeechToken = this.m_cbSpeechToken.Text;
			item.SpeechVolume = System.Convert.ToInt32(this.m_sbSpeechVolume.Value);
			item.SamplesPerSecond = System.Convert.ToInt32(this.m_cbSamplesPerSecond.SelectedItem);
			// Sample rate, bit depth and channel are parsed from combo text the same way as in
			// OnConvertFromText; enum names match case-insensitively.
			item.BitsPerSample = (System.Speech.AudioFormat.AudioBitsPerSample)Enum.Parse(typeof(System.Speech.AudioFormat.AudioBitsPerSample), this.m_cbBitsPerSample.SelectedItem.ToString(), true);
			item.Channel = (System.Speech.AudioFormat.AudioChannel)Enum.Parse(typeof(System.Speech.AudioFormat.AudioChannel), this.m_cbChannel.SelectedItem.ToString(), true);
			item.Enabled = true;

			// If the commander's current action is not a TrackDefaultAction, the item is dropped,
			// though the track view is still repainted.
			TrackDefaultAction defaultAction = Program.MainWindow.TimelineControl.Commander.CurrentAction as TrackDefaultAction;
			if (defaultAction != null)
			{
				defaultAction.StartAddingTrackItem(item);
			}

			Program.MainWindow.TracksEditorControl.TrackControl.Repaint();
		}

		#endregion

		/// <summary>
		/// Measures how long the text takes to speak so the duration field fits the audio; without
		/// text or a chosen voice it does nothing.
		/// </summary>
		private void OnConvertFromText(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.m_txtBox.Text) || string.IsNullOrEmpty(this.m_cbSpeechToken.Text))
			{
				return;
			}

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// The finally block restores the default cursor even if synthesis or file reading
			// throws.
			try
			{

				string tmpVoiceFileName;

				using (System.Speech.Synthesis.SpeechSynthesizer speech = new System.Speech.Synthesis.SpeechSynthesizer())
				{
					foreach (System.Speech.Synthesis.InstalledVoice installedVoice in speech.GetInstalledVoices())
					{
						// Voice names match case-insensitively; without a match the synthesizer
						// keeps its default voice.
						if (string.Compare(this.m_cbSpeechToken.Text, installedVoice.VoiceInfo.Name, true) == 0)
						{
							speech.SelectVoice(installedVoice.VoiceInfo.Name);
							break;
						}
					}

					int tmpSamplesPerSecond = System.Convert.ToInt32(this.m_cbSamplesPerSecond.SelectedItem);
					System.Speech.AudioFormat.AudioBitsPerSample tmpBitsPerSample = (System.Speech.AudioFormat.AudioBitsPerSample)Enum.Parse(typeof(System.Speech.AudioFormat.AudioBitsPerSample), this.m_cbBitsPerSample.SelectedItem.ToString(), true);
					System.Speech.AudioFormat.AudioChannel tmpChannel = (System.Speech.AudioFormat.AudioChannel)Enum.Parse(typeof(System.Speech.AudioFormat.AudioChannel), this.m_cbChannel.SelectedItem.ToString(), true);

					System.Speech.AudioFormat.SpeechAudioFormatInfo tmpSpeechAudioFormatInfo = new System.Speech.AudioFormat.SpeechAudioFormatInfo(tmpSamplesPerSecond, tmpBitsPerSample, tmpChannel);
					// The output path is a fresh temp-file name with its extension swapped to wav.
					tmpVoiceFileName = System.IO.Path.ChangeExtension(System.IO.Path.GetTempFileName(), "wav");
					speech.SetOutputToWaveFile(tmpVoiceFileName, tmpSpeechAudioFormatInfo);

					// Speak blocks until the whole text is rendered, so the wave file is complete
					// once it returns.
					speech.Volume = Convert.ToInt32(this.m_sbSpeechVolume.Value);
					speech.Rate = 1;
					speech.Speak(this.m_txtBox.Text);

					System.Speech.Synthesis.SynthesizerState state = speech.State;
					// Output is moved off the wave file before the synthesizer is disposed and
					// NAudio opens the file.
					speech.SetOutputToDefaultAudioDevice();
				}

				using (NAudio.Wave.WaveStream reader = new NAudio.Wave.WaveFileReader(tmpVoiceFileName))
				{
					// The file's playing time becomes the duration; 3.5 seconds of speech sets
					// 3500.
					this.m_sbDuration.Value = System.Convert.ToDecimal(reader.TotalTime.TotalMilliseconds); 
				}

				// The file is removed only when reading succeeds; if an earlier step throws, it
				// remains on disk.
				System.IO.File.Delete(tmpVoiceFileName);

			}
			finally
			{
			  System.Windows.Forms.Cursor.Current  = System.Windows.Forms.Cursors.Default;
			}

		}
	}


}
