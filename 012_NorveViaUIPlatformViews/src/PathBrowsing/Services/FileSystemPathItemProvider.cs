/*
 * Builds the root of the file system browse tree. Each call creates its own
 * FileSystemEntryInfoProvider and shares it through a BrowseContext that carries the filters and
 * the load callback. It then returns a FileSystemPathItem for the desktop entry.
 */
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Platform.Views.PathBrowsing.Native;
using NorveVia.UI.Platform.Views.PathBrowsing.ViewModel;
using System;

namespace NorveVia.UI.Platform.Views.PathBrowsing.Services
{
    public sealed class FileSystemPathItemProvider : IFileSystemPathItemProvider
    {
        public FileSystemPathItemBase GetDesktopPathItem(ShContentFolderFlags filter, Func<string, bool> pathFilter, Action itemLoadedCallback)
        {
            var provider = new FileSystemEntryInfoProvider();
            var browseContext = new BrowseContext(filter, pathFilter, provider, itemLoadedCallback);
            return new FileSystemPathItem(browseContext, null, provider.DesktopInfo);
        }

    }
}
