/*
 * Treats two storages as equal when they are the same reference, or when both are non-null with
 * the same Type and StorageIds that match ignoring case.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Backup.Models.Storages;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class BackupStorageViewModelComparer : IEqualityComparer<Storage>
{
    public bool Equals(Storage x, Storage y)
    {
        return
            ReferenceEquals(x, y)
            || x is not null
            && y is not null
            && x.Type == y.Type
            && string.Equals(x.StorageId, y.StorageId, StringComparison.OrdinalIgnoreCase);
    }

    public int GetHashCode(Storage obj)
    {
        // The hash uses the same case-insensitive comparer, so "ab" and "AB" hash alike, as Equals
        // requires. A null StorageId contributes 0.
        return HashCode.Combine(obj.Type, obj.StorageId is null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.StorageId));
    }

    public static readonly BackupStorageViewModelComparer Instance = new();
}
