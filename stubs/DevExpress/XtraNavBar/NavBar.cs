// Stands in for DevExpress.XtraNavBar: group header buttons, each followed by its links; a link click raises LinkClicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarItem
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public string Caption { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        public object Tag { get; set; }
    }

    public class NavBarItemLink
    {
        internal NavBarItemLink(NavBarGroup group, NavBarItem item) { Group = group; Item = item; }
        public NavBarGroup Group { get; }
        public NavBarItem Item { get; }
    }

    public class NavBarItemLinkCollection : List<NavBarItemLink>
    {
        readonly NavBarGroup group;
        internal NavBarItemLinkCollection(NavBarGroup group) { this.group = group; }
        public NavBarItemLink Add(NavBarItem item)
        {
            var link = new NavBarItemLink(group, item);
            base.Add(link);
            group.Changed();
            return link;
        }
    }

    public class NavBarGroup
    {
        string caption;
        bool expanded;
        internal NavBarControl Owner;
        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection(this); }
        public NavBarGroup(string caption) : this() { this.caption = caption; }
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public bool Expanded { get => expanded; set { expanded = value; Changed(); } }
        public NavBarItemLinkCollection ItemLinks { get; }
        internal void Changed() { Owner?.Rebuild(); }
    }

    public class NavGroupCollection : List<NavBarGroup>
    {
        readonly NavBarControl owner;
        internal NavGroupCollection(NavBarControl owner) { this.owner = owner; }
        public NavBarGroup Add() { var g = new NavBarGroup(); Add(g); return g; }
        public new void Add(NavBarGroup group) { group.Owner = owner; base.Add(group); owner.Rebuild(); }
        public new void Clear() { base.Clear(); owner.Rebuild(); }
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
    }

    public class NavBarControl : FlowLayoutPanel, ISupportInitialize
    {
        int updateCount;
        NavBarGroup activeGroup;
        public NavBarControl()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
            Groups = new NavGroupCollection(this);
        }
        public NavGroupCollection Groups { get; }
        public NavBarGroup ActiveGroup { get => activeGroup; set { activeGroup = value; if (value != null) value.Expanded = true; } }
        /// <summary>
        /// AllowSelectedLink, ContentButtonHint and OptionsNavPane only store their values in this
        /// stub and change nothing on screen, whereas in DevExpress AllowSelectedLink keeps the
        /// clicked link shown as selected.
        /// </summary>
        public bool AllowSelectedLink { get; set; }
        public string ContentButtonHint { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public event NavBarLinkEventHandler LinkClicked;
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (--updateCount <= 0) { updateCount = 0; Rebuild(); } }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        internal void Rebuild()
        {
            if (updateCount > 0) return;
            SuspendLayout();
            Controls.Clear();
            int width = Math.Max(50, ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 4);
            foreach (var group in Groups)
            {
                NavBarGroup g = group;
                var header = new Button { Text = group.Caption, Width = width, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold) };
                header.Click += (s, e) => { activeGroup = g; g.Expanded = !g.Expanded; };
                Controls.Add(header);
                if (!group.Expanded) continue;
                foreach (var link in group.ItemLinks)
                {
                    NavBarItemLink l = link;
                    var label = new LinkLabel { Text = link.Item.Caption, AutoSize = false, Width = width - 12, Height = 20, Margin = new Padding(15, 0, 0, 0) };
                    label.LinkClicked += (s, e) => LinkClicked?.Invoke(this, new NavBarLinkEventArgs(l));
                    Controls.Add(label);
                }
            }
            ResumeLayout();
        }
        protected override void OnResize(EventArgs eventargs) { base.OnResize(eventargs); Rebuild(); }
    }
}
