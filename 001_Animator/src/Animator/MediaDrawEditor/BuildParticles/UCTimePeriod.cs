/*
 * A WinForms user control for editing a TimePeriodInfo object in place: its particle count,
 * duration, ease category and ease type. EnterControl binds the object and fills the editors while
 * mLoading is set. After that, every editor change event calls SaveControl, which writes the
 * editors' current values back into the bound object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Animator.MediaDrawEditor.BuildParticles
{
    using Licensing;
    using VideoTimeline.FlintSharp.Easing;
    using VideoTimeline.MediaDraw.CustomParticles;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;

    public class UCTimePeriod : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The object being edited. It stays null until EnterControl runs, and SaveControl does
        /// nothing while it is null.
        /// </summary>
        private TimePeriodInfo mTimePeriod = null;
        /// <summary>
        /// Set while EnterControl assigns editor values, so that the change events those
        /// assignments raise do not write half-loaded state back.
        /// </summary>
        private bool mLoading = false;

        private IContainer components = null;
        private LayoutControl mpLayoutControl;
        private LayoutControlGroup mpLayoutControlGroup;
        private SpinEdit mpSpiCountParicles;
        private LayoutControlItem mpLciCountParticles;
        private LabelControl mpLblDescription;
        private LayoutControlItem mpLciDescription;
        private ComboBoxEdit mpCbeEaseType;
        private ComboBoxEdit mpCbeEaseCategory;
        private SpinEdit mpSpiDuration;
        private LayoutControlItem mpLciDuration;
        private LayoutControlItem mpLciEaseCategory;
        private LayoutControlItem mpLciEaseType;

        public UCTimePeriod()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any edit is saved, because it binds the target object. The combo items
        /// are appended here, not set in the designer.
        /// </summary>
        public void EnterControl(TimePeriodInfo timePeriod)
        {
            mLoading = true;

            mTimePeriod = timePeriod;
            
            mpSpiCountParicles.Value = (decimal)mTimePeriod.NumParticles;
            
            mpSpiDuration.Value = (decimal)mTimePeriod.Duration;

            mpCbeEaseCategory.Properties.Items.AddRange(Enum.GetNames(typeof(EaseCategory)));
            
            mpCbeEaseType.Properties.Items.AddRange(Enum.GetNames(typeof(EaseType)));

            mLoading = false;
        }
        
        /// <summary>
        /// Writes all four editors back whenever any one of them changes. A combo with no selection
        /// leaves its ease field unchanged, and Enum.Parse ignores case.
        /// </summary>
        private void SaveControl()
        {
            if (mLoading || mTimePeriod == null)
                return;

            // Casting a negative decimal to uint throws OverflowException, so the value is clamped at zero.
            mTimePeriod.NumParticles = (uint)Math.Max(0m, mpSpiCountParicles.Value);
            
            mTimePeriod.Duration = (float)mpSpiDuration.Value;
            
            if (mpCbeEaseCategory.SelectedItem != null)
                mTimePeriod.EaseCategory = (EaseCategory)Enum.Parse(typeof(EaseCategory),
                    mpCbeEaseCategory.SelectedItem.ToString(), true);
            
            if (mpCbeEaseType.SelectedItem != null)
                mTimePeriod.EaseType = (EaseType)Enum.Parse(typeof(EaseType),
                    mpCbeEaseType.SelectedItem.ToString(), true);
        }

        /// <summary>
        /// The duration spin and both combos also route EditValueChanged here, so this handler
        /// serves every editor.
        /// </summary>
        private void mpSpiCountParicles_EditValueChanged(object sender, EventArgs e)
        {
            SaveControl();
        }

        private void mpCbeEaseCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveControl();
        }

        private void mpCbeEaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveControl();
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
        /// Names, tooltips and captions come from numbered StringResources lookups rather than
        /// literals.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCTimePeriod));
            this.mpLayoutControl = new LayoutControl();
            this.mpCbeEaseType = new ComboBoxEdit();
            this.mpCbeEaseCategory = new ComboBoxEdit();
            this.mpSpiDuration = new SpinEdit();
            this.mpLblDescription = new LabelControl();
            this.mpSpiCountParicles = new SpinEdit();
            this.mpLayoutControlGroup = new LayoutControlGroup();
            this.mpLciCountParticles = new LayoutControlItem();
            this.mpLciDescription = new LayoutControlItem();
            this.mpLciDuration = new LayoutControlItem();
            this.mpLciEaseCategory = new LayoutControlItem();
            this.mpLciEaseType = new LayoutControlItem();
            ((ISupportInitialize)(this.mpLayoutControl)).BeginInit();
            this.mpLayoutControl.SuspendLayout();
            ((ISupportInitialize)(this.mpCbeEaseType.Properties)).BeginInit();
            ((ISupportInitialize)(this.mpCbeEaseCategory.Properties)).BeginInit();
            ((ISupportInitialize)(this.mpSpiDuration.Properties)).BeginInit();
            ((ISupportInitialize)(this.mpSpiCountParicles.Properties)).BeginInit();
            ((ISupportInitialize)(this.mpLayoutControlGroup)).BeginInit();
            ((ISupportInitialize)(this.mpLciCountParticles)).BeginInit();
            ((ISupportInitialize)(this.mpLciDescription)).BeginInit();
            ((ISupportInitialize)(this.mpLciDuration)).BeginInit();
            ((ISupportInitialize)(this.mpLciEaseCategory)).BeginInit();
            ((ISupportInitialize)(this.mpLciEaseType)).BeginInit();
            this.SuspendLayout();
            // 
            // mpLayoutControl
            // 
            this.mpLayoutControl.Controls.Add(this.mpCbeEaseType);
            this.mpLayoutControl.Controls.Add(this.mpCbeEaseCategory);
            this.mpLayoutControl.Controls.Add(this.mpSpiDuration);
            this.mpLayoutControl.Controls.Add(this.mpLblDescription);
            this.mpLayoutControl.Controls.Add(this.mpSpiCountParicles);
            this.mpLayoutControl.Dock = DockStyle.Fill;
            this.mpLayoutControl.Location = new Point(0, 0);
            this.mpLayoutControl.Name = StringResources.GetString(5077);
            this.mpLayoutControl.Root = this.mpLayoutControlGroup;
            this.mpLayoutControl.Size = new Size(241, 217);
            this.mpLayoutControl.TabIndex = 0;
            this.mpLayoutControl.Text = StringResources.GetString(5077);
            // 
            // mpCbeEaseType
            // 
            this.mpCbeEaseType.Location = new Point(94, 166);
            this.mpCbeEaseType.Name = StringResources.GetString(140697);
            this.mpCbeEaseType.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.mpCbeEaseType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.mpCbeEaseType.Size = new Size(135, 20);
            this.mpCbeEaseType.StyleController = this.mpLayoutControl;
            this.mpCbeEaseType.TabIndex = 10;
            this.mpCbeEaseType.ToolTip = StringResources.GetString(145837);
            this.mpCbeEaseType.SelectedIndexChanged += new EventHandler(this.mpCbeEaseType_SelectedIndexChanged);
            this.mpCbeEaseType.EditValueChanged += new EventHandler(this.mpSpiCountParicles_EditValueChanged);
            // 
            // mpCbeEaseCategory
            // 
            this.mpCbeEaseCategory.Location = new Point(94, 142);
            this.mpCbeEaseCategory.Name = StringResources.GetString(140892);
            this.mpCbeEaseCategory.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.mpCbeEaseCategory.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.mpCbeEaseCategory.Size = new Size(135, 20);
            this.mpCbeEaseCategory.StyleController = this.mpLayoutControl;
            this.mpCbeEaseCategory.TabIndex = 9;
            this.mpCbeEaseCategory.ToolTip = StringResources.GetString(146009);
            this.mpCbeEaseCategory.SelectedIndexChanged += new EventHandler(this.mpCbeEaseCategory_SelectedIndexChanged);
            this.mpCbeEaseCategory.EditValueChanged += new EventHandler(this.mpSpiCountParicles_EditValueChanged);
            // 
            // mpSpiDuration
            // 
            this.mpSpiDuration.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mpSpiDuration.Location = new Point(94, 118);
            this.mpSpiDuration.Name = StringResources.GetString(37928);
            this.mpSpiDuration.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.mpSpiDuration.Size = new Size(135, 20);
            this.mpSpiDuration.StyleController = this.mpLayoutControl;
            this.mpSpiDuration.TabIndex = 8;
            this.mpSpiDuration.ToolTip = StringResources.GetString(146189);
            this.mpSpiDuration.EditValueChanged += new EventHandler(this.mpSpiCountParicles_EditValueChanged);
            // 
            // mpLblDescription
            // 
            this.mpLblDescription.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.mpLblDescription.Location = new Point(12, 12);
            this.mpLblDescription.Name = StringResources.GetString(38066);
            this.mpLblDescription.Size = new Size(217, 78);
            this.mpLblDescription.StyleController = this.mpLayoutControl;
            this.mpLblDescription.TabIndex = 7;
            this.mpLblDescription.Text = resources.GetString(StringResources.GetString(42672));
            // 
            // mpSpiCountParicles
            // 
            this.mpSpiCountParicles.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.mpSpiCountParicles.Location = new Point(94, 94);
            this.mpSpiCountParicles.Name = StringResources.GetString(38349);
            this.mpSpiCountParicles.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.mpSpiCountParicles.Properties.IsFloatValue = false;
            this.mpSpiCountParicles.Properties.Mask.EditMask = StringResources.GetString(5430);
            this.mpSpiCountParicles.Size = new Size(135, 20);
            this.mpSpiCountParicles.StyleController = this.mpLayoutControl;
            this.mpSpiCountParicles.TabIndex = 4;
            this.mpSpiCountParicles.ToolTip = StringResources.GetString(146397);
            this.mpSpiCountParicles.EditValueChanged += new EventHandler(this.mpSpiCountParicles_EditValueChanged);
            // 
            // mpLayoutControlGroup
            // 
            this.mpLayoutControlGroup.CustomizationFormText = StringResources.GetString(5494);
            this.mpLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mpLayoutControlGroup.GroupBordersVisible = false;
            this.mpLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
                this.mpLciCountParticles,
                this.mpLciDescription,
                this.mpLciDuration,
                this.mpLciEaseCategory,
                this.mpLciEaseType});
            this.mpLayoutControlGroup.Location = new Point(0, 0);
            this.mpLayoutControlGroup.Name = StringResources.GetString(5494);
            this.mpLayoutControlGroup.Size = new Size(241, 217);
            this.mpLayoutControlGroup.Text = StringResources.GetString(5494);
            this.mpLayoutControlGroup.TextVisible = false;
            // 
            // mpLciCountParticles
            // 
            this.mpLciCountParticles.Control = this.mpSpiCountParicles;
            this.mpLciCountParticles.CustomizationFormText = StringResources.GetString(146547);
            this.mpLciCountParticles.Location = new Point(0, 82);
            this.mpLciCountParticles.Name = StringResources.GetString(5784);
            this.mpLciCountParticles.Size = new Size(221, 24);
            this.mpLciCountParticles.Text = StringResources.GetString(146547);
            this.mpLciCountParticles.TextSize = new Size(78, 13);
            // 
            // mpLciDescription
            // 
            this.mpLciDescription.Control = this.mpLblDescription;
            this.mpLciDescription.CustomizationFormText = StringResources.GetString(5589);
            this.mpLciDescription.Location = new Point(0, 0);
            this.mpLciDescription.Name = StringResources.GetString(5589);
            this.mpLciDescription.Size = new Size(221, 82);
            this.mpLciDescription.Text = StringResources.GetString(5589);
            this.mpLciDescription.TextSize = new Size(0, 0);
            this.mpLciDescription.TextToControlDistance = 0;
            this.mpLciDescription.TextVisible = false;
            // 
            // mpLciDuration
            // 
            this.mpLciDuration.Control = this.mpSpiDuration;
            this.mpLciDuration.CustomizationFormText = StringResources.GetString(127273);
            this.mpLciDuration.Location = new Point(0, 106);
            this.mpLciDuration.Name = StringResources.GetString(5679);
            this.mpLciDuration.Size = new Size(221, 24);
            this.mpLciDuration.Text = StringResources.GetString(127273);
            this.mpLciDuration.TextSize = new Size(78, 13);
            // 
            // mpLciEaseCategory
            // 
            this.mpLciEaseCategory.Control = this.mpCbeEaseCategory;
            this.mpLciEaseCategory.CustomizationFormText = StringResources.GetString(141103);
            this.mpLciEaseCategory.Location = new Point(0, 130);
            this.mpLciEaseCategory.Name = StringResources.GetString(5716);
            this.mpLciEaseCategory.Size = new Size(221, 24);
            this.mpLciEaseCategory.Text = StringResources.GetString(141103);
            this.mpLciEaseCategory.TextSize = new Size(78, 13);
            // 
            // mpLciEaseType
            // 
            this.mpLciEaseType.Control = this.mpCbeEaseType;
            this.mpLciEaseType.CustomizationFormText = StringResources.GetString(141134);
            this.mpLciEaseType.Location = new Point(0, 154);
            this.mpLciEaseType.Name = StringResources.GetString(5939);
            this.mpLciEaseType.Size = new Size(221, 43);
            this.mpLciEaseType.Text = StringResources.GetString(141134);
            this.mpLciEaseType.TextSize = new Size(78, 13);
            // 
            // UCTimePeriod
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mpLayoutControl);
            this.Name = StringResources.GetString(146580);
            this.Size = new Size(241, 217);
            ((ISupportInitialize)(this.mpLayoutControl)).EndInit();
            this.mpLayoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.mpCbeEaseType.Properties)).EndInit();
            ((ISupportInitialize)(this.mpCbeEaseCategory.Properties)).EndInit();
            ((ISupportInitialize)(this.mpSpiDuration.Properties)).EndInit();
            ((ISupportInitialize)(this.mpSpiCountParicles.Properties)).EndInit();
            ((ISupportInitialize)(this.mpLayoutControlGroup)).EndInit();
            ((ISupportInitialize)(this.mpLciCountParticles)).EndInit();
            ((ISupportInitialize)(this.mpLciDescription)).EndInit();
            ((ISupportInitialize)(this.mpLciDuration)).EndInit();
            ((ISupportInitialize)(this.mpLciEaseCategory)).EndInit();
            ((ISupportInitialize)(this.mpLciEaseType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
