/*
 * Edits an EventClipRegion in place through a modal dialog. EnterDialog copies the record's fields
 * into the controls, shows the form, and writes every control's value back only when OK is
 * returned, so any other result leaves the record untouched. The global grid preference is turned
 * off while the dialog is open and restored right after ShowDialog returns. The trigger combo's
 * index maps directly to EventTrigger values, and its change handler lets the shape combo be used
 * only for a nonzero trigger.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Licensing;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using Animator.MediaDrawEditor.GlobalEditors.UserControls;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    public class Frm_EventClipRegion : XtraForm
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton Btn_Cancel;
        private TextEdit Txt_EventRecordBeginPos;
        private SimpleButton Btn_Ok;
        private UserControl_Easing UserControl_Easing1;
        private TextEdit Txt_EventRecordDuration;
        private LayoutControlItem lci_BeginPos;
        private LayoutControlItem lci_Duration;
        private LayoutControlItem lci_Easing;
        private LayoutControlItem lci_Ok;
        private LayoutControlItem lci_Cancel;
        private EmptySpaceItem emptySpaceItem1;
        private CheckEdit Chk_EventRecordEnable;
        private LayoutControlItem lci_Enable;
        private ComboBoxEdit CmbPolygonGuides;
        private LayoutControlItem lci_PolygonGuides;
        private ComboBoxEdit CmbTrigger;
        private LayoutControlItem lci_Trigger;
        private ComboBoxEdit cmb_Shape;
        private LayoutControlItem lci_Shape;

        public Frm_EventClipRegion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Callers should treat the record as changed only when this returns DialogResult.OK.
        /// </summary>
        public DialogResult EnterDialog(EventClipRegion ecr)
        {
            cmb_Shape.Enabled = false;
            // The shape combo gets at most this one name, so the user can keep the current shape
            // or clear it with the delete button, never pick another.
            if (!string.IsNullOrEmpty(ecr.ShapeName))
            {
                cmb_Shape.Properties.Items.Add(ecr.ShapeName);
                cmb_Shape.SelectedIndex = 0;
            }
            Chk_EventRecordEnable.Checked = ecr.Enabled;
            Txt_EventRecordBeginPos.EditValue = ecr.Delay;
            Txt_EventRecordDuration.EditValue = ecr.Duration;

            // Saved before the easing control loads and restored after ShowDialog, whatever the
            // result.
            bool showGrid = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
            UserControl_Easing1.EnterControl(ecr);

            // Only polygon and ellipse guide shapes are listed; the helper's return value,
            // computed with the record's current clipping shape name, becomes the selection.
            CmbPolygonGuides.SelectedIndex = ShapeEditHelpers.FillComboWithShapes(EditorSession.Host.SourceCad, CmbPolygonGuides.Properties, ecr.ClippingShapeName, new Type[] { typeof(MediaPolygonGuideShape), typeof(MediaEllipseGuideShape) });

            // Names are added in declaration order, so casting the enum to an index matches only
            // while its values run 0, 1, 2…; e.g. value 1 selects the second name.
            CmbTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            CmbTrigger.SelectedIndex = (byte)ecr.Trigger;
            CmbTrigger.Enabled = false;
            // Explicit call makes the shape combo's enabled state follow the loaded trigger,
            // overriding the disable at the top.
            cmb_Trigger_SelectedIndexChanged(CmbTrigger, EventArgs.Empty);

            DialogResult ret = ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = showGrid;

            if (ret != DialogResult.OK)
                return ret;

            ecr.Enabled = Chk_EventRecordEnable.Checked;
            ecr.Delay =  Convert.ToInt32(Txt_EventRecordBeginPos.EditValue);
            ecr.Duration = Convert.ToInt32(Txt_EventRecordDuration.EditValue);
            ecr.EasingFunction = UserControl_Easing1.SelectedEasing;
            ecr.ClippingShapeName = Convert.ToString(CmbPolygonGuides.SelectedItem);
            ecr.Trigger = (EventTrigger)CmbTrigger.SelectedIndex;
            // A cleared combo stores an empty name, which the next EnterDialog treats as no shape.
            ecr.ShapeName = Convert.ToString(cmb_Shape.SelectedItem);
            return ret;
        }

        /// <summary>
        /// The delete button only clears the selection; the item stays in the list.
        /// </summary>
        private void cmb_Shape_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                cmb_Shape.EditValue = null;
            }
        }

        /// <summary>
        /// Index 0, the first EventTrigger name, keeps the shape combo disabled; any later trigger
        /// enables it.
        /// </summary>
        private void cmb_Trigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmb_Shape.Enabled = this.CmbTrigger.SelectedIndex > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Names and captions come from StringResources lookups rather than literals.
        /// </summary>
        private void InitializeComponent()
        {
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_EventClipRegion));
            this.layoutControl1 = new LayoutControl();
            this.cmb_Shape = new ComboBoxEdit();
            this.CmbTrigger = new ComboBoxEdit();
            this.CmbPolygonGuides = new ComboBoxEdit();
            this.Chk_EventRecordEnable = new CheckEdit();
            this.Btn_Cancel = new SimpleButton();
            this.Txt_EventRecordBeginPos = new TextEdit();
            this.Btn_Ok = new SimpleButton();
            this.UserControl_Easing1 = new UserControl_Easing();
            this.Txt_EventRecordDuration = new TextEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.lci_Easing = new LayoutControlItem();
            this.lci_Ok = new LayoutControlItem();
            this.lci_Cancel = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.lci_BeginPos = new LayoutControlItem();
            this.lci_Duration = new LayoutControlItem();
            this.lci_Enable = new LayoutControlItem();
            this.lci_PolygonGuides = new LayoutControlItem();
            this.lci_Trigger = new LayoutControlItem();
            this.lci_Shape = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.cmb_Shape.Properties)).BeginInit();
            ((ISupportInitialize)(this.CmbTrigger.Properties)).BeginInit();
            ((ISupportInitialize)(this.CmbPolygonGuides.Properties)).BeginInit();
            ((ISupportInitialize)(this.Chk_EventRecordEnable.Properties)).BeginInit();
            ((ISupportInitialize)(this.Txt_EventRecordBeginPos.Properties)).BeginInit();
            ((ISupportInitialize)(this.Txt_EventRecordDuration.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.lci_Easing)).BeginInit();
            ((ISupportInitialize)(this.lci_Ok)).BeginInit();
            ((ISupportInitialize)(this.lci_Cancel)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.lci_BeginPos)).BeginInit();
            ((ISupportInitialize)(this.lci_Duration)).BeginInit();
            ((ISupportInitialize)(this.lci_Enable)).BeginInit();
            ((ISupportInitialize)(this.lci_PolygonGuides)).BeginInit();
            ((ISupportInitialize)(this.lci_Trigger)).BeginInit();
            ((ISupportInitialize)(this.lci_Shape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cmb_Shape);
            this.layoutControl1.Controls.Add(this.CmbTrigger);
            this.layoutControl1.Controls.Add(this.CmbPolygonGuides);
            this.layoutControl1.Controls.Add(this.Chk_EventRecordEnable);
            this.layoutControl1.Controls.Add(this.Btn_Cancel);
            this.layoutControl1.Controls.Add(this.Txt_EventRecordBeginPos);
            this.layoutControl1.Controls.Add(this.Btn_Ok);
            this.layoutControl1.Controls.Add(this.UserControl_Easing1);
            this.layoutControl1.Controls.Add(this.Txt_EventRecordDuration);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(367, 270, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(496, 354);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // cmb_Shape
            // 
            this.cmb_Shape.Location = new Point(96, 60);
            this.cmb_Shape.Name = StringResources.GetString(34092);
            this.cmb_Shape.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject1, StringResources.GetString(34125), null, null, true)});
            this.cmb_Shape.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cmb_Shape.Size = new Size(388, 20);
            this.cmb_Shape.StyleController = this.layoutControl1;
            this.cmb_Shape.TabIndex = 24;
            this.cmb_Shape.ButtonClick += new ButtonPressedEventHandler(this.cmb_Shape_ButtonClick);
            // 
            // CmbTrigger
            // 
            this.CmbTrigger.Location = new Point(182, 12);
            this.CmbTrigger.Name = StringResources.GetString(34154);
            this.CmbTrigger.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.CmbTrigger.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.CmbTrigger.Size = new Size(302, 20);
            this.CmbTrigger.StyleController = this.layoutControl1;
            this.CmbTrigger.TabIndex = 24;
            this.CmbTrigger.SelectedIndexChanged += new EventHandler(this.cmb_Trigger_SelectedIndexChanged);
            // 
            // CmbPolygonGuides
            // 
            this.CmbPolygonGuides.Location = new Point(96, 296);
            this.CmbPolygonGuides.Name = StringResources.GetString(133986);
            this.CmbPolygonGuides.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.CmbPolygonGuides.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.CmbPolygonGuides.Size = new Size(388, 20);
            this.CmbPolygonGuides.StyleController = this.layoutControl1;
            this.CmbPolygonGuides.TabIndex = 6;
            // 
            // Chk_EventRecordEnable
            // 
            this.Chk_EventRecordEnable.Location = new Point(12, 12);
            this.Chk_EventRecordEnable.Name = StringResources.GetString(34396);
            this.Chk_EventRecordEnable.Properties.Caption = StringResources.GetString(34429);
            this.Chk_EventRecordEnable.Size = new Size(82, 19);
            this.Chk_EventRecordEnable.StyleController = this.layoutControl1;
            this.Chk_EventRecordEnable.TabIndex = 24;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = DialogResult.Cancel;
            this.Btn_Cancel.Location = new Point(408, 320);
            this.Btn_Cancel.Name = StringResources.GetString(6344);
            this.Btn_Cancel.Size = new Size(76, 22);
            this.Btn_Cancel.StyleController = this.layoutControl1;
            this.Btn_Cancel.TabIndex = 23;
            this.Btn_Cancel.Text = StringResources.GetString(6363);
            // 
            // Txt_EventRecordBeginPos
            // 
            this.Txt_EventRecordBeginPos.Location = new Point(96, 36);
            this.Txt_EventRecordBeginPos.Name = StringResources.GetString(52185);
            this.Txt_EventRecordBeginPos.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.Txt_EventRecordBeginPos.Properties.Mask.MaskType = MaskType.Numeric;
            this.Txt_EventRecordBeginPos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.Txt_EventRecordBeginPos.Size = new Size(155, 20);
            this.Txt_EventRecordBeginPos.StyleController = this.layoutControl1;
            this.Txt_EventRecordBeginPos.TabIndex = 24;
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.DialogResult = DialogResult.OK;
            this.Btn_Ok.Location = new Point(330, 320);
            this.Btn_Ok.Name = StringResources.GetString(6376);
            this.Btn_Ok.Size = new Size(74, 22);
            this.Btn_Ok.StyleController = this.layoutControl1;
            this.Btn_Ok.TabIndex = 22;
            this.Btn_Ok.Text = StringResources.GetString(6387);
            // 
            // UserControl_Easing1
            // 
            this.UserControl_Easing1.Location = new Point(12, 84);
            this.UserControl_Easing1.Name = StringResources.GetString(34870);
            this.UserControl_Easing1.Size = new Size(472, 208);
            this.UserControl_Easing1.TabIndex = 26;
            // 
            // Txt_EventRecordDuration
            // 
            this.Txt_EventRecordDuration.Location = new Point(339, 36);
            this.Txt_EventRecordDuration.Name = StringResources.GetString(52204);
            this.Txt_EventRecordDuration.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.Txt_EventRecordDuration.Properties.Mask.MaskType = MaskType.Numeric;
            this.Txt_EventRecordDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.Txt_EventRecordDuration.Size = new Size(145, 20);
            this.Txt_EventRecordDuration.StyleController = this.layoutControl1;
            this.Txt_EventRecordDuration.TabIndex = 25;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.lci_Easing,
                this.lci_Ok,
                this.lci_Cancel,
                this.emptySpaceItem1,
                this.lci_BeginPos,
                this.lci_Duration,
                this.lci_Enable,
                this.lci_PolygonGuides,
                this.lci_Trigger,
                this.lci_Shape});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new Size(496, 354);
            this.layoutControlGroup1.Text = StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_Easing
            // 
            this.lci_Easing.Control = this.UserControl_Easing1;
            this.lci_Easing.CustomizationFormText = StringResources.GetString(6006);
            this.lci_Easing.Location = new Point(0, 72);
            this.lci_Easing.Name = StringResources.GetString(5679);
            this.lci_Easing.Size = new Size(476, 212);
            this.lci_Easing.Text = StringResources.GetString(6006);
            this.lci_Easing.TextSize = new Size(0, 0);
            this.lci_Easing.TextToControlDistance = 0;
            this.lci_Easing.TextVisible = false;
            // 
            // lci_Ok
            // 
            this.lci_Ok.Control = this.Btn_Ok;
            this.lci_Ok.CustomizationFormText = StringResources.GetString(5716);
            this.lci_Ok.Location = new Point(318, 308);
            this.lci_Ok.MaxSize = new Size(78, 26);
            this.lci_Ok.MinSize = new Size(78, 26);
            this.lci_Ok.Name = StringResources.GetString(5716);
            this.lci_Ok.Size = new Size(78, 26);
            this.lci_Ok.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lci_Ok.Text = StringResources.GetString(5716);
            this.lci_Ok.TextSize = new Size(0, 0);
            this.lci_Ok.TextToControlDistance = 0;
            this.lci_Ok.TextVisible = false;
            // 
            // lci_Cancel
            // 
            this.lci_Cancel.Control = this.Btn_Cancel;
            this.lci_Cancel.CustomizationFormText = StringResources.GetString(5939);
            this.lci_Cancel.Location = new Point(396, 308);
            this.lci_Cancel.MaxSize = new Size(80, 26);
            this.lci_Cancel.MinSize = new Size(80, 26);
            this.lci_Cancel.Name = StringResources.GetString(5939);
            this.lci_Cancel.Size = new Size(80, 26);
            this.lci_Cancel.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lci_Cancel.Text = StringResources.GetString(5939);
            this.lci_Cancel.TextSize = new Size(0, 0);
            this.lci_Cancel.TextToControlDistance = 0;
            this.lci_Cancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new Point(0, 308);
            this.emptySpaceItem1.Name = StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new Size(318, 26);
            this.emptySpaceItem1.Text = StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // lci_BeginPos
            // 
            this.lci_BeginPos.Control = this.Txt_EventRecordBeginPos;
            this.lci_BeginPos.CustomizationFormText = StringResources.GetString(34915);
            this.lci_BeginPos.Location = new Point(0, 24);
            this.lci_BeginPos.MaxSize = new Size(0, 24);
            this.lci_BeginPos.MinSize = new Size(239, 24);
            this.lci_BeginPos.Name = StringResources.GetString(5784);
            this.lci_BeginPos.Size = new Size(243, 24);
            this.lci_BeginPos.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lci_BeginPos.Text = StringResources.GetString(34915);
            this.lci_BeginPos.TextSize = new Size(80, 13);
            // 
            // lci_Duration
            // 
            this.lci_Duration.Control = this.Txt_EventRecordDuration;
            this.lci_Duration.CustomizationFormText = StringResources.GetString(34942);
            this.lci_Duration.Location = new Point(243, 24);
            this.lci_Duration.MaxSize = new Size(0, 24);
            this.lci_Duration.MinSize = new Size(229, 24);
            this.lci_Duration.Name = StringResources.GetString(5589);
            this.lci_Duration.Size = new Size(233, 24);
            this.lci_Duration.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lci_Duration.Text = StringResources.GetString(34942);
            this.lci_Duration.TextSize = new Size(80, 13);
            // 
            // lci_Enable
            // 
            this.lci_Enable.Control = this.Chk_EventRecordEnable;
            this.lci_Enable.CustomizationFormText = StringResources.GetString(6092);
            this.lci_Enable.Location = new Point(0, 0);
            this.lci_Enable.Name = StringResources.GetString(6092);
            this.lci_Enable.Size = new Size(86, 24);
            this.lci_Enable.Text = StringResources.GetString(6092);
            this.lci_Enable.TextSize = new Size(0, 0);
            this.lci_Enable.TextToControlDistance = 0;
            this.lci_Enable.TextVisible = false;
            // 
            // lci_PolygonGuides
            // 
            this.lci_PolygonGuides.Control = this.CmbPolygonGuides;
            this.lci_PolygonGuides.CustomizationFormText = StringResources.GetString(134021);
            this.lci_PolygonGuides.Location = new Point(0, 284);
            this.lci_PolygonGuides.Name = StringResources.GetString(6175);
            this.lci_PolygonGuides.Size = new Size(476, 24);
            this.lci_PolygonGuides.Text = StringResources.GetString(134021);
            this.lci_PolygonGuides.TextSize = new Size(80, 13);
            // 
            // lci_Trigger
            // 
            this.lci_Trigger.Control = this.CmbTrigger;
            this.lci_Trigger.CustomizationFormText = StringResources.GetString(36020);
            this.lci_Trigger.Location = new Point(86, 0);
            this.lci_Trigger.Name = StringResources.GetString(35039);
            this.lci_Trigger.Size = new Size(390, 24);
            this.lci_Trigger.Text = StringResources.GetString(36020);
            this.lci_Trigger.TextSize = new Size(80, 13);
            // 
            // lci_Shape
            // 
            this.lci_Shape.Control = this.cmb_Shape;
            this.lci_Shape.CustomizationFormText = StringResources.GetString(67274);
            this.lci_Shape.Location = new Point(0, 48);
            this.lci_Shape.Name = StringResources.GetString(35526);
            this.lci_Shape.Size = new Size(476, 24);
            this.lci_Shape.Text = StringResources.GetString(67274);
            this.lci_Shape.TextSize = new Size(80, 13);
            // 
            // Frm_EventClipRegion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(496, 354);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(134056);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(134095);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.cmb_Shape.Properties)).EndInit();
            ((ISupportInitialize)(this.CmbTrigger.Properties)).EndInit();
            ((ISupportInitialize)(this.CmbPolygonGuides.Properties)).EndInit();
            ((ISupportInitialize)(this.Chk_EventRecordEnable.Properties)).EndInit();
            ((ISupportInitialize)(this.Txt_EventRecordBeginPos.Properties)).EndInit();
            ((ISupportInitialize)(this.Txt_EventRecordDuration.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.lci_Easing)).EndInit();
            ((ISupportInitialize)(this.lci_Ok)).EndInit();
            ((ISupportInitialize)(this.lci_Cancel)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.lci_BeginPos)).EndInit();
            ((ISupportInitialize)(this.lci_Duration)).EndInit();
            ((ISupportInitialize)(this.lci_Enable)).EndInit();
            ((ISupportInitialize)(this.lci_PolygonGuides)).EndInit();
            ((ISupportInitialize)(this.lci_Trigger)).EndInit();
            ((ISupportInitialize)(this.lci_Shape)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
