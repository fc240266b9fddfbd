namespace NorveVia.Kes.UI.Services.Balloons;

using System;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Framework.Cache;
using NorveVia.UI.Platform.Services.Toasts;

/// <summary>
///     Кеш записей об отчетах для показа нотификаций, чтобы избежать излишних обращений к UmsUiService
/// </summary>
public sealed class KesReportsBasedToastsDataLruCache : IReportsBasedToastsDataLruCache
{
    /// <summary>
    /// Only the ten most recently used report records stay cached; older ones are evicted and have
    /// to be fetched again.
    /// </summary>
    private const int Capacity = 10;


    private readonly LruCache<Guid, ReportRecord> _lruCache = new(Capacity);

    public ReportRecord Get(Guid key)
    {
        // A miss leaves val at its default, so Get returns null for an unknown or evicted key
        // instead of throwing.
        _lruCache.TryGet(key, out var val);

        return val;
    }

    /// <summary>
    /// Putting an existing key replaces its record through the LRU cache.
    /// </summary>
    public void Put(Guid key, ReportRecord val)
    {
        _lruCache.Put(key, val);
    }
}
