// Stands in for DevExpress.XtraBars.Docking: dock panels are captioned panels docked to a side of their form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelOptions
    {
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockLeft { get; set; } = true;
        public bool AllowDockRight { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
    }

    /// <summary>Holds the controls of a dock panel.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    /// <summary>Panel with a caption bar, docked to the form side Dock names (Float: placed at FloatLocation).</summary>
    public class DockPanel : Panel
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 18, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft };
        DockingStyle dock = DockingStyle.Left;
        DockVisibility visibility;
        public DockPanel()
        {
            Controls.Add(caption);
            base.Dock = DockStyle.Left;
        }
        public new DockingStyle Dock
        {
            get => dock;
            set
            {
                dock = value;
                switch (value)
                {
                    case DockingStyle.Top: base.Dock = DockStyle.Top; break;
                    case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
                    case DockingStyle.Right: base.Dock = DockStyle.Right; break;
                    case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
                    case DockingStyle.Float:
                        base.Dock = DockStyle.None;
                        if (!FloatSize.IsEmpty) Bounds = new Rectangle(Parent != null ? Parent.PointToClient(FloatLocation) : FloatLocation, FloatSize);
                        BringToFront();
                        break;
                    default: base.Dock = DockStyle.Left; break;
                }
            }
        }
        public override string Text { get => caption.Text; set { caption.Text = value; base.Text = value; } }
        public Guid ID { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public DockVisibility Visibility
        {
            get => visibility;
            set { visibility = value; Visible = value != DockVisibility.Hidden; }
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            caption.SendToBack();
        }
    }

    public class DockPanelCollection : List<DockPanel> { }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }
        public BarAndDockingController Controller { get; set; }
        public Control Form { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public List<string> TopZIndexControls { get; } = new List<string>();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
