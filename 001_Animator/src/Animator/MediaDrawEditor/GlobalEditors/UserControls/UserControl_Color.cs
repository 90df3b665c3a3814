/*
 * A small editor for a single colour. The colour can be chosen in two ways: with the editor's own
 * drop-down, or with the program's colour dialog, which opens from an extra ellipsis button. The
 * Color property and EnterControl both read and write the ColorEdit directly. The control keeps no
 * copy of the colour, so whatever the editor shows is the value.
 */
namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Edits one colour value of an event.
    /// </summary>
    public class UserControl_Color : XtraUserControl
    {
        private IContainer components;
        private ColorEdit colorEdit;

        public UserControl_Color()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The colour shown in the editor.
        /// </summary>
        public Color Color
        {
            get { return colorEdit.Color; }
            set { colorEdit.Color = value; }
        }

        public void EnterControl(Color color)
        {
            colorEdit.Color = color;
        }

        /// <summary>
        /// The ellipsis button opens the program's colour editor; an empty result keeps the colour.
        /// </summary>
        private void colorEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Combo button is added beside the ellipsis, so this check leaves the drop-down to
            // the ColorEdit itself.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
                return;
            // The dialog is disposed as soon as its result has been read.
            using (Frm_ColorEditor frm = new Frm_ColorEditor())
            {
                Color cl = frm.EnterDialog(colorEdit.Color);
                if (cl != Color.Empty)
                    colorEdit.Color = cl;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.colorEdit = new ColorEdit();
            this.SuspendLayout();
            // 
            // colorEdit
            // 
            this.colorEdit.Dock = DockStyle.Top;
            this.colorEdit.Name = Licensing.StringResources.GetString(34396);
            this.colorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.colorEdit.Size = new Size(240, 20);
            this.colorEdit.TabIndex = 0;
            this.colorEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.colorEdit_ButtonClick);
            // 
            // UserControl_Color
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.colorEdit);
            this.Padding = new Padding(4);
            this.Size = new Size(248, 60);
            this.ResumeLayout(false);
        }
    }
}
