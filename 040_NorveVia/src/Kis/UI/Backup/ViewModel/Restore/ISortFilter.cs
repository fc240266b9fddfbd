/*
 * Filters entries by name and extension, optionally including deleted ones, applies a sort column
 * and order, and returns the matches as an ISet<long>.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Backup;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public interface ISortFilter
    {
        ISet<long> SortFilter(string nameFilter, string extensionsFilter, bool includeDeleted,
            SortColumn sortColumn, SortOrder sortOrder);
    }
}
