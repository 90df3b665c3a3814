// Stands in for DevExpress.XtraVerticalGrid (+ .Rows, .Events): rows of caption and editor that edit row values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        object value;
        internal event EventHandler ValueChanged;
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        public bool ReadOnly { get; set; }
        public RepositoryItem RowEdit { get; set; }
        public object Value { get => value; set { this.value = value; ValueChanged?.Invoke(this, EventArgs.Empty); } }
    }

    public abstract class BaseRow
    {
        public BaseRow() { ChildRows = new VGridRows(); }
        public string Name { get; set; }
        public int Height { get; set; }
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; }
    }

    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; Properties.Caption = fieldName; }
    }

    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }
        public CategoryRow(string caption) { Properties.Caption = caption; }
    }

    public class VGridRows : IEnumerable<BaseRow>
    {
        readonly List<BaseRow> rows = new List<BaseRow>();
        internal event EventHandler Changed;
        public int Count => rows.Count;
        public BaseRow this[int index] => rows[index];
        public int Add(BaseRow row)
        {
            rows.Add(row);
            row.ChildRows.Changed += OnChildChanged;
            Changed?.Invoke(this, EventArgs.Empty);
            return rows.Count - 1;
        }
        public void AddRange(BaseRow[] range) { foreach (var r in range) Add(r); }
        public void Clear() { rows.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        void OnChildChanged(object sender, EventArgs e) { Changed?.Invoke(this, e); }
        public IEnumerator<BaseRow> GetEnumerator() => rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => rows.GetEnumerator();
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, object value) { Row = row; Value = value; }
        public BaseRow Row { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>Rows shown top to bottom: category rows as headers, editor rows as caption and editor.</summary>
    public abstract class VGridControlBase : Panel, ISupportInitialize
    {
        readonly TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        readonly List<Action> detach = new List<Action>();
        bool dirty = true, building;
        int initCount;
        BaseRow focusedRow;
        protected VGridControlBase()
        {
            AutoScroll = true;
            BackColor = SystemColors.Window;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(table);
            Rows.Changed += (s, e) => MarkDirty();
        }
        public VGridRows Rows { get; } = new VGridRows();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public int RowHeaderWidth { get => (int)table.ColumnStyles[0].Width; set => table.ColumnStyles[0].Width = value; }
        /// <summary>
        /// RecordWidth is only stored in this stub and sizes nothing, whereas in DevExpress it sets
        /// the width of each record column.
        /// </summary>
        public int RecordWidth { get; set; }
        public BaseRow FocusedRow { get => focusedRow; set { focusedRow = value; FocusedRowChanged?.Invoke(this, EventArgs.Empty); } }
        internal event EventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        Action postTyped;
        public void CloseEditor() { FindForm()?.Validate(); postTyped?.Invoke(); }
        public void LayoutChanged() { dirty = true; Build(); }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; LayoutChanged(); } }

        /// <summary>The object whose properties the rows' FieldNames name.</summary>
        internal abstract object Record { get; }

        void MarkDirty()
        {
            dirty = true;
            if (IsHandleCreated && initCount == 0) BeginInvoke((MethodInvoker)Build);
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Build(); }

        internal void Build()
        {
            if (!dirty || building || initCount > 0) return;
            building = true;
            dirty = false;
            table.SuspendLayout();
            foreach (var d in detach) d();
            detach.Clear();
            foreach (Control c in table.Controls.Cast<Control>().ToList()) c.Dispose();
            table.Controls.Clear();
            table.RowStyles.Clear();
            table.RowCount = 0;
            AddRows(Rows, 0);
            table.ResumeLayout();
            building = false;
        }

        void AddRows(IEnumerable<BaseRow> rows, int depth)
        {
            foreach (var row in rows)
            {
                if (row is CategoryRow)
                {
                    var header = new Label { Text = row.Properties.Caption, Dock = DockStyle.Fill, Font = new Font(Font, FontStyle.Bold), BackColor = SystemColors.Control, TextAlign = ContentAlignment.MiddleLeft, Margin = new Padding(0, 1, 0, 1) };
                    table.Controls.Add(header, 0, table.RowCount);
                    table.SetColumnSpan(header, 2);
                    table.RowCount++;
                }
                else AddEditorRow(row, depth);
                AddRows(row.ChildRows, depth + 1);
            }
        }

        void AddEditorRow(BaseRow row, int depth)
        {
            object value = RowValue(row);
            var caption = new Label { Text = row.Properties.Caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(depth * 8, 0, 0, 0), AutoEllipsis = true };
            Control editor = CreateEditor(row, value);
            editor.Dock = DockStyle.Fill;
            editor.Margin = new Padding(1);
            if (row.Height > 0) editor.Height = row.Height;
            editor.Enter += (s, e) => FocusedRow = row;
            caption.Click += (s, e) => { FocusedRow = row; editor.Focus(); };
            var edit = editor as BaseEdit;
            var host = editor as EditorHost;
            bool syncing = false, typed = false;
            if (edit != null)
            {
                syncing = true;
                try { if (value != null) edit.EditValue = value; } catch (Exception) { }
                syncing = false;
                Action post = () =>
                {
                    if (syncing) return;
                    syncing = true;
                    typed = false;
                    Commit(row, edit.EditValue);
                    syncing = false;
                };
                Action postTypedText = () => { if (typed) post(); };
                // Text typed into the cell is posted when its editor closes (Enter, focus leaving it, CloseEditor);
                // a value picked from a list, a toggled check box or a spin is posted at once.
                edit.EditValueChanged += (s, e) =>
                {
                    typed = !syncing && host != null && host.Inner.Focused && (host.Inner is TextBoxBase || host.Inner is ComboBox c && c.SelectedIndex < 0);
                    if (typed) postTyped = postTypedText;
                    else post();
                };
                if (host != null)
                {
                    host.Inner.LostFocus += (s, e) => postTypedText();
                    host.Inner.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) postTypedText(); };
                }
                EventHandler onValue = (s, e) =>
                {
                    if (syncing) return;
                    syncing = true;
                    try { edit.EditValue = row.Properties.Value; } catch (Exception) { }
                    syncing = false;
                };
                row.Properties.ValueChanged += onValue;
                detach.Add(() => row.Properties.ValueChanged -= onValue);
            }
            if (row.Properties.ReadOnly) editor.Enabled = false;
            table.Controls.Add(caption, 0, table.RowCount);
            table.Controls.Add(editor, 1, table.RowCount);
            table.RowCount++;
        }

        /// <summary>Editor from the row's RowEdit, else one that fits the value's type.</summary>
        static Control CreateEditor(BaseRow row, object value)
        {
            // Without a RowEdit, this stub chooses the editor from the type of the row's current
            // value, so a row whose value is null gets a text editor; DevExpress instead chooses
            // the default editor from the type of the bound field.
            RepositoryItem item = row.Properties.RowEdit;
            if (item == null)
            {
                if (value is bool) item = new RepositoryItemCheckEdit();
                else if (value is Color) item = new RepositoryItemColorEdit();
                else if (value is Enum)
                {
                    var combo = new RepositoryItemComboBox { TextEditStyle = XtraEditors.Controls.TextEditStyles.DisableTextEditor };
                    combo.Items.AddRange(Enum.GetValues(value.GetType()).Cast<object>().ToArray());
                    item = combo;
                }
                else if (value is int || value is float || value is double || value is decimal || value is long || value is short || value is byte)
                    item = new RepositoryItemSpinEdit { IsFloatValue = !(value is int || value is long || value is short || value is byte) };
                else item = new RepositoryItemTextEdit();
            }
            return item.CreateEditor();
        }

        object RowValue(BaseRow row)
        {
            if (row.Properties.Value != null) return row.Properties.Value;
            PropertyInfo p = FieldProperty(row);
            return p != null && p.CanRead ? p.GetValue(Record, null) : null;
        }

        PropertyInfo FieldProperty(BaseRow row)
        {
            object record = Record;
            string name = row.Properties.FieldName;
            return record == null || string.IsNullOrEmpty(name) ? null : record.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
        }

        void Commit(BaseRow row, object value)
        {
            PropertyInfo p = FieldProperty(row);
            object stored = value;
            if (p != null && p.CanWrite)
            {
                try
                {
                    stored = ConvertTo(value, p.PropertyType);
                    p.SetValue(Record, stored, null);
                }
                catch (Exception) { stored = value; }
            }
            else if (row.Properties.Value != null && value != null && !(row.Properties.Value.GetType().IsInstanceOfType(value)))
            {
                try { stored = ConvertTo(value, row.Properties.Value.GetType()); } catch (Exception) { }
            }
            row.Properties.Value = stored;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, stored));
        }

        static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            if (type.IsEnum) return value is string s ? Enum.Parse(type, s) : Enum.ToObject(type, value);
            return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
        }

        /// <summary>Rows made from the record's browsable public properties.</summary>
        internal void GenerateRows()
        {
            object record = Record;
            if (record == null) return;
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(record))
                if (pd.IsBrowsable) Rows.Add(new EditorRow(pd.Name) { Properties = { ReadOnly = pd.IsReadOnly } });
        }
    }

    /// <summary>Rows edit the properties (FieldName) of SelectedObject; rows are made from it only while the grid has none.</summary>
    public class PropertyGridControl : VGridControlBase
    {
        object selectedObject;
        public bool AutoGenerateRows { get; set; } = true;
        public object SelectedObject
        {
            get => selectedObject;
            set
            {
                selectedObject = value;
                if (AutoGenerateRows && Rows.Count == 0) GenerateRows();
                LayoutChanged();
            }
        }
        internal override object Record => selectedObject;
    }

    /// <summary>Rows edit the first record of DataSource.</summary>
    public class VGridControl : VGridControlBase
    {
        object dataSource;
        public object DataSource { get => dataSource; set { dataSource = value; LayoutChanged(); } }
        internal override object Record
        {
            get
            {
                // This stub shows and edits only the first record of a list, and an empty list
                // gives no record, whereas DevExpress shows each record of the data source in its
                // own column.
                if (dataSource is IListSource ls) return FirstOf(ls.GetList());
                return dataSource is IList list ? FirstOf(list) : dataSource;
            }
        }
        static object FirstOf(IList list) => list != null && list.Count > 0 ? list[0] : null;
    }

    /// <summary>Shows the caption of the property grid's focused row.</summary>
    public class PropertyDescriptionControl : Label
    {
        PropertyGridControl grid;
        public PropertyGridControl PropertyGrid
        {
            get => grid;
            set
            {
                if (grid != null) grid.FocusedRowChanged -= OnFocusedRowChanged;
                grid = value;
                if (grid != null) grid.FocusedRowChanged += OnFocusedRowChanged;
            }
        }
        /// <summary>
        /// This stub shows the focused row's caption, or nothing when no row has focus, whereas
        /// DevExpress shows the description of the focused property.
        /// </summary>
        void OnFocusedRowChanged(object sender, EventArgs e) { Text = grid.FocusedRow?.Properties.Caption ?? ""; }
    }
}
