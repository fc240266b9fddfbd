/*
 * Treats two storages as equal when their Type matches and their StorageId matches ignoring case,
 * for use in hashed collections.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Kis.UI.Backup.Models.Storages;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class BackupStorageViewModelComparer : IEqualityComparer<Storage>
{
    public static readonly BackupStorageViewModelComparer Instance = new();

    public bool Equals(Storage? x, Storage? y)
    {
        // Two nulls are equal only through ReferenceEquals; one null never equals a storage.
        return ReferenceEquals(x, y) || !(x == null || y == null) && x.Type == y.Type &&
               x.StorageId.Equals(y.StorageId, StringComparison.OrdinalIgnoreCase);
    }

    public int GetHashCode(Storage obj)
    {
        // Hashes the id case-insensitively so that ids differing only in case hash alike, as
        // Equals requires.
        return HashCode.Combine(obj.Type, StringComparer.OrdinalIgnoreCase.GetHashCode(obj.StorageId));
    }
}
