// Stand-in for the Telerik grid (RadGridView): the drop-down editor of combo-box columns. The cell
// itself holds and paints plain text (so values missing from the list still show); only while a
// cell is edited does a ComboBox with the column's display texts appear.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    internal class GridComboCell : DataGridViewTextBoxCell
    {
        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        public override Type EditType => typeof(GridComboEditingControl);

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text-box cell puts its own TextBox in as the editor, so it is skipped there;
            // .NET's only looks for a TextBox and leaves other editors alone.
            if (!OnMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            if (!(DataGridView?.EditingControl is GridComboEditingControl combo)) return;
            combo.Loading = true;
            var column = OwningColumn?.Tag as GridViewComboBoxColumn;
            combo.Items.Clear();
            if (column != null)
            {
                // Only DropDownStyle is carried over to the editor. The column's AutoCompleteMode
                // is never applied, unlike Telerik, whose drop-down editor uses it.
                combo.DropDownStyle = column.DropDownStyle;
                foreach (var text in column.DisplayTexts()) combo.Items.Add(text);
            }
            if (dataGridViewCellStyle?.Font != null) combo.Font = dataGridViewCellStyle.Font;
            var initial = initialFormattedValue as string ?? string.Empty;
            int index = combo.Items.IndexOf(initial);
            if (index >= 0) combo.SelectedIndex = index;
            else if (combo.DropDownStyle != ComboBoxStyle.DropDownList) combo.Text = initial;
            combo.EditingControlValueChanged = false;
            combo.Loading = false;
        }
    }

    /// <summary>The ComboBox shown while a combo cell is edited.</summary>
    public class GridComboEditingControl : ComboBox, IDataGridViewEditingControl
    {
        public GridComboEditingControl()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            TabStop = false;
        }

        internal bool Loading { get; set; }
        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue
        {
            get => Text;
            set
            {
                var text = value as string ?? string.Empty;
                int index = Items.IndexOf(text);
                if (index >= 0) SelectedIndex = index;
                else if (DropDownStyle != ComboBoxStyle.DropDownList) Text = text;
            }
        }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (dataGridViewCellStyle.Font != null) Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                    return DroppedDown || (keyData & Keys.Alt) == Keys.Alt;
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                case Keys.Back:
                    return DropDownStyle != ComboBoxStyle.DropDownList;
                case Keys.Escape:
                case Keys.Enter:
                    return DroppedDown;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => Text;

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll && DropDownStyle != ComboBoxStyle.DropDownList) SelectAll();
        }

        private void NotifyChanged()
        {
            if (Loading) return;
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedIndex >= 0) NotifyChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            NotifyChanged();
        }
    }
}
