/*
 * Static helpers that adjust restore file entries. They reassign a parent node id and set the
 * deleted flag on directories only. They also drop the node ids of deleted entries from a set when
 * deleted items are excluded.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore;

public sealed class BackupCrutches
{
    public static void OverrideParentId(RestoreFileInfo fileInfo, long nodeId)
    {
        fileInfo.OverrideParentId(nodeId);
    }

    public static void OverrideIsDeleted(RestoreFileInfo fileInfo, bool isDeleted)
    {
        // Non-directory entries are left unchanged.
        if (fileInfo.IsDirectory)
        {
            fileInfo.OverrideIsDeleted(isDeleted);
        }
    }

    /// <summary>
    /// Removes the node ids of deleted items from the set unless deleted items are included.
    /// </summary>
    public static ISet<long>? FilterDeletedFolders(bool includeDeleted, List<RestoreFileInfo> fileList, ISet<long>? sorted)
    {
        // A null set is returned as is. For example, with sorted {1,2,3}, node 2 deleted and
        // includeDeleted false, the result is a new set {1,3}.
        return sorted is not null && !includeDeleted
                   ? new HashSet<long>(sorted.Except(fileList.Where(f => f.IsDeleted).Select(f => f.NodeId)))
                   : sorted;
    }
}
