/*
 * Holds one toolbar look-and-feel entry (skin name, paint style, caption, hint and image index) as
 * plain public fields, filled either field by field or all at once.
 */
using System;

namespace Animator.MediaDrawEditor
{
    [Serializable]
    class ToolbarsLookAndFeel
    {
        public string SkinName;
        public string PaintStyleName;
        public string Caption;
        public string Hint;
        public int ImageIndex;

        public ToolbarsLookAndFeel()
        {
        }

        /// <summary>
        /// The parameters share the fields' names, so the "this." prefix is what routes each
        /// argument into its field.
        /// </summary>
        public ToolbarsLookAndFeel(string SkinName, string PaintStyleName, string Caption, string Hint, int ImageIndex)
        {
            this.SkinName = SkinName;
            this.PaintStyleName = PaintStyleName;
            this.Caption = Caption;
            this.Hint = Hint;
            this.ImageIndex = ImageIndex;
        }
    }
}
