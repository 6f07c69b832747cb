// Stand-in for the Telerik grid (RadGridView): rows, cells and their collections. A row wraps one
// bound item; a cell reads and writes the item's property named by its column's FieldName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A row of the grid, bound to one item of the data source.</summary>
    public class GridViewRowInfo
    {
        private readonly Dictionary<GridViewDataColumn, GridViewCellInfo> cells = new Dictionary<GridViewDataColumn, GridViewCellInfo>();

        internal GridViewRowInfo(RadGridView grid, object dataBoundItem)
        {
            Grid = grid;
            DataBoundItem = dataBoundItem;
            Cells = new GridViewCellInfoCollection(this);
        }

        internal RadGridView Grid { get; private set; }
        internal DataGridViewRow GridRow { get; set; }

        public object DataBoundItem { get; }
        public GridViewCellInfoCollection Cells { get; }
        public object Tag { get; set; }

        /// <summary>Position in the grid's Rows, -1 once removed.</summary>
        public int Index => Grid == null ? -1 : Grid.Rows.IndexOf(this);

        /// <summary>True for the row of the grid's current cell. Setting it makes the row current.</summary>
        public bool IsCurrent
        {
            get => Grid != null && Grid.CurrentRow == this;
            set { if (value && Grid != null) Grid.CurrentRow = this; }
        }

        /// <summary>True when any cell of the row is selected; setting selects or unselects all its cells.</summary>
        public bool IsSelected
        {
            get
            {
                if (GridRow == null) return false;
                foreach (DataGridViewCell cell in GridRow.Cells) if (cell.Selected) return true;
                return false;
            }
            set
            {
                if (GridRow == null) return;
                foreach (DataGridViewCell cell in GridRow.Cells) if (cell.Visible) cell.Selected = value;
            }
        }

        internal GridViewCellInfo CellFor(GridViewDataColumn column)
        {
            if (column == null) return null;
            if (!cells.TryGetValue(column, out var cell))
            {
                cell = new GridViewCellInfo(this, column);
                cells[column] = cell;
            }
            return cell;
        }

        internal void Detach()
        {
            Grid = null;
            GridRow = null;
        }
    }

    /// <summary>The kind of row the grid creates for bound items.</summary>
    public class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(RadGridView grid, object dataBoundItem) : base(grid, dataBoundItem) { }
    }

    /// <summary>One cell: a row and a column.</summary>
    public class GridViewCellInfo
    {
        internal GridViewCellInfo(GridViewRowInfo row, GridViewDataColumn column)
        {
            RowInfo = row;
            ColumnInfo = column;
        }

        public GridViewRowInfo RowInfo { get; }
        public GridViewColumn ColumnInfo { get; }
        public object Tag { get; set; }

        internal GridViewDataColumn DataColumn => (GridViewDataColumn)ColumnInfo;

        /// <summary>
        /// The item's property, read live. Setting it writes the property (converted to its type),
        /// updates the shown text, and raises the grid's CellValueChanged when the value changed.
        /// </summary>
        public object Value
        {
            get => RadGridView.ReadField(RowInfo.DataBoundItem, DataColumn.FieldName);
            set { RowInfo.Grid?.SetCellValue(RowInfo, DataColumn, value); }
        }

        /// <summary>Selected in the grid; setting it adds the cell to or takes it out of the selection.</summary>
        public bool IsSelected
        {
            get { var cell = GridCell; return cell != null && cell.Selected; }
            set { var cell = GridCell; if (cell != null) cell.Selected = value; }
        }

        /// <summary>The text the grid shows for this cell.</summary>
        public string Text => DataColumn.FormatValue(Value);

        internal DataGridViewCell GridCell
        {
            get
            {
                var gridRow = RowInfo.GridRow;
                var gridColumn = ColumnInfo.GridColumn;
                if (gridRow == null || gridColumn == null || gridRow.DataGridView == null) return null;
                return gridRow.Cells[gridColumn.Index];
            }
        }
    }

    /// <summary>The cells of a row, by column name (ordinal) or column index.</summary>
    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        private readonly GridViewRowInfo row;

        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }

        private GridViewColumnCollection Columns => row.Grid?.Columns;

        public int Count => Columns?.Count ?? 0;

        public GridViewCellInfo this[string name]
        {
            get
            {
                var column = Columns?[name];
                if (column == null) throw new ArgumentException("No column named '" + name + "'.", nameof(name));
                return row.CellFor(column);
            }
        }

        public GridViewCellInfo this[int index] => row.CellFor(Columns[index]);

        public GridViewCellInfo this[GridViewColumn column] => row.CellFor(column as GridViewDataColumn);

        public IEnumerator<GridViewCellInfo> GetEnumerator()
        {
            var columns = Columns;
            if (columns == null) yield break;
            foreach (var column in columns) yield return row.CellFor(column);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The grid's rows in data-source order. Remove also takes the item out of the bound list.</summary>
    public class GridViewRowCollection : IReadOnlyList<GridViewRowInfo>
    {
        private readonly RadGridView grid;
        internal readonly List<GridViewRowInfo> Items = new List<GridViewRowInfo>();

        internal GridViewRowCollection(RadGridView grid) { this.grid = grid; }

        public int Count => Items.Count;
        public GridViewRowInfo this[int index] => Items[index];

        public int IndexOf(GridViewRowInfo row) => Items.IndexOf(row);
        public bool Contains(GridViewRowInfo row) => Items.Contains(row);

        public bool Remove(GridViewRowInfo row) => grid.RemoveRow(row);

        public void RemoveAt(int index) => grid.RemoveRow(Items[index]);

        public IEnumerator<GridViewRowInfo> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The selected cells, in row then column order (a snapshot taken when read).</summary>
    public class GridViewSelectedCellsCollection : IReadOnlyList<GridViewCellInfo>
    {
        private readonly List<GridViewCellInfo> cells;

        internal GridViewSelectedCellsCollection(List<GridViewCellInfo> cells) { this.cells = cells; }

        public int Count => cells.Count;
        public GridViewCellInfo this[int index] => cells[index];
        public bool Contains(GridViewCellInfo cell) => cells.Contains(cell);
        public IEnumerator<GridViewCellInfo> GetEnumerator() => cells.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
