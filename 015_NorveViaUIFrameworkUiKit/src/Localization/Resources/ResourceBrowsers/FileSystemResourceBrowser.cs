using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers
{
    /// <summary>
    /// The files under a folder; a missing folder holds no resources.
    /// </summary>
    public sealed class FileSystemResourceBrowser : ResourceBrowserBase
    {
        private readonly string _rootPath;

        public FileSystemResourceBrowser(string rootPath, bool isInternal) : base(isInternal)
        {
            _rootPath = rootPath;
        }

        protected override IEnumerable<ResourceUri> ScanResources()
        {
            if (string.IsNullOrEmpty(_rootPath) || !Directory.Exists(_rootPath))
            {
                return Enumerable.Empty<ResourceUri>();
            }

            return Directory.EnumerateFiles(_rootPath, "*", SearchOption.AllDirectories)
                .Select(path => new ResourceUri(
                    new Uri(Path.GetFullPath(path)),
                    new Uri(NormalizeRelativePath(Path.GetRelativePath(_rootPath, path)), UriKind.Relative)));
        }

        public override Stream OpenResource(ResourceUri resource) => File.OpenRead(resource.AbsoluteUri.LocalPath);
    }
}
