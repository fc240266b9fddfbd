/*
 * Provides two shared equality comparers for Storage, one per private Mode, each looking up its
 * equality lambda and hash lambda in static tables keyed by that mode. Instance matches id, type
 * and location, while ByLocationAndState matches location and State. String parts are compared
 * ignoring case, and each hash lambda combines exactly the fields its equality lambda checks, so
 * equal storages hash equally.
 */
namespace NorveVia.Kis.UI.Backup.Models.Storages;

using System;
using System.Collections.Generic;

public sealed class StorageComparer : IEqualityComparer<Storage>
{
    public static readonly StorageComparer Instance = new StorageComparer(Mode.Default);
    public static readonly StorageComparer ByLocationAndState = new StorageComparer(Mode.ByLocationAndState);

    private static readonly Dictionary<Mode, Func<Storage, Storage, bool>> _equalityMethods = new Dictionary<Mode, Func<Storage, Storage, bool>>
    {
        {
            Mode.Default,
            (s1, s2) => s1.StorageId.Equals(s2.StorageId, StringComparison.OrdinalIgnoreCase) &&
                        s1.Type == s2.Type &&
                        s1.Location.Equals(s2.Location, StringComparison.OrdinalIgnoreCase)
        },
        {
            Mode.ByLocationAndState,
            (s1, s2) => s1.Location.Equals(s2.Location, StringComparison.OrdinalIgnoreCase) && s1.State == s2.State
        },
    };

    private static readonly Dictionary<Mode, Func<Storage, int>> _getHashCodeMethods = new Dictionary<Mode, Func<Storage, int>>
    {
        {
            Mode.Default,
            storage => HashCode.Combine(StringComparer.OrdinalIgnoreCase.GetHashCode(storage.StorageId), storage.Type, StringComparer.OrdinalIgnoreCase.GetHashCode(storage.Location))
        },
        {
            Mode.ByLocationAndState,
            storage => HashCode.Combine(storage.State, StringComparer.OrdinalIgnoreCase.GetHashCode(storage.Location))
        },
    };

    private readonly Mode _mode;

    private StorageComparer(Mode mode)
    {
        _mode = mode;
    }

    /// <summary>
    /// Null equals only null; because Storage is sealed, the runtime type test passes for any two
    /// non-null storages.
    /// </summary>
    public bool Equals(Storage x, Storage y) => ReferenceEquals(x, y) || (x != null && y != null && x.GetType() == y.GetType() && _equalityMethods[_mode](x, y));

    /// <summary>
    /// Null hashes to 0; in Default mode a null StorageId or Location makes
    /// StringComparer.OrdinalIgnoreCase.GetHashCode throw ArgumentNullException.
    /// </summary>
    public int GetHashCode(Storage obj) => obj == null ? 0 : _getHashCodeMethods[_mode](obj);

    private enum Mode
    {
        Default,
        ByLocationAndState,
    }
}
