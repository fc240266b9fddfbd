/*
 * Wraps a native snapshot view so the restore UI can read file details, the snapshot's file tree
 * and filtered id sets, turning the native parallel lists into holder objects. Every native call
 * happens under one lock, and Dispose clears the view inside that same lock. A call therefore
 * either runs against a live view or sees null and returns an empty or failure result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;
using ResultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Restore;

#pragma warning disable CA1416 // Validate platform compatibility
public sealed class SnapshotViewAdapter : IDisposable
{
    public SnapshotViewAdapter(ISnapshotView snapshotView)
    {
        _snapshotView = snapshotView.EnsureArgumentIsNotNull(nameof(snapshotView));
    }

    /// <summary>
    /// After disposal the adapter stays usable: later calls return empty lists, an error or null
    /// instead of reaching the native view.
    /// </summary>
    public void Dispose()
    {
        lock (_locker)
        {
            ((IDisposable)_snapshotView)?.Dispose();
            _snapshotView = null;
        }
    }

    /// <summary>
    /// If the view returns nothing for the id, including after disposal, the result is a holder
    /// around a shared blank FileInfo with zero versions rather than null.
    /// </summary>
    public FileInfoHolder GetDetails(long fileId) => GetDetails(new[] { fileId }).FirstOrDefault()
        ?? new FileInfoHolder(_dummyFileInfo);

    public IList<FileInfoHolder> GetDetails(IList<long> fileIds)
    {
        IList<FileInfo> result = new List<FileInfo>();

        ResultCode resultCode;
        lock (_locker)
        {
            if (_snapshotView != null)
            {
                resultCode = _snapshotView.GetDetails(fileIds, ref result);
                _ = Guard.Assert(resultCode == ResultCode.sOk, "ResultCode is not ResultCode.sOk", "result == ResultCode.sOk");
            }
        }

        IList<FileInfoHolder> holders = result.Select(f => new FileInfoHolder(f)).ToArray();
        return holders;
    }

    /// <summary>
    /// The native call fills six lists that are read by the same index, so entry i of each
    /// describes one node; nodes stays empty unless the call succeeds.
    /// </summary>
    public SelectRestoreFilesError GetFiles(out IList<FileTreeNodeHolder> nodes, bool isLatestSnapshot)
    {
        nodes = new List<FileTreeNodeHolder>();
        IList<long> ids = new List<long>();
        IList<long> parents = new List<long>();
        IList<long> namesStrings = new List<long>();
        IList<string> extensionsStrings = new List<string>();
        IList<int> isFolders = new List<int>();
        IList<int> isDeleteds = new List<int>();

        ResultCode resultCode;
        lock (_locker)
        {
            // A disposed view is reported as eInvalidArgument, which then goes through the same
            // error mapping as a native failure.
            resultCode = _snapshotView == null
                ? ResultCode.eInvalidArgument
                : _snapshotView.GetFilesOptimised(ref ids, ref parents, ref namesStrings, ref extensionsStrings, ref isFolders, ref isDeleteds);
        }

        if (resultCode != ResultCode.sOk)
        {
            return resultCode.ToSelectRestoreFilesError();
        }

        int length = ids.Count;
        nodes = new FileTreeNodeHolder[length];
        for (int i = 0; i < length; ++i)
        {
            // Flags come back as ints where 1 means true, and a node is marked deleted only when
            // this is the latest snapshot.
            nodes[i] = new FileTreeNodeHolder(ids[i], parents[i], namesStrings[i], extensionsStrings[i], isFolders[i] == 1, isLatestSnapshot && isDeleteds[i] == 1);
        }

        return SelectRestoreFilesError.NoError;
    }

    public ISet<long> SortFilter(string nameFilter, string extensionsFilter, bool includeDeleted)
    {
        IList<long> filterResult = new List<long>();

        ResultCode resultCode;
        lock (_locker)
        {
            resultCode = _snapshotView == null
                ? ResultCode.eInvalidArgument
                : _snapshotView.SortFilter(nameFilter, extensionsFilter, includeDeleted, SortColumn.Size, SortOrder.Ascending, ref filterResult);
        }

        // Null, not an empty set, signals a failed call or a disposed view.
        return resultCode == ResultCode.sOk ? filterResult.ToHashSet() : null;
    }

    private ISnapshotView _snapshotView;
    private static readonly FileInfo _dummyFileInfo = new FileInfo { Name = string.Empty, FullPath = string.Empty, Extension = string.Empty, Versions = 0 };
    private readonly object _locker = new();
}
#pragma warning restore CA1416 // Validate platform compatibility
