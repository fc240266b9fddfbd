/*
 * Presents one snapshot file node to the restore UI. Tree data comes from its FileTreeNodeHolder,
 * while name, path, extension and version count come from SnapshotViewAdapter.GetDetails, loaded
 * only when first read. Loaded details are referenced weakly, and a static queue shared by all
 * instances keeps the most recent 10000 strongly reachable. Older ones may be collected and are
 * fetched again on the next access.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.NotifyPropertyChanged;

namespace NorveVia.Pure.RestoreTool.Services;

public sealed class RestoreFileInfo
{
    private readonly FileTreeNodeHolder _fileNode;
    private readonly SnapshotViewAdapter _snapshotView;
    private WeakReference<FileInfoHolder>? _fileInfo;

    /// <summary>
    /// The capacity is one above the limit because LoadFileInfo enqueues before it trims, so the
    /// queue briefly holds 10001 entries.
    /// </summary>
    private static Queue<FileInfoHolder> FileInfoHolders { get; } = new(MaxFileInfosInMemory + 1);
    private const int MaxFileInfosInMemory = 10000;

    public RestoreFileInfo(SnapshotViewAdapter snapshotView, FileTreeNodeHolder fileNode)
    {
        _snapshotView = snapshotView.EnsureArgumentIsNotNull();
        _fileNode = fileNode.EnsureArgumentIsNotNull();

        IsChecked = true;
    }

    public bool IsChecked { get; set; }

    public long NodeId => _fileNode.FileId;
    public long ParentId => _fileNode.ParentId;
    public bool IsDirectory => _fileNode.IsDirectory;
    /// <summary>
    /// The checked cast throws OverflowException for a negative size instead of wrapping it, for
    /// example -1 into 18446744073709551615.
    /// </summary>
    public ulong Size => checked((ulong)_fileNode.Size);
    public string Name => FileInfo.Name;
    public string FullName => FileInfo.FullPath;
    public string Extension => FileInfo.Extension;
    public bool IsDeleted => _fileNode.IsDeleted;
    public uint Versions => FileInfo.Versions;

    internal void OverrideParentId(long parentId)
    {
        _fileNode.ParentId = parentId;
    }

    internal void OverrideIsDeleted(bool isDeleted)
    {
        _fileNode.IsDeleted = isDeleted;
    }

    private Platform.NativeInterop.Eka.Backup.FileInfo FileInfo
    {
        get
        {
            // Every read of Name, FullName, Extension or Versions comes through here. The details
            // are reloaded whenever nothing was loaded yet or the weak target has been collected.
            return _fileInfo is not null && _fileInfo.TryGetTarget(out var fileInfo)
                ? fileInfo.Value
                : LoadFileInfo().Value;
        }
    }

    private FileInfoHolder LoadFileInfo()
    {
        var fileInfo = _snapshotView.GetDetails(_fileNode.FileId);
        // A name ending in a colon gets a second one appended, so "C:" becomes "C::".
        if (fileInfo.Value.Name.EndsWith(":"))
        {
            fileInfo.Value.Name += ":";
        }

        _fileInfo = new(fileInfo);

        // Enqueuing keeps this holder alive until 10000 newer loads push it out.
        FileInfoHolders.Enqueue(fileInfo);
        if (FileInfoHolders.Count > MaxFileInfosInMemory)
        {
            FileInfoHolders.Dequeue();
        }

        return fileInfo;
    }
}
