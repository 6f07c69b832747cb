// Stand-in for the Telerik grid (RadGridView): a RadControl hosting a System.Windows.Forms
// DataGridView docked inside. The DataGridView holds the shown texts only; the data live in the
// items of the bound list, read and written by reflection through each column's FieldName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadGridView : RadControl
    {
        private readonly GridSurface surface;
        private readonly List<DataGridViewCell> rightClickSelection = new List<DataGridViewCell>();
        private object dataSource;
        private IList boundList;
        private bool writingCells;
        private int rightDownRow = -1;
        private int rightDownColumn = -1;

        public RadGridView()
        {
            Rows = new GridViewRowCollection(this);
            surface = new GridSurface(this)
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToOrderColumns = false,
                AutoGenerateColumns = false,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
                ShowCellToolTips = true,
                RowHeadersWidth = 24,
            };
            surface.CellFormatting += SurfaceCellFormatting;
            surface.CellValueChanged += SurfaceCellValueChanged;
            surface.DataError += (s, e) => e.ThrowException = false;
            MasterTemplate = new GridViewTemplate(this);
            GridViewElement = new RadGridViewElement(this);
            Controls.Add(surface);
            ApplyTemplate();
        }

        // ---------------------------------------------------------------- structure

        /// <summary>The designer's settings and the columns.</summary>
        public GridViewTemplate MasterTemplate { get; }
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public GridViewRowCollection Rows { get; }
        public RadGridViewElement GridViewElement { get; }

        /// <summary>The DataGridView that shows the grid (for tests and fine control).</summary>
        public DataGridView InnerGrid => surface;

        public bool AutoGenerateColumns { get => MasterTemplate.AutoGenerateColumns; set => MasterTemplate.AutoGenerateColumns = value; }
        /// <summary>
        /// ShowGroupPanel and UseScrollbarsInHierarchy are stored only, and no group panel is ever
        /// drawn, unlike Telerik, which shows one above the rows while ShowGroupPanel is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool UseScrollbarsInHierarchy { get; set; }
        public bool EnableGrouping { get => MasterTemplate.EnableGrouping; set => MasterTemplate.EnableGrouping = value; }
        public bool AllowAddNewRow { get => MasterTemplate.AllowAddNewRow; set => MasterTemplate.AllowAddNewRow = value; }
        /// <summary>
        /// AllowDeleteRow is only passed to the template: the Delete key never removes rows here,
        /// since the inner grid's user deletion stays off, unlike Telerik, where the key deletes
        /// the selected rows while this is true.
        /// </summary>
        public bool AllowDeleteRow { get => MasterTemplate.AllowDeleteRow; set => MasterTemplate.AllowDeleteRow = value; }
        public bool MultiSelect { get => MasterTemplate.MultiSelect; set => MasterTemplate.MultiSelect = value; }
        public bool ReadOnly { get => MasterTemplate.ReadOnly; set => MasterTemplate.ReadOnly = value; }
        public GridViewSelectionMode SelectionMode { get => MasterTemplate.SelectionMode; set => MasterTemplate.SelectionMode = value; }

        public override bool AllowDrop
        {
            get => base.AllowDrop;
            set { base.AllowDrop = value; surface.AllowDrop = value; }
        }

        internal void ApplyTemplate()
        {
            var t = MasterTemplate;
            if (t == null) return;
            // A "new row" line would put a row in the DataGridView with no item behind it.
            surface.AllowUserToAddRows = false;
            surface.AllowUserToResizeRows = t.AllowRowResize;
            surface.MultiSelect = t.MultiSelect;
            var mode = t.SelectionMode == GridViewSelectionMode.CellSelect
                ? DataGridViewSelectionMode.CellSelect
                : DataGridViewSelectionMode.FullRowSelect;
            if (surface.SelectionMode != mode) surface.SelectionMode = mode;
            bool readOnly = t.ReadOnly || !t.AllowEditRow;
            if (surface.ReadOnly != readOnly) surface.ReadOnly = readOnly;
            surface.AutoSizeColumnsMode = t.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill
                ? DataGridViewAutoSizeColumnsMode.Fill
                : DataGridViewAutoSizeColumnsMode.None;
            surface.AlternatingRowsDefaultCellStyle.BackColor = t.EnableAlternatingRowColor ? Color.FromArgb(242, 242, 242) : Color.Empty;
            surface.RowHeadersVisible = t.ShowRowHeaderColumn;
        }

        internal void InsertGridColumn(int index, GridViewDataColumn column)
        {
            var gridColumn = column.CreateGridColumn();
            column.Attach(gridColumn);
            bool wasWriting = writingCells;
            writingCells = true;
            try
            {
                surface.Columns.Insert(index, gridColumn);
                foreach (var row in Rows.Items) WriteShownText(row, column);
            }
            finally { writingCells = wasWriting; }
        }

        internal void RemoveGridColumn(GridViewDataColumn column)
        {
            if (column.GridColumn != null && column.GridColumn.DataGridView == surface)
            {
                EndEditing(false);
                surface.Columns.Remove(column.GridColumn);
            }
            column.Detach();
        }

        // ---------------------------------------------------------------- data

        /// <summary>
        /// A list shows one row per item. A Type (or null) empties the grid. Setting a list again,
        /// even the same one, rebuilds the rows from it.
        /// </summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Bind();
            }
        }

        private void Bind()
        {
            EndEditing(false);
            var source = dataSource is IListSource listSource ? listSource.GetList() : dataSource;
            // No ListChanged handler is attached to the list, so items added to or removed from it
            // later show only when DataSource is set again, unlike Telerik, which follows an
            // IBindingList's changes.
            boundList = source as IList;
            if (boundList == null && source is IEnumerable sequence && !(source is string) && !(source is Type))
            {
                var copy = new ArrayList();
                foreach (var item in sequence) copy.Add(item);
                boundList = copy;
            }
            if (boundList != null && Columns.Count == 0 && AutoGenerateColumns) GenerateColumns();
            RebuildRows();
        }

        private void GenerateColumns()
        {
            Type itemType = null;
            foreach (var iface in boundList.GetType().GetInterfaces())
            {
                if (iface.IsGenericType && iface.GetGenericTypeDefinition() == typeof(IList<>)) { itemType = iface.GetGenericArguments()[0]; break; }
            }
            if (itemType == null && boundList.Count > 0 && boundList[0] != null) itemType = boundList[0].GetType();
            if (itemType == null) return;
            foreach (var property in itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0) continue;
                // Every generated column is a text-box column whatever the property's type, unlike
                // Telerik, which generates check-box columns for bool, decimal columns for numbers
                // and date-time columns for dates.
                Columns.Add(new GridViewTextBoxColumn(property.Name) { DataType = property.PropertyType, ReadOnly = !property.CanWrite });
            }
        }

        private void RebuildRows()
        {
            bool wasWriting = writingCells;
            writingCells = true;
            try
            {
                foreach (var row in Rows.Items) row.Detach();
                Rows.Items.Clear();
                surface.Rows.Clear();
                if (boundList == null) return;
                foreach (var item in boundList)
                {
                    var row = new GridViewDataRowInfo(this, item);
                    int index = surface.Rows.Add();
                    var gridRow = surface.Rows[index];
                    gridRow.Tag = row;
                    row.GridRow = gridRow;
                    Rows.Items.Add(row);
                    foreach (var column in Columns) WriteShownText(row, column);
                }
            }
            finally { writingCells = wasWriting; }
        }

        /// <summary>Re-reads every shown text from the items.</summary>
        internal void RefreshDisplay()
        {
            bool wasWriting = writingCells;
            writingCells = true;
            try
            {
                foreach (var row in Rows.Items)
                    foreach (var column in Columns) WriteShownText(row, column);
            }
            finally { writingCells = wasWriting; }
            surface.Invalidate();
        }

        private void WriteShownText(GridViewRowInfo row, GridViewDataColumn column)
        {
            if (row.GridRow == null || column.GridColumn == null || row.GridRow.DataGridView != surface) return;
            var cell = row.GridRow.Cells[column.GridColumn.Index];
            if (cell.IsInEditMode) return;
            var text = ShownText(row, column);
            if (!string.Equals(cell.Value as string, text, StringComparison.Ordinal))
            {
                bool wasWriting = writingCells;
                writingCells = true;
                try { cell.Value = text; }
                finally { writingCells = wasWriting; }
            }
        }

        private static string ShownText(GridViewRowInfo row, GridViewDataColumn column)
            => column.FormatValue(ReadField(row.DataBoundItem, column.FieldName));

        private static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> propertyCache = new Dictionary<Type, Dictionary<string, PropertyInfo>>();

        /// <summary>The public property of that name (compared ordinally), or null.</summary>
        private static PropertyInfo FindProperty(Type type, string name)
        {
            if (type == null || string.IsNullOrEmpty(name)) return null;
            lock (propertyCache)
            {
                if (!propertyCache.TryGetValue(type, out var byName))
                {
                    byName = new Dictionary<string, PropertyInfo>(StringComparer.Ordinal);
                    foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (property.GetIndexParameters().Length == 0 && !byName.ContainsKey(property.Name))
                            byName[property.Name] = property;
                    }
                    propertyCache[type] = byName;
                }
                return byName.TryGetValue(name, out var found) ? found : null;
            }
        }

        internal static object ReadField(object item, string fieldName)
        {
            var property = FindProperty(item?.GetType(), fieldName);
            return property != null && property.CanRead ? property.GetValue(item, null) : null;
        }

        private static bool TryConvert(object value, Type target, out object result)
        {
            result = null;
            var type = Nullable.GetUnderlyingType(target) ?? target;
            bool acceptsNull = !target.IsValueType || Nullable.GetUnderlyingType(target) != null;
            if (value == null || value == DBNull.Value) return acceptsNull;
            if (type.IsInstanceOfType(value)) { result = value; return true; }
            if (type == typeof(string)) { result = Convert.ToString(value, CultureInfo.CurrentCulture); return true; }
            if (value is string text)
            {
                text = text.Trim();
                if (text.Length == 0) return acceptsNull;
                var converter = TypeDescriptor.GetConverter(type);
                foreach (var culture in new[] { CultureInfo.CurrentCulture, CultureInfo.InvariantCulture })
                {
                    try { result = converter.ConvertFromString(null, culture, text); return true; }
                    catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex is ArgumentException || ex is OverflowException || ex.InnerException is FormatException) { }
                }
                return false;
            }
            try
            {
                if (type.IsEnum) { result = Enum.ToObject(type, value); return true; }
                result = Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a cell's value to its item (converted to the property's type), updates the shown
        /// text, and raises CellValueChanged when the stored value changed.
        /// </summary>
        internal void SetCellValue(GridViewRowInfo row, GridViewDataColumn column, object value)
        {
            if (row == null || column == null || row.Grid != this) return;
            var item = row.DataBoundItem;
            var property = FindProperty(item?.GetType(), column.FieldName);
            if (property == null || !property.CanWrite || !TryConvert(value, property.PropertyType, out var converted))
            {
                WriteShownText(row, column);
                return;
            }
            var old = property.CanRead ? property.GetValue(item, null) : null;
            if (Equals(old, converted))
            {
                WriteShownText(row, column);
                return;
            }
            property.SetValue(item, converted, null);
            WriteShownText(row, column);
            OnCellValueChanged(new GridViewCellEventArgs(row, column, property.CanRead ? property.GetValue(item, null) : converted));
        }

        private GridViewRowInfo RowAt(int index)
            => index >= 0 && index < surface.Rows.Count ? surface.Rows[index].Tag as GridViewRowInfo : null;

        private GridViewDataColumn ColumnAt(int index)
            => index >= 0 && index < surface.Columns.Count ? surface.Columns[index].Tag as GridViewDataColumn : null;

        private void SurfaceCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the user's committed edits come here; the grid's own writes are flagged.
            if (writingCells) return;
            var row = RowAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (row == null || column == null) return;
            var text = Convert.ToString(surface.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, CultureInfo.CurrentCulture);
            if (!column.ParseEditorText(text, out var value))
            {
                WriteShownText(row, column);
                return;
            }
            SetCellValue(row, column, value);
        }

        private void SurfaceCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var row = RowAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (row == null || column == null) return;
            var value = ReadField(row.DataBoundItem, column.FieldName);
            var element = new GridDataCellElement(row, column) { Text = column.FormatValue(value), Value = value };
            OnCellFormatting(new CellFormattingEventArgs(element));
            e.Value = element.Text ?? string.Empty;
            e.FormattingApplied = true;
            var cell = surface.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var tip = element.ToolTipText ?? string.Empty;
            if (!string.Equals(cell.ToolTipText ?? string.Empty, tip, StringComparison.Ordinal)) cell.ToolTipText = tip;
        }

        // ---------------------------------------------------------------- rows

        internal bool RemoveRow(GridViewRowInfo row)
        {
            if (row == null || row.Grid != this) return false;
            int index = Rows.Items.IndexOf(row);
            if (index < 0) return false;
            if (surface.CurrentCell != null && row.GridRow != null && surface.CurrentCell.RowIndex == row.GridRow.Index)
                EndEditing(false);
            bool wasWriting = writingCells;
            writingCells = true;
            try
            {
                if (row.GridRow != null && row.GridRow.DataGridView == surface) surface.Rows.Remove(row.GridRow);
            }
            finally { writingCells = wasWriting; }
            Rows.Items.RemoveAt(index);
            RemoveFromList(row.DataBoundItem);
            row.Detach();
            return true;
        }

        private void RemoveFromList(object item)
        {
            if (boundList == null || boundList.IsReadOnly || boundList.IsFixedSize) return;
            for (int i = 0; i < boundList.Count; i++)
            {
                if (ReferenceEquals(boundList[i], item)) { boundList.RemoveAt(i); return; }
            }
            if (item != null && item.GetType().IsValueType) boundList.Remove(item);
        }

        /// <summary>Deletes the rows holding a selected cell, as the user's delete does.</summary>
        internal bool DeleteSelectedRows()
        {
            var rows = new List<GridViewRowInfo>();
            foreach (var row in Rows.Items)
            {
                if (row.IsSelected) rows.Add(row);
            }
            if (rows.Count == 0) return false;
            var deleting = new GridViewRowCancelEventArgs(rows.ToArray());
            OnUserDeletingRow(deleting);
            if (deleting.Cancel) return false;
            foreach (var row in rows) RemoveRow(row);
            OnUserDeletedRow(new GridViewRowEventArgs(rows.ToArray()));
            return true;
        }

        // ---------------------------------------------------------------- selection and current cell

        /// <summary>The selected cells in row, then column order (read fresh each time).</summary>
        public GridViewSelectedCellsCollection SelectedCells
        {
            get
            {
                var cells = new List<GridViewCellInfo>();
                foreach (var row in Rows.Items)
                {
                    if (row.GridRow == null) continue;
                    foreach (var column in Columns)
                    {
                        if (column.GridColumn == null) continue;
                        if (row.GridRow.Cells[column.GridColumn.Index].Selected) cells.Add(row.CellFor(column));
                    }
                }
                return new GridViewSelectedCellsCollection(cells);
            }
        }

        /// <summary>The rows holding a selected cell.</summary>
        public IList<GridViewRowInfo> SelectedRows
        {
            get
            {
                var rows = new List<GridViewRowInfo>();
                foreach (var row in Rows.Items) if (row.IsSelected) rows.Add(row);
                return rows;
            }
        }

        public void ClearSelection() => surface.ClearSelection();

        public void SelectAll() => surface.SelectAll();

        /// <summary>
        /// The row of the current cell. Setting it acts like a click on the row's cell in the
        /// current column (or the first column): that cell becomes current and the only one selected.
        /// </summary>
        public GridViewRowInfo CurrentRow
        {
            get => surface.CurrentCell == null ? null : RowAt(surface.CurrentCell.RowIndex);
            set
            {
                if (value == null) { EndEditing(true); surface.CurrentCell = null; return; }
                if (value.Grid != this || value.GridRow == null) return;
                int column = surface.CurrentCell?.ColumnIndex ?? FirstVisibleColumn();
                if (column < 0) return;
                MakeCurrent(value.GridRow.Index, column, false);
            }
        }

        /// <summary>The column of the current cell. Setting it acts like a click on that column's cell in the current row.</summary>
        public GridViewDataColumn CurrentColumn
        {
            get => surface.CurrentCell == null ? null : ColumnAt(surface.CurrentCell.ColumnIndex);
            set
            {
                if (value?.GridColumn == null || value.Owner != MasterTemplate) return;
                int row = surface.CurrentCell?.RowIndex ?? (surface.Rows.Count > 0 ? 0 : -1);
                if (row < 0) return;
                MakeCurrent(row, value.GridColumn.Index, false);
            }
        }

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn column in surface.Columns) if (column.Visible) return column.Index;
            return -1;
        }

        /// <summary>Moves the current cell; keepSelection leaves the selection as it was.</summary>
        private void MakeCurrent(int rowIndex, int columnIndex, bool keepSelection)
        {
            EndEditing(true);
            var kept = new List<DataGridViewCell>();
            if (keepSelection) foreach (DataGridViewCell cell in surface.SelectedCells) kept.Add(cell);
            var target = surface.Rows[rowIndex].Cells[columnIndex];
            surface.CurrentCell = target;
            if (keepSelection)
            {
                surface.ClearSelection();
                foreach (var cell in kept) if (cell != null && cell.DataGridView == surface) cell.Selected = true;
            }
            else
            {
                surface.ClearSelection();
                target.Selected = true;
            }
        }

        // ---------------------------------------------------------------- editing

        /// <summary>True while the current cell is being edited.</summary>
        public bool IsInEditMode => surface.IsCurrentCellInEditMode;

        /// <summary>The editor of the cell being edited: a TextBox, or a ComboBox for combo columns.</summary>
        public Control EditingControl => surface.EditingControl;

        /// <summary>Starts editing the current cell, as F2 does.</summary>
        public bool BeginEdit()
        {
            if (surface.CurrentCell == null) return false;
            return surface.BeginEdit(true);
        }

        /// <summary>Commits the edit of the current cell, as Enter does.</summary>
        public bool EndEdit() => EndEditing(true);

        /// <summary>Leaves the edit without keeping what was typed, as Escape does.</summary>
        public void CancelEdit()
        {
            if (!surface.IsCurrentCellInEditMode) return;
            surface.CancelEdit();
            EndEditing(false);
        }

        private bool EndEditing(bool commit)
        {
            if (!surface.IsCurrentCellInEditMode) return true;
            if (!commit)
            {
                surface.CancelEdit();
                bool wasWriting = writingCells;
                writingCells = true;
                try { return surface.EndEdit(); }
                finally { writingCells = wasWriting; }
            }
            if (surface.IsCurrentCellDirty) surface.CommitEdit(DataGridViewDataErrorContexts.Commit);
            return surface.EndEdit();
        }

        // ---------------------------------------------------------------- context menu

        /// <summary>
        /// Does what a right click on the cell does: the cell becomes current (a cell already in the
        /// selection keeps the selection; another one becomes the only selected cell), then
        /// ContextMenuOpening is raised and the menu the handler gives is shown at the cell. A null
        /// row stands for the column's header cell, which raises ContextMenuOpening with no row.
        /// </summary>
        public void RightClickCell(GridViewRowInfo row, GridViewColumn column)
        {
            if ((row != null && (row.GridRow == null || row.Grid != this)) || column?.GridColumn == null) return;
            int r = row?.GridRow.Index ?? -1, c = column.GridColumn.Index;
            var bounds = surface.GetCellDisplayRectangle(c, r, false);
            var location = bounds.IsEmpty ? Point.Empty : new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
            RightButtonDown(r, c);
            RightButtonUp(r, c, location);
        }

        internal void RightButtonDown(int rowIndex, int columnIndex)
        {
            rightDownRow = rowIndex;
            rightDownColumn = columnIndex;
            var row = RowAt(rowIndex);
            if (row == null || ColumnAt(columnIndex) == null) return;
            if (!surface.Focused) surface.Focus();
            var cell = surface.Rows[rowIndex].Cells[columnIndex];
            MakeCurrent(rowIndex, columnIndex, cell.Selected);
        }

        internal void RightButtonUp(int rowIndex, int columnIndex, Point location)
        {
            bool sameCell = rowIndex == rightDownRow && columnIndex == rightDownColumn;
            rightDownRow = rightDownColumn = -1;
            var row = RowAt(rowIndex);
            var column = ColumnAt(columnIndex);
            if (!sameCell || (row == null && rowIndex >= 0) || column == null) return;
            // The menu starts as null, so nothing opens unless a handler supplies one, unlike
            // Telerik, which hands the handler its own default menu of grid commands to change or
            // replace.
            var args = new ContextMenuOpeningEventArgs(null, row, column);
            OnContextMenuOpening(args);
            if (args.Cancel || args.ContextMenu == null) return;
            args.ContextMenu.Show(this, new Point(location.X + surface.Left, location.Y + surface.Top));
        }

        // ---------------------------------------------------------------- events

        public event GridViewCellEventHandler CellValueChanged;
        public event CellFormattingEventHandler CellFormatting;
        public event GridViewRowCancelEventHandler UserDeletingRow;
        public event GridViewRowEventHandler UserDeletedRow;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;

        protected virtual void OnCellValueChanged(GridViewCellEventArgs e) => CellValueChanged?.Invoke(this, e);
        protected virtual void OnCellFormatting(CellFormattingEventArgs e) => CellFormatting?.Invoke(this, e);
        protected virtual void OnUserDeletingRow(GridViewRowCancelEventArgs e) => UserDeletingRow?.Invoke(this, e);
        protected virtual void OnUserDeletedRow(GridViewRowEventArgs e) => UserDeletedRow?.Invoke(this, e);
        protected virtual void OnContextMenuOpening(ContextMenuOpeningEventArgs e) => ContextMenuOpening?.Invoke(this, e);

        // Drops land on the inner DataGridView; they are raised as this control's own events.
        internal void ForwardDragEnter(DragEventArgs e) => OnDragEnter(e);
        internal void ForwardDragOver(DragEventArgs e) => OnDragOver(e);
        internal void ForwardDragDrop(DragEventArgs e) => OnDragDrop(e);
        internal void ForwardDragLeave(EventArgs e) => OnDragLeave(e);

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!surface.Focused) surface.Focus();
        }
    }

    /// <summary>The grid's element: reached by the program for its Navigator.</summary>
    public class RadGridViewElement
    {
        internal RadGridViewElement(RadGridView grid)
        {
            GridControl = grid;
            Navigator = new GridNavigator(grid);
        }

        public RadGridView GridControl { get; }
        public GridNavigator Navigator { get; }
    }

    /// <summary>Selection commands of the grid.</summary>
    public class GridNavigator
    {
        private readonly RadGridView grid;

        internal GridNavigator(RadGridView grid) { this.grid = grid; }

        public void SelectAll() => grid.SelectAll();
        public void ClearSelection() => grid.ClearSelection();

        /// <summary>
        /// Removes the rows holding a selected cell, from the grid and from the bound list, with
        /// UserDeletingRow before (which may cancel) and UserDeletedRow after.
        /// </summary>
        public bool DeleteSelectedRows() => grid.DeleteSelectedRows();
    }

    /// <summary>The inner DataGridView: right clicks and drops are handed to the owning RadGridView.</summary>
    internal sealed class GridSurface : DataGridView
    {
        private readonly RadGridView owner;

        public GridSurface(RadGridView owner)
        {
            this.owner = owner;
            DoubleBuffered = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hit = HitTest(e.X, e.Y);
                owner.RightButtonDown(hit.RowIndex, hit.ColumnIndex);
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hit = HitTest(e.X, e.Y);
                owner.RightButtonUp(hit.RowIndex, hit.ColumnIndex, e.Location);
                return;
            }
            base.OnMouseUp(e);
        }

        protected override void OnDragEnter(DragEventArgs e) => owner.ForwardDragEnter(e);
        protected override void OnDragOver(DragEventArgs e) => owner.ForwardDragOver(e);
        protected override void OnDragDrop(DragEventArgs e) => owner.ForwardDragDrop(e);
        protected override void OnDragLeave(EventArgs e) => owner.ForwardDragLeave(e);
    }
}
