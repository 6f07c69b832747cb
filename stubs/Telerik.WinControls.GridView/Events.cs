// Stand-in for the Telerik grid (RadGridView): the grid's event arguments and handlers, and the
// cell element handed to CellFormatting.
using System;
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
    public delegate void GridViewRowEventHandler(object sender, GridViewRowEventArgs e);
    public delegate void GridViewRowCancelEventHandler(object sender, GridViewRowCancelEventArgs e);
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);
    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);

    /// <summary>A cell's change: its row, column and new value.</summary>
    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, object value)
        {
            Row = row;
            Column = column;
            Value = value;
        }

        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public object Value { get; }
        public int ColumnIndex => Column?.Index ?? -1;
        public int RowIndex => Row?.Index ?? -1;
    }

    public class GridViewRowEventArgs : EventArgs
    {
        public GridViewRowEventArgs(params GridViewRowInfo[] rows)
        {
            Rows = rows ?? new GridViewRowInfo[0];
        }

        public GridViewRowInfo[] Rows { get; }
        public GridViewRowInfo Row => Rows.Length > 0 ? Rows[0] : null;
    }

    public class GridViewRowCancelEventArgs : CancelEventArgs
    {
        public GridViewRowCancelEventArgs(params GridViewRowInfo[] rows)
        {
            Rows = rows ?? new GridViewRowInfo[0];
        }

        public GridViewRowInfo[] Rows { get; }
        public GridViewRowInfo Row => Rows.Length > 0 ? Rows[0] : null;
    }

    /// <summary>The shown cell: its text and tooltip, which a CellFormatting handler may change.</summary>
    public class GridCellElement
    {
        internal GridCellElement(GridViewRowInfo row, GridViewColumn column)
        {
            RowInfo = row;
            ColumnInfo = column;
        }

        public GridViewRowInfo RowInfo { get; }
        public GridViewColumn ColumnInfo { get; }
        /// <summary>
        /// Only Text and ToolTipText are carried back to the shown cell; Telerik's cell element is
        /// a visual element whose colours and font a CellFormatting handler can also set, and there
        /// are no members for those here.
        /// </summary>
        public string Text { get; set; } = string.Empty;
        public string ToolTipText { get; set; } = string.Empty;
        public object Value { get; internal set; }
    }

    public class GridDataCellElement : GridCellElement
    {
        internal GridDataCellElement(GridViewRowInfo row, GridViewColumn column) : base(row, column) { }
    }

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridDataCellElement cellElement)
        {
            CellElement = cellElement;
        }

        public GridDataCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
        public GridViewColumn Column => CellElement.ColumnInfo;
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
    }

    /// <summary>Raised before the grid's context menu opens; the handler may set or cancel the menu.</summary>
    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(RadDropDownMenu contextMenu, GridViewRowInfo row, GridViewColumn column)
        {
            ContextMenu = contextMenu;
            Row = row;
            Column = column;
        }

        public RadDropDownMenu ContextMenu { get; set; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
    }
}
