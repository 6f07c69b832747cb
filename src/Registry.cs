/*
 * A map pin that also draws its tooltip text as a label when the shared static flag is on.
 * ViewportChanged keeps the pin's pixel position and label rectangle up to date, and Paint draws
 * the label once for each horizontal wraparound of the map.
 */
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Map;

namespace BelraRel
{
    public class Registry : MapPin
    {
        /// <summary>
        /// The flag is shared by all pins, so toggling it switches every label at once.
        /// </summary>
        private static bool showLabels;
        private PointL pixelLocation;
        private RectangleL labelBounds;

        public static bool GetShowLabels() => showLabels;

        public static void SetShowLabels(bool value) => showLabels = value;

        public Registry(PointG location) : base(location)
        {
        }

        public override void Paint(IGraphics graphics, IMapViewport viewport)
        {
            base.Paint(graphics, viewport);
            var state = graphics.SaveState();
            graphics.TranslateTransform(labelBounds.X, labelBounds.Y);
            long mapSize = MapTileSystemHelper.MapSize(viewport.ZoomLevel);
            // The map repeats horizontally, and each copy is offset by one full map width at the
            // current zoom.
            for (int i = 0; i <= viewport.NumberOfWraparounds - 1; i++)
            {
                using global::System.Drawing.StringFormat format = new global::System.Drawing.StringFormat()
                {
                    Alignment = TelerikAlignHelper.TranslateAlignment(global::System.Drawing.ContentAlignment.MiddleLeft),
                    LineAlignment = TelerikAlignHelper.TranslateLineAlignment(global::System.Drawing.ContentAlignment.MiddleLeft)
                };
                graphics.DrawString(GetShowLabels() ? this.ToolTipText : string.Empty, new global::System.Drawing.Rectangle(i * global::System.Convert.ToInt32(mapSize), 0,
                        global::System.Convert.ToInt32(labelBounds.Width), global::System.Convert.ToInt32(labelBounds.Height)), this.Font,
                    this.ForeColor, format, global::System.Windows.Forms.Orientation.Horizontal, false);
            }
            graphics.RestoreSmoothingMode();
            graphics.RestoreState(state);
        }

        public override void ViewportChanged(IMapViewport viewport, ViewportChangeAction action)
        {
            base.ViewportChanged(viewport, action);
            if ((action & ViewportChangeAction.Zoom) != 0)
            {
                pixelLocation = MapTileSystemHelper.LatLongToPixelXY(this.Location, viewport.ZoomLevel);
            }
            // The text is measured with the flag's current value, so a later toggle changes the
            // label size only after a following viewport change.
            global::System.Drawing.SizeF size = RadGdiGraphics.MeasurementGraphics.MeasureString(GetShowLabels() ? this.ToolTipText : string.Empty, this.Font);
            if ((action & ViewportChangeAction.Pan) != 0)
            {
                // The label is centred horizontally on the pin and placed one text height above
                // it. For example, a 60×14 label at pixel (1000, 500) gives X 970, Y 486, width
                // 160 and height 14.
                labelBounds = new RectangleL((long) (pixelLocation.X - (size.Width / 2d)), (long) (pixelLocation.Y - size.Height),
                    (long) (size.Width + 100), (long) size.Height);
            }
        }
    }
}
