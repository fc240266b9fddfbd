/*
 * Builds the root item for a path browser. Each call creates its own entry provider, with its own
 * STA thread, and bundles it with the folder filter, path predicate and load callback into a
 * browse context. The desktop entry becomes the root item with no parent.
 */
using NorveVia.Pure.RestoreTool.PathBrowsing.Native;
using NorveVia.Pure.RestoreTool.PathBrowsing.ViewModel;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.Services
{
    public sealed class FileSystemPathItemProvider : IFileSystemPathItemProvider
    {
        public FileSystemPathItemBase GetDesktopPathItem(ShContentFolderFlags filter, Func<string?, bool> pathFilter, Action itemLoadedCallback)
        {
            // The provider is not disposed here. It is handed to the context together with the
            // filters and the callback.
            FileSystemEntryInfoProvider infoProvider = new FileSystemEntryInfoProvider();
            
            BrowseContext context = new BrowseContext(filter, pathFilter, infoProvider, itemLoadedCallback);

            FileSystemEntryInfo desktopInfo = infoProvider.DesktopInfo;
            FileSystemPathItemBase desktopPathItem = new FileSystemPathItem(context, null, desktopInfo);

            return desktopPathItem;
        }
    }
}
