namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Edits the new text a change-property event gives a shape, over several lines. It is read
    /// back as a UserControl_Text.
    /// </summary>
    public class UserControl_ChangeText : UserControl_Text
    {
        private MemoEdit memoEdit;

        public UserControl_ChangeText()
        {
            this.memoEdit = new MemoEdit();
            this.memoEdit.Dock = DockStyle.Fill;
            this.memoEdit.TabIndex = 1;
            this.Controls.Clear();
            this.Controls.Add(this.memoEdit);
            this.Size = new Size(248, 120);
        }

        public override string Value
        {
            get { return Convert.ToString(memoEdit.EditValue); }
        }

        public override void EnterControl(string value)
        {
            memoEdit.EditValue = value;
        }
    }
}
