/*
 * Builds the desktop root item for path browsing, filtered by Shell32 content flags and a path
 * predicate, with a callback when items load.
 */
using System;
using NorveVia.Pure.RestoreTool.PathBrowsing.ViewModel;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.Services
{
  public interface IFileSystemPathItemProvider
  {
    FileSystemPathItemBase GetDesktopPathItem(ShContentFolderFlags filter, Func<string, bool> pathFilter, Action itemLoadedCallback);
  }
}
