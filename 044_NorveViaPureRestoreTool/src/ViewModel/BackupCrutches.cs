/*
 * Static helpers that override the parent id and deleted flag of restore entries, and remove
 * deleted entries' node ids from a node-id set.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Pure.RestoreTool.Services;

namespace NorveVia.Pure.RestoreTool.ViewModel;

// 1024. Use when restore native has type as <see cref="bool"/> flag instead of deleted list
internal class BackupCrutches
{
  internal static void OverrideParentId(in RestoreFileInfo fileInfo, in long nodeId)
  {
    fileInfo.OverrideParentId(nodeId);
  }

  internal static void OverrideIsDeleted(in RestoreFileInfo fileInfo, bool isDeleted)
  {
    // Only directories get the deleted flag overridden; file entries are left unchanged.
    if (!fileInfo.IsDirectory)
      return;

    fileInfo.OverrideIsDeleted(isDeleted);
  }

  internal static ISet<long> FilterDeletedFolders(in bool includeDeleted, in List<RestoreFileInfo> fileList, in ISet<long>? sorted)
  {
    // Sorted {1,2,3} with node 2 deleted and includeDeleted false gives {1,3}; otherwise the input
    // set, even null, is returned.
    return sorted != null && !includeDeleted
        ? sorted.Except(fileList.Where(f => f.IsDeleted)
                              .Select(f => f.NodeId)).ToHashSet()
        : sorted;
  }
}
