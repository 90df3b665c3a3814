// Stands in for DevExpress.XtraEditors.Controls (editor buttons, item collections, event args) on plain WinForms.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Only six kinds exist here; the DevExpress enum has many more, such as Clear, Search, Up and
    /// Down.
    /// </summary>
    public enum ButtonPredefines { Ellipsis, Combo, Close, Delete, OK, Plus }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum PictureSizeMode { Clip, Stretch, Zoom }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) : this(kind, "") { }
        public EditorButton(ButtonPredefines kind, string caption)
        {
            Kind = kind;
            Caption = caption;
        }
        /// <summary>
        /// imageLocation, shortcut, appearance, superTip and enableImageTransparency are accepted
        /// but dropped in this stub, while DevExpress applies them to the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, object superTip, bool enableImageTransparency) : this(kind, caption)
        {
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            Image = image;
            ToolTip = toolTip;
            Tag = tag;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }

        /// <summary>Glyph shown on the button when it has no caption of its own.</summary>
        internal string Glyph
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: return "v";
                    case ButtonPredefines.Close: return "x";
                    case ButtonPredefines.Delete: return "X";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Plus: return "+";
                    default: return "...";
                }
            }
        }
    }

    /// <summary>Base of the stand-in's collections: tells its owner when the content changes.</summary>
    public abstract class NotifyingCollection : CollectionBase
    {
        internal event EventHandler Changed;
        int lockCount;
        internal void Lock() { lockCount++; }
        internal void Unlock() { if (--lockCount <= 0) { lockCount = 0; Notify(); } }
        internal void Notify() { if (lockCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { Notify(); }
        protected override void OnRemoveComplete(int index, object value) { Notify(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { Notify(); }
        protected override void OnClearComplete() { Notify(); }
    }

    public class EditorButtonCollection : NotifyingCollection
    {
        public EditorButton this[int index] => (EditorButton)List[index];
        public int Add(EditorButton button) => List.Add(button);
        public void AddRange(EditorButton[] buttons) { Lock(); foreach (var b in buttons) List.Add(b); Unlock(); }
    }

    public class ComboBoxItemCollection : NotifyingCollection
    {
        public object this[int index] { get => List[index]; set => List[index] = value; }
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { Lock(); foreach (var i in items) List.Add(i); Unlock(); }
        public int IndexOf(object item) => List.IndexOf(item);
        public bool Contains(object item) => List.Contains(item);
        public void BeginUpdate() { Lock(); }
        public void EndUpdate() { Unlock(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CheckedListBoxItem
    {
        internal event EventHandler Changed;
        CheckState checkState;
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get => checkState; set { checkState = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public override string ToString() => Description ?? Value?.ToString();
    }
}
