// Stand-in for Telerik UI for WinForms: RadGridView. The rows and columns live here (bound from
// DataSource, one column per public property unless the designer named it already); a plain
// DataGridView shows them, with a filter box when filtering is on, and writes ticks and edits
// back into the cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// RadGridView keeps its own row and column objects and copies a DataSource into rows once. It
    /// adds a column for each public property not yet named and, on every change, redraws
    /// everything into a DataGridView through Render, which also raises CellFormatting for each
    /// cell. Ticks and edits flow back into the bound objects. Grouping, multi-select and editing
    /// of cells other than ticks are absent in this stub.
    /// </summary>
    public enum GridViewAutoSizeColumnsMode { None, Fill }

    public enum GridViewTimeFilteringMode { All, Date, Time }

    public class TableViewDefinition { }

    public class GridViewColumn
    {
        internal RadGridView Owner;
        private bool _isVisible = true;
        private string _headerText;
        private int _width = 100;

        public GridViewColumn() { }
        public GridViewColumn(string fieldName) { Name = FieldName = fieldName; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string HeaderText { get { return _headerText ?? FieldName ?? string.Empty; } set { _headerText = value; Owner?.Render(); } }
        public bool IsVisible { get { return _isVisible; } set { _isVisible = value; Owner?.Render(); } }
        public int Width { get { return _width; } set { _width = value; Owner?.Render(); } }
        public bool ReadOnly { get; set; }
        public string FormatString { get; set; }
        public object Tag { get; set; }
        public bool EnableExpressionFilter { get; set; }
        public int MinWidth { get; set; }
        public bool AllowFiltering { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowNaturalSort { get; set; } = true;
        public bool AllowReorder { get; set; } = true;
        public bool AllowResize { get; set; } = true;
        public bool AllowSearching { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool VisibleInColumnChooser { get; set; } = true;
        public ContentAlignment TextAlignment { get; set; }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) : base(fieldName) { }
        public Type DataType { get; set; }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
    }

    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() { }
        public GridViewDateTimeColumn(string fieldName) : base(fieldName) { }
        public GridViewTimeFilteringMode FilteringMode { get; set; }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() { }
        public GridViewCheckBoxColumn(string fieldName) : base(fieldName) { }
        public bool EnableHeaderCheckBox { get; set; }
        public bool CheckFilteredRows { get; set; }
        public ContentAlignment HeaderCheckBoxAlignment { get; set; }
    }

    public class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn() { }
        public GridViewCommandColumn(string fieldName) : base(fieldName) { }
        public string DefaultText { get; set; }
        public bool UseDefaultText { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly RadGridView _owner;

        internal GridViewColumnCollection(RadGridView owner) { _owner = owner; }

        public GridViewDataColumn this[string name] => this.FirstOrDefault(c => c.Name == name);

        public void AddRange(params GridViewDataColumn[] columns)
        {
            foreach (var column in columns)
                Add(column);
        }

        public bool Contains(string name) => this[name] != null;

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            item.Owner = _owner;
            if (item.Name == null)
                item.Name = item.FieldName;
            base.InsertItem(index, item);
            _owner.Render();
        }
    }

    public class GridViewCellInfo
    {
        private object _value;

        internal GridViewCellInfo(GridViewRowInfo row, GridViewDataColumn column)
        {
            RowInfo = row;
            ColumnInfo = column;
        }

        public GridViewRowInfo RowInfo { get; }
        public GridViewDataColumn ColumnInfo { get; }
        public bool ReadOnly { get; set; }

        public object Value
        {
            get
            {
                var property = RowInfo.Property(ColumnInfo);
                return property != null ? property.GetValue(RowInfo.DataBoundItem) : _value;
            }
            set
            {
                var property = RowInfo.Property(ColumnInfo);
                if (property != null && !property.IsReadOnly)
                    property.SetValue(RowInfo.DataBoundItem, value);
                else
                    _value = value;
            }
        }
    }

    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        private readonly GridViewRowInfo _row;
        private readonly Dictionary<GridViewDataColumn, GridViewCellInfo> _cells = new Dictionary<GridViewDataColumn, GridViewCellInfo>();

        internal GridViewCellInfoCollection(GridViewRowInfo row) { _row = row; }

        private GridViewCellInfo Get(GridViewDataColumn column)
        {
            if (column == null)
                throw new ArgumentException("No such column.");
            GridViewCellInfo cell;
            if (!_cells.TryGetValue(column, out cell))
                _cells[column] = cell = new GridViewCellInfo(_row, column);
            return cell;
        }

        public GridViewCellInfo this[int index] => Get(_row.Grid.Columns[index]);
        public GridViewCellInfo this[string name] => Get(_row.Grid.Columns[name]);
        public int Count => _row.Grid.Columns.Count;
        public IEnumerator<GridViewCellInfo> GetEnumerator() => _row.Grid.Columns.Select(Get).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridDataRowElement { }

    public class GridViewRowInfo
    {
        internal GridViewRowInfo(RadGridView grid, object dataBoundItem)
        {
            Grid = grid;
            DataBoundItem = dataBoundItem;
            Cells = new GridViewCellInfoCollection(this);
        }

        internal RadGridView Grid { get; }
        public object DataBoundItem { get; }
        public GridViewCellInfoCollection Cells { get; }
        public bool IsVisible { get; internal set; } = true;
        /// <summary>
        /// IsSelected is only stored here and never follows the DataGridView selection, whereas
        /// Telerik's row reflects and drives selection.
        /// </summary>
        public bool IsSelected { get; set; }
        public int Index => Grid.Rows.IndexOf(this);
        public Type RowElementType => typeof(GridDataRowElement);

        internal PropertyDescriptor Property(GridViewDataColumn column)
        {
            if (DataBoundItem == null || column.FieldName == null)
                return null;
            return TypeDescriptor.GetProperties(DataBoundItem).Find(column.FieldName, false);
        }
    }

    public class GridViewRowCollection : Collection<GridViewRowInfo>
    {
        private readonly RadGridView _owner;

        internal GridViewRowCollection(RadGridView owner) { _owner = owner; }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _owner.Render();
        }
    }

    public class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView _owner;

        internal GridViewTemplate(RadGridView owner)
        {
            _owner = owner;
            Columns = new GridViewColumnCollection(owner);
        }

        public GridViewColumnCollection Columns { get; }
        public bool AllowAddNewRow { get; set; }
        public bool AllowDeleteRow { get; set; }
        public bool AllowEditRow { get; set; } = true;
        public bool AllowRowResize { get; set; }
        public bool EnableGrouping { get; set; }
        /// <summary>
        /// MultiSelect, grouping, the group panel and adding or deleting rows are stored but unused
        /// in this stub, whereas Telerik honours them.
        /// </summary>
        public bool MultiSelect { get; set; }
        public bool ShowGroupPanel { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get; set; }

        /// <summary>
        /// Filtering here is one text box above the grid, matched against every visible column,
        /// while Telerik shows a filter cell for each column under the header.
        /// </summary>
        public bool EnableFiltering
        {
            get { return _owner.FilterBox.Visible; }
            set { _owner.FilterBox.Visible = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GridDataCellElement
    {
        internal GridDataCellElement(GridViewCellInfo cell) { Cell = cell; }
        internal GridViewCellInfo Cell { get; }
        public bool Enabled { get; set; } = true;
        public GridViewRowInfo RowInfo => Cell.RowInfo;
        public GridViewDataColumn ColumnInfo => Cell.ColumnInfo;
        public object Value => Cell.Value;
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public GridViewDataColumn Data => Cell.ColumnInfo;
    }

    /// <summary>The cell of a command column; it is the sender of CommandCellClick.</summary>
    public class GridCommandCellElement : GridDataCellElement
    {
        internal GridCommandCellElement(GridViewCellInfo cell) : base(cell) { }
    }

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridDataCellElement cellElement) { CellElement = cellElement; }
        public GridDataCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
        public GridViewDataColumn Column => CellElement.ColumnInfo;
    }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewDataColumn column)
        {
            Row = row;
            Column = column;
        }

        public GridViewRowInfo Row { get; }
        public GridViewDataColumn Column { get; }
        public int RowIndex => Row == null ? -1 : Row.Index;
        public int ColumnIndex => Column == null ? -1 : Row.Grid.Columns.IndexOf(Column);
        public object Value => Row == null || Column == null ? null : Row.Cells[Column.Name].Value;
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public delegate void CommandCellClickEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewBindingCompleteEventArgs : EventArgs { }

    public delegate void GridViewBindingCompleteEventHandler(object sender, GridViewBindingCompleteEventArgs e);

    public class RadGridView : UserControl, ISupportInitialize
    {
        private readonly DataGridView _view = new DataGridView();
        private object _dataSource;
        private bool _rendering;

        internal readonly TextBox FilterBox = new TextBox { Dock = DockStyle.Top, Visible = false };

        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
            Rows = new GridViewRowCollection(this);
            _view.Dock = DockStyle.Fill;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.RowHeadersVisible = false;
            _view.AutoGenerateColumns = false;
            _view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Controls.Add(_view);
            Controls.Add(FilterBox);
            FilterBox.TextChanged += (s, e) => Render();
            _view.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (_view.IsCurrentCellDirty && _view.CurrentCell is DataGridViewCheckBoxCell)
                    _view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            _view.CellValueChanged += OnViewCellValueChanged;
            _view.CellClick += (s, e) =>
            {
                CellClick?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex));
                OnViewCommandClick(e);
            };
            _view.ColumnHeaderMouseClick += (s, e) => ToggleAll(_view.Columns[e.ColumnIndex].Tag as GridViewCheckBoxColumn);
            _view.CellDoubleClick += (s, e) => CellDoubleClick?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex));
        }

        public event CellFormattingEventHandler CellFormatting;
        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCellEventHandler CellValueChanged;
        public event EventHandler ValueChanged;
        public event CommandCellClickEventHandler CommandCellClick;
        public event GridViewBindingCompleteEventHandler DataBindingComplete;

        public GridViewTemplate MasterTemplate { get; }
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public GridViewRowCollection Rows { get; }
        /// <summary>
        /// GroupDescriptors is a plain list that nothing reads, so adding one groups nothing here,
        /// unlike Telerik.
        /// </summary>
        public IList GroupDescriptors { get; } = new ArrayList();
        public string ThemeName { get; set; }
        public bool ReadOnly { get; set; }
        public bool EnableFiltering { get { return MasterTemplate.EnableFiltering; } set { MasterTemplate.EnableFiltering = value; } }

        /// <summary>
        /// CurrentRow has no setter here, while Telerik lets code set the current row.
        /// </summary>
        public GridViewRowInfo CurrentRow
        {
            get
            {
                var row = _view.CurrentRow;
                return row == null ? null : row.Tag as GridViewRowInfo;
            }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Rows.Clear();
                var items = value as IEnumerable;
                if (items != null)
                {
                    // Rows are copied once for each DataSource assignment; later changes to a
                    // binding list do not reach the grid here, whereas Telerik follows
                    // ListChanged.
                    foreach (var item in items)
                        Rows.Add(new GridViewRowInfo(this, item));
                    var itemType = ItemType(value);
                    if (itemType != null)
                    {
                        foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(itemType))
                        {
                            if (Columns.Any(c => c.FieldName == property.Name || c.Name == property.Name))
                            {
                                foreach (var column in Columns.Where(c => c.Name == property.Name && c.FieldName == null))
                                    column.FieldName = property.Name;
                                continue;
                            }
                            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                            GridViewDataColumn added = type == typeof(bool) ? new GridViewCheckBoxColumn(property.Name)
                                : type == typeof(DateTime) ? new GridViewDateTimeColumn(property.Name)
                                : (GridViewDataColumn)new GridViewTextBoxColumn(property.Name);
                            added.DataType = type;
                            Columns.Add(added);
                        }
                    }
                }
                DataBindingComplete?.Invoke(this, new GridViewBindingCompleteEventArgs());
                Render();
            }
        }

        private static Type ItemType(object list)
        {
            var type = list.GetType();
            if (type.IsArray)
                return type.GetElementType();
            var enumerable = type.GetInterfaces().Concat(new[] { type }).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable?.GetGenericArguments()[0];
        }

        private GridViewCellEventArgs CellArgs(int rowIndex, int columnIndex)
        {
            var row = rowIndex >= 0 ? _view.Rows[rowIndex].Tag as GridViewRowInfo : null;
            var column = columnIndex >= 0 ? _view.Columns[columnIndex].Tag as GridViewDataColumn : null;
            return new GridViewCellEventArgs(row, column);
        }

        private void OnViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_rendering || e.RowIndex < 0)
                return;
            var args = CellArgs(e.RowIndex, e.ColumnIndex);
            if (args.Row == null || args.Column == null)
                return;
            args.Row.Cells[args.Column.Name].Value = _view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            ValueChanged?.Invoke(this, EventArgs.Empty);
            CellValueChanged?.Invoke(this, args);
        }

        private void OnViewCommandClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !(_view.Columns[e.ColumnIndex].Tag is GridViewCommandColumn))
                return;
            var args = CellArgs(e.RowIndex, e.ColumnIndex);
            CommandCellClick?.Invoke(new GridCommandCellElement(args.Row.Cells[args.Column.Name]), args);
        }

        /// <summary>A click on the header of a tick column with a header check box ticks or clears every shown row.</summary>
        private void ToggleAll(GridViewCheckBoxColumn column)
        {
            if (column == null || !column.EnableHeaderCheckBox)
                return;
            // The header shows no check box in this stub; a click anywhere on the header of such a
            // column does the toggling.
            var rows = Rows.Where(r => r.IsVisible && !r.Cells[column.Name].ReadOnly).ToList();
            bool check = !rows.All(r => r.Cells[column.Name].Value is bool && (bool)r.Cells[column.Name].Value);
            foreach (var row in rows)
                row.Cells[column.Name].Value = check;
            Render();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The rows that the filter box lets through: a visible cell contains its text.</summary>
        internal bool PassesFilter(GridViewRowInfo row)
        {
            var text = FilterBox.Visible ? FilterBox.Text.Trim() : string.Empty;
            // AllowFiltering and EnableExpressionFilter are not consulted, so every visible column
            // takes part in the match.
            return text.Length == 0 || Columns.Where(c => c.IsVisible).Any(c => Convert.ToString(row.Cells[c.Name].Value).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        internal static string Format(GridViewDataColumn column, object value)
        {
            if (value == null)
                return string.Empty;
            if (!string.IsNullOrEmpty(column.FormatString))
                return string.Format(column.FormatString, value);
            return value is DateTime ? ((DateTime)value).ToString("dd.MM.yyyy") : Convert.ToString(value);
        }

        /// <summary>Shows the rows and columns in the DataGridView again.</summary>
        internal void Render()
        {
            if (_rendering)
                return;
            _rendering = true;
            try
            {
                _view.Rows.Clear();
                _view.Columns.Clear();
                foreach (var column in Columns)
                {
                    var command = column as GridViewCommandColumn;
                    DataGridViewColumn viewColumn = column is GridViewCheckBoxColumn ? new DataGridViewCheckBoxColumn()
                        : command?.Image != null ? new DataGridViewImageColumn { Image = command.Image }
                        : command != null ? new DataGridViewButtonColumn { Text = ((GridViewCommandColumn)column).DefaultText, UseColumnTextForButtonValue = ((GridViewCommandColumn)column).UseDefaultText }
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    viewColumn.Name = column.Name;
                    viewColumn.HeaderText = column.HeaderText;
                    viewColumn.Visible = column.IsVisible;
                    // MinWidth is ignored here; the shown width is only kept at 20 pixels or more.
                    viewColumn.Width = Math.Max(column.Width, 20);
                    // Only tick columns can be edited here; Telerik also lets text and date cells
                    // be edited when AllowEditRow is on and the column is not read-only.
                    viewColumn.ReadOnly = ReadOnly || column.ReadOnly || !(column is GridViewCheckBoxColumn) || !MasterTemplate.AllowEditRow;
                    viewColumn.Tag = column;
                    if (MasterTemplate.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill)
                        viewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    _view.Columns.Add(viewColumn);
                }
                foreach (var row in Rows)
                {
                    row.IsVisible = PassesFilter(row);
                    if (!row.IsVisible)
                        continue;
                    var index = _view.Rows.Add();
                    var viewRow = _view.Rows[index];
                    viewRow.Tag = row;
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        var column = Columns[i];
                        var cell = row.Cells[column.Name];
                        var value = cell.Value;
                        var commandColumn = column as GridViewCommandColumn;
                        viewRow.Cells[i].Value = column is GridViewCheckBoxColumn ? (object)(value is bool && (bool)value)
                            : commandColumn?.Image != null ? commandColumn.Image
                            : commandColumn != null ? commandColumn.DefaultText : Format(column, value);
                        var element = column is GridViewCommandColumn ? new GridCommandCellElement(cell) : new GridDataCellElement(cell);
                        // Of what a CellFormatting handler sets, only Enabled is used here;
                        // BackColor and ForeColor are dropped, while Telerik paints the cell with
                        // them.
                        CellFormatting?.Invoke(this, new CellFormattingEventArgs(element));
                        if (!element.Enabled || cell.ReadOnly)
                        {
                            viewRow.Cells[i].ReadOnly = true;
                            viewRow.Cells[i].Style.ForeColor = SystemColors.GrayText;
                        }
                    }
                }
            }
            finally
            {
                _rendering = false;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
