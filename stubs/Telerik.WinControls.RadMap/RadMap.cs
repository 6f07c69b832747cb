// Stand-in for the Telerik map (RadMap): a WinForms control that keeps a Web-Mercator viewport
// (centre and zoom level), holds layers of pins, tells each pin when the viewport changes and paints
// the pins (and whatever labels they draw themselves) over a plain background. No map tiles are
// drawn: the online tile provider is a stand-in that serves none (see Providers.cs).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI.Map;

namespace Telerik.WinControls.UI
{
    /// <summary>What changed in a map's viewport.</summary>
    [Flags]
    public enum ViewportChangeAction
    {
        None = 0,
        Zoom = 1,
        Pan = 2,
        Resize = 4,
        All = Zoom | Pan | Resize
    }

    /// <summary>The part of the world a map shows.</summary>
    public interface IMapViewport
    {
        /// <summary>Zoom level; the world is 256 * 2^ZoomLevel pixels wide.</summary>
        int ZoomLevel { get; }

        /// <summary>How many horizontal copies of the world the pins draw themselves in.</summary>
        int NumberOfWraparounds { get; }

        /// <summary>The geographic point at the centre of the view.</summary>
        PointG Center { get; }

        /// <summary>The visible area in world pixels at the current zoom level.</summary>
        RectangleL ViewportInPixels { get; }
    }

    /// <summary>Something drawn on a map layer.</summary>
    public class MapVisualElement
    {
        private string text;
        private string toolTipText;
        private Color backColor = Color.FromArgb(0, 120, 215);
        private Color foreColor = Color.Black;
        private Font font = Control.DefaultFont;

        /// <summary>The layer holding this element, or null.</summary>
        public MapLayer Layer { get; internal set; }

        public string Text
        {
            get => text;
            set { text = value; Invalidate(); }
        }

        public string ToolTipText
        {
            get => toolTipText;
            set { toolTipText = value; Invalidate(); }
        }

        public Color BackColor
        {
            get => backColor;
            set { backColor = value; Invalidate(); }
        }

        public Color ForeColor
        {
            get => foreColor;
            set { foreColor = value; Invalidate(); }
        }

        public Font Font
        {
            get => font;
            set { font = value ?? Control.DefaultFont; Invalidate(); }
        }

        /// <summary>Draws the element; the graphics is translated so world pixels map to the screen.</summary>
        public virtual void Paint(IGraphics graphics, IMapViewport viewport)
        {
        }

        /// <summary>Called by the map when its zoom level or centre changed, and when the element is added.</summary>
        public virtual void ViewportChanged(IMapViewport viewport, ViewportChangeAction action)
        {
        }

        /// <summary>Whether the given world pixel (at the viewport's zoom) is on this element.</summary>
        public virtual bool HitTest(PointL worldPixel, IMapViewport viewport) => false;

        /// <summary>Asks the map holding this element to repaint.</summary>
        protected void Invalidate() => Layer?.Owner?.Invalidate();

        /// <summary>Tells this element about the viewport of the map holding it, if any.</summary>
        protected void NotifyViewport()
        {
            RadMap map = Layer?.Owner;
            if (map == null) return;
            ViewportChanged(map.Viewport, ViewportChangeAction.Zoom | ViewportChangeAction.Pan);
            map.Invalidate();
        }
    }

    /// <summary>A marker at a geographic point.</summary>
    public class MapPin : MapVisualElement
    {
        /// <summary>Diameter of the marker in pixels.</summary>
        public const int MarkerSize = 12;

        private PointG location;

        public MapPin(PointG location)
        {
            this.location = location;
        }

        public PointG Location
        {
            get => location;
            set { location = value; NotifyViewport(); }
        }

        /// <summary>
        /// Draws a round marker in <see cref="MapVisualElement.BackColor"/> centred on the pin's pixel.
        /// Turns anti-aliasing on and leaves it on; derived pins restore it (RestoreSmoothingMode)
        /// once they have drawn their own parts.
        /// </summary>
        public override void Paint(IGraphics graphics, IMapViewport viewport)
        {
            PointL pixel = MapTileSystemHelper.LatLongToPixelXY(Location, viewport.ZoomLevel);
            long mapSize = MapTileSystemHelper.MapSize(viewport.ZoomLevel);
            graphics.ChangeSmoothingMode(SmoothingMode.AntiAlias);
            for (int i = 0; i < viewport.NumberOfWraparounds; i++)
            {
                var marker = new RectangleF(pixel.X + i * mapSize - MarkerSize / 2f, pixel.Y - MarkerSize / 2f, MarkerSize, MarkerSize);
                graphics.FillEllipse(BackColor, marker);
                graphics.DrawEllipse(Color.FromArgb(64, 64, 64), marker);
            }
        }

        public override bool HitTest(PointL worldPixel, IMapViewport viewport)
        {
            PointL pixel = MapTileSystemHelper.LatLongToPixelXY(Location, viewport.ZoomLevel);
            long dx = worldPixel.X - pixel.X, dy = worldPixel.Y - pixel.Y;
            long radius = MarkerSize / 2 + 2;
            return dx * dx + dy * dy <= radius * radius;
        }
    }

    /// <summary>A named layer of map elements.</summary>
    public class MapLayer : Collection<MapVisualElement>
    {
        public MapLayer() : this(string.Empty) { }

        public MapLayer(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>The map showing this layer, or null.</summary>
        public RadMap Owner { get; internal set; }

        protected override void InsertItem(int index, MapVisualElement item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            Attach(item);
        }

        protected override void SetItem(int index, MapVisualElement item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            Detach(this[index]);
            base.SetItem(index, item);
            Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            MapVisualElement item = this[index];
            base.RemoveItem(index);
            Detach(item);
            Owner?.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (MapVisualElement item in this) Detach(item);
            base.ClearItems();
            Owner?.Invalidate();
        }

        private void Attach(MapVisualElement item)
        {
            item.Layer = this;
            if (Owner == null) return;
            item.ViewportChanged(Owner.Viewport, ViewportChangeAction.Zoom | ViewportChangeAction.Pan);
            Owner.Invalidate();
        }

        private void Detach(MapVisualElement item)
        {
            if (item.Layer == this) item.Layer = null;
        }
    }

    /// <summary>The layers of a map, painted in order.</summary>
    public class MapLayerCollection : Collection<MapLayer>
    {
        private readonly RadMap owner;

        internal MapLayerCollection(RadMap owner)
        {
            this.owner = owner;
        }

        /// <summary>The layer with the given name, or null.</summary>
        public MapLayer this[string name]
        {
            get
            {
                foreach (MapLayer layer in this)
                    if (layer.Name == name) return layer;
                return null;
            }
        }

        protected override void InsertItem(int index, MapLayer item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            Attach(item);
        }

        protected override void SetItem(int index, MapLayer item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            this[index].Owner = null;
            base.SetItem(index, item);
            Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (MapLayer layer in this) layer.Owner = null;
            base.ClearItems();
            owner.Invalidate();
        }

        private void Attach(MapLayer layer)
        {
            layer.Owner = owner;
            foreach (MapVisualElement element in layer)
                element.ViewportChanged(owner.Viewport, ViewportChangeAction.Zoom | ViewportChangeAction.Pan);
            owner.Invalidate();
        }
    }

    /// <summary>
    /// A map control: a Web-Mercator view of the world at a zoom level around a centre point, with
    /// layers of pins painted over a plain background. Dragging with the left button pans, the
    /// mouse wheel zooms, and a pin under the mouse shows its tooltip text.
    /// </summary>
    public class RadMap : RadControl
    {
        private readonly MapViewportState viewport;
        private PointG center;
        private int zoomLevel = 1;
        private int minZoomLevel = 1;
        private int maxZoomLevel = 19;
        private Point? dragStart;
        private PointG dragStartCenter;
        private System.Windows.Forms.ToolTip toolTip;
        private MapVisualElement toolTipElement;

        public RadMap()
        {
            viewport = new MapViewportState(this);
            Layers = new MapLayerCollection(this);
            Providers = new MapProviderCollection();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.FromArgb(222, 232, 240);
        }

        public MapLayerCollection Layers { get; }

        public MapProviderCollection Providers { get; }

        /// <summary>Kept for the designer; the stand-in has no search bar.</summary>
        [DefaultValue(true)]
        public bool ShowSearchBar { get; set; } = true;

        /// <summary>The current viewport, as handed to the pins.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMapViewport Viewport => viewport;

        /// <summary>The geographic point at the centre of the view. Setting it is BringIntoView.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PointG Center
        {
            get => center;
            set => BringIntoView(value);
        }

        /// <summary>The current zoom level. Setting it is Zoom.</summary>
        [DefaultValue(1)]
        public int ZoomLevel
        {
            get => zoomLevel;
            set => Zoom(value);
        }

        [DefaultValue(1)]
        public int MinZoomLevel
        {
            get => minZoomLevel;
            set { minZoomLevel = Math.Max(0, value); if (zoomLevel < minZoomLevel) Zoom(minZoomLevel); }
        }

        [DefaultValue(19)]
        public int MaxZoomLevel
        {
            get => maxZoomLevel;
            set { maxZoomLevel = Math.Min(30, value); if (zoomLevel > maxZoomLevel) Zoom(maxZoomLevel); }
        }

        /// <summary>Centres the view on the given point, keeping the zoom level.</summary>
        public void BringIntoView(PointG point)
        {
            double latitude = MapTileSystemHelper.Clip(point.Latitude, MapTileSystemHelper.MinLatitude, MapTileSystemHelper.MaxLatitude);
            double longitude = point.Longitude;
            if (longitude < -180 || longitude > 180)
                longitude = ((longitude + 180) % 360 + 360) % 360 - 180;
            center = new PointG(latitude, longitude);
            OnViewportChanged(ViewportChangeAction.Pan);
        }

        /// <summary>Centres the view on the middle of the given area, keeping the zoom level.</summary>
        public void BringIntoView(RectangleG area)
        {
            BringIntoView(area.Center);
        }

        /// <summary>Sets the zoom level (clipped to MinZoomLevel..MaxZoomLevel), keeping the centre.</summary>
        public void Zoom(int level)
        {
            zoomLevel = Math.Min(Math.Max(level, minZoomLevel), maxZoomLevel);
            OnViewportChanged(ViewportChangeAction.Zoom | ViewportChangeAction.Pan);
        }

        /// <summary>Sets the zoom level; the stand-in never animates, the change is immediate.</summary>
        public void Zoom(int level, bool animate)
        {
            Zoom(level);
        }

        /// <summary>Tells every pin about the viewport again (so they re-measure their labels) and repaints.</summary>
        public override void Refresh()
        {
            NotifyElements(ViewportChangeAction.Zoom | ViewportChangeAction.Pan);
            base.Refresh();
        }

        /// <summary>Where the given point is drawn, in client coordinates.</summary>
        public Point GeographicToClient(PointG point)
        {
            PointL pixel = MapTileSystemHelper.LatLongToPixelXY(point, zoomLevel);
            PointF offset = WorldOffset();
            return new Point((int)(pixel.X + offset.X), (int)(pixel.Y + offset.Y));
        }

        /// <summary>The geographic point drawn at the given client coordinates.</summary>
        public PointG ClientToGeographic(Point point)
        {
            PointF offset = WorldOffset();
            return MapTileSystemHelper.PixelToLatLong(point.X - offset.X, point.Y - offset.Y, zoomLevel);
        }

        /// <summary>The element under the given client point (topmost first), or null.</summary>
        public MapVisualElement HitTest(Point point)
        {
            PointF offset = WorldOffset();
            var world = new PointL((long)(point.X - offset.X), (long)(point.Y - offset.Y));
            for (int l = Layers.Count - 1; l >= 0; l--)
            {
                MapLayer layer = Layers[l];
                for (int i = layer.Count - 1; i >= 0; i--)
                    if (layer[i].HitTest(world, viewport)) return layer[i];
            }
            return null;
        }

        /// <summary>
        /// The translation from world pixels to client pixels: the centre's world pixel lands in the
        /// middle of the control. Whole pixels, so pins are drawn crisply.
        /// </summary>
        private PointF WorldOffset()
        {
            MapTileSystemHelper.LatLongToPixel(center, zoomLevel, out double cx, out double cy);
            Size size = ClientSize;
            return new PointF((float)Math.Round(size.Width / 2d - cx), (float)Math.Round(size.Height / 2d - cy));
        }

        private void OnViewportChanged(ViewportChangeAction action)
        {
            NotifyElements(action);
            Invalidate();
        }

        private void NotifyElements(ViewportChangeAction action)
        {
            foreach (MapLayer layer in Layers)
                foreach (MapVisualElement element in layer)
                    element.ViewportChanged(viewport, action);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            NotifyElements(ViewportChangeAction.Resize);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            using (var background = new SolidBrush(BackColor))
                graphics.FillRectangle(background, ClientRectangle);

            GraphicsState outer = graphics.Save();
            PointF offset = WorldOffset();
            graphics.TranslateTransform(offset.X, offset.Y);
            var radGraphics = new RadGdiGraphics(graphics);
            foreach (MapLayer layer in Layers)
            {
                foreach (MapVisualElement element in layer)
                {
                    GraphicsState state = graphics.Save();
                    element.Paint(radGraphics, viewport);
                    graphics.Restore(state);
                }
            }
            graphics.Restore(outer);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            dragStart = e.Location;
            dragStartCenter = center;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragStart.HasValue && (e.Button & MouseButtons.Left) != 0)
            {
                MapTileSystemHelper.LatLongToPixel(dragStartCenter, zoomLevel, out double cx, out double cy);
                cx -= e.X - dragStart.Value.X;
                cy -= e.Y - dragStart.Value.Y;
                BringIntoView(MapTileSystemHelper.PixelToLatLong(cx, cy, zoomLevel));
                return;
            }
            UpdateToolTip(HitTest(e.Location));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left) dragStart = null;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            UpdateToolTip(null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta != 0) Zoom(zoomLevel + Math.Sign(e.Delta));
        }

        private void UpdateToolTip(MapVisualElement element)
        {
            if (element == toolTipElement) return;
            toolTipElement = element;
            if (element == null)
            {
                toolTip?.SetToolTip(this, null);
                return;
            }
            if (toolTip == null) toolTip = new System.Windows.Forms.ToolTip();
            toolTip.SetToolTip(this, element.ToolTipText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The viewport handed to the pins: a live view of the map's state.</summary>
        private sealed class MapViewportState : IMapViewport
        {
            private readonly RadMap map;

            public MapViewportState(RadMap map)
            {
                this.map = map;
            }

            public int ZoomLevel => map.zoomLevel;

            public int NumberOfWraparounds => 1;

            public PointG Center => map.center;

            public RectangleL ViewportInPixels
            {
                get
                {
                    PointF offset = map.WorldOffset();
                    Size size = map.ClientSize;
                    return new RectangleL((long)-offset.X, (long)-offset.Y, size.Width, size.Height);
                }
            }
        }
    }
}
