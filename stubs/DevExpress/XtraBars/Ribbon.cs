// Stands in for DevExpress.XtraBars.Ribbon: pages, groups and items as clickable tool strips; RibbonForm shows the captions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonPageGroup : Component
    {
        string text;
        internal RibbonPage Page;
        public RibbonPageGroup() { ItemLinks.Changed += (s, e) => Page?.Changed(); }
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Page?.Changed(); } }
        public bool AllowTextClipping { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public new void Add(RibbonPageGroup group) { AddRange(new[] { group }); }
        public new void AddRange(IEnumerable<RibbonPageGroup> groups) { foreach (var g in groups) { g.Page = page; base.Add(g); } page.Changed(); }
    }

    public class RibbonPage : Component
    {
        string text;
        bool visible = true;
        internal RibbonControl Ribbon;
        internal RibbonPageCategory Category;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public RibbonPageGroupCollection Groups { get; }
        internal void Changed() { (Ribbon ?? Category?.Ribbon)?.Rebuild(); }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        readonly Action<RibbonPage> attach;
        readonly Action changed;
        internal RibbonPageCollection(Action<RibbonPage> attach, Action changed) { this.attach = attach; this.changed = changed; }
        public new void Add(RibbonPage page) { AddRange(new[] { page }); }
        public new void AddRange(IEnumerable<RibbonPage> pages) { foreach (var p in pages) { attach(p); base.Add(p); } changed(); }
    }

    public class RibbonPageCategory : Component
    {
        bool visible = true;
        internal RibbonControl Ribbon;
        public RibbonPageCategory() { Pages = new RibbonPageCollection(p => p.Category = this, () => Ribbon?.Rebuild()); }
        public string Name { get; set; }
        /// <summary>
        /// Category captions are never drawn here, and setting Text rebuilds nothing; DevExpress
        /// shows a category's caption over its page tabs.
        /// </summary>
        public string Text { get; set; }
        public bool Visible { get => visible; set { visible = value; Ribbon?.Rebuild(); } }
        public RibbonPageCollection Pages { get; }
    }

    public class RibbonPageCategoryCollection : List<RibbonPageCategory>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCategoryCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public new void Add(RibbonPageCategory category) { AddRange(new[] { category }); }
        public new void AddRange(IEnumerable<RibbonPageCategory> categories) { foreach (var c in categories) { c.Ribbon = ribbon; base.Add(c); } ribbon.Rebuild(); }
    }

    public class GalleryItem
    {
        public string Caption { get; set; }
        public string Hint { get; set; }
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public object Tag { get; set; }
    }

    public class GalleryItemCollection : List<GalleryItem>
    {
        public new int Add(GalleryItem item) { base.Add(item); return Count - 1; }
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; }
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }

    public class GalleryItemGroupCollection : List<GalleryItemGroup>
    {
        public new int Add(GalleryItemGroup group) { base.Add(group); return Count - 1; }
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    /// <summary>Item groups of a gallery bar item.</summary>
    public class BarGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ImageSize { get; set; }
        public Size HoverImageSize { get; set; }
        public bool ShowGroupCaption { get; set; }
        public event GalleryItemClickEventHandler ItemClick;
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub; in DevExpress they hold back gallery
        /// updates until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        internal void RaiseItemClick(GalleryItem item) { ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item)); }
    }

    /// <summary>Application button menu: its links, then the right and bottom pane containers.</summary>
    public class ApplicationMenu : PopupMenu
    {
        /// <summary>The panes hide when the menu closes, so each opening shows them anew.</summary>
        public ApplicationMenu() { Menu.Closed += (s, e) => HidePanes(); }
        public ApplicationMenu(IContainer container) : base(container) { Menu.Closed += (s, e) => HidePanes(); }
        void HidePanes()
        {
            if (RightPaneControlContainer != null) RightPaneControlContainer.Visible = false;
            if (BottomPaneControlContainer != null) BottomPaneControlContainer.Visible = false;
        }
        public RibbonControl Ribbon { get; set; }
        public PopupControlContainer RightPaneControlContainer { get; set; }
        public PopupControlContainer BottomPaneControlContainer { get; set; }
        public bool ShowRightPane { get; set; }
        internal override void Refill()
        {
            base.Refill();
            // Panes go below the menu links here, right pane first; DevExpress places the right
            // pane beside the links.
            foreach (var pane in new[] { ShowRightPane ? RightPaneControlContainer : null, BottomPaneControlContainer })
            {
                if (pane == null) continue;
                pane.Parent?.Controls.Remove(pane);
                pane.Visible = true;
                Menu.Items.Add(new ToolStripSeparator());
                Menu.Items.Add(new ToolStripControlHost(pane) { AutoSize = false, Size = pane.Size });
            }
        }
    }

    /// <summary>
    /// Ribbon: a strip of page tabs (after the application button) and a strip with the selected page's groups,
    /// each group's caption followed by its items.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize, IBarOwner
    {
        readonly ToolStrip pageStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, RenderMode = ToolStripRenderMode.System, LayoutStyle = ToolStripLayoutStyle.Flow };
        readonly ToolStrip groupStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, ImageScalingSize = new Size(24, 24), LayoutStyle = ToolStripLayoutStyle.Flow };
        readonly ToolStripButton appButton = new ToolStripButton { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) };
        RibbonPage selectedPage;
        RibbonStatusBar statusBar;
        string applicationCaption, applicationDocumentCaption, applicationButtonText;
        int initCount;
        public RibbonControl()
        {
            Items = new BarItems(this);
            Pages = new RibbonPageCollection(p => p.Ribbon = this, Rebuild);
            PageCategories = new RibbonPageCategoryCollection(this);
            ExpandCollapseItem = new BarButtonItem();
            Dock = DockStyle.Top;
            Controls.Add(groupStrip);
            Controls.Add(pageStrip);
            appButton.Click += (s, e) => ShowApplicationMenu();
            Rebuild();
        }
        public BarItems Items { get; }
        public RibbonPageCollection Pages { get; }
        public RibbonPageCategoryCollection PageCategories { get; }
        public BarItem ExpandCollapseItem { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ImageCollection Images { get; set; }
        public ImageCollection LargeImages { get; set; }
        public Bitmap ApplicationIcon { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public BarAndDockingController Controller { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// Style and toolbar location are stored but never read in this stub, which draws no quick
        /// access toolbar, unlike DevExpress.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public bool TransparentEditors { get; set; }
        public string ApplicationButtonText { get => applicationButtonText; set { applicationButtonText = value; Rebuild(); } }
        public string ApplicationCaption { get => applicationCaption; set { applicationCaption = value; UpdateTitle(); } }
        public string ApplicationDocumentCaption { get => applicationDocumentCaption; set { applicationDocumentCaption = value; UpdateTitle(); } }
        public RibbonStatusBar StatusBar
        {
            get => statusBar;
            set { statusBar = value; if (value != null) value.Ribbon = this; }
        }
        public RibbonPage SelectedPage
        {
            get => selectedPage;
            set
            {
                if (selectedPage == value) return;
                selectedPage = value;
                Rebuild();
            }
        }

        ImageCollection IBarOwner.SmallImages => Images;
        ImageCollection IBarOwner.LargeImageList => LargeImages;
        IEnumerable<BarItem> IBarOwner.AllItems => Items;

        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; Rebuild(); statusBar?.Rebuild(); } }
        public void ForceInitialize() { Rebuild(); }

        /// <summary>Pages shown now: visible pages and the visible pages of visible categories.</summary>
        internal IEnumerable<RibbonPage> ShownPages =>
            Pages.Where(p => p.Visible).Concat(PageCategories.Where(c => c.Visible).SelectMany(c => c.Pages.Where(p => p.Visible)));

        internal void Rebuild()
        {
            if (initCount > 0) return;
            pageStrip.SuspendLayout();
            groupStrip.SuspendLayout();
            pageStrip.Items.Clear();
            appButton.Text = string.IsNullOrEmpty(applicationButtonText) ? "☰" : applicationButtonText;
            appButton.Visible = ApplicationButtonDropDownControl != null;
            pageStrip.Items.Add(appButton);
            var pages = ShownPages.ToList();
            if (selectedPage != null && !pages.Contains(selectedPage)) selectedPage = null;
            if (selectedPage == null && pages.Count > 0) selectedPage = pages[0];
            foreach (var page in pages)
            {
                var tab = new ToolStripButton(page.Text) { Checked = page == selectedPage, Tag = page };
                RibbonPage p = page;
                tab.Click += (s, e) => SelectedPage = p;
                pageStrip.Items.Add(tab);
            }
            BarLinks.Release(groupStrip.Items);
            if (selectedPage != null)
                foreach (var group in selectedPage.Groups)
                {
                    if (groupStrip.Items.Count > 0) groupStrip.Items.Add(new ToolStripSeparator());
                    if (!string.IsNullOrEmpty(group.Text))
                        groupStrip.Items.Add(new ToolStripLabel(group.Text) { ForeColor = SystemColors.GrayText, Font = new Font(SystemFonts.MenuFont, FontStyle.Italic) });
                    BarLinks.Fill(groupStrip.Items, group.ItemLinks, false);
                }
            pageStrip.ResumeLayout();
            groupStrip.ResumeLayout();
            Height = FitHeight(Width);
        }

        /// <summary>Both strips wrap their items onto more rows (no overflow), so the ribbon's height follows its width.</summary>
        int FitHeight(int width) { return pageStrip.GetPreferredSize(new Size(width, 0)).Height + Math.Max(groupStrip.GetPreferredSize(new Size(width, 0)).Height, 32); }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) { base.SetBoundsCore(x, y, width, FitHeight(width), specified); }

        void ShowApplicationMenu()
        {
            Point p = pageStrip.PointToScreen(new Point(appButton.Bounds.Left, appButton.Bounds.Bottom));
            if (ApplicationButtonDropDownControl is PopupMenu menu) menu.ShowPopup(p);
            else if (ApplicationButtonDropDownControl is PopupControlContainer pane) pane.ShowPopup(p);
        }

        internal void UpdateTitle() { (FindForm() as RibbonForm)?.UpdateCaption(); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); UpdateTitle(); }
    }

    /// <summary>Status strip of the ribbon's form; shows its linked items (static texts mostly).</summary>
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar() { ItemLinks.Changed += (s, e) => Rebuild(); }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        internal void Rebuild()
        {
            BarLinks.Release(Items);
            BarLinks.Fill(Items, ItemLinks, false);
        }
    }

    /// <summary>Form with a ribbon; the title shows the ribbon's document caption before the application caption (or the form's text).</summary>
    public class RibbonForm : Form
    {
        RibbonControl ribbon;
        string ownText = "";
        public RibbonControl Ribbon
        {
            get => ribbon;
            set
            {
                ribbon = value;
                if (value != null && value.Parent != this) Controls.Add(value);
                UpdateCaption();
            }
        }
        public RibbonStatusBar StatusBar { get; set; }
        public override string Text
        {
            get => base.Text;
            set { ownText = value ?? ""; UpdateCaption(); }
        }
        internal void UpdateCaption()
        {
            string app = string.IsNullOrEmpty(ribbon?.ApplicationCaption) ? ownText : ribbon.ApplicationCaption;
            string doc = ribbon?.ApplicationDocumentCaption;
            base.Text = string.IsNullOrEmpty(doc) ? app : string.IsNullOrEmpty(app) ? doc : doc + " - " + app;
        }
    }
}

namespace DevExpress.XtraBars
{
    /// <summary>Gallery as a drop-down button; its entries are the gallery items, a click raises Gallery.ItemClick.</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        public BarGallery Gallery { get; } = new BarGallery();
        public void BeginUpdate() { }
        public void EndUpdate() { }
        internal override ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            ToolStripDropDownItem view = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            // Gallery items appear here as a plain drop-down list of menu entries, built anew on
            // each opening; DevExpress lays them out as a grid of images.
            view.DropDownItems.Add(new ToolStripMenuItem());
            view.DropDownOpening += (s, e) =>
            {
                view.DropDownItems.Clear();
                foreach (var group in Gallery.Groups)
                {
                    if (Gallery.ShowGroupCaption && !string.IsNullOrEmpty(group.Caption))
                        view.DropDownItems.Add(new ToolStripLabel(group.Caption) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) });
                    foreach (var item in group.Items)
                    {
                        GalleryItem gi = item;
                        var entry = new ToolStripMenuItem(item.Caption, item.Image, (o, a) => Gallery.RaiseItemClick(gi)) { ToolTipText = item.Hint };
                        view.DropDownItems.Add(entry);
                    }
                }
            };
            return view;
        }
    }
}
