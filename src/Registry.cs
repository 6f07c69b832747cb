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
        /// Shared by every pin, so toggling labels affects all pins at once.
        /// </summary>
        private static bool m_Config;
        private PointL _Pool;
        private RectangleL m_Manager;

        public static bool ForgotCandidate() => m_Config;

        public static void GetCandidate(bool haskey) => m_Config = haskey;

        public Registry(PointG asset) : base(asset)
        {
        }

        /// <summary>
        /// Draws the tooltip text as a label beside the pin, once per horizontal wraparound of the
        /// map.
        /// </summary>
        public override void Paint(IGraphics item, IMapViewport caller)
        {
            base.Paint(item, caller);
            var state = item.SaveState();
            // Moves the origin to the label rectangle computed in ViewportChanged, so drawing
            // coordinates below are relative to it.
            item.TranslateTransform(m_Manager.X, m_Manager.Y);
            // Width in pixels of the whole world at this zoom; each wraparound copy is offset by
            // this amount.
            long i = MapTileSystemHelper.MapSize(caller.ZoomLevel);
            for (int v = 0; v <= caller.NumberOfWraparounds - 1; v++)
            {
                using global::System.Drawing.StringFormat x = new global::System.Drawing.StringFormat()
                {
                    Alignment = TelerikAlignHelper.TranslateAlignment(global::System.Drawing.ContentAlignment.MiddleLeft),
                    LineAlignment = TelerikAlignHelper.TranslateLineAlignment(global::System.Drawing.ContentAlignment.MiddleLeft)
                };
                // An empty string is drawn when labels are off, so the loop still runs but nothing
                // is visible.
                item.DrawString(ForgotCandidate() ? this.ToolTipText : string.Empty, new global::System.Drawing.Rectangle((int) (v) * global::System.Convert.ToInt32(i), 0,
                        global::System.Convert.ToInt32(m_Manager.Width), global::System.Convert.ToInt32(m_Manager.Height)), this.Font,
                    this.ForeColor, x, global::System.Windows.Forms.Orientation.Horizontal, false);
            }
            // Restored before RestoreState so the graphics state is back as it was before this pin
            // painted.
            item.RestoreSmoothingMode();
            item.RestoreState(state);
        }

        public override void ViewportChanged(IMapViewport viewport, ViewportChangeAction cust)
        {
            base.ViewportChanged(viewport, cust);
            if ((cust & ViewportChangeAction.Zoom) != 0)
            {
                // The pixel position only depends on zoom, so it is recomputed only on zoom
                // changes.
                _Pool = MapTileSystemHelper.LatLongToPixelXY(this.Location, viewport.ZoomLevel);
            }
            global::System.Drawing.SizeF sz = RadGdiGraphics.MeasurementGraphics.MeasureString(ForgotCandidate() ? this.ToolTipText : string.Empty, this.Font);
            if ((cust & ViewportChangeAction.Pan) != 0)
            {
                // Centres the label horizontally on the pin and places it one text height above;
                // the extra 100 pixels of width keep longer text from clipping. Only updated on
                // pan, so a zoom-only change keeps the old rectangle.
                m_Manager = new RectangleL((long) (_Pool.X - (sz.Width / 2d)), (long) (_Pool.Y - sz.Height),
                    (long) (sz.Width + 100), (long) sz.Height);
            }
        }
    }
}
