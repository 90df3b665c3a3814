// Stands in for DevExpress.Utils (appearance, shortcuts, image collections, tool tips, wait dialog) on plain WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Default is listed first here, so default(DefaultBoolean) is Default; in DevExpress the order
    /// is True, False, Default, making True the zero value.
    /// </summary>
    public enum DefaultBoolean { Default, True, False }
    public enum Locations { Default, Left, Right, Top, Bottom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum ToolTipIconType { None, Hand, Information }
    public enum ToolTipLocation { Default, LeftTop, BottomRight }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours and font an owner applies when the matching Options.Use* is set.</summary>
    public class AppearanceObject
    {
        Color backColor, foreColor;
        Font font;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Font Font { get => font; set { font = value; Options.UseFont = true; Changed?.Invoke(this, EventArgs.Empty); } }

        internal void ApplyTo(Control c)
        {
            if (Options.UseBackColor && !backColor.IsEmpty) c.BackColor = backColor;
            if (Options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor;
            if (Options.UseFont && font != null) c.Font = font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>Payload of an image collection as stored in a form's resources.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    /// <summary>Images of a collection; naming an index that has no image yet gives it a blank placeholder.</summary>
    public class ImageCollectionImages : List<Image>
    {
        readonly List<string> keys = new List<string>();
        readonly ImageCollection owner;
        internal ImageCollectionImages(ImageCollection owner) { this.owner = owner; }
        public void SetKeyName(int index, string name)
        {
            while (keys.Count <= index) keys.Add(null);
            keys[index] = name;
            Size size = owner.ImageSize.IsEmpty ? new Size(16, 16) : owner.ImageSize;
            while (Count <= index) Add(new Bitmap(size.Width, size.Height));
        }
    }

    /// <summary>Images with their keys; blank placeholders stand where the resource data is missing.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { Images = new ImageCollectionImages(this); }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionImages Images { get; }
        public ImageCollectionStreamer ImageStream
        {
            get { var s = new ImageCollectionStreamer(); s.Images.AddRange(Images); return s; }
            set { Images.Clear(); if (value != null) Images.AddRange(value.Images); }
        }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Image at index, or null when the index is out of range.</summary>
        internal Image Get(int index)
        {
            return index >= 0 && index < Images.Count ? Images[index] : null;
        }
    }

    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        Control lastControl;
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        /// <summary>
        /// When no form is active this stub shows nothing, whereas DevExpress shows the hint at the
        /// mouse pointer either way.
        /// </summary>
        public void ShowHint(string text)
        {
            Form f = Form.ActiveForm;
            if (f == null) return;
            lastControl = f;
            tip.Show(text, f, f.PointToClient(Cursor.Position));
        }
        public void ShowHint(string text, Control control, ToolTipLocation location)
        {
            lastControl = control;
            tip.Show(text, control, location == ToolTipLocation.LeftTop ? new Point(0, -20) : new Point(control.Width, control.Height));
        }
        public void HideHint()
        {
            if (lastControl != null) tip.Hide(lastControl);
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Small modeless window showing a caption while work runs.</summary>
    public class WaitDialogForm : Form
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        public WaitDialogForm() : this("") { }
        public WaitDialogForm(string caption)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(260, 90);
            Controls.Add(label);
            Caption = caption;
            Show();
            Refresh();
        }
        public string Caption { get => label.Text; set { label.Text = value; label.Refresh(); } }
    }
}
