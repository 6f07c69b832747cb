// Stand-in for the Telerik grid (RadGridView): its columns, the column collection, the template
// with the designer's settings, and the small enums and view definition the designer names.
// Written on System.Windows.Forms; each column drives one column of the inner DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum GridViewSelectionMode { FullRowSelect, CellSelect }

    public enum GridViewAutoSizeColumnsMode { None, Fill }

    /// <summary>Both spellings are offered: one caller writes Disable, the other Disabled.</summary>
    public enum GridViewClipboardCutMode { Disable = 0, Disabled = 0, Enable = 1, EnableWithoutHeaderText = 2 }

    /// <summary>Both spellings are offered: one caller writes Disable, the other Disabled.</summary>
    public enum GridViewClipboardPasteMode { Disable = 0, Disabled = 0, Enable = 1, EnableWithNotifications = 2 }

    public interface IViewDefinition { }

    /// <summary>The plain table view (the only one the stand-in has).</summary>
    public class TableViewDefinition : IViewDefinition { }

    /// <summary>A column of the grid.</summary>
    public abstract class GridViewColumn
    {
        private string name = string.Empty;
        private string headerText = string.Empty;
        private int width = 100;
        private int minWidth = 20;
        private int maxWidth;
        private bool readOnly;
        private bool allowResize = true;
        private bool isVisible = true;
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        internal GridViewTemplate Owner { get; set; }
        internal DataGridViewColumn GridColumn { get; set; }

        public string Name { get => name; set { name = value ?? string.Empty; if (GridColumn != null) GridColumn.Name = name; } }
        public string HeaderText { get => headerText; set { headerText = value ?? string.Empty; if (GridColumn != null) GridColumn.HeaderText = headerText; } }
        public int Width { get => width; set { width = value; ApplySizes(); } }
        public int MinWidth { get => minWidth; set { minWidth = value; ApplySizes(); } }
        public int MaxWidth { get => maxWidth; set { maxWidth = value; ApplySizes(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; if (GridColumn != null) GridColumn.ReadOnly = value; } }
        public bool AllowResize { get => allowResize; set { allowResize = value; if (GridColumn != null) GridColumn.Resizable = value ? DataGridViewTriState.True : DataGridViewTriState.False; } }
        public bool IsVisible { get => isVisible; set { isVisible = value; if (GridColumn != null) GridColumn.Visible = value; } }
        public ContentAlignment TextAlignment { get => textAlignment; set { textAlignment = value; if (GridColumn != null) GridColumn.DefaultCellStyle.Alignment = ToGridAlignment(value); } }
        public object Tag { get; set; }

        /// <summary>Position in the owner's column collection, -1 when not in a grid.</summary>
        public int Index => Owner == null ? -1 : Owner.Columns.IndexOf(this as GridViewDataColumn);

        internal virtual DataGridViewColumn CreateGridColumn()
        {
            return new DataGridViewTextBoxColumn();
        }

        internal void Attach(DataGridViewColumn column)
        {
            GridColumn = column;
            column.Tag = this;
            column.Name = name;
            column.HeaderText = headerText;
            column.ReadOnly = readOnly;
            column.Visible = isVisible;
            // Every column is made unsortable here, so a header click never sorts the rows,
            // whatever EnableSorting says; in Telerik a header click sorts the rows while sorting
            // is enabled.
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.ValueType = typeof(string);
            column.Resizable = allowResize ? DataGridViewTriState.True : DataGridViewTriState.False;
            column.DefaultCellStyle.Alignment = ToGridAlignment(textAlignment);
            ApplySizes();
        }

        internal void Detach()
        {
            if (GridColumn != null) GridColumn.Tag = null;
            GridColumn = null;
        }

        private void ApplySizes()
        {
            if (GridColumn == null) return;
            int min = Math.Max(2, minWidth);
            int w = Math.Max(min, width);
            if (maxWidth > 0 && w > maxWidth) w = Math.Max(min, maxWidth);
            GridColumn.MinimumWidth = min;
            GridColumn.Width = w;
            GridColumn.FillWeight = Math.Max(1, w);
        }

        private static DataGridViewContentAlignment ToGridAlignment(ContentAlignment a)
        {
            switch (a)
            {
                case ContentAlignment.TopLeft: return DataGridViewContentAlignment.TopLeft;
                case ContentAlignment.TopCenter: return DataGridViewContentAlignment.TopCenter;
                case ContentAlignment.TopRight: return DataGridViewContentAlignment.TopRight;
                case ContentAlignment.MiddleCenter: return DataGridViewContentAlignment.MiddleCenter;
                case ContentAlignment.MiddleRight: return DataGridViewContentAlignment.MiddleRight;
                case ContentAlignment.BottomLeft: return DataGridViewContentAlignment.BottomLeft;
                case ContentAlignment.BottomCenter: return DataGridViewContentAlignment.BottomCenter;
                case ContentAlignment.BottomRight: return DataGridViewContentAlignment.BottomRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        public override string ToString() => Name;
    }

    /// <summary>A column bound to a public property (FieldName) of the bound items.</summary>
    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) { FieldName = fieldName; Name = fieldName; HeaderText = fieldName; }

        public string FieldName { get; set; } = string.Empty;
        public Type DataType { get; set; }
        public bool EnableExpressionEditor { get; set; }
        public string FormatString { get; set; } = string.Empty;

        /// <summary>The text the grid shows for a value of this column.</summary>
        internal virtual string FormatValue(object value)
        {
            if (value == null) return string.Empty;
            if (!string.IsNullOrEmpty(FormatString))
            {
                try { return string.Format(CultureInfo.CurrentCulture, FormatString, value); }
                catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        /// <summary>
        /// Turns the text the user committed in the editor into the value to store (before the
        /// conversion to the property's type). False rejects the edit.
        /// </summary>
        internal virtual bool ParseEditorText(string text, out object value)
        {
            value = text;
            return true;
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
        /// <summary>
        /// MaxLength is stored only, and the editor here takes text of any length, unlike Telerik's
        /// text-box column, whose editor stops at MaxLength.
        /// </summary>
        public int MaxLength { get; set; }
    }

    /// <summary>A number column; the editor keeps values within Minimum..Maximum and DecimalPlaces.</summary>
    public class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() { DataType = typeof(decimal); }
        public GridViewDecimalColumn(string fieldName) : base(fieldName) { DataType = typeof(decimal); }

        public int DecimalPlaces { get; set; } = 2;
        public decimal Minimum { get; set; } = decimal.MinValue;
        public decimal Maximum { get; set; } = decimal.MaxValue;
        /// <summary>
        /// Step and ShowUpDownButtons are stored only: the editor here is a plain text box with no
        /// spin buttons, unlike Telerik, which edits this column in a spin editor.
        /// </summary>
        public decimal Step { get; set; } = 1m;
        public bool ShowUpDownButtons { get; set; } = true;

        internal override bool ParseEditorText(string text, out object value)
        {
            value = null;
            text = (text ?? string.Empty).Trim();
            if (text.Length == 0) return false;
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number)
                && !decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return false;
            if (number < Minimum) number = Minimum;
            if (number > Maximum) number = Maximum;
            if (DecimalPlaces >= 0 && DecimalPlaces <= 28) number = Math.Round(number, DecimalPlaces);
            value = number;
            return true;
        }
    }

    /// <summary>
    /// A column whose editor is a drop-down over DataSource. The cell shows the DisplayMember of
    /// the entry whose ValueMember equals the item's value, or the value itself when no entry has it.
    /// </summary>
    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        private object dataSource;
        private string valueMember = string.Empty;
        private string displayMember = string.Empty;

        public GridViewComboBoxColumn() { }
        public GridViewComboBoxColumn(string fieldName) : base(fieldName) { }

        public object DataSource { get => dataSource; set { dataSource = value; Changed(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? string.Empty; Changed(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? string.Empty; Changed(); } }
        public ComboBoxStyle DropDownStyle { get; set; } = ComboBoxStyle.DropDown;
        /// <summary>
        /// AutoCompleteMode is stored only and is never handed to the drop-down editor, unlike
        /// Telerik, which applies it to the column's editor.
        /// </summary>
        public AutoCompleteMode AutoCompleteMode { get; set; } = AutoCompleteMode.None;

        private void Changed() => Owner?.Grid?.RefreshDisplay();

        internal override DataGridViewColumn CreateGridColumn()
        {
            return new DataGridViewTextBoxColumn { CellTemplate = new GridComboCell() };
        }

        internal IEnumerable<object> Entries()
        {
            if (dataSource is IEnumerable list && !(dataSource is string))
            {
                foreach (var entry in list) yield return entry;
            }
        }

        internal object EntryValue(object entry) => Member(entry, valueMember);
        internal string EntryText(object entry) => Convert.ToString(Member(entry, displayMember), CultureInfo.CurrentCulture) ?? string.Empty;

        private static object Member(object entry, string member)
        {
            if (entry == null || string.IsNullOrEmpty(member)) return entry;
            var property = TypeDescriptor.GetProperties(entry).Find(member, false);
            if (property != null && string.Equals(property.Name, member, StringComparison.Ordinal))
                return property.GetValue(entry);
            return entry;
        }

        internal List<string> DisplayTexts()
        {
            var texts = new List<string>();
            foreach (var entry in Entries()) texts.Add(EntryText(entry));
            return texts;
        }

        internal override string FormatValue(object value)
        {
            if (value != null)
            {
                foreach (var entry in Entries())
                {
                    if (SameValue(EntryValue(entry), value)) return EntryText(entry);
                }
            }
            return base.FormatValue(value);
        }

        internal override bool ParseEditorText(string text, out object value)
        {
            text = text ?? string.Empty;
            foreach (var entry in Entries())
            {
                if (string.Equals(EntryText(entry), text, StringComparison.Ordinal)) { value = EntryValue(entry); return true; }
            }
            foreach (var entry in Entries())
            {
                var entryValue = EntryValue(entry);
                if (string.Equals(Convert.ToString(entryValue, CultureInfo.CurrentCulture), text, StringComparison.Ordinal)) { value = entryValue; return true; }
            }
            value = text;
            return true;
        }

        private static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            return string.Equals(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.Ordinal);
        }
    }

    /// <summary>The grid's columns; the string indexer compares names ordinally.</summary>
    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly GridViewTemplate owner;

        internal GridViewColumnCollection(GridViewTemplate owner) { this.owner = owner; }

        public GridViewDataColumn this[string name]
        {
            get
            {
                foreach (var column in this)
                {
                    if (string.Equals(column.Name, name, StringComparison.Ordinal)) return column;
                }
                return null;
            }
        }

        public bool Contains(string name) => this[name] != null;

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (string.Equals(this[i].Name, name, StringComparison.Ordinal)) return i;
            }
            return -1;
        }

        public void AddRange(params GridViewDataColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        public GridViewDataColumn Add(string name)
        {
            var column = new GridViewTextBoxColumn(name);
            Add(column);
            return column;
        }

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.Grid?.InsertGridColumn(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            owner.Grid?.RemoveGridColumn(item);
            item.Owner = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }

        protected override void SetItem(int index, GridViewDataColumn item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }
    }

    /// <summary>The grid's settings as the designer writes them (MasterTemplate).</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private bool allowAddNewRow = true;
        private bool allowRowResize = true;
        private bool multiSelect;
        private bool readOnly;
        private bool allowEditRow = true;
        private bool enableAlternatingRowColor;
        private bool showRowHeaderColumn = true;
        private GridViewSelectionMode selectionMode = GridViewSelectionMode.FullRowSelect;
        private GridViewAutoSizeColumnsMode autoSizeColumnsMode = GridViewAutoSizeColumnsMode.None;

        internal GridViewTemplate(RadGridView grid)
        {
            Grid = grid;
            Columns = new GridViewColumnCollection(this);
        }

        internal RadGridView Grid { get; }

        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows => Grid.Rows;

        /// <summary>
        /// AllowAddNewRow is stored, but ApplyTemplate never shows a new-row line, unlike Telerik,
        /// where true (the default here too) shows one at the top of the grid.
        /// </summary>
        public bool AllowAddNewRow { get => allowAddNewRow; set { allowAddNewRow = value; Apply(); } }
        public bool AllowRowResize { get => allowRowResize; set { allowRowResize = value; Apply(); } }
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Apply(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Apply(); } }
        public bool AllowEditRow { get => allowEditRow; set { allowEditRow = value; Apply(); } }
        public bool EnableAlternatingRowColor { get => enableAlternatingRowColor; set { enableAlternatingRowColor = value; Apply(); } }
        public bool ShowRowHeaderColumn { get => showRowHeaderColumn; set { showRowHeaderColumn = value; Apply(); } }
        public GridViewSelectionMode SelectionMode { get => selectionMode; set { selectionMode = value; Apply(); } }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => autoSizeColumnsMode; set { autoSizeColumnsMode = value; Apply(); } }

        /// <summary>
        /// Of the settings from here down, only AutoGenerateColumns is read, when a list is bound;
        /// the others are stored and change nothing shown, unlike Telerik, where they turn on the
        /// column chooser, the header and cell context menus, column dragging, grouping, filtering,
        /// header sorting, row deletion and clipboard cut, copy and paste.
        /// </summary>
        public bool AllowColumnChooser { get; set; } = true;
        public bool AllowColumnHeaderContextMenu { get; set; } = true;
        public bool AllowColumnReorder { get; set; } = true;
        public bool AllowDeleteRow { get; set; } = true;
        public bool AllowCellContextMenu { get; set; } = true;
        public bool EnableGrouping { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool EnableSorting { get; set; } = true;
        public bool AutoGenerateColumns { get; set; } = true;
        public GridViewClipboardCutMode ClipboardCutMode { get; set; } = GridViewClipboardCutMode.Enable;
        public GridViewClipboardPasteMode ClipboardPasteMode { get; set; } = GridViewClipboardPasteMode.Enable;
        public GridViewClipboardCopyMode ClipboardCopyMode { get; set; } = GridViewClipboardCopyMode.EnableWithoutHeaderText;
        public IViewDefinition ViewDefinition { get; set; } = new TableViewDefinition();

        private void Apply() => Grid?.ApplyTemplate();

        public void BeginInit() { }
        public void EndInit() => Apply();
    }

    public enum GridViewClipboardCopyMode { Disable = 0, Disabled = 0, EnableWithoutHeaderText = 1, EnableAlwaysIncludeHeaderText = 2 }
}
