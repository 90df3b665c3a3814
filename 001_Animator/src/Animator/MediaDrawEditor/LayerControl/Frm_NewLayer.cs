/*
 * Modal dialog that asks for a layer name. EnterDialog pre-fills the text box and shows the form,
 * the OK and Cancel buttons set the returned DialogResult, and the caller reads LayerName
 * afterwards.
 */
#region Using directives

using System.Windows.Forms;
using Lorbefen.MediaGis.WinForms;

#endregion

namespace Animator.MediaDrawEditor.LayerControl
{
    public partial class Frm_NewLayer : DevExpress.XtraEditors.XtraForm
    {
        public Frm_NewLayer()
        {
            InitializeComponent();
        }

        public string LayerName
        {
            get
            {
                return this.edtLayerName.Text;
            }
        }

        public DialogResult EnterDialog(string layerName)
        {
            this.edtLayerName.Text = layerName;
            return this.ShowDialog();
        }

        #region OnEvents
        private void OnKeyPress(object sender, KeyPressEventArgs keyPress)
        {
            // Keys.Space.GetHashCode() yields 32, the space character. Because && binds tighter
            // than ||, the last clause applies only while the box is empty, and there the first
            // character must be an ASCII letter or underscore. For example, '5' is rejected in an
            // empty box, while 'b' passes both range tests.
            if (
                keyPress.KeyChar == Keys.Space.GetHashCode()
                || keyPress.KeyChar == '.'
                || keyPress.KeyChar == '+'
                || keyPress.KeyChar == '-'
                || keyPress.KeyChar == '='
                || keyPress.KeyChar == '['
                || keyPress.KeyChar == ']'
                || string.IsNullOrEmpty(this.edtLayerName.Text) && (
                keyPress.KeyChar < 'A'
                || keyPress.KeyChar > 'Z')
                && (keyPress.KeyChar < 'a'
                || keyPress.KeyChar > 'z')
                && keyPress.KeyChar != '_')
            {
                keyPress.Handled = true;
            }
        }
        #endregion
    }
}
