// Stand-in for the Telerik UI controls: the form and the simple controls (button, check box,
// label, panel, text box, drop-down list), each a WinForms control with a theme name.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls
{
    /// <summary>
    /// Imitates the Telerik controls by deriving each one from the matching WinForms control (form,
    /// button, check box, label, panel, text box) or, for the drop-down list, by wrapping a docked
    /// ComboBox, unlike Telerik, whose controls are built on its own element tree. The ThemeName
    /// properties here only store the name, while Telerik applies the named theme. BeginInit and
    /// EndInit have empty bodies.
    /// </summary>
    public enum RadDropDownStyle { DropDown, DropDownList }

    /// <summary>Turns a ContentAlignment into the StringAlignments of a StringFormat.</summary>
    public static class TelerikAlignHelper
    {
        public static StringAlignment TranslateAlignment(ContentAlignment alignment)
        {
            switch (alignment)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return StringAlignment.Center;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return StringAlignment.Far;
                default:
                    return StringAlignment.Near;
            }
        }

        public static StringAlignment TranslateLineAlignment(ContentAlignment alignment)
        {
            switch (alignment)
            {
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    return StringAlignment.Center;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    return StringAlignment.Far;
                default:
                    return StringAlignment.Near;
            }
        }
    }
}

namespace Telerik.WinControls.UI.Data
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A form that takes the current theme's colours when it loads.</summary>
    public class RadForm : Form, ISupportInitialize
    {
        public RadForm() { RootElement = new RootRadElement(); }

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnLoad(EventArgs e)
        {
            ThemePalette.Apply(this);
            base.OnLoad(e);
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public RadButton() { RootElement = new RootRadElement(); }

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState) { ToggleState = toggleState; }
        public ToggleState ToggleState { get; }
    }

    /// <summary>A check box; CheckStateChanged and ToggleStateChanged come only when the state really changes.</summary>
    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public RadCheckBox() { RootElement = new RootRadElement(); }

        private CheckState reportedState = CheckState.Unchecked;

        public event StateChangedEventHandler ToggleStateChanged;

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; }
        public void BeginInit() { }
        public void EndInit() { }

        public bool IsChecked
        {
            get => Checked;
            set => Checked = value;
        }

        public ToggleState ToggleState
        {
            get => CheckState == CheckState.Checked ? ToggleState.On
                : CheckState == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off;
            set => CheckState = value == ToggleState.On ? CheckState.Checked
                : value == ToggleState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        // Mono's CheckBox may report a change through CheckedChanged alone, .NET's through both:
        // the state last reported decides, so each real change is reported exactly once.
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (CheckState != reportedState) OnCheckStateChanged(EventArgs.Empty);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            if (CheckState == reportedState) return;
            reportedState = CheckState;
            base.OnCheckStateChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel() { RootElement = new RootRadElement(); }

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        public RadPanel() { RootElement = new RootRadElement(); }

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public RadTextBox() { RootElement = new RootRadElement(); }

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>An entry of a RadDropDownList; ToString() gives its Text.</summary>
    public class RadListDataItem
    {
        private object value;

        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }

        public string Text { get; set; }

        /// <summary>The value of the entry; its Text unless set.</summary>
        public object Value
        {
            get => value ?? Text;
            set => this.value = value;
        }

        public override string ToString() => Text ?? string.Empty;
    }

    /// <summary>The entries of a RadDropDownList, kept in step with its combo box.</summary>
    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly ComboBox combo;

        internal RadListDataItemCollection(ComboBox combo) { this.combo = combo; }

        protected override void InsertItem(int index, RadListDataItem item)
        {
            base.InsertItem(index, item);
            combo.Items.Insert(index, item);
        }

        protected override void SetItem(int index, RadListDataItem item)
        {
            base.SetItem(index, item);
            combo.Items[index] = item;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            combo.Items.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            combo.Items.Clear();
        }
    }

    /// <summary>A drop-down list over a ComboBox; setting SelectedIndex in code raises SelectedIndexChanged too.</summary>
    public class RadDropDownList : RadControl
    {
        private readonly ComboBox combo;

        public RadDropDownList()
        {
            combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            combo.SelectedIndexChanged += (s, e) =>
                SelectedIndexChanged?.Invoke(this, new Data.PositionChangedEventArgs(combo.SelectedIndex));
            Items = new RadListDataItemCollection(combo);
            Controls.Add(combo);
        }

        public event Data.PositionChangedEventHandler SelectedIndexChanged;

        public RadListDataItemCollection Items { get; }

        /// <summary>
        /// In this stub the flag is only stored and changes nothing, unlike Telerik, where it
        /// switches the animation of the drop-down popup.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; }

        public RadDropDownStyle DropDownStyle
        {
            get => combo.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set => combo.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public int SelectedIndex
        {
            get => combo.SelectedIndex;
            set => combo.SelectedIndex = value;
        }

        public RadListDataItem SelectedItem
        {
            get => combo.SelectedItem as RadListDataItem;
            set => combo.SelectedIndex = value == null ? -1 : Items.IndexOf(value);
        }

        /// <summary>The selected entry's Value; setting it selects the entry whose Value or Text equals it.</summary>
        public object SelectedValue
        {
            get => SelectedItem?.Value;
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Equals(Items[i].Value, value) || string.Equals(Items[i].Text, value?.ToString(), StringComparison.Ordinal))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
            }
        }
    }
}
