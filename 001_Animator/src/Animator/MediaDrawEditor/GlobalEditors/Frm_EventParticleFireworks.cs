/*
 * Edits the settings of an EventParticleFireworks in a modal dialog and writes them back only when
 * the user confirms with OK. EnterDialog loads each property into a control, shows the form, and
 * on OK reads every control back into the same object. While the dialog is open, the global
 * ShowGrid preference is switched off, and it is put back once the dialog closes. The trigger
 * combo is read-only, and it decides whether the shape-name combo can be changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Animator.MediaDrawEditor.GlobalEditors.UserControls;
using VideoTimeline.MediaDraw.EventsDef;
using Lorbefen.MediaGis.Core;
using System.Diagnostics;
using VideoTimeline.MediaDraw.Shapes;
using Lorbefen.MediaGis.StringManager;
using Lorbefen.MediaGis.WinForms;
using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    public class Frm_EventParticleFireworks : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit teDelay;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private UserControl_Easing ucEasing;
        private DevExpress.XtraEditors.TextEdit teDuration;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDelay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDuration;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasing;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit ceEnabled;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEnabled;
        private DevExpress.XtraEditors.SpinEdit seNumEmitters;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumEmitters;
        private DevExpress.XtraEditors.ComboBoxEdit ceZoneAreaGuide;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemZoneAreaGuide;
        private DevExpress.XtraEditors.ComboBoxEdit ceParticleType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemParticleType;
        private DevExpress.XtraEditors.ComboBoxEdit ceCompositeOperation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCompositeOperation;
        private DevExpress.XtraEditors.ComboBoxEdit ceEventTrigger;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEventTrigger;
        /// <summary>
        /// Holds at most the shape name already stored on the event, because EnterDialog adds no
        /// other items.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbeShapeName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemShapeName;

        public Frm_EventParticleFireworks()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the dialog result and leaves es unchanged unless the result is OK. The trigger
        /// and particle-type combos use the combo index as the enum value in both directions. This
        /// matches only when the enum values run 0, 1, 2 and so on in declaration order.
        /// </summary>
        public DialogResult EnterDialog(EventParticleFireworks es)
        {
            DataSource admTrace = es.Layer.Layers.DataSource;
            DialogHelpers.PopulateComboItems(this.ceCompositeOperation.Properties);
            // IndexOf gives -1 when the stored operation is not among the populated items, so the
            // next line falls back to the first item.
            this.ceCompositeOperation.SelectedIndex = this.ceCompositeOperation.Properties.Items.IndexOf(es.CompositeOperation);
            if (this.ceCompositeOperation.SelectedIndex < 0) this.ceCompositeOperation.SelectedIndex = 0;
            // Starts disabled; the trigger handler called below decides the final state.
            this.cbeShapeName.Enabled = false;
            if (!string.IsNullOrEmpty(es.ShapeName))
            {
                this.cbeShapeName.Properties.Items.Add(es.ShapeName);
                this.cbeShapeName.SelectedItem = es.ShapeName;
            }
            this.ceEventTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            this.ceEventTrigger.SelectedIndex = (int)es.Trigger;
            this.ceEventTrigger.Enabled = false;
            this.ceEnabled.Checked = es.Enabled;
            this.teDelay.EditValue = es.Delay;
            this.teDuration.EditValue = es.Duration;
            // The preference is saved before it is switched off so it can be restored after
            // ShowDialog, whether the user picks OK or Cancel.
            bool tmp = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            this.ucEasing.EnterControl(es);
            this.seNumEmitters.EditValue = es.NumEmitters;
            // FillComboWithShapes lists only MediaAreaGuideShape shapes from the layer's data
            // source and returns the index to select for the stored name.
            this.ceZoneAreaGuide.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(admTrace, this.ceZoneAreaGuide.Properties, es.ZoneAreaGuide, new Type[] { typeof(MediaAreaGuideShape) });
            this.ceParticleType.Properties.Items.AddRange(Enum.GetNames(typeof(ParticleType)));
            this.ceParticleType.SelectedIndex = (int)es.ParticleType;
            // The handler is called directly so the shape combo's enabled state matches the loaded
            // trigger before the form is shown.
            ceEventTrigger_SelectedIndexChanged(this.ceEventTrigger, EventArgs.Empty);
            DialogResult rc = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = tmp;
            if (rc == DialogResult.OK)
            {
                es.Enabled = this.ceEnabled.Checked;
                es.Delay = Convert.ToInt32(this.teDelay.EditValue);
                es.Duration = Convert.ToInt32(this.teDuration.EditValue);                
                es.EasingFunction = this.ucEasing.SelectedEasing;
                es.NumEmitters = Convert.ToInt32(this.seNumEmitters.EditValue);
                // Convert.ToString turns a null selection into an empty string, so an empty zone
                // or cleared shape name is stored as "".
                es.ZoneAreaGuide = Convert.ToString(this.ceZoneAreaGuide.SelectedItem);
                es.ParticleType = (ParticleType)this.ceParticleType.SelectedIndex;                
                es.CompositeOperation = this.ceCompositeOperation.SelectedItem.ToString();
                es.Trigger = (EventTrigger)this.ceEventTrigger.SelectedIndex;
                es.ShapeName = Convert.ToString(this.cbeShapeName.SelectedItem);
            }
            return rc;
        }

        /// <summary>
        /// Se invoca cuando el usuario presiona el tag del control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ceCompositeOperation_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Ellipsis button reacts; it starts the process at the application help path
            // joined with a fixed topic string.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) return;
            Process.Start(StringManager.AppHelpPath + VideoGISTrace.AdmDefEventCircle);
        }

        private void cbeShapeName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Delete button clears the shape selection.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                this.cbeShapeName.EditValue = null;
        }

        private void ceEventTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The shape name can be edited only when the trigger is past the first EventTrigger
            // name, index 0.
            this.cbeShapeName.Enabled = this.ceEventTrigger.SelectedIndex > 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called from Dispose rather than
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the button and trigger handlers; control names, captions and
        /// masks are read from StringResources by numeric id.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventParticleFireworks));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cbeShapeName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceEventTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceCompositeOperation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceParticleType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceZoneAreaGuide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.seNumEmitters = new DevExpress.XtraEditors.SpinEdit();
            this.ceEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.teDelay = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ucEasing = new UserControl_Easing();
            this.teDuration = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEasing = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNumEmitters = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemZoneAreaGuide = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemParticleType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCompositeOperation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEventTrigger = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemShapeName = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeShapeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEventTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCompositeOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceParticleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceZoneAreaGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seNumEmitters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumEmitters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZoneAreaGuide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemParticleType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCompositeOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShapeName)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cbeShapeName);
            this.layoutControl1.Controls.Add(this.ceEventTrigger);
            this.layoutControl1.Controls.Add(this.ceCompositeOperation);
            this.layoutControl1.Controls.Add(this.ceParticleType);
            this.layoutControl1.Controls.Add(this.ceZoneAreaGuide);
            this.layoutControl1.Controls.Add(this.seNumEmitters);
            this.layoutControl1.Controls.Add(this.ceEnabled);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.teDelay);
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Controls.Add(this.ucEasing);
            this.layoutControl1.Controls.Add(this.teDuration);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(319, 320, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(389, 365);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // cbeShapeName
            // 
            this.cbeShapeName.Location = new System.Drawing.Point(124, 60);
            this.cbeShapeName.Name = StringResources.GetString(34092);
            this.cbeShapeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, StringResources.GetString(34125), null, null, true)});
            this.cbeShapeName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeShapeName.Size = new System.Drawing.Size(253, 20);
            this.cbeShapeName.StyleController = this.layoutControl1;
            this.cbeShapeName.TabIndex = 40;
            this.cbeShapeName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbeShapeName_ButtonClick);
            // 
            // ceEventTrigger
            // 
            this.ceEventTrigger.Location = new System.Drawing.Point(197, 12);
            this.ceEventTrigger.Name = StringResources.GetString(34154);
            this.ceEventTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ceEventTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ceEventTrigger.Size = new System.Drawing.Size(180, 20);
            this.ceEventTrigger.StyleController = this.layoutControl1;
            this.ceEventTrigger.TabIndex = 40;
            this.ceEventTrigger.SelectedIndexChanged += new System.EventHandler(this.ceEventTrigger_SelectedIndexChanged);
            // 
            // ceCompositeOperation
            // 
            this.ceCompositeOperation.Location = new System.Drawing.Point(124, 235);
            this.ceCompositeOperation.Name = StringResources.GetString(34189);
            this.ceCompositeOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, StringResources.GetString(34208), null, null, true)});
            this.ceCompositeOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ceCompositeOperation.Size = new System.Drawing.Size(253, 20);
            this.ceCompositeOperation.StyleController = this.layoutControl1;
            this.ceCompositeOperation.TabIndex = 20;
            this.ceCompositeOperation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ceCompositeOperation_ButtonClick);
            // 
            // ceParticleType
            // 
            this.ceParticleType.Location = new System.Drawing.Point(124, 307);
            this.ceParticleType.Name = StringResources.GetString(34361);
            this.ceParticleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ceParticleType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ceParticleType.Size = new System.Drawing.Size(253, 20);
            this.ceParticleType.StyleController = this.layoutControl1;
            this.ceParticleType.TabIndex = 40;
            // 
            // ceZoneAreaGuide
            // 
            this.ceZoneAreaGuide.Location = new System.Drawing.Point(124, 283);
            this.ceZoneAreaGuide.Name = StringResources.GetString(36234);
            this.ceZoneAreaGuide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ceZoneAreaGuide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ceZoneAreaGuide.Size = new System.Drawing.Size(253, 20);
            this.ceZoneAreaGuide.StyleController = this.layoutControl1;
            this.ceZoneAreaGuide.TabIndex = 9;
            // 
            // seNumEmitters
            // 
            this.seNumEmitters.EditValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.seNumEmitters.Location = new System.Drawing.Point(124, 259);
            this.seNumEmitters.Name = StringResources.GetString(36277);
            this.seNumEmitters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seNumEmitters.Properties.IsFloatValue = false;
            this.seNumEmitters.Properties.Mask.EditMask = StringResources.GetString(5430);
            this.seNumEmitters.Size = new System.Drawing.Size(253, 20);
            this.seNumEmitters.StyleController = this.layoutControl1;
            this.seNumEmitters.TabIndex = 39;
            // 
            // ceEnabled
            // 
            this.ceEnabled.Location = new System.Drawing.Point(12, 12);
            this.ceEnabled.Name = StringResources.GetString(34396);
            this.ceEnabled.Properties.Caption = StringResources.GetString(34429);
            this.ceEnabled.Size = new System.Drawing.Size(69, 19);
            this.ceEnabled.StyleController = this.layoutControl1;
            this.ceEnabled.TabIndex = 38;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(281, 331);
            this.btnCancel.Name = StringResources.GetString(6344);
            this.btnCancel.Size = new System.Drawing.Size(96, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = StringResources.GetString(6363);
            // 
            // teDelay
            // 
            this.teDelay.Location = new System.Drawing.Point(124, 36);
            this.teDelay.Name = StringResources.GetString(6294);
            this.teDelay.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.teDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teDelay.Size = new System.Drawing.Size(68, 20);
            this.teDelay.StyleController = this.layoutControl1;
            this.teDelay.TabIndex = 25;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(188, 331);
            this.btnOK.Name = StringResources.GetString(6376);
            this.btnOK.Size = new System.Drawing.Size(89, 22);
            this.btnOK.StyleController = this.layoutControl1;
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = StringResources.GetString(6387);
            // 
            // ucEasing
            // 
            this.ucEasing.Location = new System.Drawing.Point(12, 84);
            this.ucEasing.Name = StringResources.GetString(34870);
            this.ucEasing.Size = new System.Drawing.Size(365, 147);
            this.ucEasing.TabIndex = 28;
            // 
            // teDuration
            // 
            this.teDuration.Location = new System.Drawing.Point(308, 36);
            this.teDuration.Name = StringResources.GetString(34851);
            this.teDuration.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.teDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teDuration.Size = new System.Drawing.Size(69, 20);
            this.teDuration.StyleController = this.layoutControl1;
            this.teDuration.TabIndex = 27;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDelay,
            this.layoutControlItemDuration,
            this.layoutControlItemEasing,
            this.layoutControlItemOK,
            this.layoutControlItemCancel,
            this.emptySpaceItem1,
            this.layoutControlItemEnabled,
            this.layoutControlItemNumEmitters,
            this.layoutControlItemZoneAreaGuide,
            this.layoutControlItemParticleType,
            this.layoutControlItemCompositeOperation,
            this.layoutControlItemEventTrigger,
            this.layoutControlItemShapeName});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(389, 365);
            this.layoutControlGroup1.Text = StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemDelay
            // 
            this.layoutControlItemDelay.Control = this.teDelay;
            this.layoutControlItemDelay.CustomizationFormText = StringResources.GetString(34915);
            this.layoutControlItemDelay.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemDelay.Name = StringResources.GetString(5784);
            this.layoutControlItemDelay.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItemDelay.Text = StringResources.GetString(34915);
            this.layoutControlItemDelay.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItemDuration
            // 
            this.layoutControlItemDuration.Control = this.teDuration;
            this.layoutControlItemDuration.CustomizationFormText = StringResources.GetString(34942);
            this.layoutControlItemDuration.Location = new System.Drawing.Point(184, 24);
            this.layoutControlItemDuration.Name = StringResources.GetString(5589);
            this.layoutControlItemDuration.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItemDuration.Text = StringResources.GetString(34942);
            this.layoutControlItemDuration.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItemEasing
            // 
            this.layoutControlItemEasing.Control = this.ucEasing;
            this.layoutControlItemEasing.CustomizationFormText = StringResources.GetString(6006);
            this.layoutControlItemEasing.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemEasing.Name = StringResources.GetString(5679);
            this.layoutControlItemEasing.Size = new System.Drawing.Size(369, 151);
            this.layoutControlItemEasing.Text = StringResources.GetString(6006);
            this.layoutControlItemEasing.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEasing.TextToControlDistance = 0;
            this.layoutControlItemEasing.TextVisible = false;
            // 
            // layoutControlItemOK
            // 
            this.layoutControlItemOK.Control = this.btnOK;
            this.layoutControlItemOK.CustomizationFormText = StringResources.GetString(5716);
            this.layoutControlItemOK.Location = new System.Drawing.Point(176, 319);
            this.layoutControlItemOK.MaxSize = new System.Drawing.Size(93, 26);
            this.layoutControlItemOK.MinSize = new System.Drawing.Size(93, 26);
            this.layoutControlItemOK.Name = StringResources.GetString(5716);
            this.layoutControlItemOK.Size = new System.Drawing.Size(93, 26);
            this.layoutControlItemOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOK.Text = StringResources.GetString(5716);
            this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOK.TextToControlDistance = 0;
            this.layoutControlItemOK.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.btnCancel;
            this.layoutControlItemCancel.CustomizationFormText = StringResources.GetString(5939);
            this.layoutControlItemCancel.Location = new System.Drawing.Point(269, 319);
            this.layoutControlItemCancel.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItemCancel.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItemCancel.Name = StringResources.GetString(5939);
            this.layoutControlItemCancel.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCancel.Text = StringResources.GetString(5939);
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextToControlDistance = 0;
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 319);
            this.emptySpaceItem1.Name = StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(176, 26);
            this.emptySpaceItem1.Text = StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemEnabled
            // 
            this.layoutControlItemEnabled.Control = this.ceEnabled;
            this.layoutControlItemEnabled.CustomizationFormText = StringResources.GetString(6092);
            this.layoutControlItemEnabled.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEnabled.Name = StringResources.GetString(6092);
            this.layoutControlItemEnabled.Size = new System.Drawing.Size(73, 24);
            this.layoutControlItemEnabled.Text = StringResources.GetString(6092);
            this.layoutControlItemEnabled.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEnabled.TextToControlDistance = 0;
            this.layoutControlItemEnabled.TextVisible = false;
            // 
            // layoutControlItemNumEmitters
            // 
            this.layoutControlItemNumEmitters.Control = this.seNumEmitters;
            this.layoutControlItemNumEmitters.CustomizationFormText = StringResources.GetString(36304);
            this.layoutControlItemNumEmitters.Location = new System.Drawing.Point(0, 247);
            this.layoutControlItemNumEmitters.Name = StringResources.GetString(6175);
            this.layoutControlItemNumEmitters.Size = new System.Drawing.Size(369, 24);
            this.layoutControlItemNumEmitters.Text = StringResources.GetString(36304);
            this.layoutControlItemNumEmitters.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItemZoneAreaGuide
            // 
            this.layoutControlItemZoneAreaGuide.Control = this.ceZoneAreaGuide;
            this.layoutControlItemZoneAreaGuide.CustomizationFormText = StringResources.GetString(36339);
            this.layoutControlItemZoneAreaGuide.Location = new System.Drawing.Point(0, 271);
            this.layoutControlItemZoneAreaGuide.Name = StringResources.GetString(35039);
            this.layoutControlItemZoneAreaGuide.Size = new System.Drawing.Size(369, 24);
            this.layoutControlItemZoneAreaGuide.Text = StringResources.GetString(36339);
            this.layoutControlItemZoneAreaGuide.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItemParticleType
            // 
            this.layoutControlItemParticleType.Control = this.ceParticleType;
            this.layoutControlItemParticleType.CustomizationFormText = StringResources.GetString(36374);
            this.layoutControlItemParticleType.Location = new System.Drawing.Point(0, 295);
            this.layoutControlItemParticleType.Name = StringResources.GetString(35526);
            this.layoutControlItemParticleType.Size = new System.Drawing.Size(369, 24);
            this.layoutControlItemParticleType.Text = StringResources.GetString(36374);
            this.layoutControlItemParticleType.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItemCompositeOperation
            // 
            this.layoutControlItemCompositeOperation.Control = this.ceCompositeOperation;
            this.layoutControlItemCompositeOperation.CustomizationFormText = StringResources.GetString(35938);
            this.layoutControlItemCompositeOperation.Location = new System.Drawing.Point(0, 223);
            this.layoutControlItemCompositeOperation.Name = StringResources.GetString(35448);
            this.layoutControlItemCompositeOperation.Size = new System.Drawing.Size(369, 24);
            this.layoutControlItemCompositeOperation.Text = StringResources.GetString(35938);
            this.layoutControlItemCompositeOperation.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItemEventTrigger
            // 
            this.layoutControlItemEventTrigger.Control = this.ceEventTrigger;
            this.layoutControlItemEventTrigger.CustomizationFormText = StringResources.GetString(36020);
            this.layoutControlItemEventTrigger.Location = new System.Drawing.Point(73, 0);
            this.layoutControlItemEventTrigger.Name = StringResources.GetString(35691);
            this.layoutControlItemEventTrigger.Size = new System.Drawing.Size(296, 24);
            this.layoutControlItemEventTrigger.Text = StringResources.GetString(36020);
            this.layoutControlItemEventTrigger.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItemShapeName
            // 
            this.layoutControlItemShapeName.Control = this.cbeShapeName;
            this.layoutControlItemShapeName.CustomizationFormText = StringResources.GetString(36090);
            this.layoutControlItemShapeName.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemShapeName.Name = StringResources.GetString(35623);
            this.layoutControlItemShapeName.Size = new System.Drawing.Size(369, 24);
            this.layoutControlItemShapeName.Text = StringResources.GetString(36090);
            this.layoutControlItemShapeName.TextSize = new System.Drawing.Size(108, 13);
            // 
            // Frm_EventParticleFireworks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 365);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(36415);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(36468);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeShapeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEventTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCompositeOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceParticleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceZoneAreaGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seNumEmitters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNumEmitters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZoneAreaGuide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemParticleType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCompositeOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEventTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShapeName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
