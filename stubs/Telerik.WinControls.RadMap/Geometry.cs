// Stand-in for the Telerik map (RadMap): the geographic and pixel geometry types and the
// Web-Mercator tile arithmetic (256-pixel tiles) that the map and its pins place things with.
using System;
using System.Globalization;
using Telerik.WinControls.UI.Map;

namespace Telerik.WinControls.UI.Map
{
    /// <summary>A geographic point in degrees.</summary>
    public struct PointG : IEquatable<PointG>
    {
        public PointG(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public bool Equals(PointG other) => Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude);
        public override bool Equals(object obj) => obj is PointG other && Equals(other);
        public override int GetHashCode() => Latitude.GetHashCode() * 397 ^ Longitude.GetHashCode();
        public static bool operator ==(PointG a, PointG b) => a.Equals(b);
        public static bool operator !=(PointG a, PointG b) => !a.Equals(b);
        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "{0}, {1}", Latitude, Longitude);
    }

    /// <summary>A geographic rectangle given by its north, west, south and east edges in degrees.</summary>
    public struct RectangleG
    {
        public RectangleG(double north, double west, double south, double east)
        {
            North = north;
            West = west;
            South = south;
            East = east;
        }

        public double North { get; set; }
        public double West { get; set; }
        public double South { get; set; }
        public double East { get; set; }

        public PointG Center => new PointG((North + South) / 2d, (West + East) / 2d);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "N {0}, W {1}, S {2}, E {3}", North, West, South, East);
    }

    /// <summary>A point in map pixels (whole-world pixel space at some zoom level).</summary>
    public struct PointL : IEquatable<PointL>
    {
        public PointL(long x, long y)
        {
            X = x;
            Y = y;
        }

        public long X { get; set; }
        public long Y { get; set; }

        public bool Equals(PointL other) => X == other.X && Y == other.Y;
        public override bool Equals(object obj) => obj is PointL other && Equals(other);
        public override int GetHashCode() => X.GetHashCode() * 397 ^ Y.GetHashCode();
        public static bool operator ==(PointL a, PointL b) => a.Equals(b);
        public static bool operator !=(PointL a, PointL b) => !a.Equals(b);
        public override string ToString() => "{X=" + X + ", Y=" + Y + "}";
    }

    /// <summary>A rectangle in map pixels.</summary>
    public struct RectangleL
    {
        public RectangleL(long x, long y, long width, long height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public long X { get; set; }
        public long Y { get; set; }
        public long Width { get; set; }
        public long Height { get; set; }

        public override string ToString() => "{X=" + X + ", Y=" + Y + ", Width=" + Width + ", Height=" + Height + "}";
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Web-Mercator arithmetic: the whole world is a square of 256 * 2^zoom pixels, x growing east
    /// from longitude -180 and y growing south from latitude +85.05112878.
    /// </summary>
    public static class MapTileSystemHelper
    {
        public const int TileSize = 256;
        public const double MinLatitude = -85.05112878;
        public const double MaxLatitude = 85.05112878;
        public const double MinLongitude = -180;
        public const double MaxLongitude = 180;

        /// <summary>Width (and height) of the whole world in pixels at the given zoom level.</summary>
        public static long MapSize(int zoomLevel)
        {
            if (zoomLevel < 0) zoomLevel = 0;
            if (zoomLevel > 40) zoomLevel = 40;
            return (long)TileSize << zoomLevel;
        }

        public static double Clip(double value, double min, double max) => Math.Min(Math.Max(value, min), max);

        /// <summary>The pixel of the given point at the given zoom level.</summary>
        public static PointL LatLongToPixelXY(PointG point, int zoomLevel)
        {
            double latitude = Clip(point.Latitude, MinLatitude, MaxLatitude);
            double longitude = Clip(point.Longitude, MinLongitude, MaxLongitude);
            double x = (longitude + 180d) / 360d;
            double sinLatitude = Math.Sin(latitude * Math.PI / 180d);
            double y = 0.5d - Math.Log((1d + sinLatitude) / (1d - sinLatitude)) / (4d * Math.PI);
            long mapSize = MapSize(zoomLevel);
            long pixelX = (long)Clip(x * mapSize + 0.5d, 0, mapSize - 1);
            long pixelY = (long)Clip(y * mapSize + 0.5d, 0, mapSize - 1);
            return new PointL(pixelX, pixelY);
        }

        /// <summary>The point at the given pixel at the given zoom level.</summary>
        public static PointG PixelXYToLatLong(PointL pixel, int zoomLevel)
        {
            double mapSize = MapSize(zoomLevel);
            double x = Clip(pixel.X, 0, mapSize - 1) / mapSize - 0.5d;
            double y = 0.5d - Clip(pixel.Y, 0, mapSize - 1) / mapSize;
            double latitude = 90d - 360d * Math.Atan(Math.Exp(-y * 2d * Math.PI)) / Math.PI;
            double longitude = 360d * x;
            return new PointG(latitude, longitude);
        }

        /// <summary>Fractional pixel position of a point (no rounding, no clipping to the map edge).</summary>
        internal static void LatLongToPixel(PointG point, int zoomLevel, out double pixelX, out double pixelY)
        {
            double latitude = Clip(point.Latitude, MinLatitude, MaxLatitude);
            double sinLatitude = Math.Sin(latitude * Math.PI / 180d);
            double mapSize = MapSize(zoomLevel);
            pixelX = (point.Longitude + 180d) / 360d * mapSize;
            pixelY = (0.5d - Math.Log((1d + sinLatitude) / (1d - sinLatitude)) / (4d * Math.PI)) * mapSize;
        }

        /// <summary>Point at a fractional pixel position (inverse of <see cref="LatLongToPixel"/>).</summary>
        internal static PointG PixelToLatLong(double pixelX, double pixelY, int zoomLevel)
        {
            double mapSize = MapSize(zoomLevel);
            double y = 0.5d - pixelY / mapSize;
            double latitude = 90d - 360d * Math.Atan(Math.Exp(-y * 2d * Math.PI)) / Math.PI;
            double longitude = pixelX / mapSize * 360d - 180d;
            return new PointG(Clip(latitude, MinLatitude, MaxLatitude), longitude);
        }
    }
}
