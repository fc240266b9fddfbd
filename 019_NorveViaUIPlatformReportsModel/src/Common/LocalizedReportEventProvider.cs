/*
 * Serves the events of a source provider as localized rows that are loaded, filtered and sorted in
 * memory. FetchCount does the full load: it wraps at most the last 10000 source events, filters
 * them on several workers with a predicate compiled from the query parameters, sorts by the
 * requested property and stores the list as the cache read by FetchRangeFromCache.
 * SetQueryParameters must run before FetchCount, since filtering and sorting read _parameters. One
 * lock guards the cache and the completion and cancellation sources; CancelSearch replaces both
 * sources, so a load already running finds its token cancelled and does not store its result.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Utils;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Reports.Model.Common;

public sealed class LocalizedReportEventProvider<TReportEvent, TLocalizedReportEvent> : IItemsCachedProvider<TLocalizedReportEvent>
    where TReportEvent : IBaseEvent
    where TLocalizedReportEvent : LocalizedEvent<TReportEvent>, IBaseEvent, new()
{
    /// <summary>
    /// Older events beyond this count are skipped before any filtering.
    /// </summary>
    private const int MaxFetchedRecordsNumber = 10000;

    private readonly IItemsProvider<TReportEvent> _itemsProvider;

    private readonly ComponentTracer _tracer;

    private QueryParameters _parameters;

    /// <summary>
    /// Set to null by ValidateRefs when no holders remain; FetchRangeFromCache then returns an
    /// empty list.
    /// </summary>
    private IList<TLocalizedReportEvent> _cache = new List<TLocalizedReportEvent>();
    /// <summary>
    /// Completed once a load for the current parameters has stored its cache; FetchCount then
    /// returns the cached count without reloading.
    /// </summary>
    private TaskCompletionSource<bool> _tcs = new();
    private CancellationTokenSource _cts = new();
    private readonly object _obj = new();
    /// <summary>
    /// Holders are tracked weakly so that registering does not keep them alive.
    /// </summary>
    private readonly List<WeakReference> _refs = new();

    public IItemsProvider<TReportEvent> ItemsProvider => _itemsProvider;

    public LocalizedReportEventProvider(IItemsProvider<TReportEvent> itemsProvider)
        : this(itemsProvider, CancellationToken.None) { }

    public LocalizedReportEventProvider(IItemsProvider<TReportEvent> itemsProvider, CancellationToken token)
    {
        Guard.ArgumentIsNotNull(itemsProvider);

        _itemsProvider = itemsProvider;

        // Cancelling the outer token cancels whatever search is current.
        token.Register(CancelSearch);

        _tracer = ComponentTracer.Get($"{GetType().Name}_eventsProvider");
    }

    public int FetchCount()
    {
        CancellationToken token;
        TaskCompletionSource<bool> tcs;
        lock (_obj)
        {
            // CancelSearch swaps in a fresh completion source, so the current one can only be
            // completed by a successful load.
            if (_tcs.Task.IsCompleted)
            {
                return _cache.Count;
            }

            // Token and completion source are taken together under the lock, tying the load to one
            // search; the slow work then runs outside the lock.
            token = _cts.Token;
            tcs = _tcs;
        }

        return FetchCountImpl(token, tcs);
    }

    private int FetchCountImpl(CancellationToken token, TaskCompletionSource<bool> tcs)
    {
        _tracer.TraceInformation($"In {nameof(FetchCountImpl)}");
        try
        {
            var localEvents = LocalizedEventFactory(token);
            var filteredEvents = FilterParallel(localEvents, token);
            // ToList forces the lazy chain, so wrapping, filtering and sorting all run at this
            // point.
            var sortedEvents = OrderByProperty(filteredEvents).ToList();

            _tracer.TraceInformation($"New data has been fetched");
            lock (_obj)
            {
                // A cancel after the capture means the search was replaced or dropped; the rows
                // are still counted but not cached.
                if (!token.IsCancellationRequested)
                {
                    _tracer.TraceInformation($"Setting cache data");
                    _cache = sortedEvents;
                    var res = tcs.TrySetResult(true);
                    _tracer.TraceInformation($"Setting operation result {res}");
                }
            }

            // This is 0 when cancellation stopped the filtering, which then returns no rows.
            return sortedEvents.Count;
        }
        finally
        {
            // The localization cache is cleared after each load, whether it succeeds or throws.
            LocalizedEvent.ResetLocalizationCache();
        }
    }

    /// <summary>
    /// Bypasses the cache, filters and sort: the page is read straight from the source provider and
    /// each event is wrapped.
    /// </summary>
    public IList<TLocalizedReportEvent> FetchRange(int startIndex, int count) =>
        ItemsProvider.FetchRange(startIndex, count).Select(item =>
        {
            var localEvent = new TLocalizedReportEvent { SourceEvent = item };
            return localEvent;
        }).ToList();

    public IList<TLocalizedReportEvent> FetchRangeFromCache(int startIndex, int count, out int totalCount)
    {
        totalCount = 0;
        // The field is read once so that a concurrent swap or reset cannot change the list between
        // the null check and the paging.
        var cache = _cache;
        if (cache is null)
        {
            return [];
        }

        totalCount = cache.Count;
        // A start past the end yields an empty list, e.g. start 50 on 40 cached rows.
        return cache.Skip(startIndex).Take(count).ToList();
    }

    public IList<TLocalizedReportEvent> FetchRangeFromCache(int startIndex, int count)
    {
        return FetchRangeFromCache(startIndex, count, out _);
    }

    public void AddRef(object holder)
    {
        lock (_obj)
        {
            _refs.Add(new WeakReference(holder));
        }
    }
    
    public void ValidateRefs()
    {
        lock (_obj)
        {
            _refs.RemoveAll(w => !w.IsAlive);
            // With the last holder gone, any load is cancelled and the cache released, so the next
            // FetchCount reloads.
            if (_refs.Count == 0)
            {
                CancelSearch();
                _cache = null;
            }
        }
    }

    public IItemsCollection<TLocalizedReportEvent> GetCollection()
    {
        throw new NotSupportedException();
    }

    public void CancelSearch()
    {
        lock (_obj)
        {
            _tcs?.TrySetCanceled();
            _tcs = new();
            
            // Cancelling the old token stops a running load and keeps it from caching; the new
            // pair serves the next search.
            _cts.Cancel();
            _cts = new();
        }
    }

    public void SetQueryParameters(QueryParameters parameters)
    {
        // Cancel first, so that a load for the old parameters cannot store its result.
        CancelSearch();

        _parameters = parameters;
        _itemsProvider.SetQueryParameters(parameters.Copy());
    }

    private IEnumerable<TLocalizedReportEvent> FilterParallel(IEnumerable<TLocalizedReportEvent> localizedReportEvents,
        CancellationToken cancellationToken)
    {
        const int chunkSize = 100;
        // E.g. 8 processors give 7 workers here plus one more started after adding ends, 8 in all;
        // a single processor still gets 1 plus 1.
        var threadsCount = Environment.ProcessorCount - 1;
        var queue = new BlockingCollection<List<TLocalizedReportEvent>>();
        
        Func<TLocalizedReportEvent, bool> filterFunc = Filter();
        _tracer.TraceInformation($"Filter func has been created");
        
        Func<Task<List<TLocalizedReportEvent>>> createFilterTask = () =>
            Task.Factory.StartNew(() =>
            {
                var filteredList = new List<TLocalizedReportEvent>();
                try
                {
                    // TryTake blocks until a chunk arrives and returns false once adding is
                    // complete and the queue is empty; cancellation throws instead, caught below,
                    // so the worker returns what it has filtered so far.
                    while (queue.TryTake(out var list, Timeout.Infinite, cancellationToken))
                    {
                        filteredList.AddRange(list.Where(filterFunc));
                    }
                }
                catch (OperationCanceledException) { }

                return filteredList;
            });

        var tasks = Enumerable.Range(1, Math.Max(1, threadsCount))
            .Select(_ => createFilterTask())
            .ToList();

        // The lazy event sequence is enumerated on this thread in chunks of 100, so wrapping runs
        // here while the workers filter.
        foreach (var chunk in localizedReportEvents.ToChunks(chunkSize))
        {
            if (cancellationToken.IsCancellationRequested)
            {
                break;
            }
            queue.Add(chunk.ToList());
        }

        queue.CompleteAdding();
        // This extra worker starts after adding ends and helps drain the chunks left in the queue.
        tasks.Add(createFilterTask());

        _tracer.TraceInformation($"Waiting before filtration finished");
        Task.WaitAll(tasks.ToArray());

        // Partial results are dropped when cancelled.
        if (cancellationToken.IsCancellationRequested)
        {
            _tracer.TraceInformation($"Cancellation has been requested");
            return Enumerable.Empty<TLocalizedReportEvent>();
        }

        // Rows come out grouped by worker rather than in source order; only the later sort
        // restores a defined order.
        return tasks.SelectMany(c => c.Result);
    }

    private IEnumerable<TLocalizedReportEvent> LocalizedEventFactory(CancellationToken cancellationToken)
    {
        using var localizedReportEventsContainer = _itemsProvider.GetCollection();
        // TakeLast keeps the last 10000 events in the order FetchAll returns them.
        using var sourceArr = localizedReportEventsContainer.FetchAll().AsEnumerable().TakeLast(MaxFetchedRecordsNumber).GetEnumerator();
        while (sourceArr.MoveNext())
        {
            var reportEvent = sourceArr.Current;
            // Breaking ends the enumeration, and the using declarations then dispose the
            // enumerator and the container.
            if (cancellationToken.IsCancellationRequested)
            {
                break;
            }

            yield return new TLocalizedReportEvent { SourceEvent = reportEvent };
        }
    }

    private IQueryable<TLocalizedReportEvent> OrderByProperty(IEnumerable<TLocalizedReportEvent> source)
    {
        var query = source.AsQueryable();
        var propertyName = _parameters.PropertyName;
        var propertyInfo = typeof(TLocalizedReportEvent).GetProperty(propertyName);

        // An unknown sort property leaves the rows in the order filtering produced.
        if (propertyInfo is null)
        {
            return query;
        }

        // Any direction other than Ascending sorts descending.
        var methodName = _parameters.Direction == SortDirection.Ascending ? "OrderBy" : "OrderByDescending";
        var orderCall = query.GenerateExpressionCall(propertyName, methodName);
        var sortDesc = query.Provider.CreateQuery<TLocalizedReportEvent>(orderCall);

        return sortDesc;
    }

    /// <summary>
    /// The stages are combined into one expression and compiled once; each stage wraps the previous
    /// one, starting with the localized-property equalities, then search text, time and severity.
    /// </summary>
    private Func<TLocalizedReportEvent, bool> Filter()
    {
        var byLocalizedProperties = FilterByLocalizedProperties();
        var bySearchValue = FilterBySearchValue(byLocalizedProperties);
        var byTime = FilterByTime(bySearchValue);
        var bySeverity = FilterBySeverity(byTime);
        return bySeverity.Compile();
    }

    private Expression<Func<TLocalizedReportEvent, bool>> FilterBySearchValue(Expression<Func<TLocalizedReportEvent, bool>> expr)
    {
        if (!string.IsNullOrWhiteSpace(_parameters.SearchValue))
        {
            // The search text is checked against every string property of the row type not ignored
            // for the current product kind; WhereAny lets a row pass when any of them matches.
            var properties = typeof(TLocalizedReportEvent).GetProperties()
                .Where(p => p.PropertyType == typeof(string) && !Utils.IsIgnored(p, Settings.ProductKind))
                .ToList();
            var newExpr = AddContainsCondition(expr, properties);

            return newExpr;
        }

        return expr;
    }

    private Expression<Func<TLocalizedReportEvent, bool>> AddContainsCondition(Expression<Func<TLocalizedReportEvent, bool>> expr,
        List<PropertyInfo> properties)
    {
        var containsExpressions = properties
            .Select(p => ExpressionExtensions.GenerateContainsExpressionCall<TLocalizedReportEvent>(p.Name, _parameters.SearchValue))
            .ToArray();
        return ExpressionExtensions.WhereAny(expr, containsExpressions);
    }

    private Expression<Func<TLocalizedReportEvent, bool>> FilterByLocalizedProperties()
    {
        // With no localized-property filters this stage passes everything; otherwise WhereAll
        // requires every key/value equality to hold.
        Expression<Func<TLocalizedReportEvent, bool>> alwaysPassLambda = _ => true;
        return _parameters.FilterByLocalizedProperties.Any()
            ? ExpressionExtensions.WhereAll(alwaysPassLambda,
                _parameters.FilterByLocalizedProperties.
                    Select(kvp => ExpressionExtensions.GenerateEqualsExpressionCall<TLocalizedReportEvent>(kvp.Key, kvp.Value)).
                        ToArray())
            : alwaysPassLambda;
    }

    private Expression<Func<TLocalizedReportEvent, bool>> FilterBySeverity(Expression<Func<TLocalizedReportEvent, bool>> source)
    {
        return source.FilterBySeverity(_parameters.SeverityFlags);
    }

    private Expression<Func<TLocalizedReportEvent, bool>> FilterByTime(Expression<Func<TLocalizedReportEvent, bool>> source)
    {
        return source.FilterByTime(_parameters);
    }
}
