// Stands in for the DevExpress.XtraEditors list boxes on the WinForms ListBox and CheckedListBox.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, Rectangle bounds, int index, DrawItemState state)
        {
            Graphics = graphics;
            Bounds = bounds;
            Index = index;
            State = state;
        }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>List box; a DrawItem handler switches it to owner drawing, default drawing follows unless Handled.</summary>
    public class ListBoxControl : ListBox, BaseControl, ISupportInitialize
    {
        ListBoxDrawItemEventHandler drawItem;
        public ListBoxControl() { IntegralHeight = false; }
        public new event ListBoxDrawItemEventHandler DrawItem
        {
            add { drawItem += value; DrawMode = DrawMode.OwnerDrawFixed; }
            remove { drawItem -= value; }
        }
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => Hints.Get(this); set => Hints.Set(this, value); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= Items.Count) return;
            var args = new ListBoxDrawItemEventArgs(e.Graphics, e.Bounds, e.Index, e.State);
            drawItem?.Invoke(this, args);
            if (args.Handled) return;
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }
    }

    public class ImageListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex) { Value = value; ImageIndex = imageIndex; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() => Value?.ToString();
    }

    public class ImageListBoxItemCollection : IEnumerable
    {
        readonly ListBox owner;
        internal ImageListBoxItemCollection(ListBox owner) { this.owner = owner; }
        public int Count => owner.Items.Count;
        public ImageListBoxItem this[int index] => (ImageListBoxItem)owner.Items[index];
        public int Add(object value, int imageIndex) => owner.Items.Add(new ImageListBoxItem(value, imageIndex));
        public void Clear() { owner.Items.Clear(); }
        public IEnumerator GetEnumerator() => owner.Items.GetEnumerator();
    }

    /// <summary>List box whose items show an image of ImageList before their text.</summary>
    public class ImageListBoxControl : ListBox, BaseControl, ISupportInitialize
    {
        public ImageListBoxControl()
        {
            IntegralHeight = false;
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 20;
            Items = new ImageListBoxItemCollection(this);
        }
        public new ImageListBoxItemCollection Items { get; }
        public ImageCollection ImageList { get; set; }
        /// <summary>
        /// ToolTipController, ToolTipIconType and ToolTipTitle are only stored here and shape no
        /// hint, unlike DevExpress, where they drive the control's tool tips.
        /// </summary>
        public ToolTipController ToolTipController { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => Hints.Get(this); set => Hints.Set(this, value); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= base.Items.Count) return;
            e.DrawBackground();
            var item = Items[e.Index];
            int x = e.Bounds.X + 2;
            Image image = ImageList?.Get(item.ImageIndex);
            if (image != null)
            {
                int h = Math.Min(e.Bounds.Height - 2, image.Height);
                e.Graphics.DrawImage(image, new Rectangle(x, e.Bounds.Y + (e.Bounds.Height - h) / 2, h, h));
                x += h + 4;
            }
            TextRenderer.DrawText(e.Graphics, item.ToString(), Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height),
                (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        readonly CheckedListBox owner;
        internal bool Syncing;
        internal CheckedListBoxItemCollection(CheckedListBox owner) { this.owner = owner; }
        public int Count => owner.Items.Count;
        public CheckedListBoxItem this[int index] => (CheckedListBoxItem)owner.Items[index];
        public int Add(CheckedListBoxItem item)
        {
            int index = owner.Items.Add(item, item.CheckState);
            item.Changed += (s, e) =>
            {
                if (Syncing) return;
                int i = owner.Items.IndexOf(item);
                if (i >= 0 && owner.GetItemCheckState(i) != item.CheckState) owner.SetItemCheckState(i, item.CheckState);
            };
            return index;
        }
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Add(i); }
        public void Clear() { owner.Items.Clear(); }
        public IEnumerator GetEnumerator() => owner.Items.GetEnumerator();
    }

    /// <summary>Check list; each item's CheckState follows the box and the box follows the item.</summary>
    public class CheckedListBoxControl : CheckedListBox, BaseControl, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            IntegralHeight = false;
            Items = new CheckedListBoxItemCollection(this);
        }
        public new CheckedListBoxItemCollection Items { get; }
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => Hints.Get(this); set => Hints.Set(this, value); }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>ItemCheck is raised once the item's CheckState holds the new value.</summary>
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (ice.Index >= 0 && ice.Index < base.Items.Count)
            {
                Items.Syncing = true;
                Items[ice.Index].CheckState = ice.NewValue;
                Items.Syncing = false;
            }
            base.OnItemCheck(ice);
        }
    }
}
