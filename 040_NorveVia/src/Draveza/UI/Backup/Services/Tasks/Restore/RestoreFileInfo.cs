/*
 * Wraps one node of a snapshot file tree for restore selection. Node data such as id, parent, size
 * and deleted flag come straight from the node. Name, full path and version count come from
 * SnapshotViewAdapter.GetDetails, loaded on first use and held by a weak reference. A static queue
 * shared by every instance keeps strong references to the last 10000 loaded details, so recent
 * ones stay in memory and older ones can be collected and loaded again when needed.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Restore;

public sealed class RestoreFileInfo
{
    private readonly FileTreeNodeHolder _fileNode;
    private readonly SnapshotViewAdapter _snapshotView;

    private WeakReference<FileInfoHolder>? _fileInfo;

    private const int MaxFileInfosInMemory = 10000;

    /// <summary>
    /// The capacity is one over the limit because LoadFileInfo enqueues before it dequeues, so the
    /// count briefly reaches 10001.
    /// </summary>
    private static Queue<FileInfoHolder> FileInfoHolders { get; } = 
        new(MaxFileInfosInMemory + 1);

    public RestoreFileInfo(SnapshotViewAdapter snapshotView, FileTreeNodeHolder fileNode)
    {
        _snapshotView = Guard.EnsureArgumentIsNotNull(snapshotView);
        _fileNode = Guard.EnsureArgumentIsNotNull(fileNode);
        IsChecked = true;
    }

    public bool IsChecked { get; set; }

    public long NodeId => _fileNode.FileId;
    public long ParentId => _fileNode.ParentId;
    public bool IsDirectory => _fileNode.IsDirectory;
    /// <summary>
    /// The checked cast throws OverflowException if the node reports a negative size.
    /// </summary>
    public ulong Size => checked((ulong)_fileNode.Size);
    public string Extension => _fileNode.Extension;
    public bool IsDeleted => _fileNode.IsDeleted;

    public string Name => FileInfo.Name;
    public string FullName => FileInfo.FullPath;

    public uint Versions => FileInfo.Versions;

    /// <summary>
    /// Both overrides write to the shared node, so they change what NodeId-based tree building sees
    /// for this file.
    /// </summary>
    public void OverrideParentId(long parentId) => _fileNode.ParentId = parentId;
    public void OverrideIsDeleted(bool isDeleted) => _fileNode.IsDeleted = isDeleted;

    private FileInfo FileInfo =>
        _fileInfo?.TryGetTarget(out var fileInfo) is true ? fileInfo.Value : LoadFileInfo().Value;

    private FileInfoHolder LoadFileInfo()
    {
        var fileInfoHolder = _snapshotView.GetDetails(_fileNode.FileId);

        if (fileInfoHolder.Value.Name.EndsWith(':'))
        {
            // A name ending in one colon gains a second one, so "C:" becomes "C::".
            fileInfoHolder.Value.Name += ':';
        }

        _fileInfo = new WeakReference<FileInfoHolder>(fileInfoHolder);
        
        FileInfoHolders.Enqueue(fileInfoHolder);

        if (FileInfoHolders.Count > MaxFileInfosInMemory)
        {
            // Dropping the oldest strong reference leaves that holder reachable only by weak
            // references, so it can be collected.
            FileInfoHolders.Dequeue();
        }

        return fileInfoHolder;
    }

}
