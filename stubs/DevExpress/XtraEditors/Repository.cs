// Stands in for DevExpress.XtraEditors.Repository and .Mask: editor settings shared by an editor, a bar item or a grid row.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, RegEx, Simple }

    /// <summary>Kept as set; the stand-in doesn't enforce masks.</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Mask;

    /// <summary>Editor settings; the editors using it follow its changes.</summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        int lockCount;
        bool readOnly;
        internal event EventHandler PropertiesChanged;
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public void BeginInit() { lockCount++; }
        public void EndInit() { if (--lockCount <= 0) { lockCount = 0; OnPropertiesChanged(); } }
        public virtual void BeginUpdate() { BeginInit(); }
        public virtual void EndUpdate() { EndInit(); }
        protected internal void OnPropertiesChanged()
        {
            if (lockCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>New editor control built on these settings (used by bar items and grid rows).</summary>
        internal abstract Control CreateEditor();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        internal override Control CreateEditor() => new TextEdit(this);
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        internal override Control CreateEditor() => new MemoEdit(this);
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnPropertiesChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object editor, EditorButton button)
        {
            // A click raises ButtonPressed and then ButtonClick in the same call in this stub,
            // whereas in DevExpress ButtonPressed fires when the button goes down and ButtonClick
            // only when a full click completes.
            ButtonPressed?.Invoke(editor, new ButtonPressedEventArgs(button));
            ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button));
        }
        internal override Control CreateEditor() => new ButtonEdit(this);
    }

    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public Size PopupFormSize { get; set; }
        public ScrollBars ScrollBars { get; set; }
        public bool ShowIcon { get; set; }
        /// <summary>
        /// This gives a ButtonEdit, not the memo editor with a pop-up text window that DevExpress's
        /// MemoExEdit provides.
        /// </summary>
        internal override Control CreateEditor() => new ButtonEdit(this);
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool UseParentBackground { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object editor) { SelectedIndexChanged?.Invoke(editor, EventArgs.Empty); }
        internal override Control CreateEditor() => new ComboBoxEdit(this);
    }

    /// <summary>
    /// This adds nothing to the combo box it derives from, so there are no item check boxes or
    /// multiple selection. In DevExpress's checked combo, each drop-down item can be checked.
    /// </summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemComboBox { }

    /// <summary>Font-name combo: its items are the installed font families.</summary>
    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public RepositoryItemFontEdit()
        {
            Items.Lock();
            foreach (FontFamily f in FontFamily.Families) Items.Add(f.Name);
            Items.Unlock();
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal increment = 1, minValue, maxValue;
        bool isFloatValue = true;
        public decimal Increment { get => increment; set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => isFloatValue; set { isFloatValue = value; OnPropertiesChanged(); } }
        /// <summary>Both zero (the default) means no limit.</summary>
        public decimal MinValue { get => minValue; set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnPropertiesChanged(); } }
        internal override Control CreateEditor() => new SpinEdit(this);
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public bool UseParentBackground { get; set; }
        internal override Control CreateEditor() => new ColorEdit(this);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
        internal override Control CreateEditor() => new CheckEdit(this);
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        internal override Control CreateEditor() => new PictureEdit(this);
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] => (RepositoryItem)List[index];
        public int Add(RepositoryItem item) => List.Add(item);
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) List.Add(i); }
    }
}
