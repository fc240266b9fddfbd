using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers;

namespace NorveVia.UI.Framework.UiKit.Localization.Resources
{
    /// <summary>
    /// The resources of all browsers, in the browsers' priority order.
    /// </summary>
    public sealed class ResourceProvider
    {
        private readonly IReadOnlyList<IResourceBrowser> _browsers;

        public ResourceProvider(IEnumerable<IResourceBrowser> browsers)
        {
            _browsers = (browsers ?? Enumerable.Empty<IResourceBrowser>()).ToList();
        }

        public event EventHandler<ResourcesLoadedEventArgs> ResourcesLoaded;

        /// <summary>
        /// The relative addresses of all resources, each once.
        /// </summary>
        public IEnumerable<Uri> GetResources() => _browsers.SelectMany(b => b.GetResources()).Select(r => r.RelativeUri).Distinct();

        /// <summary>
        /// The absolute address of the first resource that matches pattern (a regular expression
        /// over the path, with an optional file extension) in the first folder that holds one.
        /// </summary>
        public Uri Find(IEnumerable<string> folders, string pattern)
        {
            var resource = FindResource(folders, pattern);
            return resource?.AbsoluteUri;
        }

        public Stream Open(Uri absoluteUri)
        {
            foreach (var browser in _browsers)
            {
                var resource = browser.GetResources().FirstOrDefault(r => r.AbsoluteUri == absoluteUri);
                if (resource != null)
                {
                    return browser.OpenResource(resource);
                }
            }

            throw new FileNotFoundException($"No resource '{absoluteUri}'");
        }

        /// <summary>
        /// Lists the resources of every browser again and tells the subscribers.
        /// </summary>
        public void Reload()
        {
            foreach (var browser in _browsers.OfType<ResourceBrowserBase>())
            {
                browser.Refresh();
            }

            ResourcesLoaded?.Invoke(this, new ResourcesLoadedEventArgs(_browsers.SelectMany(b => b.GetResources()).ToList()));
        }

        private ResourceUri FindResource(IEnumerable<string> folders, string pattern)
        {
            foreach (var folder in folders)
            {
                var regex = new Regex("^" + Regex.Escape(folder.ToLowerInvariant()) + pattern + @"(\.[^/]+)?$",
                    RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                foreach (var browser in _browsers)
                {
                    var match = browser.GetResources().FirstOrDefault(r => regex.IsMatch(r.RelativeUri.OriginalString));
                    if (match != null)
                    {
                        return match;
                    }
                }
            }

            return null;
        }
    }
}
