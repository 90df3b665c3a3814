/*
 * Edits an EventTypewriterText in place through a modal dialog. EnterDialog copies the event's
 * trigger, shape name, enabled flag, delay, duration and easing into the controls, shows the form,
 * and writes the values back only if the user closes it with OK. The trigger combo stays disabled.
 * The shape-name combo is enabled only when the loaded trigger index is above zero. The grid
 * preference is turned off while the dialog is open and restored afterwards.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lorbefen.MediaGis.Core;
using DevExpress.Utils;
using VideoTimeline.MediaDraw.EventsDef;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using Licensing;
using Animator.MediaDrawEditor.GlobalEditors.UserControls;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    public class Frm_EventTypewriterText : XtraForm
    {
        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton btnCancel;
        private UserControl_Easing m_uCtrlEasing;
        private SimpleButton btnOk;
        private TextEdit m_beDelay;
        private TextEdit m_beDuration;
        private LayoutControlItem layoutItemDelay;
        private LayoutControlItem layoutItemDuration;
        private LayoutControlItem layoutItemEasing;
        private LayoutControlItem layoutItemOk;
        private LayoutControlItem layoutItemCancel;
        private EmptySpaceItem emptySpaceItem1;
        private CheckEdit m_checkEnabled;
        private LayoutControlItem layoutItemEnabled;
        private ComboBoxEdit m_comboEventTrigger;
        private LayoutControlItem layoutItemTrigger;
        private ComboBoxEdit m_comboShapeName;
        private LayoutControlItem layoutItemShapeName;

        public Frm_EventTypewriterText()
        {
            InitializeComponent();
        }

        public DialogResult EnterDialog(
            EventTypewriterText etwt            
            )
        {
           
            m_comboShapeName.Enabled = false;
            if (!string.IsNullOrEmpty(etwt.ShapeName))
            {
                m_comboShapeName.Properties.Items.Add(etwt.ShapeName);
                m_comboShapeName.SelectedItem = etwt.ShapeName;
            }

            //Fill Combo for Event Trigger  
            this.m_comboEventTrigger.Properties.Items.AddRange(Enum.GetNames(typeof(EventTrigger)));
            // Enum.GetNames lists names by underlying value, so this index matches the trigger
            // only while the values run 0, 1, 2 with no gaps.
            this.m_comboEventTrigger.SelectedIndex = (byte)(etwt).Trigger;
            this.m_comboEventTrigger.Enabled = false;
                    
            this.m_checkEnabled.Checked = etwt.Enabled;
            m_beDelay.EditValue = etwt.Delay;
            m_beDuration.EditValue = etwt.Duration;

            bool gridState = Globals.Preferences.GridInfo.ShowGrid;
            Globals.Preferences.GridInfo.ShowGrid = false;
              
            this.m_uCtrlEasing.EnterControl(etwt);


            // Applies the shape-combo rule for the loaded trigger. For example, index 0 leaves the
            // shape combo disabled and index 2 enables it.
            combo_SelectedIndexChanged(this.m_comboEventTrigger, EventArgs.Empty);

            DialogResult dr = this.ShowDialog();
            Globals.Preferences.GridInfo.ShowGrid = gridState;
            if ((dr == DialogResult.OK))
            {
                //General Tab
                etwt.Enabled = this.m_checkEnabled.Checked;
                // A cleared numeric field has a null EditValue, which Convert.ToInt32 turns into
                // 0.
                etwt.Delay = Convert.ToInt32(m_beDelay.EditValue);
                etwt.Duration = Convert.ToInt32(m_beDuration.EditValue);
                etwt.EasingFunction = this.m_uCtrlEasing.SelectedEasing;
                etwt.Trigger = (EventTrigger)this.m_comboEventTrigger.SelectedIndex;              
                // If the selection was cleared, Convert.ToString(null) stores an empty string, not
                // null.
                etwt.ShapeName = Convert.ToString(m_comboShapeName.SelectedItem);
                
                
            }

            return dr;
        }
             
        private void m_comboShapeName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete button clears the selection. Typing is off, so the only other choice
            // is the single loaded name.
            if ((e.Button.Kind == ButtonPredefines.Delete))
            {
                m_comboShapeName.EditValue = null;
            }
        }

        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_comboShapeName.Enabled = this.m_comboEventTrigger.SelectedIndex > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Names and captions come from StringResources by number. The handlers wired here make the
        /// trigger selection in EnterDialog raise combo_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_EventTypewriterText));
            this.layoutControl1 = new LayoutControl();
            this.m_comboShapeName = new ComboBoxEdit();
            this.m_comboEventTrigger = new ComboBoxEdit();
            this.m_checkEnabled = new CheckEdit();
            this.btnCancel = new SimpleButton();
            this.m_uCtrlEasing = new UserControl_Easing();
            this.btnOk = new SimpleButton();
            this.m_beDelay = new TextEdit();
            this.m_beDuration = new TextEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutItemDelay = new LayoutControlItem();
            this.layoutItemDuration = new LayoutControlItem();
            this.layoutItemEasing = new LayoutControlItem();
            this.layoutItemOk = new LayoutControlItem();
            this.layoutItemCancel = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutItemEnabled = new LayoutControlItem();
            this.layoutItemTrigger = new LayoutControlItem();
            this.layoutItemShapeName = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.m_comboShapeName.Properties)).BeginInit();
            ((ISupportInitialize)(this.m_comboEventTrigger.Properties)).BeginInit();
            ((ISupportInitialize)(this.m_checkEnabled.Properties)).BeginInit();
            ((ISupportInitialize)(this.m_beDelay.Properties)).BeginInit();
            ((ISupportInitialize)(this.m_beDuration.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutItemDelay)).BeginInit();
            ((ISupportInitialize)(this.layoutItemDuration)).BeginInit();
            ((ISupportInitialize)(this.layoutItemEasing)).BeginInit();
            ((ISupportInitialize)(this.layoutItemOk)).BeginInit();
            ((ISupportInitialize)(this.layoutItemCancel)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutItemEnabled)).BeginInit();
            ((ISupportInitialize)(this.layoutItemTrigger)).BeginInit();
            ((ISupportInitialize)(this.layoutItemShapeName)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.m_comboShapeName);
            this.layoutControl1.Controls.Add(this.m_comboEventTrigger);
            this.layoutControl1.Controls.Add(this.m_checkEnabled);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.m_uCtrlEasing);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.m_beDelay);
            this.layoutControl1.Controls.Add(this.m_beDuration);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(337, 314, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(475, 332);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // m_comboShapeName
            // 
            this.m_comboShapeName.Location = new Point(88, 60);
            this.m_comboShapeName.Name = StringResources.GetString(34092);
            this.m_comboShapeName.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject1, StringResources.GetString(34125), null, null, true)});
            this.m_comboShapeName.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.m_comboShapeName.Size = new Size(375, 20);
            this.m_comboShapeName.StyleController = this.layoutControl1;
            this.m_comboShapeName.TabIndex = 50;
            this.m_comboShapeName.ButtonClick += new ButtonPressedEventHandler(this.m_comboShapeName_ButtonClick);
            // 
            // m_comboEventTrigger
            // 
            this.m_comboEventTrigger.Location = new Point(171, 12);
            this.m_comboEventTrigger.Name = StringResources.GetString(34154);
            this.m_comboEventTrigger.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.m_comboEventTrigger.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.m_comboEventTrigger.Size = new Size(292, 20);
            this.m_comboEventTrigger.StyleController = this.layoutControl1;
            this.m_comboEventTrigger.TabIndex = 55;
            this.m_comboEventTrigger.SelectedIndexChanged += new EventHandler(this.combo_SelectedIndexChanged);
            // 
            // m_checkEnabled
            // 
            this.m_checkEnabled.Location = new Point(12, 12);
            this.m_checkEnabled.Name = StringResources.GetString(34396);
            this.m_checkEnabled.Properties.Caption = StringResources.GetString(34429);
            this.m_checkEnabled.Size = new Size(79, 19);
            this.m_checkEnabled.StyleController = this.layoutControl1;
            this.m_checkEnabled.TabIndex = 52;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(375, 298);
            this.btnCancel.Name = StringResources.GetString(6344);
            this.btnCancel.Size = new Size(88, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = StringResources.GetString(6363);
            // 
            // m_uCtrlEasing
            // 
            this.m_uCtrlEasing.Location = new Point(12, 84);
            this.m_uCtrlEasing.Name = StringResources.GetString(34870);
            this.m_uCtrlEasing.Size = new Size(451, 210);
            this.m_uCtrlEasing.TabIndex = 20;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(289, 298);
            this.btnOk.Name = StringResources.GetString(6376);
            this.btnOk.Size = new Size(82, 22);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = StringResources.GetString(6387);
            // 
            // m_beDelay
            // 
            this.m_beDelay.Location = new Point(88, 36);
            this.m_beDelay.Name = StringResources.GetString(6294);
            this.m_beDelay.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.m_beDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.m_beDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.m_beDelay.Size = new Size(131, 20);
            this.m_beDelay.StyleController = this.layoutControl1;
            this.m_beDelay.TabIndex = 16;
            // 
            // m_beDuration
            // 
            this.m_beDuration.Location = new Point(299, 36);
            this.m_beDuration.Name = StringResources.GetString(34851);
            this.m_beDuration.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.m_beDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.m_beDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.m_beDuration.Size = new Size(164, 20);
            this.m_beDuration.StyleController = this.layoutControl1;
            this.m_beDuration.TabIndex = 17;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutItemDelay,
                this.layoutItemDuration,
                this.layoutItemEasing,
                this.layoutItemOk,
                this.layoutItemCancel,
                this.emptySpaceItem1,
                this.layoutItemEnabled,
                this.layoutItemTrigger,
                this.layoutItemShapeName});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new Size(475, 332);
            this.layoutControlGroup1.Text = StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutItemDelay
            // 
            this.layoutItemDelay.Control = this.m_beDelay;
            this.layoutItemDelay.CustomizationFormText = StringResources.GetString(34915);
            this.layoutItemDelay.Location = new Point(0, 24);
            this.layoutItemDelay.Name = StringResources.GetString(5784);
            this.layoutItemDelay.Size = new Size(211, 24);
            this.layoutItemDelay.Text = StringResources.GetString(34915);
            this.layoutItemDelay.TextSize = new Size(72, 13);
            // 
            // layoutItemDuration
            // 
            this.layoutItemDuration.Control = this.m_beDuration;
            this.layoutItemDuration.CustomizationFormText = StringResources.GetString(34942);
            this.layoutItemDuration.Location = new Point(211, 24);
            this.layoutItemDuration.Name = StringResources.GetString(5589);
            this.layoutItemDuration.Size = new Size(244, 24);
            this.layoutItemDuration.Text = StringResources.GetString(34942);
            this.layoutItemDuration.TextSize = new Size(72, 13);
            // 
            // layoutItemEasing
            // 
            this.layoutItemEasing.Control = this.m_uCtrlEasing;
            this.layoutItemEasing.CustomizationFormText = StringResources.GetString(6006);
            this.layoutItemEasing.Location = new Point(0, 72);
            this.layoutItemEasing.Name = StringResources.GetString(5679);
            this.layoutItemEasing.Size = new Size(455, 214);
            this.layoutItemEasing.Text = StringResources.GetString(6006);
            this.layoutItemEasing.TextSize = new Size(0, 0);
            this.layoutItemEasing.TextToControlDistance = 0;
            this.layoutItemEasing.TextVisible = false;
            // 
            // layoutItemOk
            // 
            this.layoutItemOk.Control = this.btnOk;
            this.layoutItemOk.CustomizationFormText = StringResources.GetString(5716);
            this.layoutItemOk.Location = new Point(277, 286);
            this.layoutItemOk.MaxSize = new Size(86, 26);
            this.layoutItemOk.MinSize = new Size(86, 26);
            this.layoutItemOk.Name = StringResources.GetString(5716);
            this.layoutItemOk.Size = new Size(86, 26);
            this.layoutItemOk.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutItemOk.Text = StringResources.GetString(5716);
            this.layoutItemOk.TextSize = new Size(0, 0);
            this.layoutItemOk.TextToControlDistance = 0;
            this.layoutItemOk.TextVisible = false;
            // 
            // layoutItemCancel
            // 
            this.layoutItemCancel.Control = this.btnCancel;
            this.layoutItemCancel.CustomizationFormText = StringResources.GetString(5939);
            this.layoutItemCancel.Location = new Point(363, 286);
            this.layoutItemCancel.MaxSize = new Size(92, 26);
            this.layoutItemCancel.MinSize = new Size(92, 26);
            this.layoutItemCancel.Name = StringResources.GetString(5939);
            this.layoutItemCancel.Size = new Size(92, 26);
            this.layoutItemCancel.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutItemCancel.Text = StringResources.GetString(5939);
            this.layoutItemCancel.TextSize = new Size(0, 0);
            this.layoutItemCancel.TextToControlDistance = 0;
            this.layoutItemCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new Point(0, 286);
            this.emptySpaceItem1.Name = StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new Size(277, 26);
            this.emptySpaceItem1.Text = StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutItemEnabled
            // 
            this.layoutItemEnabled.Control = this.m_checkEnabled;
            this.layoutItemEnabled.CustomizationFormText = StringResources.GetString(6092);
            this.layoutItemEnabled.Location = new Point(0, 0);
            this.layoutItemEnabled.Name = StringResources.GetString(6092);
            this.layoutItemEnabled.Size = new Size(83, 24);
            this.layoutItemEnabled.Text = StringResources.GetString(6092);
            this.layoutItemEnabled.TextSize = new Size(0, 0);
            this.layoutItemEnabled.TextToControlDistance = 0;
            this.layoutItemEnabled.TextVisible = false;
            // 
            // layoutItemTrigger
            // 
            this.layoutItemTrigger.Control = this.m_comboEventTrigger;
            this.layoutItemTrigger.CustomizationFormText = StringResources.GetString(36020);
            this.layoutItemTrigger.Location = new Point(83, 0);
            this.layoutItemTrigger.Name = StringResources.GetString(6175);
            this.layoutItemTrigger.Size = new Size(372, 24);
            this.layoutItemTrigger.Text = StringResources.GetString(36020);
            this.layoutItemTrigger.TextSize = new Size(72, 13);
            // 
            // layoutItemShapeName
            // 
            this.layoutItemShapeName.Control = this.m_comboShapeName;
            this.layoutItemShapeName.CustomizationFormText = StringResources.GetString(36090);
            this.layoutItemShapeName.Location = new Point(0, 48);
            this.layoutItemShapeName.Name = StringResources.GetString(35039);
            this.layoutItemShapeName.Size = new Size(455, 24);
            this.layoutItemShapeName.Text = StringResources.GetString(36090);
            this.layoutItemShapeName.TextSize = new Size(72, 13);
            // 
            // Frm_EventTypewriterText
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(475, 332);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(177879);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(177926);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.m_comboShapeName.Properties)).EndInit();
            ((ISupportInitialize)(this.m_comboEventTrigger.Properties)).EndInit();
            ((ISupportInitialize)(this.m_checkEnabled.Properties)).EndInit();
            ((ISupportInitialize)(this.m_beDelay.Properties)).EndInit();
            ((ISupportInitialize)(this.m_beDuration.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutItemDelay)).EndInit();
            ((ISupportInitialize)(this.layoutItemDuration)).EndInit();
            ((ISupportInitialize)(this.layoutItemEasing)).EndInit();
            ((ISupportInitialize)(this.layoutItemOk)).EndInit();
            ((ISupportInitialize)(this.layoutItemCancel)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutItemEnabled)).EndInit();
            ((ISupportInitialize)(this.layoutItemTrigger)).EndInit();
            ((ISupportInitialize)(this.layoutItemShapeName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
