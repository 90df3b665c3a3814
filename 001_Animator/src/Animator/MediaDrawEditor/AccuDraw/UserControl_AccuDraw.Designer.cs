namespace Animator.MediaDrawEditor.AccuDraw
{
    partial class UserControl_AccuDraw
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.labelX = new DevExpress.XtraEditors.LabelControl();
            this.labelY = new DevExpress.XtraEditors.LabelControl();
            this.textX = new DevExpress.XtraEditors.TextEdit();
            this.textY = new DevExpress.XtraEditors.TextEdit();
            this.checkLockX = new DevExpress.XtraEditors.CheckEdit();
            this.checkLockY = new DevExpress.XtraEditors.CheckEdit();
            this.SuspendLayout();
            // 
            // labelX
            // 
            this.labelX.Location = new System.Drawing.Point(4, 7);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(30, 13);
            // 
            // labelY
            // 
            this.labelY.Location = new System.Drawing.Point(4, 33);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(30, 13);
            // 
            // textX
            // 
            this.textX.Location = new System.Drawing.Point(40, 4);
            this.textX.Name = "textX";
            this.textX.Size = new System.Drawing.Size(110, 20);
            this.textX.TabIndex = 0;
            this.textX.EditValueChanged += new System.EventHandler(this.OnXChanged);
            // 
            // textY
            // 
            this.textY.Location = new System.Drawing.Point(40, 30);
            this.textY.Name = "textY";
            this.textY.Size = new System.Drawing.Size(110, 20);
            this.textY.TabIndex = 2;
            this.textY.EditValueChanged += new System.EventHandler(this.OnYChanged);
            // 
            // checkLockX
            // 
            this.checkLockX.Location = new System.Drawing.Point(156, 4);
            this.checkLockX.Name = "checkLockX";
            this.checkLockX.Size = new System.Drawing.Size(20, 20);
            this.checkLockX.TabIndex = 1;
            this.checkLockX.CheckedChanged += new System.EventHandler(this.OnLockXChanged);
            // 
            // checkLockY
            // 
            this.checkLockY.Location = new System.Drawing.Point(156, 30);
            this.checkLockY.Name = "checkLockY";
            this.checkLockY.Size = new System.Drawing.Size(20, 20);
            this.checkLockY.TabIndex = 3;
            this.checkLockY.CheckedChanged += new System.EventHandler(this.OnLockYChanged);
            // 
            // UserControl_AccuDraw
            // 
            this.Controls.Add(this.checkLockY);
            this.Controls.Add(this.checkLockX);
            this.Controls.Add(this.textY);
            this.Controls.Add(this.textX);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelX);
            this.Name = "UserControl_AccuDraw";
            this.Size = new System.Drawing.Size(184, 56);
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.LabelControl labelX;
        private DevExpress.XtraEditors.LabelControl labelY;
        private DevExpress.XtraEditors.TextEdit textX;
        private DevExpress.XtraEditors.TextEdit textY;
        private DevExpress.XtraEditors.CheckEdit checkLockX;
        private DevExpress.XtraEditors.CheckEdit checkLockY;
    }
}
