// Stand-in for the Telerik UI controls: the status strip and its elements (progress bar, label,
// separator). The elements may be changed from worker threads: they keep the value at once and
// pass it on to the shown ToolStripItem on the strip's own thread.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The status bar at the bottom of a form.</summary>
    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        public RadStatusStrip()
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

        /// <summary>Lets a label element take the strip's free width.</summary>
        public void SetSpring(RadItem item, bool spring)
        {
            if (item.Mirror is ToolStripStatusLabel label) label.Spring = spring;
        }
    }

    /// <summary>A progress bar in the status strip; Value1 is the progress (0 to 100).</summary>
    public class RadProgressBarElement : RadItem
    {
        private int value1;

        public int Value1
        {
            get => value1;
            set
            {
                value1 = Math.Max(0, Math.Min(100, value));
                int shown = value1;
                UpdateMirror(m => ((ToolStripProgressBar)m).Value = shown);
            }
        }

        private bool autoSize = true;
        private Rectangle bounds;

        public bool AutoSize
        {
            get => autoSize;
            set { autoSize = value; UpdateMirror(ApplySize); }
        }

        public Rectangle Bounds
        {
            get => bounds;
            set { bounds = value; UpdateMirror(ApplySize); }
        }
        public Color SeparatorColor1 { get; set; }
        public Color SeparatorColor2 { get; set; }
        public Color SeparatorColor3 { get; set; }
        public Color SeparatorColor4 { get; set; }
        public int SeparatorGradientAngle { get; set; }
        public float SeparatorGradientPercentage1 { get; set; }
        public float SeparatorGradientPercentage2 { get; set; }
        public int SeparatorNumberOfColors { get; set; }
        public int StepWidth { get; set; }
        public int SweepAngle { get; set; }

        internal override ToolStripItem CreateMirror()
        {
            var bar = new ToolStripProgressBar { Minimum = 0, Maximum = 100, Value = value1 };
            ApplySize(bar);
            return bar;
        }

        private void ApplySize(ToolStripItem bar)
        {
            bar.AutoSize = autoSize || bounds.Size.IsEmpty;
            if (!bar.AutoSize) bar.Size = bounds.Size;
        }
    }

    /// <summary>A text in the status strip.</summary>
    public class RadLabelElement : RadItem
    {
        public bool TextWrap { get; set; }

        internal override ToolStripItem CreateMirror() => new ToolStripStatusLabel();
    }

    /// <summary>A separator line in the status strip.</summary>
    public class CommandBarSeparator : RadItem
    {
        public bool VisibleInOverflowMenu { get; set; }

        internal override ToolStripItem CreateMirror() => new ToolStripSeparator();
    }
}
