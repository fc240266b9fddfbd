/*
 * Holds at most one CachedSessionId, which expires after the lifetime configured as
 * TimeId.SessionIdCacheLifeTime. Set swaps in a new Cache wrapper with its own
 * CancellationTokenSource, cancels the previous wrapper's timer, and starts a delay that erases
 * the entry when the lifetime passes. Get and Clear read or drop the current wrapper atomically,
 * and every operation is traced.
 */
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Log;

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;

public sealed class SessionIdCache : ISessionIdCache
{
    private Cache? _cache;
    private readonly ITimesProvider _timesProvider;

    private ComponentTracer Tracer { get; }

    public SessionIdCache(ITimesProvider timesProvider)
    {
        _timesProvider = timesProvider;

        Tracer = ComponentTracer.Get(CoreTraceComponents.UiEventStatistics, this);
    }

    public void Set(CachedSessionId cachedSessionId)
    {
        TimeSpan timeout = _timesProvider.GetTimeSpan(TimeId.SessionIdCacheLifeTime);

        Tracer.TraceInformation($"Update cache by: {Trace(cachedSessionId)}, timeout: {timeout}");

        Cache newCache = new(cachedSessionId, new());
        // The atomic swap means concurrent Set, Get and Clear calls each see either the whole old
        // wrapper or the whole new one.
        var oldCache = Interlocked.Exchange(ref _cache, newCache);
        // Cancelling the old token ends its pending delay early; that continuation then finds
        // _cache no longer holding its wrapper and does nothing.
        oldCache?.EraseCacheCts?.Cancel();

        Task.Delay(timeout, newCache.EraseCacheCts.Token)
            .ContinueWith(_ =>
            {
                // ContinueWith runs whether the delay completed or was cancelled, so this
                // compare-exchange decides: it clears _cache only if it still holds newCache,
                // leaving a later Set's entry untouched.
                var lastCache = Interlocked.CompareExchange(ref _cache, null, newCache);
                if (lastCache == newCache)
                {
                    Tracer.TraceInformation($"Cache erased, last cache content: {Trace(cachedSessionId)}");
                }
            });
    }

    public CachedSessionId? Get()
    {
        var cache = _cache;

        Tracer.TraceInformation($"Get from cache: {Trace(cache?.CacheContent)}");

        return cache?.CacheContent;
    }

    /// <summary>
    /// Identifies the window by type name and hash code; null content prints as "empty".
    /// </summary>
    private string Trace(CachedSessionId? cache) => cache is null
        ? "empty"
        : $"sessionId: {cache.SessionId}, targetWindow: {cache.Window?.GetType()} ({cache.Window?.GetHashCode()})";

    public void Clear()
    {
        // The dropped wrapper's timer keeps running; when it ends, its compare-exchange finds a
        // different value in _cache and leaves it alone.
        var lastCache = Interlocked.Exchange(ref _cache, null);

        Tracer.TraceInformation($"Cache erased, last cache content: {Trace(lastCache?.CacheContent)}");
    }

    private sealed class Cache
    {
        public Cache(
            CachedSessionId cacheContent,
            CancellationTokenSource eraseCacheCts)
        {
            CacheContent = cacheContent;
            EraseCacheCts = eraseCacheCts;
        }

        public CachedSessionId CacheContent { get; }
        public CancellationTokenSource EraseCacheCts { get; }
    }
}
