/*
 * Groups the settings that one path-browsing pass shares: shell content flags, a path predicate,
 * the entry info provider and an item-loaded callback. It also keeps a disposed flag that holders
 * of the context can read.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Platform.Views.PathBrowsing.Native;

namespace NorveVia.UI.Platform.Views.PathBrowsing.ViewModel;

public sealed class BrowseContext : IDisposable
{
    public BrowseContext(
        ShContentFolderFlags filter,
        Func<string, bool> pathFilter,
        FileSystemEntryInfoProvider shellFolderHelper,
        Action itemLoadedCallback)
    {
        // Filter is an enum and cannot be null, so only the three reference arguments are checked.
        Guard.ArgumentIsNotNull(pathFilter, null, nameof(pathFilter));
        Guard.ArgumentIsNotNull(shellFolderHelper, null, nameof(shellFolderHelper));
        Guard.ArgumentIsNotNull(itemLoadedCallback, null, nameof(itemLoadedCallback));

        Filter = filter;
        PathFilter = pathFilter;
        ShellFolderHelper = shellFolderHelper;
        ItemLoadedCallback = itemLoadedCallback;
    }

    public ShContentFolderFlags Filter { get; }

    public Func<string, bool> PathFilter { get; }

    public FileSystemEntryInfoProvider ShellFolderHelper { get; }

    /// <summary>
    /// Unlike the other members, this callback can be replaced after construction.
    /// </summary>
    public Action ItemLoadedCallback { get; set; }

    public bool IsDisposed { get; private set; }

    /// <summary>
    /// Releases no resources; it only records that the context is finished, for code that reads
    /// IsDisposed.
    /// </summary>
    public void Dispose()
    {
        IsDisposed = true;
    }
}
