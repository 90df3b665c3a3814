/*
 * Edits the easing of an AgeInfo through two drop-down lists, one of EaseCategory names and one of
 * EaseType names. EnterControl must run first: it stores the AgeInfo, fills both lists and selects
 * the entries that match its current values. After that, a change in either list runs ChangeEase,
 * which parses both selected names back into enum values and writes them onto the stored AgeInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using VideoTimeline.FlintSharp.Easing;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
    public class UCActionAge : XtraUserControl
    {
        /// <summary>
        /// The object both lists read from and write to; it stays null until EnterControl runs.
        /// </summary>
        AgeInfo mAge;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private ComboBoxEdit cmbEaseType;
        private ComboBoxEdit cmbEaseCategory;
        private LabelControl labelControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;

        public UCActionAge()
        {
            InitializeComponent();
        }
        
        public void EnterControl(AgeInfo age)
        {
            mAge = age;
            // Setting SelectedIndex below raises SelectedIndexChanged, and this flag keeps
            // ChangeEase from writing back while the second list still holds its old selection.
            mLoading = true;
            cmbEaseCategory.Properties.Items.AddRange(Enum.GetNames(typeof(EaseCategory)));
            cmbEaseType.Properties.Items.AddRange(Enum.GetNames(typeof(EaseType)));
            cmbEaseCategory.SelectedIndex = cmbEaseCategory.Properties.Items.IndexOf(mAge.EaseCategory.ToString());
            cmbEaseType.SelectedIndex = cmbEaseType.Properties.Items.IndexOf(mAge.EaseType.ToString());
            mLoading = false;
        }

        void ChangeEase()
        {
            if (mLoading)
                return;
            // Both values are written on every change, whichever list changed, and parsing ignores
            // case.
            mAge.EaseCategory =(EaseCategory) Enum.Parse(typeof(EaseCategory), cmbEaseCategory.SelectedItem.ToString(),true);
            mAge.EaseType = (EaseType)Enum.Parse(typeof(EaseType), cmbEaseType.SelectedItem.ToString(), true);
        }

        private void cmbEaseCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeEase();
        }

        private void cmbEaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeEase();
        }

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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCActionAge));
            this.layoutControl1 = new LayoutControl();
            this.cmbEaseType = new ComboBoxEdit();
            this.cmbEaseCategory = new ComboBoxEdit();
            this.labelControl1 = new LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.cmbEaseType.Properties)).BeginInit();
            ((ISupportInitialize)(this.cmbEaseCategory.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cmbEaseType);
            this.layoutControl1.Controls.Add(this.cmbEaseCategory);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 207);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
            // 
            // cmbEaseType
            // 
            this.cmbEaseType.Location = new Point(94, 157);
            this.cmbEaseType.Name = Licensing.StringResources.GetString(140697);
            this.cmbEaseType.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cmbEaseType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbEaseType.Size = new Size(153, 20);
            this.cmbEaseType.StyleController = this.layoutControl1;
            this.cmbEaseType.TabIndex = 10;
            this.cmbEaseType.ToolTip = Licensing.StringResources.GetString(140724);
            this.cmbEaseType.SelectedIndexChanged += new EventHandler(this.cmbEaseType_SelectedIndexChanged);
            // 
            // cmbEaseCategory
            // 
            this.cmbEaseCategory.Location = new Point(94, 133);
            this.cmbEaseCategory.Name = Licensing.StringResources.GetString(140892);
            this.cmbEaseCategory.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cmbEaseCategory.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbEaseCategory.Size = new Size(153, 20);
            this.cmbEaseCategory.StyleController = this.layoutControl1;
            this.cmbEaseCategory.TabIndex = 9;
            this.cmbEaseCategory.ToolTip = Licensing.StringResources.GetString(140927);
            this.cmbEaseCategory.SelectedIndexChanged += new EventHandler(this.cmbEaseCategory_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new Point(12, 12);
            this.labelControl1.Name = Licensing.StringResources.GetString(38066);
            this.labelControl1.Size = new Size(235, 117);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = resources.GetString(Licensing.StringResources.GetString(42672));
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(259, 207);
            this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.CustomizationFormText = Licensing.StringResources.GetString(5589);
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = Licensing.StringResources.GetString(5589);
            this.layoutControlItem1.Size = new Size(239, 121);
            this.layoutControlItem1.Text = Licensing.StringResources.GetString(5589);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbEaseCategory;
            this.layoutControlItem2.CustomizationFormText = Licensing.StringResources.GetString(141103);
            this.layoutControlItem2.Location = new Point(0, 121);
            this.layoutControlItem2.Name = Licensing.StringResources.GetString(5716);
            this.layoutControlItem2.Size = new Size(239, 24);
            this.layoutControlItem2.Text = Licensing.StringResources.GetString(141103);
            this.layoutControlItem2.TextSize = new Size(78, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbEaseType;
            this.layoutControlItem3.CustomizationFormText = Licensing.StringResources.GetString(141134);
            this.layoutControlItem3.Location = new Point(0, 145);
            this.layoutControlItem3.Name = Licensing.StringResources.GetString(5939);
            this.layoutControlItem3.Size = new Size(239, 42);
            this.layoutControlItem3.Text = Licensing.StringResources.GetString(141134);
            this.layoutControlItem3.TextSize = new Size(78, 13);
            // 
            // UCActionAge
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = Licensing.StringResources.GetString(141157);
            this.Size = new Size(259, 207);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.cmbEaseType.Properties)).EndInit();
            ((ISupportInitialize)(this.cmbEaseCategory.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
