/*
 * Describes one node of a snapshot's file tree as built by SnapshotViewAdapter.GetFiles. Id, size
 * and the directory flag are fixed. ParentId and IsDeleted can be rewritten within the assembly.
 */
namespace NorveVia.Pure.RestoreTool.Services;

public sealed class FileTreeNodeHolder
{
    public FileTreeNodeHolder(long fileId, long parentId, long size, bool isDirectory, bool isDeleted)
    {
        FileId = fileId;
        ParentId = parentId;
        Size = size;
        IsDirectory = isDirectory;
        IsDeleted = isDeleted;
    }

    public long FileId { get; }
    /// <summary>
    /// Changed through RestoreFileInfo.OverrideParentId, which writes straight into this shared
    /// holder.
    /// </summary>
    public long ParentId { get; internal set; }

    public long Size { get; }
    public bool IsDirectory { get; }
    public bool IsDeleted { get; internal set; }
}
