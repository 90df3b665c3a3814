namespace Animator.MediaDrawEditor.UserControls
{
    partial class UCAngleEditor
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = Licensing.StringResources.GetString(129705);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCAngleEditor_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UCAngleEditor_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UCAngleEditor_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UCAngleEditor_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
