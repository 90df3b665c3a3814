/*
 * Edits the start and end alpha of a fade object through two spin editors. EnterControl binds a
 * FadeInfo and copies its values into the editors. After that, a change in either editor writes
 * both editor values back to that object. The isLoading flag is raised only inside EnterControl,
 * and it stops the editors' change events from writing while values are copied in. EnterControl
 * must run before any edit reaches UpdateFade, which uses fadeInfo without a null check.
 */
namespace Animator.MediaDrawEditor.BuildParticles
{
    public class UCActionFade : global::DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public UCActionFade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each Value assignment can raise EditValueChanged, and UpdateFade writes both editors.
        /// Without the flag, the first assignment would overwrite EndAlpha before it is read: with
        /// editors at 0 and 0 and a fade of 0.2 to 0.8, setting the start editor would write
        /// EndAlpha = 0, and the next step would copy 0 instead of 0.8.
        /// </summary>
        public void EnterControl(global::VideoTimeline.MediaDraw.CustomParticles.FadeInfo fade)
        {
            this.fadeInfo = fade;
            this.isLoading = true;
            // The float-to-decimal cast throws OverflowException for a NaN or infinite alpha.
            this.startAlphaSpinEdit.Value = (decimal)this.fadeInfo.StartAlpha;
            this.endAlphaSpinEdit.Value = (decimal)this.fadeInfo.EndAlpha;
            this.isLoading = false;
        }

        /// <summary>
        /// Both values are copied whichever editor changed, so the fade always matches what the two
        /// editors show.
        /// </summary>
        private void UpdateFade()
        {
            if (this.isLoading)
            {
                return;
            }
            this.fadeInfo.StartAlpha = (float)this.startAlphaSpinEdit.Value;
            this.fadeInfo.EndAlpha = (float)this.endAlphaSpinEdit.Value;
        }

        private void startAlphaSpinEdit_EditValueChanged(object sender, global::System.EventArgs e)
        {
            UpdateFade();
        }

        private void endAlphaSpinEdit_EditValueChanged(object sender, global::System.EventArgs e)
        {
            UpdateFade();
        }

        /// <summary> 
        /// Очистить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new global::DevExpress.XtraLayout.LayoutControl();
            this.endAlphaSpinEdit = new global::DevExpress.XtraEditors.SpinEdit();
            this.startAlphaSpinEdit = new global::DevExpress.XtraEditors.SpinEdit();
            this.descriptionLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.descriptionLayoutItem = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.startAlphaLayoutItem = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.endAlphaLayoutItem = new global::DevExpress.XtraLayout.LayoutControlItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.endAlphaSpinEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.startAlphaSpinEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.descriptionLayoutItem)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.startAlphaLayoutItem)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.endAlphaLayoutItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.endAlphaSpinEdit);
            this.layoutControl.Controls.Add(this.startAlphaSpinEdit);
            this.layoutControl.Controls.Add(this.descriptionLabel);
            this.layoutControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControl.Name = global::Licensing.StringResources.GetString(5077);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new global::System.Drawing.Size(296, 117);
            this.layoutControl.TabIndex = 2;
            this.layoutControl.Text = global::Licensing.StringResources.GetString(5077);
            // 
            // endAlphaSpinEdit
            // 
            this.endAlphaSpinEdit.EditValue = new global::System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            this.endAlphaSpinEdit.Location = new global::System.Drawing.Point(146, 79);
            this.endAlphaSpinEdit.Name = global::Licensing.StringResources.GetString(37928);
            this.endAlphaSpinEdit.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.endAlphaSpinEdit.Size = new global::System.Drawing.Size(138, 20);
            this.endAlphaSpinEdit.StyleController = this.layoutControl;
            this.endAlphaSpinEdit.TabIndex = 9;
            this.endAlphaSpinEdit.ToolTip = global::Licensing.StringResources.GetString(57609);
            this.endAlphaSpinEdit.EditValueChanged += new global::System.EventHandler(this.endAlphaSpinEdit_EditValueChanged);
            // 
            // startAlphaSpinEdit
            // 
            this.startAlphaSpinEdit.EditValue = new global::System.Decimal(new int[] {
            0,
            0,
            0,
            0});
            this.startAlphaSpinEdit.Location = new global::System.Drawing.Point(146, 55);
            this.startAlphaSpinEdit.Name = global::Licensing.StringResources.GetString(38349);
            this.startAlphaSpinEdit.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.startAlphaSpinEdit.Size = new global::System.Drawing.Size(138, 20);
            this.startAlphaSpinEdit.StyleController = this.layoutControl;
            this.startAlphaSpinEdit.TabIndex = 8;
            this.startAlphaSpinEdit.ToolTip = global::Licensing.StringResources.GetString(57775);
            this.startAlphaSpinEdit.EditValueChanged += new global::System.EventHandler(this.startAlphaSpinEdit_EditValueChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.descriptionLabel.Location = new global::System.Drawing.Point(12, 12);
            this.descriptionLabel.Name = global::Licensing.StringResources.GetString(38066);
            this.descriptionLabel.Size = new global::System.Drawing.Size(272, 39);
            this.descriptionLabel.StyleController = this.layoutControl;
            this.descriptionLabel.TabIndex = 7;
            this.descriptionLabel.Text = global::Licensing.StringResources.GetString(57947);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = global::Licensing.StringResources.GetString(5494);
            this.layoutControlGroup.EnableIndentsWithoutBorders = global::DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.descriptionLayoutItem,
            this.startAlphaLayoutItem,
            this.endAlphaLayoutItem});
            this.layoutControlGroup.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = global::Licensing.StringResources.GetString(5494);
            this.layoutControlGroup.Size = new global::System.Drawing.Size(296, 117);
            this.layoutControlGroup.Text = global::Licensing.StringResources.GetString(5494);
            this.layoutControlGroup.TextVisible = false;
            // 
            // descriptionLayoutItem
            // 
            this.descriptionLayoutItem.Control = this.descriptionLabel;
            this.descriptionLayoutItem.CustomizationFormText = global::Licensing.StringResources.GetString(5784);
            this.descriptionLayoutItem.Location = new global::System.Drawing.Point(0, 0);
            this.descriptionLayoutItem.Name = global::Licensing.StringResources.GetString(5784);
            this.descriptionLayoutItem.Size = new global::System.Drawing.Size(276, 43);
            this.descriptionLayoutItem.Text = global::Licensing.StringResources.GetString(5784);
            this.descriptionLayoutItem.TextSize = new global::System.Drawing.Size(0, 0);
            this.descriptionLayoutItem.TextToControlDistance = 0;
            this.descriptionLayoutItem.TextVisible = false;
            // 
            // startAlphaLayoutItem
            // 
            this.startAlphaLayoutItem.Control = this.startAlphaSpinEdit;
            this.startAlphaLayoutItem.CustomizationFormText = global::Licensing.StringResources.GetString(20522);
            this.startAlphaLayoutItem.Location = new global::System.Drawing.Point(0, 43);
            this.startAlphaLayoutItem.Name = global::Licensing.StringResources.GetString(5589);
            this.startAlphaLayoutItem.Size = new global::System.Drawing.Size(276, 24);
            this.startAlphaLayoutItem.Text = global::Licensing.StringResources.GetString(58187);
            this.startAlphaLayoutItem.TextSize = new global::System.Drawing.Size(130, 13);
            // 
            // endAlphaLayoutItem
            // 
            this.endAlphaLayoutItem.Control = this.endAlphaSpinEdit;
            this.endAlphaLayoutItem.CustomizationFormText = global::Licensing.StringResources.GetString(20669);
            this.endAlphaLayoutItem.Location = new global::System.Drawing.Point(0, 67);
            this.endAlphaLayoutItem.Name = global::Licensing.StringResources.GetString(5679);
            this.endAlphaLayoutItem.Size = new global::System.Drawing.Size(276, 30);
            this.endAlphaLayoutItem.Text = global::Licensing.StringResources.GetString(58240);
            this.endAlphaLayoutItem.TextSize = new global::System.Drawing.Size(130, 13);
            // 
            // UCActionFade
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = global::Licensing.StringResources.GetString(58289);
            this.Size = new global::System.Drawing.Size(296, 117);
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.endAlphaSpinEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.startAlphaSpinEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.descriptionLayoutItem)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.startAlphaLayoutItem)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.endAlphaLayoutItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private global::VideoTimeline.MediaDraw.CustomParticles.FadeInfo fadeInfo;
        private bool isLoading;
        private global::DevExpress.XtraLayout.LayoutControl layoutControl;
        private global::DevExpress.XtraEditors.SpinEdit endAlphaSpinEdit;
        private global::DevExpress.XtraEditors.SpinEdit startAlphaSpinEdit;
        private global::DevExpress.XtraEditors.LabelControl descriptionLabel;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private global::DevExpress.XtraLayout.LayoutControlItem descriptionLayoutItem;
        private global::DevExpress.XtraLayout.LayoutControlItem startAlphaLayoutItem;
        private global::DevExpress.XtraLayout.LayoutControlItem endAlphaLayoutItem;
    }
}
