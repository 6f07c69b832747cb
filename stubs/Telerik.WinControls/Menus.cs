// Stand-in for the Telerik UI controls: the menus. RadMenu is a MenuStrip, RadDropDownMenu a
// drop-down menu, RadContextMenu a component holding one; their Items are RadItem models that
// mirror themselves into the ToolStripMenuItems really shown.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>A menu entry; CheckOnClick toggles IsChecked before Click is raised.</summary>
    public class RadMenuItem : RadItem
    {
        private RadDropDownMenu dropDown;
        private bool isChecked;

        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }

        public bool CheckOnClick { get; set; }

        public bool IsChecked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                UpdateMirror(m => ((ToolStripMenuItem)m).Checked = value);
            }
        }

        public ToggleState ToggleState
        {
            get => IsChecked ? ToggleState.On : ToggleState.Off;
            set => IsChecked = value == ToggleState.On;
        }

        /// <summary>The drop-down that holds the submenu items.</summary>
        public RadDropDownMenu DropDown
        {
            get
            {
                if (dropDown == null)
                {
                    dropDown = new RadDropDownMenu();
                    UpdateMirror(m => ((ToolStripMenuItem)m).DropDown = dropDown);
                }
                return dropDown;
            }
        }

        /// <summary>The submenu items.</summary>
        public RadItemOwnerCollection Items => DropDown.Items;

        internal override ToolStripItem CreateMirror()
        {
            var item = new ToolStripMenuItem { Checked = isChecked };
            if (dropDown != null) item.DropDown = dropDown;
            return item;
        }

        protected override void OnClick(EventArgs e)
        {
            if (CheckOnClick) IsChecked = !IsChecked;
            base.OnClick(e);
        }
    }

    /// <summary>A separator line between menu entries.</summary>
    public class RadMenuSeparatorItem : RadItem
    {
        internal override ToolStripItem CreateMirror() => new ToolStripSeparator();
    }

    /// <summary>A drop-down list of menu items: a submenu or the menu of a RadContextMenu.</summary>
    public class RadDropDownMenu : ToolStripDropDownMenu
    {
        public RadDropDownMenu()
        {
            Items = new RadItemOwnerCollection(this);
            Renderer = new ThemeStripRenderer();
        }

        public new RadItemOwnerCollection Items { get; }

        public string ThemeName { get; set; }

        /// <summary>Shows the menu at a point given in the control's client coordinates.</summary>
        public new virtual void Show(Control control, Point location)
        {
            base.Show(control, location);
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            ThemePalette.Apply(this);
            base.OnOpening(e);
        }
    }

    /// <summary>The main menu bar of a form.</summary>
    public class RadMenu : MenuStrip, ISupportInitialize
    {
        public RadMenu()
        {
            Items = new RadItemOwnerCollection(this);
            Renderer = new ThemeStripRenderer();
            RootElement = new RootRadElement();
        }

        public new RadItemOwnerCollection Items { get; }
        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A context menu component: its items live in DropDown, which is what gets shown.</summary>
    public class RadContextMenu : Component
    {
        public RadContextMenu() { DropDown = new RadDropDownMenu(); }

        public RadContextMenu(IContainer container) : this() { container?.Add(this); }

        public RadDropDownMenu DropDown { get; }

        public RadItemOwnerCollection Items => DropDown.Items;

        public string ThemeName { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DropDown.Dispose();
            base.Dispose(disposing);
        }
    }
}
