using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers
{
    /// <summary>
    /// Lists its resources once and keeps the list until <see cref="Refresh"/>.
    /// </summary>
    public abstract class ResourceBrowserBase : IResourceBrowser
    {
        private IReadOnlyList<ResourceUri> _resources;

        protected ResourceBrowserBase(bool isInternal)
        {
            IsInternal = isInternal;
        }

        public bool IsInternal { get; }

        public IEnumerable<ResourceUri> GetResources() => _resources ??= ScanResources().ToList();

        public abstract Stream OpenResource(ResourceUri resource);

        public void Refresh() => _resources = null;

        protected abstract IEnumerable<ResourceUri> ScanResources();

        protected static string NormalizeRelativePath(string path) => path.Replace('\\', '/').TrimStart('/').ToLowerInvariant();
    }
}
