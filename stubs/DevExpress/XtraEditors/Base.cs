// Stands in for the DevExpress.XtraEditors base types, forms, panels, labels, buttons and message box on plain WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, BottomCenter }
    public enum LineLocation { Default, Top, Bottom, Center }

    /// <summary>
    /// Empty here and never read, so a StyleController set on any of these controls changes
    /// nothing, whereas in DevExpress a style controller supplies the appearance of the controls
    /// bound to it.
    /// </summary>
    public interface IStyleController { }

    /// <summary>BaseControl, BaseEdit and BaseButton are interfaces here, so each editor can derive from its own WinForms control.</summary>
    public interface BaseControl
    {
        IStyleController StyleController { get; set; }
        string ToolTip { get; set; }
    }

    public interface BaseEdit : BaseControl
    {
        object EditValue { get; set; }
        event EventHandler EditValueChanged;
    }

    public interface BaseButton : BaseControl
    {
        DialogResult DialogResult { get; set; }
    }

    /// <summary>One shared WinForms tool tip for the ToolTip texts of all stand-in controls.</summary>
    internal static class Hints
    {
        static readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        public static string Get(Control c) => tip.GetToolTip(c);
        public static void Set(Control c, string text) { tip.SetToolTip(c, text); }
    }

    /// <summary>
    /// Adds nothing to Form in this stub, so no skin or DevExpress look and feel is applied, unlike
    /// the DevExpress XtraForm.
    /// </summary>
    public class XtraForm : Form { }

    public class XtraUserControl : UserControl { }

    public class PanelControl : Panel, BaseControl, ISupportInitialize
    {
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public new BorderStyles BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default;
            set => base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => Hints.Get(this); set => Hints.Set(this, value); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label, BaseControl
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        public bool LineVisible { get; set; }
        public LineLocation LineLocation { get; set; }
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => Hints.Get(this); set => Hints.Set(this, value); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!LineVisible) return;
            int y = LineLocation == LineLocation.Top ? 0 : LineLocation == LineLocation.Center ? Height / 2 : Height - 1;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
        }
    }

    /// <summary>Push button; DialogResult closes a modal form as a WinForms Button does.</summary>
    public class SimpleButton : Button, BaseButton
    {
        ImageCollection imageList;
        int imageIndex = -1;
        ImageLocation imageLocation;
        public new ImageCollection ImageList { get => imageList; set { imageList = value; Image = imageList?.Get(imageIndex); } }
        public new int ImageIndex { get => imageIndex; set { imageIndex = value; Image = imageList?.Get(value); } }
        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set
            {
                imageLocation = value;
                // TopCenter and BottomCenter fall through to MiddleCenter alignment here, so the
                // image is not placed above or below the caption as it is in DevExpress.
                ImageAlign = value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight
                    : value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
            }
        }
        public bool AllowFocus { get => TabStop; set { TabStop = value; SetStyle(ControlStyles.Selectable, value); } }
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => Hints.Get(this); set => Hints.Set(this, value); }
    }

    public class SplitGroupPanel : Panel { }

    /// <summary>Two panels with a movable splitter between them.</summary>
    public class SplitContainerControl : Panel, ISupportInitialize
    {
        readonly Splitter splitter = new Splitter();
        bool horizontal = true;
        public SplitContainerControl()
        {
            Panel1.Width = Panel1.Height = 150;
            Panel2.Dock = DockStyle.Fill;
            Controls.Add(Panel2);
            Controls.Add(splitter);
            Controls.Add(Panel1);
            Horizontal = true;
        }
        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
        /// <summary>True: panels side by side; false: one above the other.</summary>
        public bool Horizontal
        {
            get => horizontal;
            set { horizontal = value; Panel1.Dock = splitter.Dock = value ? DockStyle.Left : DockStyle.Top; }
        }
        public int SplitterPosition
        {
            get => horizontal ? Panel1.Width : Panel1.Height;
            set { if (horizontal) Panel1.Width = value; else Panel1.Height = value; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class VScrollBar : System.Windows.Forms.VScrollBar { }

    public class HScrollBar : System.Windows.Forms.HScrollBar { }

    /// <summary>
    /// Passes straight to the system MessageBox, so the dialog is not skinned as the DevExpress
    /// XtraMessageBox is.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }

    /// <summary>
    /// Only Remove exists in this stub; the DevExpress DataNavigator also has buttons such as
    /// First, Prev, Next, Last and Append.
    /// </summary>
    public enum NavigatorButtonType { Remove }

    public class NavigatorButton
    {
        internal NavigatorButton(NavigatorButtonType type) { ButtonType = type; }
        public NavigatorButtonType ButtonType { get; }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>Strip of record buttons over a data source; Remove deletes the current list entry unless a handler sets Handled.</summary>
    public class DataNavigator : Panel, BaseControl
    {
        public DataNavigator()
        {
            var remove = new Button { Text = "✕", Dock = DockStyle.Left, Width = 24 };
            remove.Click += (s, e) => OnButton(NavigatorButtonType.Remove);
            Controls.Add(remove);
            Height = 24;
        }
        public object DataSource { get; set; }
        public event NavigatorButtonClickEventHandler ButtonClick;
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => Hints.Get(this); set => Hints.Set(this, value); }
        void OnButton(NavigatorButtonType type)
        {
            var e = new NavigatorButtonClickEventArgs(new NavigatorButton(type));
            ButtonClick?.Invoke(this, e);
            if (e.Handled || type != NavigatorButtonType.Remove) return;
            var cm = DataSource != null && BindingContext != null ? BindingContext[DataSource] : null;
            if (cm != null && cm.Position >= 0) cm.RemoveAt(cm.Position);
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }

    /// <summary>Error text and kind a data object reports for one of its properties.</summary>
    public class ErrorInfo
    {
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; }
    }
}
