// Stands in for the DevExpress.XtraBars items: each item shows as WinForms tool-strip entries that raise its events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarStaticItemSize { None, Content, Spring }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Whatever holds bar items (a bar manager or a ribbon): gives their images.</summary>
    internal interface IBarOwner
    {
        ImageCollection SmallImages { get; }
        ImageCollection LargeImageList { get; }
        IEnumerable<BarItem> AllItems { get; }
    }

    /// <summary>
    /// A command; every place that links it (ribbon group, menu, bar, status bar) gets its own tool-strip entry,
    /// kept in step with Caption, Hint, Enabled, Visibility and the images.
    /// </summary>
    public abstract class BarItem : Component
    {
        string caption, hint;
        bool enabled = true;
        int imageIndex = -1, largeImageIndex = -1;
        BarItemVisibility visibility;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        internal IBarOwner Owner;
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Caption { get => caption; set { caption = value; Sync(); } }
        public string Hint { get => hint; set { hint = value; Sync(); } }
        public bool Enabled { get => enabled; set { enabled = value; Sync(); } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; Sync(); } }
        public int LargeImageIndex { get => largeImageIndex; set { largeImageIndex = value; Sync(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Sync(); } }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public event ItemClickEventHandler ItemClick;

        internal virtual void OnClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal virtual IEnumerable<ToolStripItem> CreateViews(bool inMenu, BarItemLink link)
        {
            yield return Register(CreateView(inMenu, link));
        }
        internal virtual ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            ToolStripItem view = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => OnClick(link);
            return view;
        }
        internal ToolStripItem Register(ToolStripItem view)
        {
            view.Tag = this;
            Views.Add(view);
            UpdateView(view);
            return view;
        }
        internal void Sync()
        {
            foreach (var v in Views.ToArray()) UpdateView(v);
        }
        internal virtual void UpdateView(ToolStripItem view)
        {
            view.Text = caption;
            view.ToolTipText = string.IsNullOrEmpty(hint) ? caption : hint;
            view.Enabled = enabled;
            view.Available = visibility != BarItemVisibility.Never;
            Image image = Owner?.SmallImages?.Get(imageIndex) ?? Owner?.LargeImageList?.Get(largeImageIndex);
            if (image != null) view.Image = image;
            if (view is ToolStripMenuItem mi && ItemShortcut != null && ItemShortcut.Key != Keys.None)
                try { mi.ShortcutKeys = ItemShortcut.Key; } catch (InvalidEnumArgumentException) { }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing) Views.Clear();
            base.Dispose(disposing);
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarLargeButtonItem : BarButtonItem { }

    /// <summary>Toggle; items sharing a GroupIndex (above zero) act as radio buttons.</summary>
    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public int GroupIndex { get; set; }
        public event ItemClickEventHandler CheckedChanged;
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && GroupIndex > 0 && Owner != null)
                    foreach (BarItem i in Owner.AllItems)
                        if (i != this && i is BarCheckItem c && c.GroupIndex == GroupIndex) c.Checked = false;
                Sync();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }
        internal override void OnClick(BarItemLink link)
        {
            Checked = GroupIndex > 0 || !Checked;
            base.OnClick(link);
        }
        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripButton b) b.Checked = isChecked;
            else if (view is ToolStripMenuItem m) m.Checked = isChecked;
        }
    }

    /// <summary>Text in a bar or status bar.</summary>
    public class BarStaticItem : BarItem
    {
        public BarItemLinkAlignment Alignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public StringAlignment TextAlignment { get; set; }
        public int Width { get; set; }
        public void Refresh() { Sync(); foreach (var v in Views) v.Invalidate(); }
        internal override ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            var view = new ToolStripStatusLabel();
            view.Click += (s, e) => OnClick(link);
            return view;
        }
        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            view.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            if (view is ToolStripStatusLabel l) l.Spring = AutoSize == BarStaticItemSize.Spring;
            if (AutoSize == BarStaticItemSize.None && Width > 0) { view.AutoSize = false; view.Width = Width; }
        }
    }

    /// <summary>Drop-down of linked items; the entries are made each time it opens, so later links show too.</summary>
    public class BarSubItem : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        internal override ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            ToolStripDropDownItem view = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            view.DropDownItems.Add(new ToolStripMenuItem());
            view.DropDownOpening += (s, e) =>
            {
                BarLinks.Release(view.DropDownItems);
                BarLinks.Fill(view.DropDownItems, BarLinks.Join(LinksPersistInfo, ItemLinks), true);
                OnClick(link);
            };
            return view;
        }
    }

    /// <summary>Items shown together; in a bar its items stand inline.</summary>
    public class BarButtonGroup : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        internal override IEnumerable<ToolStripItem> CreateViews(bool inMenu, BarItemLink link)
        {
            foreach (BarItemLink l in ItemLinks)
                foreach (var v in l.Item.CreateViews(inMenu, l)) yield return v;
        }
    }

    /// <summary>Editor in a bar, built from Edit; EditValue is shared by all its entries.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        RepositoryItem edit;
        bool syncing;
        public event EventHandler EditValueChanged;
        public int Width { get; set; } = 100;
        public RepositoryItem Edit { get => edit; set { edit = value; } }
        public object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                SyncEditors();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void SyncEditors()
        {
            if (syncing) return;
            syncing = true;
            foreach (var v in Views)
                if (v is ToolStripControlHost h && h.Control.Tag is BaseEdit e && !Equals(e.EditValue, editValue))
                    e.EditValue = editValue;
            syncing = false;
        }
        internal override ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            var panel = new Panel { Height = 22, Margin = Padding.Empty };
            var label = new Label { AutoSize = true, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(0, 4, 4, 0) };
            Control editor = (edit ?? new RepositoryItemTextEdit()).CreateEditor();
            editor.Width = Width;
            editor.Dock = DockStyle.Fill;
            panel.Controls.Add(label);
            panel.Controls.Add(editor);
            editor.BringToFront();
            panel.Tag = editor;
            if (editor is BaseEdit be)
            {
                if (editValue != null) be.EditValue = editValue;
                be.EditValueChanged += (s, e) =>
                {
                    if (syncing) return;
                    editValue = be.EditValue;
                    syncing = true;
                    foreach (var v in Views)
                        if (v is ToolStripControlHost h && h.Control != panel && h.Control.Tag is BaseEdit o) o.EditValue = editValue;
                    syncing = false;
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                };
            }
            return new ToolStripControlHost(panel) { AutoSize = false, Size = new Size(Width + 80, 22) };
        }
        internal override void UpdateView(ToolStripItem view)
        {
            bool showCaption = PaintStyle != BarItemPaintStyle.Standard || !string.IsNullOrEmpty(Caption);
            var host = (ToolStripControlHost)view;
            var label = host.Control.Controls.OfType<Label>().First();
            label.Text = Caption;
            label.Visible = showCaption;
            int labelWidth = showCaption ? TextRenderer.MeasureText(Caption ?? "", label.Font).Width + 8 : 0;
            host.Control.MinimumSize = host.Size = new Size(Width + labelWidth, 22);
            host.ToolTipText = Hint;
            host.Enabled = Enabled;
            host.Available = Visibility != BarItemVisibility.Never;
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();
        internal event EventHandler Changed;
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup);
            links.Add(link);
            Changed?.Invoke(this, EventArgs.Empty);
            return link;
        }
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string dropDownKeyTip, bool visible) => Add(item, beginGroup);
        public IEnumerator<BarItemLink> GetEnumerator() => links.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => links.GetEnumerator();
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : List<LinkPersistInfo> { }

    /// <summary>Turns links into tool-strip entries and lets go of them again.</summary>
    internal static class BarLinks
    {
        public static IEnumerable<BarItemLink> Join(LinksInfo persisted, BarItemLinkCollection links)
        {
            if (persisted != null)
                foreach (var p in persisted) yield return new BarItemLink(p.Item, p.BeginGroup);
            if (links != null)
                foreach (var l in links) yield return l;
        }
        public static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool inMenu)
        {
            foreach (var link in links)
            {
                if (link.Item == null) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                foreach (var v in link.Item.CreateViews(inMenu, link)) target.Add(v);
            }
        }
        public static void Release(ToolStripItemCollection items)
        {
            foreach (ToolStripItem v in items)
            {
                if (v.Tag is BarItem b) b.Views.Remove(v);
                if (v is ToolStripDropDownItem d) Release(d.DropDownItems);
            }
            items.Clear();
        }
    }

    /// <summary>Item list of a bar manager or a ribbon; adding an item gives it its owner's images.</summary>
    public class BarItems : IEnumerable<BarItem>
    {
        readonly List<BarItem> items = new List<BarItem>();
        readonly IBarOwner owner;
        internal BarItems(IBarOwner owner) { this.owner = owner; }
        public void AddRange(BarItem[] range)
        {
            foreach (var item in range) { items.Add(item); item.Owner = owner; item.Sync(); }
        }
        public IEnumerator<BarItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

}
