namespace Animator.MediaDrawEditor.BuildParticles
{
    partial class UCActionTweenPosition
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditEndAreaGuide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditStartAreaGuide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditEndX = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditStartY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditEndY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditStartX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlDescription = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStartX = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStartY = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAreaGuideStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEndY = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEndX = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAreaGuideEnd = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEndAreaGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStartAreaGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEndX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStartY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEndY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStartX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAreaGuideStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAreaGuideEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEditEndAreaGuide);
            this.layoutControl1.Controls.Add(this.comboBoxEditStartAreaGuide);
            this.layoutControl1.Controls.Add(this.spinEditEndX);
            this.layoutControl1.Controls.Add(this.spinEditStartY);
            this.layoutControl1.Controls.Add(this.spinEditEndY);
            this.layoutControl1.Controls.Add(this.spinEditStartX);
            this.layoutControl1.Controls.Add(this.labelControlDescription);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(293, 246);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditEndAreaGuide
            // 
            this.comboBoxEditEndAreaGuide.Location = new System.Drawing.Point(103, 175);
            this.comboBoxEditEndAreaGuide.Name = "comboBoxEditEndAreaGuide";
            this.comboBoxEditEndAreaGuide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.comboBoxEditEndAreaGuide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditEndAreaGuide.Size = new System.Drawing.Size(178, 20);
            this.comboBoxEditEndAreaGuide.StyleController = this.layoutControl1;
            this.comboBoxEditEndAreaGuide.TabIndex = 13;
            this.comboBoxEditEndAreaGuide.ToolTip = "Areaguide που λειτουργεί ως προορισμός";
            this.comboBoxEditEndAreaGuide.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEndAreaGuide_SelectedIndexChanged);
            this.comboBoxEditEndAreaGuide.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBoxEditEndAreaGuide_ButtonClick);
            // 
            // comboBoxEditStartAreaGuide
            // 
            this.comboBoxEditStartAreaGuide.Location = new System.Drawing.Point(103, 103);
            this.comboBoxEditStartAreaGuide.Name = "comboBoxEditStartAreaGuide";
            this.comboBoxEditStartAreaGuide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.comboBoxEditStartAreaGuide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditStartAreaGuide.Size = new System.Drawing.Size(178, 20);
            this.comboBoxEditStartAreaGuide.StyleController = this.layoutControl1;
            this.comboBoxEditStartAreaGuide.TabIndex = 10;
            this.comboBoxEditStartAreaGuide.ToolTip = "Areaguide που λειτουργεί ως αφετηρία";
            this.comboBoxEditStartAreaGuide.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditStartAreaGuide_SelectedIndexChanged);
            this.comboBoxEditStartAreaGuide.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBoxEditStartAreaGuide_ButtonClick);
            // 
            // spinEditEndX
            // 
            this.spinEditEndX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditEndX.Location = new System.Drawing.Point(103, 127);
            this.spinEditEndX.Name = "spinEditEndY";
            this.spinEditEndX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditEndX.Size = new System.Drawing.Size(178, 20);
            this.spinEditEndX.StyleController = this.layoutControl1;
            this.spinEditEndX.TabIndex = 12;
            this.spinEditEndX.ToolTip = "Τιμή κωδικοποιητικής λειτουργίας η οποία θα κατευθύνει το στοιχείο προς την τελια" +
                "ία θέση";
            this.spinEditEndX.EditValueChanged += new System.EventHandler(this.spinEditEndXY_EditValueChanged);
            // 
            // spinEditStartY
            // 
            this.spinEditStartY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditStartY.Location = new System.Drawing.Point(103, 79);
            this.spinEditStartY.Name = "spinEditEndX";
            this.spinEditStartY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditStartY.Size = new System.Drawing.Size(178, 20);
            this.spinEditStartY.StyleController = this.layoutControl1;
            this.spinEditStartY.TabIndex = 9;
            this.spinEditStartY.ToolTip = "Τιμή κωδικοποιητικής λειτουργίας η οποία θα κατευθύνει το στοιχείο προς την τελια" +
                "ία θέση";
            this.spinEditStartY.EditValueChanged += new System.EventHandler(this.spinEditStartXY_EditValueChanged);
            // 
            // spinEditEndY
            // 
            this.spinEditEndY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditEndY.Location = new System.Drawing.Point(103, 151);
            this.spinEditEndY.Name = "spinEditStartY";
            this.spinEditEndY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditEndY.Size = new System.Drawing.Size(178, 20);
            this.spinEditEndY.StyleController = this.layoutControl1;
            this.spinEditEndY.TabIndex = 11;
            this.spinEditEndY.ToolTip = "Τιμή κωδικοποιητικής λειτουργίας η οποία θα κατευθύνει το στοιχείο προς την αφετ" +
                "ηρία θέση";
            this.spinEditEndY.EditValueChanged += new System.EventHandler(this.spinEditEndXY_EditValueChanged);
            // 
            // spinEditStartX
            // 
            this.spinEditStartX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditStartX.Location = new System.Drawing.Point(103, 55);
            this.spinEditStartX.Name = "spinEditStartX";
            this.spinEditStartX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditStartX.Size = new System.Drawing.Size(178, 20);
            this.spinEditStartX.StyleController = this.layoutControl1;
            this.spinEditStartX.TabIndex = 8;
            this.spinEditStartX.ToolTip = "Τιμή κωδικοποιητικής λειτουργίας η οποία θα κατευθύνει το στοιχείο προς την αφετ" +
                "ηρία θέση";
            this.spinEditStartX.EditValueChanged += new System.EventHandler(this.spinEditStartXY_EditValueChanged);
            // 
            // labelControlDescription
            // 
            this.labelControlDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlDescription.Location = new System.Drawing.Point(12, 12);
            this.labelControlDescription.Name = "labelControlCellName";
            this.labelControlDescription.Size = new System.Drawing.Size(269, 39);
            this.labelControlDescription.StyleController = this.layoutControl1;
            this.labelControlDescription.TabIndex = 7;
            this.labelControlDescription.Text = "Άνβανση ενός στοιχείου από την θέση Α στη θέση Β σε άμεμπτο χρόνο";
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDescription,
            this.layoutControlItemStartX,
            this.layoutControlItemStartY,
            this.layoutControlItemAreaGuideStart,
            this.layoutControlItemEndY,
            this.layoutControlItemEndX,
            this.layoutControlItemAreaGuideEnd});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(293, 246);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // layoutControlItemDescription
            // 
            this.layoutControlItemDescription.Control = this.labelControlDescription;
            this.layoutControlItemDescription.CustomizationFormText = "layoutControlItemAddElements";
            this.layoutControlItemDescription.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDescription.Name = "layoutControlItemAddElements";
            this.layoutControlItemDescription.Size = new System.Drawing.Size(273, 43);
            this.layoutControlItemDescription.Text = "layoutControlItemAddElements";
            this.layoutControlItemDescription.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDescription.TextToControlDistance = 0;
            this.layoutControlItemDescription.TextVisible = false;
            // 
            // layoutControlItemStartX
            // 
            this.layoutControlItemStartX.Control = this.spinEditStartX;
            this.layoutControlItemStartX.CustomizationFormText = "Αφετηρία x";
            this.layoutControlItemStartX.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItemStartX.Name = "layoutControlItemStartX";
            this.layoutControlItemStartX.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItemStartX.Text = "Αφετηρία x:";
            this.layoutControlItemStartX.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItemStartY
            // 
            this.layoutControlItemStartY.Control = this.spinEditStartY;
            this.layoutControlItemStartY.CustomizationFormText = "Αφετηρία y";
            this.layoutControlItemStartY.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItemStartY.Name = "layoutControlItemStartY";
            this.layoutControlItemStartY.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItemStartY.Text = "Αφετηρία y:";
            this.layoutControlItemStartY.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItemAreaGuideStart
            // 
            this.layoutControlItemAreaGuideStart.Control = this.comboBoxEditStartAreaGuide;
            this.layoutControlItemAreaGuideStart.CustomizationFormText = "layoutControlItemEndX";
            this.layoutControlItemAreaGuideStart.Location = new System.Drawing.Point(0, 91);
            this.layoutControlItemAreaGuideStart.Name = "layoutControlItemEndX";
            this.layoutControlItemAreaGuideStart.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItemAreaGuideStart.Text = "Areaguide Αφετηρίας";
            this.layoutControlItemAreaGuideStart.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItemEndY
            // 
            this.layoutControlItemEndY.Control = this.spinEditEndY;
            this.layoutControlItemEndY.CustomizationFormText = "layoutControlItemEndY";
            this.layoutControlItemEndY.Location = new System.Drawing.Point(0, 139);
            this.layoutControlItemEndY.Name = "layoutControlItemEndY";
            this.layoutControlItemEndY.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItemEndY.Text = "Προορισμός y:";
            this.layoutControlItemEndY.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItemEndX
            // 
            this.layoutControlItemEndX.Control = this.spinEditEndX;
            this.layoutControlItemEndX.CustomizationFormText = "Προορισμός y:";
            this.layoutControlItemEndX.Location = new System.Drawing.Point(0, 115);
            this.layoutControlItemEndX.Name = "itemForMacroScript";
            this.layoutControlItemEndX.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItemEndX.Text = "Προορισμός x:";
            this.layoutControlItemEndX.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItemAreaGuideEnd
            // 
            this.layoutControlItemAreaGuideEnd.Control = this.comboBoxEditEndAreaGuide;
            this.layoutControlItemAreaGuideEnd.CustomizationFormText = "Areaguide Προορισμού";
            this.layoutControlItemAreaGuideEnd.Location = new System.Drawing.Point(0, 163);
            this.layoutControlItemAreaGuideEnd.Name = "layoutControlItemAreaGuideEnd";
            this.layoutControlItemAreaGuideEnd.Size = new System.Drawing.Size(273, 63);
            this.layoutControlItemAreaGuideEnd.Text = "Areaguide Προορισμού";
            this.layoutControlItemAreaGuideEnd.TextSize = new System.Drawing.Size(87, 13);
            // 
            // UCActionTweenPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionTweenPosition";
            this.Size = new System.Drawing.Size(293, 246);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEndAreaGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStartAreaGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEndX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStartY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEndY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStartX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAreaGuideStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAreaGuideEnd)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEndAreaGuide;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStartAreaGuide;
        private DevExpress.XtraEditors.SpinEdit spinEditEndX;
        private DevExpress.XtraEditors.SpinEdit spinEditStartY;
        private DevExpress.XtraEditors.SpinEdit spinEditEndY;
        private DevExpress.XtraEditors.SpinEdit spinEditStartX;
        private DevExpress.XtraEditors.LabelControl labelControlDescription;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartX;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartY;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAreaGuideStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndY;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndX;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAreaGuideEnd;
    }
}
