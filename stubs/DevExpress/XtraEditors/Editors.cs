// Stands in for the DevExpress.XtraEditors value editors on plain WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The stand-in's own base of the text-like editors: an inner WinForms control filling the editor and, for
    /// button editors, the buttons of Properties.Buttons on its right, each click raising ButtonPressed and ButtonClick.
    /// </summary>
    public abstract class EditorHost : Control, BaseEdit
    {
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 0, WrapContents = false, Margin = Padding.Empty, Visible = false };
        internal readonly RepositoryItemTextEdit Settings;
        internal readonly Control Inner;
        internal EditorHost(RepositoryItemTextEdit properties, Control inner)
        {
            Settings = properties;
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            Controls.Add(buttonPanel);
            inner.TextChanged += (s, e) => OnTextChanged(e);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            properties.PropertiesChanged += (s, e) => ApplyPropertiesQuietly();
            properties.Appearance.Changed += (s, e) => ApplyPropertiesQuietly();
            Size = new Size(100, 20);
        }
        /// <summary>
        /// StyleController is only stored in this stub and nothing reads it. In DevExpress, an
        /// assigned style controller supplies the editor's appearance and border style.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => Hints.Get(Inner); set => Hints.Set(Inner, value); }
        /// <summary>
        /// MenuManager is only kept here and never used. DevExpress uses the bar manager given to
        /// an editor to show its context menu.
        /// </summary>
        public BarManager MenuManager { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        public event EventHandler EditValueChanged;
        public abstract object EditValue { get; set; }
        public override string Text { get => Inner == null ? base.Text : Inner.Text; set { if (Inner == null) base.Text = value; else Inner.Text = value; } }
        bool applyingProperties;
        /// <summary>A value the new limits clamp is not an edit: no EditValueChanged while they apply.</summary>
        void ApplyPropertiesQuietly()
        {
            applyingProperties = true;
            try { ApplyProperties(); }
            finally { applyingProperties = false; }
        }
        protected void RaiseEditValueChanged() { if (!applyingProperties) EditValueChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>Buttons the inner control already draws itself (a combo's arrow, spin buttons) get no side button.</summary>
        protected virtual bool HasOwnButton(EditorButton button) => false;
        protected virtual void OnEditorButtonClick(EditorButton button)
        {
            ButtonPressed?.Invoke(this, new ButtonPressedEventArgs(button));
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
            (Settings as RepositoryItemButtonEdit)?.RaiseButtonClick(this, button);
        }
        protected virtual void ApplyProperties()
        {
            if (Settings is RepositoryItemButtonEdit buttons)
            {
                buttonPanel.Controls.Clear();
                int width = 0;
                foreach (EditorButton b in buttons.Buttons)
                {
                    if (!b.Visible || HasOwnButton(b)) continue;
                    var button = new SideButton { Text = b.Glyph, Enabled = b.Enabled, Width = b.Width > 0 ? b.Width : Math.Max(20, TextRenderer.MeasureText(b.Glyph, Font).Width + 6), Height = Height, Margin = Padding.Empty, Tag = b, Image = b.Image };
                    EditorButton eb = b;
                    button.Click += (s, e) => OnEditorButtonClick(eb);
                    if (!string.IsNullOrEmpty(b.ToolTip)) Hints.Set(button, b.ToolTip);
                    buttonPanel.Controls.Add(button);
                    width += button.Width;
                }
                buttonPanel.Width = width;
                buttonPanel.Visible = width > 0;
            }
            Settings.Appearance.ApplyTo(Inner);
        }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Inner.Enabled = Enabled; }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Inner.Focus(); }
    }

    /// <summary>A small push button drawn by itself (a WinForms Button this small shows no text under Mono).</summary>
    internal class SideButton : Control
    {
        bool pressed;
        public Image Image { get; set; }
        public SideButton() { SetStyle(ControlStyles.Selectable, false); DoubleBuffered = true; }
        protected override void OnPaint(PaintEventArgs e)
        {
            ControlPaint.DrawButton(e.Graphics, ClientRectangle, pressed ? ButtonState.Pushed : Enabled ? ButtonState.Normal : ButtonState.Inactive);
            if (Image != null) e.Graphics.DrawImage(Image, (Width - Image.Width) / 2, (Height - Image.Height) / 2);
            else TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); pressed = true; Invalidate(); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); pressed = false; Invalidate(); }
    }

    /// <summary>Single-line text editor; EditValue keeps the object last given, or the typed text (null when a numeric mask's box is emptied).</summary>
    public class TextEdit : EditorHost
    {
        object editValue;
        bool setting;
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        internal TextEdit(RepositoryItemTextEdit properties) : this(properties, new TextBox()) { }
        internal TextEdit(RepositoryItemTextEdit properties, Control inner) : base(properties, inner)
        {
            if (inner is TextBox)
                inner.TextChanged += (s, e) => { if (setting) return; editValue = inner.Text.Length == 0 && Settings.Mask.MaskType == MaskType.Numeric ? null : inner.Text; RaiseEditValueChanged(); };
            ApplyProperties();
        }
        public RepositoryItemTextEdit Properties => Settings;
        public override object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                setting = true;
                Inner.Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
                setting = false;
                RaiseEditValueChanged();
            }
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Inner is TextBox box)
                box.ReadOnly = Settings.ReadOnly || Settings is RepositoryItemButtonEdit b && b.TextEditStyle != TextEditStyles.Standard;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit()) { }
        internal MemoEdit(RepositoryItemMemoEdit properties) : base(properties, new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical }) { }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)Settings;
    }

    /// <summary>Text box with side buttons.</summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }
        internal ButtonEdit(RepositoryItemButtonEdit properties) : base(properties) { }
        internal ButtonEdit(RepositoryItemButtonEdit properties, Control inner) : base(properties, inner) { }
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)Settings;
    }

    /// <summary>Drop-down list of Properties.Items; EditValue is the selected item (or the typed text).</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        object editValue;
        bool setting;
        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }
        internal ComboBoxEdit(RepositoryItemComboBox properties) : base(properties, new ComboBox())
        {
            Combo.SelectedIndexChanged += OnComboSelectedIndexChanged;
            Combo.TextChanged += (s, e) =>
            {
                if (setting || Combo.DropDownStyle == ComboBoxStyle.DropDownList || Combo.SelectedIndex >= 0) return;
                editValue = Combo.Text;
                RaiseEditValueChanged();
            };
            ApplyProperties();
        }
        ComboBox Combo => (ComboBox)Inner;
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)Settings;
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex
        {
            get => Combo.SelectedIndex;
            set => Combo.SelectedIndex = value >= -1 && value < Combo.Items.Count ? value : -1;
        }
        public object SelectedItem { get => Combo.SelectedItem; set => SelectedIndex = Combo.Items.IndexOf(value); }
        public override object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                setting = true;
                int index = value == null ? -1 : Combo.Items.IndexOf(value);
                if (index < 0 && value != null) index = Combo.Items.IndexOf(value.ToString());
                Combo.SelectedIndex = index;
                if (index < 0) Combo.Text = value == null ? "" : value.ToString();
                setting = false;
                RaiseEditValueChanged();
            }
        }
        protected override bool HasOwnButton(EditorButton button) => button.Kind == ButtonPredefines.Combo;
        void OnComboSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!setting && Combo.SelectedIndex >= 0) editValue = Combo.SelectedItem;
            SelectedIndexChanged?.Invoke(this, e);
            Properties.RaiseSelectedIndexChanged(this);
            if (!setting) RaiseEditValueChanged();
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties;
            if (p == null) return;
            bool wasSetting = setting;
            setting = true;
            var style = p.TextEditStyle == TextEditStyles.Standard && !p.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Combo.DropDownStyle != style) Combo.DropDownStyle = style;
            Combo.MaxDropDownItems = Math.Max(1, Math.Min(100, p.DropDownRows));
            Combo.BeginUpdate();
            Combo.Items.Clear();
            foreach (object item in p.Items) Combo.Items.Add(item);
            Combo.EndUpdate();
            int index = editValue == null ? -1 : Combo.Items.IndexOf(editValue);
            Combo.SelectedIndex = index;
            if (index < 0 && editValue != null && style == ComboBoxStyle.DropDown) Combo.Text = editValue.ToString();
            setting = wasSetting;
        }
    }

    /// <summary>Colour swatch; a click on it or on its drop-down button picks a colour in a ColorDialog.</summary>
    public class ColorEdit : ButtonEdit
    {
        Color color = Color.Black;
        public ColorEdit() : this(new RepositoryItemColorEdit()) { }
        internal ColorEdit(RepositoryItemColorEdit properties) : base(properties, new Label { TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle })
        {
            Inner.Click += (s, e) => PickColor();
            ShowColor();
            ApplyProperties();
        }
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)Settings;
        public Color Color
        {
            get => color;
            set { color = value; ShowColor(); RaiseEditValueChanged(); }
        }
        public override object EditValue
        {
            get => color;
            set => Color = value is Color c ? c : Color.Empty;
        }
        void ShowColor()
        {
            Inner.BackColor = color.IsEmpty ? SystemColors.Window : color;
            Inner.ForeColor = color.GetBrightness() < 0.5f && !color.IsEmpty ? Color.White : Color.Black;
            Inner.Text = color.IsEmpty ? "" : color.IsNamedColor ? color.Name : string.Format("{0}, {1}, {2}", color.R, color.G, color.B);
        }
        void PickColor()
        {
            if (Settings.ReadOnly) return;
            using (var dialog = new ColorDialog { Color = color, FullOpen = true })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
        }
        protected override void OnEditorButtonClick(EditorButton button)
        {
            base.OnEditorButtonClick(button);
            if (button.Kind == ButtonPredefines.Combo) PickColor();
        }
    }

    /// <summary>Number editor; Properties give its limits (both zero: none), step and decimal places.</summary>
    public class SpinEdit : ButtonEdit
    {
        /// <summary>
        /// When both limits are equal, this stub caps the range at plus or minus one billion, so a
        /// larger value is clamped. In DevExpress, equal limits leave the value unbounded.
        /// </summary>
        const decimal NoLimit = 1000000000m;
        public SpinEdit() : this(new RepositoryItemSpinEdit()) { }
        internal SpinEdit(RepositoryItemSpinEdit properties) : base(properties, new NumericUpDown { Minimum = -NoLimit, Maximum = NoLimit })
        {
            Spin.ValueChanged += (s, e) => RaiseEditValueChanged();
            ApplyProperties();
        }
        NumericUpDown Spin => (NumericUpDown)Inner;
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)Settings;
        public decimal Value
        {
            get => Spin.Value;
            set => Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, value));
        }
        public override object EditValue
        {
            get => Spin.Value;
            set => Value = value == null || value is DBNull ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }
        /// <summary>Text typed or set in the box; a number in it becomes the value.</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                if (Inner != null && decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d)) Value = d;
            }
        }
        protected override bool HasOwnButton(EditorButton button) => button.Kind == ButtonPredefines.Ellipsis || button.Kind == ButtonPredefines.Combo;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(Settings is RepositoryItemSpinEdit p) || !(Inner is NumericUpDown spin)) return;
            decimal min = p.MinValue, max = p.MaxValue;
            if (min == max) { min = -NoLimit; max = NoLimit; }
            spin.Maximum = NoLimit;
            spin.Minimum = min;
            spin.Maximum = max;
            spin.Increment = p.Increment > 0 ? p.Increment : 1;
            spin.ReadOnly = p.ReadOnly;
            spin.InterceptArrowKeys = !p.ReadOnly;
            int places = 0;
            if (p.IsFloatValue)
            {
                Match m = Regex.Match(p.Mask.EditMask ?? "", @"^[nNfFcCpP](\d+)$|^[#0,]*\.([0#]+)$");
                places = m.Success ? (m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : m.Groups[2].Value.Length) : 2;
                places = Math.Max(places, (decimal.GetBits(spin.Increment)[3] >> 16) & 0xFF);
            }
            spin.DecimalPlaces = Math.Min(places, 10);
        }
    }

    public class CheckEdit : CheckBox, BaseEdit
    {
        readonly RepositoryItemCheckEdit properties;
        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }
        internal CheckEdit(RepositoryItemCheckEdit properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }
        public RepositoryItemCheckEdit Properties => properties;
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => Hints.Get(this); set => Hints.Set(this, value); }
        public BarManager MenuManager { get; set; }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get => Checked;
            set => Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
        void ApplyProperties()
        {
            if (properties.Caption != null) Text = properties.Caption;
            AutoCheck = !properties.ReadOnly;
        }
    }

    /// <summary>Picture box; EditValue is its Image (an Image or the bytes of one).</summary>
    public class PictureEdit : PictureBox, BaseEdit
    {
        readonly RepositoryItemPictureEdit properties;
        public PictureEdit() : this(new RepositoryItemPictureEdit()) { }
        internal PictureEdit(RepositoryItemPictureEdit properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }
        public RepositoryItemPictureEdit Properties => properties;
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => Hints.Get(this); set => Hints.Set(this, value); }
        public event EventHandler EditValueChanged;
        public new Image Image
        {
            get => base.Image;
            set { base.Image = value; EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public object EditValue
        {
            get => base.Image;
            set
            {
                if (value is byte[] bytes && bytes.Length > 0)
                    using (var ms = new MemoryStream(bytes)) Image = new Bitmap(Image.FromStream(ms));
                else Image = value as Image;
            }
        }
        void ApplyProperties()
        {
            switch (properties.SizeMode)
            {
                case PictureSizeMode.Stretch: SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom: SizeMode = PictureBoxSizeMode.Zoom; break;
                default: SizeMode = properties.PictureAlignment == ContentAlignment.TopLeft ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.CenterImage; break;
            }
        }
    }
}
