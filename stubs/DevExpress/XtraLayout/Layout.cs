// Stands in for DevExpress.XtraLayout and .XtraLayout.Utils: places item controls, draws captions, frames and tabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public class BaseItemCollection : IEnumerable<BaseLayoutItem>
    {
        internal readonly List<BaseLayoutItem> List = new List<BaseLayoutItem>();
        internal Action<BaseLayoutItem> Attach = i => { };
        internal Action Changed = () => { };
        public int Count => List.Count;
        public BaseLayoutItem this[int index] => List[index];
        internal void Add(BaseLayoutItem item) { Attach(item); List.Add(item); Changed(); }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) { Attach(i); List.Add(i); } Changed(); }
        public IEnumerator<BaseLayoutItem> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class LayoutGroupItemCollection : BaseItemCollection { }

    public class TabbedGroupsCollection : BaseItemCollection
    {
        public new LayoutControlGroup this[int index] => (LayoutControlGroup)List[index];
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom, SupportHorzAlignment }
    public enum TextAlignMode { AlignInGroups, AlignInGroupsRecursive, AlignInLayoutControl, AutoSize, CustomSize }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        string text;
        bool textVisible = true;
        LayoutVisibility visibility;
        internal BaseLayoutItem Parent;
        internal LayoutControl OwnerControl;
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public string Text { get => text; set { text = value; Owner?.Invalidate(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Relayout(); } }
        public Locations TextLocation { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Relayout(); } }
        internal bool Visible => visibility != LayoutVisibility.Never && visibility != LayoutVisibility.OnlyInCustomization;
        public void BeginInit() { }
        public void EndInit() { Relayout(); }
        internal LayoutControl Owner => OwnerControl ?? Parent?.Owner;
        internal void Relayout() { Owner?.LayoutItems(); }
        internal virtual IEnumerable<BaseLayoutItem> Children => Enumerable.Empty<BaseLayoutItem>();
        internal IEnumerable<Control> AllControls()
        {
            if (this is LayoutControlItem li && li.Control != null) yield return li.Control;
            foreach (var c in Children)
                foreach (var ctl in c.AllControls()) yield return ctl;
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public Control Control
        {
            get => control;
            set
            {
                control = value;
                var owner = Owner;
                if (owner != null && value != null && value.Parent != owner) owner.Controls.Add(value);
                Relayout();
            }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    /// <summary>
    /// A splitter item here only takes up a slot in the layout; users cannot drag it to resize
    /// neighbouring items, unlike DevExpress's splitter item.
    /// </summary>
    public class SplitterItem : BaseLayoutItem
    {
        public SplitterItem() { TextVisible = false; }
    }

    public class SimpleLabelItem : BaseLayoutItem { }

    /// <summary>Items in a group; with GroupBordersVisible it draws a frame with its Text as caption.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        bool enabled = true, groupBordersVisible = true;
        public LayoutControlGroup()
        {
            Items.Attach = AttachChild;
            Items.Changed = Relayout;
        }
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();
        public bool GroupBordersVisible { get => groupBordersVisible; set { groupBordersVisible = value; Relayout(); } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public Utils.Padding Spacing { get; set; }
        public bool Enabled
        {
            get => enabled;
            set { enabled = value; foreach (var c in AllControls()) c.Enabled = value; }
        }
        public int Count => Items.Count;
        public BaseLayoutItem this[int index] => Items[index];
        public void Add(BaseLayoutItem item) { Items.Add(item); }
        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text };
            Items.Add(item);
            item.Control = control;
            return item;
        }
        /// <summary>Removes the items; their controls leave the layout control.</summary>
        public void Clear()
        {
            var controls = AllControlsOfItems().ToList();
            var owner = Owner;
            Items.List.Clear();
            foreach (var c in controls) owner?.Controls.Remove(c);
            Relayout();
        }
        IEnumerable<Control> AllControlsOfItems() => Items.SelectMany(i => i.AllControls());
        internal override IEnumerable<BaseLayoutItem> Children => Items;
        void AttachChild(BaseLayoutItem item)
        {
            item.Parent = this;
            var owner = Owner;
            if (owner == null) return;
            foreach (var c in item.AllControls())
                if (c.Parent != owner) owner.Controls.Add(c);
        }
    }

    /// <summary>Tab pages (groups); only the selected page's controls show, its header row switches pages.</summary>
    public class TabbedControlGroup : BaseLayoutItem
    {
        LayoutControlGroup selected;
        public TabbedControlGroup()
        {
            TabPages.Attach = i => i.Parent = this;
            TabPages.Changed = Relayout;
        }
        public TabbedGroupsCollection TabPages { get; } = new TabbedGroupsCollection();
        public LayoutControlGroup SelectedTabPage
        {
            get => selected;
            set { selected = value; Relayout(); }
        }
        public int SelectedTabPageIndex
        {
            get => selected == null ? -1 : TabPages.List.IndexOf(selected);
            set => SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null;
        }
        internal void Select(LayoutControlGroup page) { SelectedTabPage = page; }
        internal override IEnumerable<BaseLayoutItem> Children => TabPages;
        /// <summary>The page shown: the selected one if visible, else the first visible page.</summary>
        internal LayoutControlGroup ShownPage =>
            selected != null && selected.Visible && TabPages.List.Contains(selected) ? selected : TabPages.List.OfType<LayoutControlGroup>().FirstOrDefault(p => p.Visible);
    }

    public class OptionsCustomizationForm
    {
        public object DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsItemText
    {
        public TextAlignMode TextAlignMode { get; set; }
    }

    public class LayoutOptionsView
    {
        public bool AllowHotTrack { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        const int ItemPadding = 2, TabHeight = 22;
        LayoutControlGroup root;
        int initCount;
        bool layingOut;
        readonly List<Action<Graphics>> painters = new List<Action<Graphics>>();
        readonly List<KeyValuePair<Rectangle, Action>> clickAreas = new List<KeyValuePair<Rectangle, Action>>();
        readonly HashSet<Control> hiddenByLayout = new HashSet<Control>();

        public LayoutControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            Root = new LayoutControlGroup { GroupBordersVisible = false, EnableIndentsWithoutBorders = DefaultBoolean.True };
        }
        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) root.OwnerControl = null;
                root = value;
                if (value != null)
                {
                    value.OwnerControl = this;
                    foreach (var c in value.AllControls())
                        if (c.Parent != this) Controls.Add(c);
                }
                LayoutItems();
            }
        }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public LayoutOptionsView OptionsView { get; } = new LayoutOptionsView();
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; LayoutItems(); } }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            LayoutItems();
        }

        /// <summary>Places every item's control and records what OnPaint draws.</summary>
        internal void LayoutItems()
        {
            if (initCount > 0 || layingOut || root == null) return;
            layingOut = true;
            try
            {
                painters.Clear();
                clickAreas.Clear();
                Rectangle area = ClientRectangle;
                if (area.Width <= 0 || area.Height <= 0) return;
                PlaceGroup(root, area, true, root.Enabled);
            }
            finally { layingOut = false; }
            Invalidate();
        }

        void PlaceGroup(LayoutControlGroup group, Rectangle rect, bool shown, bool enabled)
        {
            shown &= group.Visible;
            Rectangle content = rect;
            if (shown && group.GroupBordersVisible)
            {
                string caption = group.TextVisible && group != root ? group.Text : null;
                painters.Add(g =>
                {
                    int top = rect.Top + (caption != null ? Font.Height / 2 : 0);
                    ControlPaint.DrawBorder(g, new Rectangle(rect.Left + 2, top, rect.Width - 4, rect.Bottom - top - 2), SystemColors.ControlDark, ButtonBorderStyle.Solid);
                    if (caption != null)
                    {
                        Size size = TextRenderer.MeasureText(caption, Font);
                        g.FillRectangle(SystemBrushes.Control, rect.Left + 8, rect.Top, size.Width, size.Height);
                        TextRenderer.DrawText(g, caption, Font, new Point(rect.Left + 8, rect.Top), CaptionColor(group));
                    }
                });
                content = Rectangle.FromLTRB(rect.Left + 10, rect.Top + (caption != null ? Font.Height + 8 : 10), rect.Right - 10, rect.Bottom - 10);
            }
            else if (group == root || group.EnableIndentsWithoutBorders == DefaultBoolean.True)
                content = Rectangle.Inflate(rect, -(group == root ? 10 : 0), -(group == root ? 10 : 0));
            PlaceChildren(group.Items.List, content, shown, enabled && group.Enabled);
        }

        /// <summary>Designer rectangles scaled to the space; items without one share the rest top to bottom.</summary>
        void PlaceChildren(IList<BaseLayoutItem> items, Rectangle content, bool shown, bool enabled)
        {
            var designed = items.Where(i => !i.Size.IsEmpty).ToList();
            var loose = items.Where(i => i.Size.IsEmpty).ToList();
            int designW = designed.Count == 0 ? 0 : designed.Max(i => i.Location.X + i.Size.Width);
            int designH = designed.Count == 0 ? 0 : designed.Max(i => i.Location.Y + i.Size.Height);
            // MinSize, MaxSize and SizeConstraintsType play no part in this layout: designer
            // rectangles are scaled down to as little as a tenth of their design size. DevExpress
            // keeps items within their size constraints.
            double sx = designW > 0 ? Math.Max(0.1, (double)content.Width / designW) : 1;
            double sy = designH > 0 ? Math.Max(0.1, (double)(loose.Count > 0 ? Math.Min(content.Height, designH) : content.Height) / designH) : 1;
            foreach (var item in designed)
            {
                int x = content.Left + (int)Math.Round(item.Location.X * sx), y = content.Top + (int)Math.Round(item.Location.Y * sy);
                int r = content.Left + (int)Math.Round((item.Location.X + item.Size.Width) * sx), b = content.Top + (int)Math.Round((item.Location.Y + item.Size.Height) * sy);
                PlaceItem(item, Rectangle.FromLTRB(x, y, r, b), shown, enabled);
            }
            if (loose.Count == 0) return;
            // Items added without a rectangle: single-line controls keep their height, the others share what is left.
            int top = designed.Count == 0 ? content.Top : content.Top + (int)Math.Round(designH * sy);
            var showing = loose.Where(i => i.Visible).ToList();
            var fixedHeights = showing.ToDictionary(i => i, FixedHeight);
            int stretchy = fixedHeights.Count(kv => kv.Value < 0);
            int rest = Math.Max(0, content.Bottom - top - fixedHeights.Values.Where(h => h > 0).Sum());
            foreach (var item in loose)
            {
                int height = !showing.Contains(item) ? 0 : fixedHeights[item] >= 0 ? fixedHeights[item] : rest / stretchy;
                PlaceItem(item, new Rectangle(content.Left, top, content.Width, height), shown, enabled);
                top += height;
            }
        }

        /// <summary>Height an item without a rectangle needs, or -1 when it takes a share of the free space.</summary>
        int FixedHeight(BaseLayoutItem item)
        {
            if (item is LayoutControlGroup || item is TabbedControlGroup) return -1;
            Control c = (item as LayoutControlItem)?.Control;
            bool caption = item.TextVisible && !string.IsNullOrEmpty(item.Text) && item.TextLocation == Locations.Top;
            int extra = 2 * ItemPadding + (caption ? Font.Height + item.TextToControlDistance : 0);
            if (c == null) return item is SimpleLabelItem || item is EmptySpaceItem ? Font.Height + extra : -1;
            bool singleLine = (c is EditorHost && !(c is MemoEdit)) || c is ButtonBase || c is Label || c is ComboBox || c is UpDownBase || c is TrackBar
                || (c is TextBoxBase t && !t.Multiline);
            return singleLine ? Math.Max(c.Height, 20) + extra : -1;
        }

        void PlaceItem(BaseLayoutItem item, Rectangle rect, bool shown, bool enabled)
        {
            if (item is LayoutControlGroup group) { PlaceGroup(group, rect, shown, enabled); return; }
            if (item is TabbedControlGroup tabs) { PlaceTabs(tabs, rect, shown && tabs.Visible, enabled); return; }
            shown &= item.Visible;
            Rectangle inner = Rectangle.Inflate(rect, -ItemPadding, -ItemPadding);
            string text = item.TextVisible ? item.Text : null;
            if (shown && !string.IsNullOrEmpty(text) && (item is LayoutControlItem || item is SimpleLabelItem))
            {
                Size measured = TextRenderer.MeasureText(text, Font);
                // Each caption is measured on its own, and OptionsItemText.TextAlignMode is
                // ignored, so controls in one group can start at different x positions. In
                // DevExpress, that mode can give all captions in a group, or in the whole control,
                // one shared width.
                Size ts = item.TextSize.Width > 0 ? new Size(Math.Max(item.TextSize.Width, 1), Math.Max(item.TextSize.Height, measured.Height)) : measured;
                Rectangle captionRect;
                int gap = item is SimpleLabelItem ? 0 : Math.Max(0, item.TextToControlDistance);
                // Any TextLocation other than Top puts the caption on the left. DevExpress places
                // the caption at the bottom or the right when those locations are set.
                if (item.TextLocation == Locations.Top)
                {
                    captionRect = new Rectangle(inner.Left, inner.Top, inner.Width, ts.Height);
                    inner = Rectangle.FromLTRB(inner.Left, Math.Min(inner.Bottom, captionRect.Bottom + gap), inner.Right, inner.Bottom);
                }
                else if (item is SimpleLabelItem) { captionRect = inner; }
                else
                {
                    captionRect = new Rectangle(inner.Left, inner.Top, ts.Width, Math.Min(inner.Height, 22));
                    inner = Rectangle.FromLTRB(Math.Min(inner.Right, captionRect.Right + gap), inner.Top, inner.Right, inner.Bottom);
                }
                Color color = CaptionColor(item);
                painters.Add(g => TextRenderer.DrawText(g, text, Font, captionRect, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis));
            }
            if (!(item is LayoutControlItem li) || li.Control == null) return;
            Control c = li.Control;
            if (c.Parent != this) Controls.Add(c);
            if (!shown)
            {
                if (c.Visible) { hiddenByLayout.Add(c); c.Visible = false; }
                return;
            }
            if (hiddenByLayout.Remove(c)) c.Visible = true;
            if (c.Dock != DockStyle.None) c.Dock = DockStyle.None;
            c.Bounds = new Rectangle(inner.Left, inner.Top, Math.Max(1, inner.Width), Math.Max(1, inner.Height));
            if (!enabled) c.Enabled = false;
        }

        void PlaceTabs(TabbedControlGroup tabs, Rectangle rect, bool shown, bool enabled)
        {
            LayoutControlGroup page = tabs.ShownPage;
            if (shown)
            {
                int x = rect.Left + 2;
                foreach (var p in tabs.TabPages.List.OfType<LayoutControlGroup>().Where(p => p.Visible))
                {
                    LayoutControlGroup tabPage = p;
                    int w = TextRenderer.MeasureText(p.Text ?? "", Font).Width + 16;
                    var header = new Rectangle(x, rect.Top, w, TabHeight);
                    bool current = p == page;
                    painters.Add(g =>
                    {
                        g.FillRectangle(current ? SystemBrushes.Window : SystemBrushes.Control, header);
                        g.DrawRectangle(SystemPens.ControlDark, header);
                        TextRenderer.DrawText(g, tabPage.Text, Font, header, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    });
                    clickAreas.Add(new KeyValuePair<Rectangle, Action>(header, () => tabs.Select(tabPage)));
                    x += w;
                }
                Rectangle body = Rectangle.FromLTRB(rect.Left, rect.Top + TabHeight, rect.Right, rect.Bottom);
                painters.Add(g => g.DrawRectangle(SystemPens.ControlDark, new Rectangle(body.Left, body.Top, body.Width - 1, body.Height - 1)));
            }
            Rectangle content = Rectangle.FromLTRB(rect.Left + 4, rect.Top + TabHeight + 4, rect.Right - 4, rect.Bottom - 4);
            foreach (var p in tabs.TabPages.List.OfType<LayoutControlGroup>())
            {
                bool pageShown = shown && p == page;
                bool borders = p.GroupBordersVisible;
                PlaceChildren(p.Items.List, content, pageShown && p.Visible, enabled && p.Enabled);
            }
        }

        /// <summary>
        /// Captions take only their fore color from AppearanceItemCaption and are always drawn in
        /// this control's Font. DevExpress also applies the appearance's font and text options.
        /// </summary>
        Color CaptionColor(BaseLayoutItem item) =>
            item.AppearanceItemCaption.Options.UseForeColor && !item.AppearanceItemCaption.ForeColor.IsEmpty ? item.AppearanceItemCaption.ForeColor : ForeColor;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var p in painters) p(e.Graphics);
        }

        /// <summary>
        /// A click only switches tab pages through the recorded header areas. DevExpress also opens
        /// a layout customization menu on right-click at runtime, which this stub does not provide.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var area in clickAreas.ToList())
                if (area.Key.Contains(e.Location)) { area.Value(); break; }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            hiddenByLayout.Remove(e.Control);
        }
    }
}
