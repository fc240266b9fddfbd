/*
 * Provides a desktop path item, built from a shell folder filter, a path predicate and a loaded
 * callback.
 */
using System;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Platform.Views.PathBrowsing.ViewModel;

namespace NorveVia.UI.Platform.Views.PathBrowsing.Services
{
    public interface IFileSystemPathItemProvider
    {
        FileSystemPathItemBase GetDesktopPathItem(ShContentFolderFlags filter, Func<string, bool> pathFilter, Action itemLoadedCallback);
    }
}
