using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.IO.Compression;

namespace NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers
{
    /// <summary>
    /// The entries of a zip archive in a folder; a missing archive holds no resources. An entry's
    /// absolute address is the archive's path followed by the entry's path.
    /// </summary>
    public sealed class ZipArchiveResourceBrowser : ResourceBrowserBase
    {
        private readonly string _archivePath;

        public ZipArchiveResourceBrowser(string rootPath, bool isInternal, string archiveName) : base(isInternal)
        {
            _archivePath = string.IsNullOrEmpty(rootPath) ? null : Path.Combine(rootPath, archiveName);
        }

        protected override IEnumerable<ResourceUri> ScanResources()
        {
            if (_archivePath == null || !File.Exists(_archivePath))
            {
                return Enumerable.Empty<ResourceUri>();
            }

            var archiveUri = new Uri(Path.GetFullPath(_archivePath));
            using var archive = ZipFile.OpenRead(_archivePath);
            return archive.Entries
                .Where(entry => !string.IsNullOrEmpty(entry.Name))
                .Select(entry => NormalizeRelativePath(entry.FullName))
                .Select(relative => new ResourceUri(new Uri(archiveUri + "/" + relative), new Uri(relative, UriKind.Relative)))
                .ToList();
        }

        public override Stream OpenResource(ResourceUri resource)
        {
            using var archive = ZipFile.OpenRead(_archivePath);
            var relative = resource.RelativeUri.OriginalString;
            var entry = archive.Entries.FirstOrDefault(e => NormalizeRelativePath(e.FullName) == relative)
                ?? throw new FileNotFoundException($"'{relative}' is not in '{_archivePath}'");

            var copy = new MemoryStream();
            using (var stream = entry.Open())
            {
                stream.CopyTo(copy);
            }

            copy.Position = 0;
            return copy;
        }
    }
}
