/*
 * Bundles what a folder browse needs: a shell content filter, a path predicate, the entry-info
 * provider and a callback for loaded items. The three reference arguments go through the
 * ArgumentIsNotNull guard. Dispose releases nothing; it only marks the context, so code holding it
 * must check IsDisposed itself.
 */
using System;
using NorveVia.Pure.RestoreTool.PathBrowsing.Native;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;

namespace NorveVia.Pure.RestoreTool.PathBrowsing.ViewModel;

public sealed class BrowseContext : IDisposable
{
    public BrowseContext(ShContentFolderFlags filter,
        Func<string, bool> pathFilter,
        FileSystemEntryInfoProvider shellFolderHelper,
        Action itemLoadedCallback)
    {
        pathFilter.ArgumentIsNotNull();
        shellFolderHelper.ArgumentIsNotNull();
        itemLoadedCallback.ArgumentIsNotNull();

        Filter = filter;
        PathFilter = pathFilter;
        ShellFolderHelper = shellFolderHelper;
        ItemLoadedCallback = itemLoadedCallback;
    }

    public ShContentFolderFlags Filter { get; private set; }
    public Func<string, bool> PathFilter { get; private set; }
    public FileSystemEntryInfoProvider ShellFolderHelper { get; private set; }
    /// <summary>
    /// Unlike the other properties, this one can be replaced after construction, and its setter
    /// applies no null guard.
    /// </summary>
    public Action ItemLoadedCallback { get; set; }
    public bool IsDisposed
    {
        get;
        private set;
    }

    public void Dispose()
    {
        // Once set, the flag never goes back to false, and repeated calls have no further effect.
        IsDisposed = true;
    }
}
