// Stand-in for the Telerik map (RadMap): its online Bing tile provider and the local tile cache.
// The Bing Maps tile service can't be had here, so these are plain stand-ins that keep the settings
// the program gives them but serve no tiles, make no network requests and create no folders. The
// map therefore shows a plain background with the pins drawn on it.
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    /// <summary>Something that supplies map tiles to a <see cref="RadMap"/>.</summary>
    public interface IMapProvider
    {
        /// <summary>Whether the provider has imagery to draw; false for every stand-in provider.</summary>
        bool ProvidesTiles { get; }
    }

    /// <summary>Somewhere a provider keeps downloaded tiles.</summary>
    public interface IMapCacheProvider
    {
    }

    /// <summary>The providers of a map.</summary>
    public class MapProviderCollection : Collection<IMapProvider>
    {
    }

    /// <summary>Stand-in for the Bing Maps REST tile provider: holds its settings, serves no tiles.</summary>
    public class BingRestMapProvider : IMapProvider
    {
        public bool UseSession { get; set; }
        public string BingKey { get; set; }
        public IMapCacheProvider CacheProvider { get; set; }
        public bool ProvidesTiles => false;
    }

    /// <summary>Stand-in for the on-disk tile cache: remembers its folder, never touches the disk.</summary>
    public class LocalFileCacheProvider : IMapCacheProvider
    {
        public LocalFileCacheProvider(string cacheFolder)
        {
            CacheFolder = cacheFolder;
        }

        public string CacheFolder { get; }
    }
}
