/*
 * Wraps an ISnapshotView and runs every call to it under a single lock. After Dispose the view is
 * null, and the methods degrade instead of throwing: GetFiles returns the error mapped from
 * eInvalidState, SortFilter returns null, and GetDetails returns a placeholder. GetFiles turns the
 * view's parallel column lists into FileTreeNodeHolder objects. GetDetails supplies the name and
 * path data that RestoreFileInfo loads on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;
using NorveVia.Pure.RestoreTool.ViewModel;

namespace NorveVia.Pure.RestoreTool.Services;

public sealed class SnapshotViewAdapter : IDisposable
{
    /// <summary>
    /// Returned when no details come back, so callers read empty strings and zero versions rather
    /// than null.
    /// </summary>
    private static readonly FileInfo _dummyFileInfo = new()
    {
        Name = string.Empty,
        FullPath = string.Empty,
        Extension = string.Empty,
        Versions = 0
    };

    private ISnapshotView? _snapshotView;
    private readonly object _locker = new();

    public SnapshotViewAdapter(ISnapshotView snapshotView)
    {
        _snapshotView = snapshotView.EnsureArgumentIsNotNull();
    }

    public void Dispose()
    {
        // Taking the lock means the view cannot be disposed while another method is in a call on
        // it; a second Dispose finds null and does nothing.
        lock (_locker)
        {
            _snapshotView?.Dispose();
            _snapshotView = null;
        }
    }

    public FileInfoHolder GetDetails(long fileId)
    {
        // Asks for a one-element batch and falls back to the placeholder when the batch comes back
        // empty, for example after Dispose.
        return GetDetails([fileId]).FirstOrDefault() ?? new(_dummyFileInfo);
    }

    public SelectRestoreFilesError GetFiles(out IList<FileTreeNodeHolder> nodes, bool isLatestSnapshot)
    {
        // The out parameter is set first so it holds an empty list even when the method returns an
        // error.
        nodes = new List<FileTreeNodeHolder>();

        IList<long> fileIds = new List<long>();
        IList<long> parentIds = new List<long>();
        IList<long> sizes = new List<long>();
        IList<string> names = new List<string>();
        IList<int> isDirs = new List<int>();
        IList<int> isDeletedFlags = new List<int>();

        ResultCode result;
        lock (_locker)
        {
            result = _snapshotView == null
                ? ResultCode.eInvalidState
                : _snapshotView.GetFilesOptimised(ref fileIds, ref parentIds, ref sizes, ref names, ref isDirs, ref isDeletedFlags);
        }

        if (result != ResultCode.sOk)
        {
            return result.ToSelectRestoreFilesError();
        }

        // The six lists are parallel: index i in each describes the same file. Count is taken from
        // the id list alone.
        var cnt = fileIds.Count;
        nodes = new FileTreeNodeHolder[cnt];
        for (var i = 0; i < cnt; i++)
        {
            // A flag counts as true only when it equals 1. The deleted flag is kept only for the
            // latest snapshot, so in any other snapshot every node reads as not deleted.
            nodes[i] = new FileTreeNodeHolder(fileIds[i], parentIds[i], sizes[i], isDirs[i] == 1, isLatestSnapshot && isDeletedFlags[i] == 1);
        }

        return SelectRestoreFilesError.NoError;
    }

    /// <summary>
    /// Returns the ids of files that match the filters, or null on failure or after Dispose.
    /// Sorting is fixed to name ascending, but converting to a set discards that order.
    /// </summary>
    public ISet<long>? SortFilter(string nameFilter, string extensionsFilter, bool includeDeleted)
    {
        IList<long> ids = new List<long>();
        ResultCode result;
        lock (_locker)
        {
            result = _snapshotView == null
                ? ResultCode.eInvalidState
                : _snapshotView.SortFilter(nameFilter, extensionsFilter, includeDeleted, SortColumn.Name, SortOrder.Ascending, ref ids);
        }

        return result == ResultCode.sOk
            ? ids.ToHashSet()
            : null;
    }

    private IList<FileInfoHolder> GetDetails(IList<long> fileIds)
    {
        IList<FileInfo> info = new List<FileInfo>();
        lock (_locker)
        {
            if (_snapshotView != null)
            {
                var result = _snapshotView.GetDetails(fileIds, ref info);
                // The result is only passed to Guard.Assert; the returned list is converted
                // afterwards either way.
                Guard.Assert(result == ResultCode.sOk);
            }
        }

        // Wrapping happens outside the lock, since it no longer touches the view.
        var value = info.Select(f => new FileInfoHolder(f)).ToArray();
        return value;
    }
}
