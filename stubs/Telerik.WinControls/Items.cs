// Stand-in for the Telerik UI controls: the items (menu entries, status strip elements) and the
// collection that holds them. Each item is the model; it mirrors itself into a WinForms
// ToolStripItem that the hosting ToolStrip (menu, drop-down, status strip) really shows.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls
{
    /// <summary>An item of a menu, drop-down or status strip.</summary>
    public class RadItem : RadElement
    {
        private ToolStripItem mirror;
        private bool enabled = true;

        public event EventHandler Click;

        /// <summary>The control whose item list holds this item (a RadMenu, RadDropDownMenu or RadStatusStrip).</summary>
        public Control OwnerControl { get; internal set; }

        public bool CanFocus { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public ContentAlignment TextAlignment { get; set; }

        public override string Name
        {
            get => base.Name;
            set { base.Name = value; UpdateMirror(m => m.Name = value); }
        }

        public override string Text
        {
            get => base.Text;
            set { base.Text = value; UpdateMirror(m => m.Text = value); }
        }

        public override ElementVisibility Visibility
        {
            get => base.Visibility;
            set { base.Visibility = value; UpdateMirror(m => ShowMirror(m, value == ElementVisibility.Visible)); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; UpdateMirror(m => m.Enabled = value); }
        }

        /// <summary>Clicks the item as the user would: does nothing when it is disabled.</summary>
        public void PerformClick()
        {
            if (Enabled) OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);

        /// <summary>The WinForms item that shows this item, made on first use.</summary>
        internal ToolStripItem Mirror
        {
            get
            {
                if (mirror == null)
                {
                    mirror = CreateMirror();
                    mirror.Name = Name;
                    mirror.Text = Text;
                    mirror.Enabled = enabled;
                    ShowMirror(mirror, Visibility == ElementVisibility.Visible);
                    mirror.Tag = this;
                    mirror.Click += (s, e) => PerformClick();
                }
                return mirror;
            }
        }

        internal virtual ToolStripItem CreateMirror() => new ToolStripLabel();

        private static void ShowMirror(ToolStripItem item, bool visible)
        {
            item.Available = visible;
            // Mono leaves the hosted control (e.g. a progress bar) on screen: hide it too.
            if (item is ToolStripControlHost host) host.Control.Visible = visible;
        }

        /// <summary>Applies a change to the mirror, on the thread of its strip when called from another thread.</summary>
        protected void UpdateMirror(Action<ToolStripItem> change)
        {
            if (mirror == null) return;
            Control owner = mirror.Owner ?? OwnerControl;
            if (owner != null && !owner.IsDisposed && owner.IsHandleCreated && owner.InvokeRequired)
            {
                var target = mirror;
                owner.BeginInvoke((MethodInvoker)(() => change(target)));
            }
            else
            {
                change(mirror);
            }
        }
    }

    /// <summary>The items of a menu, drop-down or status strip, mirrored into its ToolStrip.</summary>
    public class RadItemOwnerCollection : Collection<RadItem>
    {
        private readonly ToolStrip strip;

        internal RadItemOwnerCollection(ToolStrip strip) { this.strip = strip; }

        /// <summary>The first item with the given Name (ordinal comparison), or null.</summary>
        public RadItem this[string name]
        {
            get
            {
                foreach (var item in this)
                    if (string.Equals(item.Name, name, StringComparison.Ordinal)) return item;
                return null;
            }
        }

        public void AddRange(params RadItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            item.OwnerControl = strip;
            strip?.Items.Insert(index, item.Mirror);
        }

        protected override void SetItem(int index, RadItem item)
        {
            RemoveMirror(this[index]);
            base.SetItem(index, item);
            item.OwnerControl = strip;
            strip?.Items.Insert(index, item.Mirror);
        }

        protected override void RemoveItem(int index)
        {
            RemoveMirror(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this) RemoveMirror(item);
            base.ClearItems();
        }

        private void RemoveMirror(RadItem item)
        {
            if (item.OwnerControl == strip) item.OwnerControl = null;
            strip?.Items.Remove(item.Mirror);
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>Draws the strips in the colours of the current theme (their BackColor/ForeColor).</summary>
    internal class ThemeStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (var brush = new SolidBrush(e.ToolStrip.BackColor)) e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (var brush = new SolidBrush(e.ToolStrip.BackColor)) e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
            {
                using (var pen = new Pen(SystemColors.ControlDark))
                    e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
            }
        }
    }
}
