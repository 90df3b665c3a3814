/*
 * Edits one EventChangeProperty in a modal dialog: its enabled flag, delay, duration, easing,
 * trigger and which property it changes to what value. EnterDialog loads the controls from the
 * event, runs ShowDialog and, on OK, writes the values back. Each list entry carries a key string,
 * and IsPropertyOf sorts that key into one of four groups through resource id arrays.
 * CreateUserControl uses the group to pick the value editor for pnlControls, and EnterDialog uses
 * the same group to turn the editor's value back into the PropertyValue string. flRefreshingData
 * stops the list selection made during loading from clearing the stored value.
 */
#region Using directives

using Animator.MediaDrawEditor.GlobalEditors.UserControls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using Lorbefen.MediaGis.Core;
using Licensing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.EventsDef;

#endregion

namespace Animator.MediaDrawEditor.GlobalEditors
{
	public class Frm_EventChangeProperty : XtraForm
	{
		/// <summary>
		/// Resource ids grouped by the value editor their property needs; IsPropertyOf looks each
		/// id up through StringResources.GetString and compares the resulting text. Each of the 22
		/// ids that EnterDialog adds to lbcProperty appears in exactly one of these four arrays.
		/// </summary>
		private static readonly int[] TextPropertyIds = { 184680 };
		private static readonly int[] LuminancePropertyIds = { 184504, 184554, 184618, 184770, 184822, 184888, 185022, 185106, 185204, 185344, 185402, 185474, 185620, 185710, 185814 };
		private static readonly int[] ColorPropertyIds = { 184487, 184732, 184952, 185300, 185544 };
		private static readonly int[] ChangeTextPropertyIds = { 185916 };

		private IContainer components = null;
		private LayoutControl layoutControl1;
		private TextEdit neDuration;
		private TextEdit neDelay;
		private LayoutControlGroup layoutControlGroup1;
		private LayoutControlItem lciDelay;
		private LayoutControlItem lciDuration;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private PanelControl pnlControls;
		private ListBoxControl lbcProperty;
		private LayoutControlItem lciProperty;
		private LayoutControlItem lciControls;
		private LayoutControlItem lciOK;
		private LayoutControlItem lciCancel;
		private EmptySpaceItem emptySpaceItem1;
		private UserControl_Easing wcEasing;
		private LayoutControlItem lciEasing;
		private CheckEdit ckbEnabled;
		private LayoutControlItem lciEnabled;
		private ComboBoxEdit cboTrigger;
		private LayoutControlItem lciTrigger;
		private ComboBoxEdit cboTriggerTarget;
		private LayoutControlItem lciTriggerTarget;

		/// <summary>
		/// The value editor currently hosted in pnlControls. CreateUserControl replaces it, and
		/// EnterDialog casts it back to the type that matches the selected property's group.
		/// </summary>
		private UserControl uscControl;
		/// <summary>
		/// Event being edited, set by EnterDialog before any handler can read it.
		/// </summary>
		private EventChangeProperty pChp;
		/// <summary>
		/// True while EnterDialog fills the controls, so that setting lbcProperty.SelectedIndex
		/// does not clear pChp.PropertyValue through lbcProperty_SelectedIndexChanged.
		/// </summary>
		private bool flRefreshingData;

		public Frm_EventChangeProperty()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls inside a LayoutControl and wires three handlers: the delete button
		/// of cboTriggerTarget, the selection change of cboTrigger and the selection change of
		/// lbcProperty. Delay and duration use numeric masks, and the OK and Cancel buttons carry
		/// DialogResult values, so ShowDialog closes and returns them.
		/// </summary>
		private void InitializeComponent()
		{
			SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_EventChangeProperty));
			this.layoutControl1 = new LayoutControl();
			this.cboTriggerTarget = new ComboBoxEdit();
			this.cboTrigger = new ComboBoxEdit();
			this.ckbEnabled = new CheckEdit();
			this.wcEasing = new UserControl_Easing();
			this.btnCancel = new SimpleButton();
			this.btnOK = new SimpleButton();
			this.pnlControls = new PanelControl();
			this.neDuration = new TextEdit();
			this.neDelay = new TextEdit();
			this.lbcProperty = new ListBoxControl();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.lciDelay = new LayoutControlItem();
			this.lciDuration = new LayoutControlItem();
			this.lciProperty = new LayoutControlItem();
			this.lciControls = new LayoutControlItem();
			this.lciOK = new LayoutControlItem();
			this.lciCancel = new LayoutControlItem();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.lciEasing = new LayoutControlItem();
			this.lciEnabled = new LayoutControlItem();
			this.lciTrigger = new LayoutControlItem();
			this.lciTriggerTarget = new LayoutControlItem();
			((ISupportInitialize)this.layoutControl1).BeginInit();
			this.layoutControl1.SuspendLayout();
			((ISupportInitialize)this.cboTriggerTarget.Properties).BeginInit();
			((ISupportInitialize)this.cboTrigger.Properties).BeginInit();
			((ISupportInitialize)this.ckbEnabled.Properties).BeginInit();
			((ISupportInitialize)this.pnlControls).BeginInit();
			((ISupportInitialize)this.neDuration.Properties).BeginInit();
			((ISupportInitialize)this.neDelay.Properties).BeginInit();
			((ISupportInitialize)this.lbcProperty).BeginInit();
			((ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((ISupportInitialize)this.lciDelay).BeginInit();
			((ISupportInitialize)this.lciDuration).BeginInit();
			((ISupportInitialize)this.lciProperty).BeginInit();
			((ISupportInitialize)this.lciControls).BeginInit();
			((ISupportInitialize)this.lciOK).BeginInit();
			((ISupportInitialize)this.lciCancel).BeginInit();
			((ISupportInitialize)this.emptySpaceItem1).BeginInit();
			((ISupportInitialize)this.lciEasing).BeginInit();
			((ISupportInitialize)this.lciEnabled).BeginInit();
			((ISupportInitialize)this.lciTrigger).BeginInit();
			((ISupportInitialize)this.lciTriggerTarget).BeginInit();
			this.SuspendLayout();

			this.layoutControl1.Controls.Add(this.cboTriggerTarget);
			this.layoutControl1.Controls.Add(this.cboTrigger);
			this.layoutControl1.Controls.Add(this.ckbEnabled);
			this.layoutControl1.Controls.Add(this.wcEasing);
			this.layoutControl1.Controls.Add(this.btnCancel);
			this.layoutControl1.Controls.Add(this.btnOK);
			this.layoutControl1.Controls.Add(this.pnlControls);
			this.layoutControl1.Controls.Add(this.neDuration);
			this.layoutControl1.Controls.Add(this.neDelay);
			this.layoutControl1.Controls.Add(this.lbcProperty);
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Location = new Point(0, 0);
			this.layoutControl1.Name = StringResources.GetString(5077);
			this.layoutControl1.OptionsItemText.TextAlignMode = TextAlignMode.AutoSize;
			this.layoutControl1.OptionsView.AllowHotTrack = true;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new Size(439, 478);
			this.layoutControl1.TabIndex = 0;

			this.cboTriggerTarget.Location = new Point(88, 60);
			this.cboTriggerTarget.Name = StringResources.GetString(34092);
			this.cboTriggerTarget.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo),
				new EditorButton(ButtonPredefines.Delete, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject1, StringResources.GetString(34125), null, null, true)});
			this.cboTriggerTarget.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.cboTriggerTarget.Size = new Size(339, 20);
			this.cboTriggerTarget.StyleController = this.layoutControl1;
			this.cboTriggerTarget.TabIndex = 23;
			this.cboTriggerTarget.ButtonClick += new ButtonPressedEventHandler(this.cboTriggerTarget_ButtonClick);

			this.cboTrigger.Location = new Point(167, 12);
			this.cboTrigger.Name = StringResources.GetString(34154);
			this.cboTrigger.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)});
			this.cboTrigger.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.cboTrigger.Size = new Size(260, 20);
			this.cboTrigger.StyleController = this.layoutControl1;
			this.cboTrigger.TabIndex = 23;
			this.cboTrigger.SelectedIndexChanged += new EventHandler(this.cboTrigger_SelectedIndexChanged);

			this.ckbEnabled.Location = new Point(12, 12);
			this.ckbEnabled.Name = StringResources.GetString(34396);
			this.ckbEnabled.Properties.Caption = StringResources.GetString(34429);
			this.ckbEnabled.Size = new Size(75, 19);
			this.ckbEnabled.StyleController = this.layoutControl1;
			this.ckbEnabled.TabIndex = 23;

			this.wcEasing.Location = new Point(12, 84);
			this.wcEasing.Name = StringResources.GetString(34870);
			this.wcEasing.Size = new Size(415, 117);
			this.wcEasing.TabIndex = 14;

			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(322, 437);
			this.btnCancel.Name = StringResources.GetString(6344);
			this.btnCancel.Size = new Size(105, 29);
			this.btnCancel.StyleController = this.layoutControl1;
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = StringResources.GetString(6363);

			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(212, 437);
			this.btnOK.Name = StringResources.GetString(6376);
			this.btnOK.Size = new Size(106, 29);
			this.btnOK.StyleController = this.layoutControl1;
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = StringResources.GetString(6387);

			this.pnlControls.Location = new Point(49, 396);
			this.pnlControls.Name = StringResources.GetString(52621);
			this.pnlControls.Size = new Size(378, 37);
			this.pnlControls.TabIndex = 7;

			this.neDuration.Location = new Point(296, 36);
			this.neDuration.Name = StringResources.GetString(34851);
			this.neDuration.Properties.Mask.EditMask = StringResources.GetString(34846);
			this.neDuration.Properties.Mask.MaskType = MaskType.Numeric;
			this.neDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.neDuration.Size = new Size(131, 20);
			this.neDuration.StyleController = this.layoutControl1;
			this.neDuration.TabIndex = 5;

			this.neDelay.Location = new Point(71, 36);
			this.neDelay.Name = StringResources.GetString(6294);
			this.neDelay.Properties.Mask.EditMask = StringResources.GetString(34846);
			this.neDelay.Properties.Mask.MaskType = MaskType.Numeric;
			this.neDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.neDelay.Size = new Size(145, 20);
			this.neDelay.StyleController = this.layoutControl1;
			this.neDelay.TabIndex = 4;

			this.lbcProperty.Location = new Point(12, 221);
			this.lbcProperty.Name = StringResources.GetString(88456);
			this.lbcProperty.Size = new Size(415, 171);
			this.lbcProperty.StyleController = this.layoutControl1;
			this.lbcProperty.TabIndex = 6;
			this.lbcProperty.SelectedIndexChanged += new EventHandler(this.lbcProperty_SelectedIndexChanged);

			this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5533);
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
				this.lciDelay,
				this.lciDuration,
				this.lciProperty,
				this.lciControls,
				this.lciOK,
				this.lciCancel,
				this.emptySpaceItem1,
				this.lciEasing,
				this.lciEnabled,
				this.lciTrigger,
				this.lciTriggerTarget});
			this.layoutControlGroup1.Location = new Point(0, 0);
			this.layoutControlGroup1.Name = StringResources.GetString(5533);
			this.layoutControlGroup1.Size = new Size(439, 478);
			this.layoutControlGroup1.Text = StringResources.GetString(5533);
			this.layoutControlGroup1.TextVisible = false;

			this.lciDelay.Control = this.neDelay;
			this.lciDelay.CustomizationFormText = StringResources.GetString(34915);
			this.lciDelay.Location = new Point(0, 24);
			this.lciDelay.Name = StringResources.GetString(5784);
			this.lciDelay.Size = new Size(208, 24);
			this.lciDelay.Text = StringResources.GetString(34915);
			this.lciDelay.TextSize = new Size(55, 13);

			this.lciDuration.Control = this.neDuration;
			this.lciDuration.CustomizationFormText = StringResources.GetString(34942);
			this.lciDuration.Location = new Point(208, 24);
			this.lciDuration.Name = StringResources.GetString(5589);
			this.lciDuration.Size = new Size(211, 24);
			this.lciDuration.Text = StringResources.GetString(34942);
			this.lciDuration.TextSize = new Size(72, 13);

			this.lciProperty.Control = this.lbcProperty;
			this.lciProperty.CustomizationFormText = StringResources.GetString(184308);
			this.lciProperty.Location = new Point(0, 193);
			this.lciProperty.Name = StringResources.GetString(5679);
			this.lciProperty.Size = new Size(419, 191);
			this.lciProperty.Text = StringResources.GetString(184331);
			this.lciProperty.TextLocation = Locations.Top;
			this.lciProperty.TextSize = new Size(113, 13);

			this.lciControls.Control = this.pnlControls;
			this.lciControls.CustomizationFormText = StringResources.GetString(88624);
			this.lciControls.Location = new Point(0, 384);
			this.lciControls.Name = StringResources.GetString(184380);
			this.lciControls.Size = new Size(419, 41);
			this.lciControls.Text = StringResources.GetString(88624);
			this.lciControls.TextSize = new Size(33, 13);

			this.lciOK.Control = this.btnOK;
			this.lciOK.CustomizationFormText = StringResources.GetString(5939);
			this.lciOK.Location = new Point(200, 425);
			this.lciOK.MaxSize = new Size(110, 33);
			this.lciOK.MinSize = new Size(110, 33);
			this.lciOK.Name = StringResources.GetString(5939);
			this.lciOK.Size = new Size(110, 33);
			this.lciOK.SizeConstraintsType = SizeConstraintsType.Custom;
			this.lciOK.Text = StringResources.GetString(5939);
			this.lciOK.TextSize = new Size(0, 0);
			this.lciOK.TextToControlDistance = 0;
			this.lciOK.TextVisible = false;

			this.lciCancel.Control = this.btnCancel;
			this.lciCancel.CustomizationFormText = StringResources.GetString(6092);
			this.lciCancel.Location = new Point(310, 425);
			this.lciCancel.MaxSize = new Size(109, 33);
			this.lciCancel.MinSize = new Size(109, 33);
			this.lciCancel.Name = StringResources.GetString(6092);
			this.lciCancel.Size = new Size(109, 33);
			this.lciCancel.SizeConstraintsType = SizeConstraintsType.Custom;
			this.lciCancel.Text = StringResources.GetString(6092);
			this.lciCancel.TextSize = new Size(0, 0);
			this.lciCancel.TextToControlDistance = 0;
			this.lciCancel.TextVisible = false;

			this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
			this.emptySpaceItem1.Location = new Point(0, 425);
			this.emptySpaceItem1.Name = StringResources.GetString(5753);
			this.emptySpaceItem1.Size = new Size(200, 33);
			this.emptySpaceItem1.Text = StringResources.GetString(5753);
			this.emptySpaceItem1.TextSize = new Size(0, 0);

			this.lciEasing.Control = this.wcEasing;
			this.lciEasing.CustomizationFormText = StringResources.GetString(6006);
			this.lciEasing.Location = new Point(0, 72);
			this.lciEasing.Name = StringResources.GetString(35623);
			this.lciEasing.Size = new Size(419, 121);
			this.lciEasing.Text = StringResources.GetString(6006);
			this.lciEasing.TextSize = new Size(0, 0);
			this.lciEasing.TextToControlDistance = 0;
			this.lciEasing.TextVisible = false;

			this.lciEnabled.Control = this.ckbEnabled;
			this.lciEnabled.CustomizationFormText = StringResources.GetString(6175);
			this.lciEnabled.Location = new Point(0, 0);
			this.lciEnabled.Name = StringResources.GetString(6175);
			this.lciEnabled.Size = new Size(79, 24);
			this.lciEnabled.Text = StringResources.GetString(6175);
			this.lciEnabled.TextSize = new Size(0, 0);
			this.lciEnabled.TextToControlDistance = 0;
			this.lciEnabled.TextVisible = false;

			this.lciTrigger.Control = this.cboTrigger;
			this.lciTrigger.CustomizationFormText = StringResources.GetString(36020);
			this.lciTrigger.Location = new Point(79, 0);
			this.lciTrigger.Name = StringResources.GetString(5716);
			this.lciTrigger.Size = new Size(340, 24);
			this.lciTrigger.Text = StringResources.GetString(36020);
			this.lciTrigger.TextSize = new Size(72, 13);

			this.lciTriggerTarget.Control = this.cboTriggerTarget;
			this.lciTriggerTarget.CustomizationFormText = StringResources.GetString(67274);
			this.lciTriggerTarget.Location = new Point(0, 48);
			this.lciTriggerTarget.Name = StringResources.GetString(35039);
			this.lciTriggerTarget.Size = new Size(419, 24);
			this.lciTriggerTarget.Text = StringResources.GetString(67274);
			this.lciTriggerTarget.TextSize = new Size(72, 13);

			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(439, 478);
			this.Controls.Add(this.layoutControl1);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Icon = (Icon)resources.GetObject(StringResources.GetString(6435));
			this.Name = StringResources.GetString(184397);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringResources.GetString(184444);
			((ISupportInitialize)this.layoutControl1).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((ISupportInitialize)this.cboTriggerTarget.Properties).EndInit();
			((ISupportInitialize)this.cboTrigger.Properties).EndInit();
			((ISupportInitialize)this.ckbEnabled.Properties).EndInit();
			((ISupportInitialize)this.pnlControls).EndInit();
			((ISupportInitialize)this.neDuration.Properties).EndInit();
			((ISupportInitialize)this.neDelay.Properties).EndInit();
			((ISupportInitialize)this.lbcProperty).EndInit();
			((ISupportInitialize)this.layoutControlGroup1).EndInit();
			((ISupportInitialize)this.lciDelay).EndInit();
			((ISupportInitialize)this.lciDuration).EndInit();
			((ISupportInitialize)this.lciProperty).EndInit();
			((ISupportInitialize)this.lciControls).EndInit();
			((ISupportInitialize)this.lciOK).EndInit();
			((ISupportInitialize)this.lciCancel).EndInit();
			((ISupportInitialize)this.emptySpaceItem1).EndInit();
			((ISupportInitialize)this.lciEasing).EndInit();
			((ISupportInitialize)this.lciEnabled).EndInit();
			((ISupportInitialize)this.lciTrigger).EndInit();
			((ISupportInitialize)this.lciTriggerTarget).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Entry point; call it once per form instance, because the list and trigger items are
		/// appended each time it runs.
		/// </summary>
		public DialogResult EnterDialog(EventChangeProperty chp)
		{
			this.pChp = chp;
			this.flRefreshingData = true;

			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(184487), StringResources.GetString(143198)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(184504), StringResources.GetString(184527)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(184554), StringResources.GetString(184577)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(184618), StringResources.GetString(184641)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(184680), StringResources.GetString(184705)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(184732), StringResources.GetString(184749)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(184770), StringResources.GetString(184793)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(184822), StringResources.GetString(184845)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(184888), StringResources.GetString(184911)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(184952), StringResources.GetString(184979)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185022), StringResources.GetString(185055)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185106), StringResources.GetString(185139)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185204), StringResources.GetString(185237)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185300), StringResources.GetString(185323)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185344), StringResources.GetString(185373)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185402), StringResources.GetString(185431)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185474), StringResources.GetString(185503)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185544), StringResources.GetString(185577)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185620), StringResources.GetString(185659)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185710), StringResources.GetString(185749)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185814), StringResources.GetString(185853)));
			this.lbcProperty.Items.Add(new ChangePropertyItem(StringResources.GetString(185916), StringResources.GetString(185925)));

			if (chp.Enabled == true)
				this.ckbEnabled.Checked = true;

			this.neDelay.EditValue = chp.Delay;
			this.neDuration.EditValue = chp.Duration;

			// The grid preference is saved, switched off for the dialog's lifetime and restored
			// once ShowDialog returns, whatever the result.
			bool flShowGrid = Globals.Preferences.GridInfo.ShowGrid;
			Globals.Preferences.GridInfo.ShowGrid = false;

			this.wcEasing.EnterControl(chp);

			// Finds the entry whose key matches chp.PropertyName, ignoring case. With no match the
			// index stays -1, CreateUserControl shows no editor, and an OK click writes nothing
			// back.
			int inIndex = -1;
			ChangePropertyItem lpiProperty;
			for (int i = 0; i < this.lbcProperty.Items.Count; i++)
			{
				lpiProperty = this.lbcProperty.Items[i] as ChangePropertyItem;
				if (String.Compare(lpiProperty.Property, chp.PropertyName, true) == 0)
				{
					inIndex = i;
					break;
				}
			}
			this.lbcProperty.SelectedIndex = inIndex;
			this.CreateUserControl();

			// The combo index is the enum value cast to int, which lines up with Enum.GetNames
			// order only while EventTrigger values run 0, 1, 2 and so on. For example, a Trigger
			// value of 2 selects the third name and enables the target combo.
			this.cboTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
			this.cboTrigger.SelectedIndex = (int)chp.Trigger;
			this.cboTrigger.Enabled = false;
			flRefreshingData = false;
			// Called directly so the target combo's enabled state matches the loaded trigger
			// before the dialog opens.
			cboTrigger_SelectedIndexChanged(this.cboTrigger, EventArgs.Empty);
			DialogResult drResult = this.ShowDialog();

			Globals.Preferences.GridInfo.ShowGrid = flShowGrid;
			if (drResult != System.Windows.Forms.DialogResult.OK || this.lbcProperty.SelectedIndex < 0)
				return drResult;

			chp.Enabled = this.ckbEnabled.Checked;

			// Convert.ToInt32 returns 0 for a null EditValue.
			chp.Delay = Convert.ToInt32(this.neDelay.EditValue);
			chp.Duration = Convert.ToInt32(this.neDuration.EditValue);
			chp.EasingFunction = this.wcEasing.SelectedEasing;

			ChangePropertyItem lpiPropertyItem = this.lbcProperty.SelectedItem as ChangePropertyItem;
			chp.Trigger = (EventTrigger)this.cboTrigger.SelectedIndex;
			chp.PropertyName = lpiPropertyItem.Property;

			string lsProperty = ((ChangePropertyItem)lbcProperty.SelectedItem).Property;
			// The same grouping used by CreateUserControl decides the string format: text stays as
			// typed, luminance becomes the byte's decimal text, and color is stored through
			// MediaGlobals.GetHtml5CanvasColor.
			if (IsPropertyOf(lsProperty, TextPropertyIds))
				chp.PropertyValue = ((UserControl_Text)uscControl).Value;
			else if (IsPropertyOf(lsProperty, LuminancePropertyIds))
				chp.PropertyValue = ((UserControl_Luminance)uscControl).Luminance.ToString();
			else if (IsPropertyOf(lsProperty, ColorPropertyIds))
				chp.PropertyValue = MediaGlobals.GetHtml5CanvasColor(((UserControl_Color)uscControl).Color);
			else if (IsPropertyOf(lsProperty, ChangeTextPropertyIds))
				chp.PropertyValue = ((UserControl_Text)uscControl).Value;

			return drResult;
		}

		void lbcProperty_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (flRefreshingData)
				return;
			// Only a choice made by the user reaches this point. Clearing the stored value lets
			// the new editor start from its default instead of parsing a value written for another
			// group, such as a color string passed to Convert.ToByte.
			pChp.PropertyValue = String.Empty;
			CreateUserControl();
		}

		/// <summary>
		/// With nothing selected it returns early and keeps any editor already shown. Otherwise it
		/// removes and disposes the old editor before creating the one for the selected group.
		/// </summary>
		private void CreateUserControl()
		{
			if (this.lbcProperty.SelectedIndex < 0)
				return;
			if (uscControl != null)
			{
				this.pnlControls.Controls.Clear();
				uscControl.Dispose();
				uscControl = null;
			}

			string lsProperty = ((ChangePropertyItem)lbcProperty.SelectedItem).Property;
			if (IsPropertyOf(lsProperty, TextPropertyIds))
			{
				this.uscControl = new UserControl_Text();
				// An empty or non-numeric stored value becomes "0"; for example, "12.5" passes
				// Double.TryParse and is kept, while "abc" becomes "0".
				string lsValue = String.IsNullOrEmpty(pChp.PropertyValue) ? "0" : pChp.PropertyValue;
				double pt;
				if (!Double.TryParse(lsValue, out pt))
					lsValue = "0";
				((UserControl_Text)uscControl).EnterControl(lsValue);
			}
			else if (IsPropertyOf(lsProperty, LuminancePropertyIds))
			{
				this.uscControl = new UserControl_Luminance();
				// An empty value defaults to 100. Any other value must be whole-number text from 0
				// to 255, or Convert.ToByte throws.
				byte pbtLum = String.IsNullOrEmpty(pChp.PropertyValue) ? (byte)100 : Convert.ToByte(pChp.PropertyValue);
				((UserControl_Luminance)uscControl).EnterControl(pbtLum);
			}
			else if (IsPropertyOf(lsProperty, ColorPropertyIds))
			{
				this.uscControl = new UserControl_Color();
				// An empty stored value opens the color editor on black.
				Color lcr = Color.Black;
				if (!String.IsNullOrEmpty(pChp.PropertyValue))
					lcr = MediaGlobals.GetColorFromHtml5CanvasColor(pChp.PropertyValue);
				((UserControl_Color)uscControl).EnterControl(lcr);
			}
			else if (IsPropertyOf(lsProperty, ChangeTextPropertyIds))
			{
				this.uscControl = new UserControl_ChangeText();
				((UserControl_ChangeText)uscControl).EnterControl(pChp.PropertyValue);
			}

			if (uscControl == null)
				return;

			uscControl.Dock = DockStyle.Fill;
			this.pnlControls.Controls.Add(uscControl);
		}

		/// <summary>
		/// Exact, case-sensitive comparison against each resolved resource string. A null key
		/// matches no group.
		/// </summary>
		private static bool IsPropertyOf(string property, int[] resourceIds)
		{
			if (property == null)
				return false;
			foreach (int inId in resourceIds)
			{
				if (property == StringResources.GetString(inId))
					return true;
			}
			return false;
		}

		private void cboTriggerTarget_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Only the extra Delete button clears the chosen target; the Combo button keeps its
			// normal dropdown behaviour.
			if (e.Button.Kind == ButtonPredefines.Delete)
				this.cboTriggerTarget.EditValue = null;
		}

		private void cboTrigger_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 leaves the target combo disabled; any later trigger enables it.
			this.cboTriggerTarget.Enabled = this.cboTrigger.SelectedIndex > 0;
		}

		/// <summary>
		/// List entry that pairs the key saved into PropertyName with the caption the list box
		/// shows, which ToString returns.
		/// </summary>
		public class ChangePropertyItem
		{
			private string pProperty;
			private string pCaption;

			public ChangePropertyItem(string property, string caption)
			{
				this.Property = property;
				this.Caption = caption;
			}

			public string Property { get { return pProperty; } set { pProperty = value; } }
			public string Caption { get { return pCaption; } set { pCaption = value; } }

			public override string ToString()
			{
				return Caption;
			}
		}
	}
}
