/*
 * Filters items by name and extension, optionally including deleted ones, given a sort column and
 * order, and returns a set of long values.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Backup;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
  public interface ISortFilter
  {
    ISet<long> SortFilter(string nameFilter,
                          string extensionsFilter,
                          bool includeDeleted,
                          SortColumn sortColumn,
                          SortOrder sortOrder);
  }
}
