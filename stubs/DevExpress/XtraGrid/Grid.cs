// Stands in for DevExpress.XtraGrid (+ .Views, .Columns, .Repository) and XtraEditors.Container on a DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Container
{
    public class EditorContainer : Panel
    {
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public UnboundColumnType UnboundType { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public new void AddRange(IEnumerable<GridColumn> columns) { base.AddRange(columns); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract class ColumnView : BaseView
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int rowHandle, bool isGetData, object value)
        {
            Column = column;
            RowHandle = rowHandle;
            IsGetData = isGetData;
            Value = value;
        }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public bool IsGetData { get; }
        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsBehavior { public bool AutoPopulateColumns { get; set; } = true; }
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }
    public class GridOptionsView
    {
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        /// <summary>
        /// Bind reads only NewItemRowPosition from these options. DevExpress shows a group panel
        /// above the rows when ShowGroupPanel is true, but no group panel is drawn here.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridView : ColumnView
    {
        int focusedRowHandle;
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int RowHeight { get; set; }
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public int FocusedRowHandle
        {
            get => GridControl?.Grid.CurrentCell?.RowIndex ?? focusedRowHandle;
            set { focusedRowHandle = value; GridControl?.Focus(value); }
        }
        internal object UnboundValue(GridColumn column, int row)
        {
            var e = new CustomColumnDataEventArgs(column, row, true, null);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }
    }
}

namespace DevExpress.XtraGrid.Repository
{
    public class ViewRepositoryCollection : List<BaseView>
    {
        public new void AddRange(IEnumerable<BaseView> views) { base.AddRange(views); }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Repository;

    public class GridControl : XtraEditors.Container.EditorContainer, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Window,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };
        object dataSource;
        GridView mainView;
        int initCount;
        public GridControl()
        {
            Controls.Add(Grid);
            Grid.CellFormatting += OnCellFormatting;
            Grid.DataError += (s, e) => e.ThrowException = false;
        }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public GridView MainView { get => mainView; set { mainView = value; if (value != null) value.GridControl = this; Bind(); } }
        public object DataSource { get => dataSource; set { dataSource = value; Bind(); } }
        public void RefreshDataSource()
        {
            if (Grid.DataSource is BindingSource bs) bs.ResetBindings(false);
            else { Grid.DataSource = null; Grid.DataSource = dataSource; }
            Grid.Invalidate();
        }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; Bind(); } }

        internal void Focus(int row)
        {
            if (row < 0 || row >= Grid.Rows.Count) return;
            var cell = Grid.Rows[row].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            if (cell != null) Grid.CurrentCell = cell;
        }

        void Bind()
        {
            if (initCount > 0) return;
            Grid.Columns.Clear();
            var view = mainView;
            var columns = view == null ? new List<GridColumn>() : view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            // Columns are generated from the data whenever no column is visible, whatever
            // OptionsBehavior.AutoPopulateColumns is set to. DevExpress populates columns only
            // when that option is true and the view has no columns.
            Grid.AutoGenerateColumns = columns.Count == 0;
            foreach (var c in columns)
            {
                // Every column becomes a plain text box column, and ColumnEdit only turns on
                // wrapping for memo editors. DevExpress instead edits and draws each cell with the
                // column's repository item, such as a check box or a combo.
                var column = new DataGridViewTextBoxColumn
                {
                    Name = c.Name ?? c.FieldName, HeaderText = c.Caption ?? c.FieldName, Width = Math.Max(20, c.Width), Tag = c,
                    ReadOnly = c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit,
                    SortMode = view.OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable
                };
                if (c.UnboundType == UnboundColumnType.Bound) column.DataPropertyName = c.FieldName;
                if (c.ColumnEdit is RepositoryItemMemoEdit) column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                if (c.AppearanceHeader.Options.UseTextOptions && c.AppearanceHeader.TextOptions.HAlignment == HorzAlignment.Center)
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Grid.Columns.Add(column);
            }
            if (view != null)
            {
                Grid.AllowUserToAddRows = view.OptionsView.NewItemRowPosition != NewItemRowPosition.None;
                Grid.AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving;
                if (view.RowHeight > 0) Grid.RowTemplate.Height = view.RowHeight;
            }
            Grid.DataSource = dataSource;
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || !(Grid.Columns[e.ColumnIndex].Tag is GridColumn c) || c.UnboundType == UnboundColumnType.Bound || mainView == null) return;
            bool newRow = Grid.Rows[e.RowIndex].IsNewRow;
            // Unbound values are only read here (IsGetData is true). Edits made in such a column
            // are not passed back through CustomUnboundColumnData, whereas DevExpress does pass
            // them back with IsSetData.
            e.Value = mainView.UnboundValue(c, newRow ? int.MinValue + 1 : e.RowIndex);
            e.FormattingApplied = true;
        }
    }
}
