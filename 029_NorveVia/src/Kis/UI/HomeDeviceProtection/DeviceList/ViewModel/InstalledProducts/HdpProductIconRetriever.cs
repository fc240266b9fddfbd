/*
 * Supplies installed-product icons for device cards as already completed tasks, choosing among
 * candidate paths by screen scale. GetIcon picks a path with GetIconFilePath and returns a cached
 * image if there is one. Otherwise LoadIcon reads the bytes from the home device registry. Empty
 * icon data or any load exception falls back to the default image from localized resources, as
 * does an empty path list. All images share one concurrent cache keyed by path, with the default
 * stored under its resource key. A path that failed to load is never cached, so it is tried again
 * on each call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Core.Localization.MultipleDpiSupport;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.InstalledProducts
{
    /// <summary>
    /// Retrieves icons for devices that have installed products and devices that DO NOT have products installed.
    /// </summary>
    public class HdpProductIconRetriever
    {
        private readonly IHomeDeviceRegistry _homeDeviceRegistry;
        /// <summary>
        /// Also serves as the cache key under which the default image is stored.
        /// </summary>
        private const string DefaultIconResourceKey = "unknownProduct.png";
        /// <summary>
        /// Concurrent so reads and adds from different callers can overlap; TryAdd keeps the first
        /// image stored for a key.
        /// </summary>
        private readonly ConcurrentDictionary<string, ImageSource> _iconCache = new ConcurrentDictionary<string, ImageSource>();
        private readonly ComponentTracer _tracer = ComponentTracer.Get("SmartHomeDeviceMonitor");

        public HdpProductIconRetriever(IHomeDeviceRegistry homeDeviceRegistry)
        {
            Guard.ArgumentIsNotNull(homeDeviceRegistry);

            _homeDeviceRegistry = homeDeviceRegistry;
        }

        /// <summary>
        /// Returns an already completed task: the icon for the path picked from the list, loaded and
        /// cached on first use, or else the default icon. An empty list maps to the default key, so once the default icon
        /// is loaded it comes from the cache.
        /// </summary>
        public Task<ImageSource> GetIcon(IList<string> iconPaths)
        {
            Guard.ArgumentIsNotNull(iconPaths);
            var iconPath = iconPaths.Count > 0 ? GetIconFilePath(iconPaths) : DefaultIconResourceKey;

            if (TryGetFromCache(iconPath, out var task))
            { 
                return task;
            }

            // Reached only on a cache miss: a non-empty list loads from the registry, and an empty
            // list loads the default.
            if (iconPaths.Count > 0)
            {
                return LoadIcon(iconPath);
            }

            return GetDefaultIcon();
        }

        private Task<ImageSource> LoadIcon(string iconPath)
        {
            try
            {
                // The home device registry returns the icon's bytes for the chosen path.
                var icon = BitmapImageExtensions.ToBitmapImage(_homeDeviceRegistry.GetProductIcon(iconPath)?.ToArray());
                // A null image leaves this path out of the cache, so the next call for it queries
                // the registry again.
                if (icon == null)
                {
                    _tracer.TraceError($"Icon data is empty for {iconPath}");
                    return GetDefaultIcon();
                }

                // If another call already stored an image for this path, that one stays cached,
                // though this call still returns its own.
                _iconCache.TryAdd(iconPath, icon);
                _tracer.TraceInformation($"Icon is loaded and added to cache {iconPath}");
                var completionSource = new TaskCompletionSource<ImageSource>();
                completionSource.SetResult(icon);
                return completionSource.Task;
            }
            catch (Exception e)
            {
                _tracer.TraceError($"Icon could not be loaded from file {iconPath}: {e.Message}");
                return GetDefaultIcon();
            }
        }

        private bool TryGetFromCache(string iconPath, out Task<ImageSource> task)
        {
            if (_iconCache.TryGetValue(iconPath, out var cachedImage))
            {
                _tracer.TraceInformation($"Icon is taken from cache {iconPath}");
                var completionSource = new TaskCompletionSource<ImageSource>();
                completionSource.SetResult(cachedImage);
                task = completionSource.Task;
                return true;
            }

            task = null;
            return false;
        }

        private Task<ImageSource> GetDefaultIcon()
        {
            var defaultIcon = LocalizedResourcesProvider.GetImage(DefaultIconResourceKey, "HomeDeviceProtection");
            // The default is loaded from resources on every call that reaches here; only the first
            // result is kept in the cache.
            _iconCache.TryAdd(DefaultIconResourceKey, defaultIcon);
            _tracer.TraceInformation($"Default icon is loaded and added to cache");
            var completionSource = new TaskCompletionSource<ImageSource>();
            completionSource.SetResult(defaultIcon);
            return completionSource.Task;
        }

        private string GetIconFilePath(IList<string> iconPaths)
        {
            // Example: at scale 1.5, a path whose name ends in _1.5 wins; failing that, one for
            // the standard scale; failing both, the first path.
            string iconPath = TryGetIconFilePathForScale(iconPaths, ScreenScaleProvider.GetCurrentScale());
            if (iconPath == null)
            {
                _tracer.TraceInformation($"There is not icon file for scale {ScreenScaleProvider.GetCurrentScale()}. Try to use standart scaled icon");
                iconPath = TryGetIconFilePathForScale(iconPaths, ScreenScaleProvider.GetStandardScale());
            }

            if (iconPath == null)
            {
                _tracer.TraceError($"There is no suitable icon for installed product. Current scale {ScreenScaleProvider.GetCurrentScale()}, Standart scale {ScreenScaleProvider.GetStandardScale()}. Icon Pathes:\n{String.Join("\n ", iconPaths)} ");
                // First() cannot throw here because GetIcon calls this method only with a
                // non-empty list.
                iconPath = iconPaths.First();
            }

            _tracer.TraceInformation($"The icon will be taken from file {iconPath}");

            return iconPath;
        }

        private static string TryGetIconFilePathForScale(IList<string> iconPaths, double scale)
        {
            // The 0.# pattern in invariant culture turns 1.5 into _1.5 and 2.0 into _2, so
            // icon_2.png matches scale 2.0; the extension is dropped before the case-insensitive
            // suffix test.
            var neededFileNameTail = $"_{scale.ToString("0.#", CultureInfo.InvariantCulture)}";
            return iconPaths.FirstOrDefault(iconPath => Path.GetFileNameWithoutExtension(iconPath)?.EndsWith(neededFileNameTail, StringComparison.OrdinalIgnoreCase) == true);
        }
    }
}
