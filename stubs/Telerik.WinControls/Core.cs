// Stand-in for the Telerik UI controls: the shared base of the controls, elements and painting
// that the program's forms, the grid stand-in and the map stand-in build on.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    /// <summary>A light element: the non-control parts of a control (items, root element).</summary>
    public class RadElement
    {
        public virtual string Name { get; set; }
        public virtual string Text { get; set; }
        public bool StretchVertically { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool ApplyShapeToControl { get; set; }
        public virtual ElementVisibility Visibility { get; set; }
    }

    public class RootRadElement : RadElement { }
}

namespace Telerik.WinControls.UI
{
    /// <summary>Common part of the stand-in controls: a real WinForms control with a theme name.</summary>
    public class RadControl : Control, ISupportInitialize
    {
        public RadControl() { RootElement = new RootRadElement(); }
        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace Telerik.WinControls.Paint
{
    /// <summary>The drawing surface handed to painted elements such as map pins.</summary>
    public interface IGraphics
    {
        object SaveState();
        void RestoreState(object state);
        void TranslateTransform(float dx, float dy);
        void DrawString(string text, Rectangle rectangle, Font font, Color color, StringFormat format, Orientation orientation, bool flipText);
        void ChangeSmoothingMode(SmoothingMode mode);
        void RestoreSmoothingMode();
        void FillEllipse(Color color, RectangleF rectangle);
        void DrawEllipse(Color color, RectangleF rectangle);
    }

    /// <summary>IGraphics over a GDI+ Graphics.</summary>
    public class RadGdiGraphics : IGraphics
    {
        private static readonly Graphics measurement = Graphics.FromImage(new Bitmap(1, 1));
        private readonly System.Collections.Generic.Stack<SmoothingMode> smoothing = new System.Collections.Generic.Stack<SmoothingMode>();

        public RadGdiGraphics(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public static Graphics MeasurementGraphics => measurement;

        public object SaveState() => Graphics.Save();
        public void RestoreState(object state) => Graphics.Restore((GraphicsState)state);
        public void TranslateTransform(float dx, float dy) => Graphics.TranslateTransform(dx, dy);
        public void DrawString(string text, Rectangle rectangle, Font font, Color color, StringFormat format, Orientation orientation, bool flipText)
        {
            using (var brush = new SolidBrush(color)) Graphics.DrawString(text, font, brush, rectangle, format);
        }
        public void ChangeSmoothingMode(SmoothingMode mode) { smoothing.Push(Graphics.SmoothingMode); Graphics.SmoothingMode = mode; }
        public void RestoreSmoothingMode() { if (smoothing.Count > 0) Graphics.SmoothingMode = smoothing.Pop(); }
        public void FillEllipse(Color color, RectangleF rectangle) { using (var brush = new SolidBrush(color)) Graphics.FillEllipse(brush, rectangle); }
        public void DrawEllipse(Color color, RectangleF rectangle) { using (var pen = new Pen(color)) Graphics.DrawEllipse(pen, rectangle); }
    }
}
