/*
 * Serves antimalware threat records from an optional threats info service and passes on its change
 * notifications in batches. Every lookup resolves the service through GetProvider; when the
 * service is unavailable, queries yield empty results or None and a warning is traced. Threat IDs
 * are read in pages of k_PageSize through GetChunk, and each page is fetched with GetThreatsByIDs.
 * The filtered enumeration buffers matches and sorts them by status change time, newest first,
 * until the limit is reached, then streams the remaining pages unsorted. Changes raised by the
 * subscription are queued, and a UiEventThrottle drains them into ThreatListChangedEvent.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using static NorveVia.UI.Core.OptionExtensions;

namespace NorveVia.UI.Platform.Services.Threats
{
    using NorveVia.UI.Framework.Eka.Optional;
    using Statistics = NorveVia.Platform.NativeInterop.Eka.Antimalware.Statistics;

    public sealed class ThreatsProvider : IThreatsProvider
    {
        /// <summary>
        /// Number of IDs GetChunk takes per page. Each page becomes one GetThreatsByIDs call.
        /// </summary>
        private const int k_PageSize = 200;
        /// <summary>
        /// Checked only before each page is read, so the sorted buffer can end up to 199 entries
        /// over this limit (9999 plus a full page of 200 gives 10199).
        /// </summary>
        private const int k_SortedThreatsLimit = 10000;

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Threats");

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check.
        /// </summary>
        public event DataEventHandler<List<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange>> ThreatListChangedEvent = (_, _) => { };

        public ThreatsProvider(OptionalService<IThreatsInfoProvider> threatsInfoProvider, ThreatEventsSubscription threatEventsSubscription)
        {
            Guard.ArgumentIsNotNull(threatEventsSubscription);
            _threatsInfoProvider = Guard.EnsureArgumentIsNotNull(threatsInfoProvider);

            // Changes that arrive within the 50 ms throttle interval can reach listeners as one
            // list.
            _raiseThreatListChangedEventThrottler = new UiEventThrottle(RaiseThreatListChangedEvent, TimeSpan.FromMilliseconds(50));

            _threatsEventSubscription = threatEventsSubscription;
            // Subscribing here means changes start queuing as soon as the instance exists.
            _threatsEventSubscription.OnThreatsChangedEvent += OnThreatsChanged;
        }

        /// <summary>
        /// Evaluated on every access, so availability is checked again on each call and the warning
        /// is traced each time the service is missing.
        /// </summary>
        private Option<IThreatsInfoProvider> ThreatsInfoProvider => GetProvider(_threatsInfoProvider);

        /// <summary>
        /// Availability is checked when this is called. EnumerateThreats is an iterator, so no IDs
        /// are read until the result is enumerated.
        /// </summary>
        public static IEnumerable<Threat> GetThreats(OptionalService<IThreatsInfoProvider> threatsInfoProvider, ThreatFilter threatFilter, Func<Threat, bool> predicate, CancellationToken cancellationToken = default)
        {
            Guard.ArgumentIsNotNull(threatsInfoProvider);
            Guard.ArgumentIsNotNull(predicate);

            return (GetProvider(threatsInfoProvider)
                .Chain(provider => Optional(EnumerateThreats(provider))))
                .UnwrapOrCreate(Enumerable.Empty<Threat>);

            IEnumerable<Threat> EnumerateThreats(IThreatsInfoProvider provider)
            {
                // The whole ID sequence is consumed lazily through a single enumerator that both
                // loops below share.
                var threatIds = provider.GetThreatsByFilter((uint)threatFilter);
                var threatIdEnumerator = threatIds.GetEnumerator();

                var sortedThreats = new List<Threat>();
                // Phase one buffers matching threats so they can be sorted. It ends when the IDs
                // run out, the limit is reached, or cancellation is requested.
                while (!cancellationToken.IsCancellationRequested && sortedThreats.Count < k_SortedThreatsLimit)
                {
                    var chunk = GetChunk(threatIdEnumerator);
                    if (chunk.IsEmpty())
                    {
                        break;
                    }

                    sortedThreats.AddRange(GetThreats(chunk, threatsInfoProvider, predicate, cancellationToken));
                }

                // List.Sort is not stable, so threats with equal StatusChangeTime may come back in
                // any order.
                sortedThreats.Sort(new ThreatStatusChangeTimeComparer());

                // TakeWhile lets cancellation stop output partway through the sorted buffer.
                foreach (var threat in sortedThreats.TakeWhile(_ => !cancellationToken.IsCancellationRequested))
                {
                    yield return threat;
                }

                // Phase two streams the pages left after the buffer limit, in source order. If
                // phase one already exhausted the IDs, the first chunk here is empty and the
                // iteration ends. Example: with 25000 matching IDs, 10000 come out sorted, then
                // 15000 unsorted over 75 pages.
                while (!cancellationToken.IsCancellationRequested)
                {
                    var chunk = GetChunk(threatIdEnumerator);
                    if (!chunk.Any())
                    {
                        yield break;
                    }

                    foreach (var threat in GetThreats(chunk, threatsInfoProvider, predicate, cancellationToken))
                    {
                        yield return threat;
                    }
                }
            }
        }

        /// <summary>
        /// Asks for a single ID. Returns None if the service is unavailable, returns null, or gives
        /// back no record with that ID; otherwise returns the first returned record.
        /// </summary>
        public Option<Threat> GetThreat(ulong threatId)
        {
            return ThreatsInfoProvider
                .Chain(p => Optional(p.GetThreatsByIDs(new[] {threatId}).AsEnumerable()))
                .If(s => s.Any(t => t.ThreatID == threatId))
                .Chain(s => Optional(s.First()));
        }

        /// <summary>
        /// Invokes the callback once per page of up to 200 IDs. For example, 450 IDs give callbacks
        /// with the results for 200, 200 and 50 IDs. Cancellation is checked only between pages,
        /// and an unavailable service yields empty lists.
        /// </summary>
        public void GetThreatByIds(IEnumerable<ulong> threatIds, CancellationToken cancellationToken, Action<ICollection<Threat>> callback)
        {
            var enumerator = threatIds.GetEnumerator();
            while (!cancellationToken.IsCancellationRequested)
            {
                var chunk = GetChunk(enumerator);
                if (!chunk.Any())
                {
                    break;
                }

                // Materialized before the callback so the callback receives a fixed collection.
                List<Threat> result = GetThreatByIds(chunk).ToList();
                callback(result);
            }
        }

        /// <summary>
        /// Uses no predicate and no cancellation token.
        /// </summary>
        public IEnumerable<Threat> GetThreats(ThreatFilter threatFilter)
        {
            return GetThreats(_threatsInfoProvider, threatFilter, _ => true);
        }

        public Option<Statistics> GetTaskThreatStatistics(ulong taskId)
        {
            return ThreatsInfoProvider.Chain(p => Optional(p.GetTaskThreatStatistics(taskId)));
        }

        public IEnumerable<Threat> GetThreats(ThreatFilter threatFilter, Func<Threat, bool> predicate)
        {
            return GetThreats(_threatsInfoProvider, threatFilter, predicate);
        }

        /// <summary>
        /// Distinct makes an ID that appears in several changes be fetched once. All IDs go in one
        /// request, without paging.
        /// </summary>
        public IEnumerable<Threat> GetThreatsByThreatChanges(IEnumerable<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange> threatChanges)
        {
            Guard.ArgumentIsNotNull(threatChanges);

            return GetThreatByIds(threatChanges.Select(threatChange => threatChange.ThreatID).Distinct());
        }

        private IEnumerable<Threat> GetThreatByIds(IEnumerable<ulong> threatIds)
        {
            // Copied into a list so the logged count and the request use the same set of IDs.
            var threatIdList = new List<ulong>(threatIds);

            Tracer.TraceInformation($"ThreatsProvider: Requested chunk of {threatIdList.Count} threats");

            return (ThreatsInfoProvider
                .Chain(p => Optional(p.GetThreatsByIDs(threatIdList).AsEnumerable())))
                .UnwrapOrCreate(Enumerable.Empty<Threat>);
        }

        private void OnThreatsChanged(IList<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange> threatChangeList)
        {
            Guard.ArgumentIsNotNull(threatChangeList);
            // Captured before enqueuing so the trace shows the queue size before and after.
            int queueSizeToLog = _threatChangeQueue.Count;

            foreach (NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange threatChange in threatChangeList)
            {
                _threatChangeQueue.Enqueue(threatChange);
            }

            Tracer.TraceInformation($"ThreatsProvider: Processing OnThreatsChanged. Starting trottler. Changes in queue = {queueSizeToLog} -> {_threatChangeQueue.Count} :" +
                     $"\n{string.Join("\n", _threatChangeQueue.Select(threat => $"ThreatId = {threat.ThreatID}, status = {(ThreatStatus)threat.OldThreatStatus} - > {(ThreatStatus)threat.NewThreatStatus}, WasBeingProcessed = {threat.WasBeingProcessed}, IsBeingProcessed = {threat.IsBeingProcessed}"))}");
            
            // Defers raising the event to the throttle instead of raising it on the notifying
            // thread.
            _raiseThreatListChangedEventThrottler.Update();
        }

        /// <summary>
        /// Drains everything queued, including changes added during the drain, and raises one event
        /// even if the list is empty.
        /// </summary>
        private void RaiseThreatListChangedEvent()
        {
            Tracer.TraceInformation($"ThreatsProvider: Rasing threat list changed event on trottler timeout. Changes in queue = {_threatChangeQueue.Count}");

            List<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange> threatChangeList = new List<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange>();
            while (_threatChangeQueue.TryDequeue(out var threatChange))
            {
                Tracer.TraceInformation($"ThreatsProvider: Add threatChange (ThreatID={threatChange.ThreatID}) to threatChangeList.");
                threatChangeList.Add(threatChange);
            }

            ThreatListChangedEvent(this, new DataEventArgs<List<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange>>(threatChangeList));
        }

        private static IEnumerable<Threat> GetThreats(IList<ulong> threatIds, OptionalService<IThreatsInfoProvider> threatsInfoProvider, Func<Threat, bool> predicate, CancellationToken cancellationToken)
        {
            var provider = GetProvider(threatsInfoProvider);

            Tracer.TraceInformation($"ThreatsProvider: Requested {threatIds.Count} threats");

            // Cancellation and the predicate are applied lazily while the fetched records are
            // enumerated.
            return (provider.Lift(p => p.GetThreatsByIDs(threatIds).TakeWhile(_ => !cancellationToken.IsCancellationRequested).Where(predicate)))
                .UnwrapOrCreate(Enumerable.Empty<Threat>);
        }

        /// <summary>
        /// Advances the caller's enumerator, so successive calls return consecutive pages. A page
        /// holds fewer than k_PageSize IDs only at the end, and an empty page means the source is
        /// exhausted.
        /// </summary>
        private static List<ulong> GetChunk(IEnumerator<ulong> source)
        {
            List<ulong> list = new List<ulong>(k_PageSize);
            for (int i = 0; i < k_PageSize && source.MoveNext(); ++i)
            {
                list.Add(source.Current);
            }
            return list;
        }

        private static Option<IThreatsInfoProvider> GetProvider(OptionalService<IThreatsInfoProvider> optionalService)
        {
            if (optionalService.IsAvailable)
            {
                return Optional(optionalService.ServiceInstance);
            }

            Tracer.TraceWarning("Could not provide the service of IThreatsInfoProvider due to the interface unavailable");

            return Option.None<IThreatsInfoProvider>();
        }

        /// <summary>
        /// The value as an Option of the framework's kind (the one IThreatsProvider hands out): empty for null.
        /// </summary>
        private static Option<T> Optional<T>(T value) where T : class => Option.FromReference(value);

        /// <summary>
        /// Orders threats newest StatusChangeTime first, with null entries placed last.
        /// </summary>
        private sealed class ThreatStatusChangeTimeComparer : IComparer<Threat>
        {
            public int Compare(Threat x, Threat y)
            {
                if (ReferenceEquals(x, y))
                {
                    return 0;
                }

                if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                {
                    // A null x returns 1, which sorts x after y.
                    return ReferenceEquals(x, null) ? 1 : -1;
                }

                if (x.StatusChangeTime > y.StatusChangeTime)
                {
                    return -1;
                }

                if (x.StatusChangeTime < y.StatusChangeTime)
                {
                    return 1;
                }

                return 0;
            }
        }

        private readonly OptionalService<IThreatsInfoProvider> _threatsInfoProvider;
        private readonly UiEventThrottle _raiseThreatListChangedEventThrottler;

        private readonly ThreatEventsSubscription _threatsEventSubscription;

        /// <summary>
        /// Concurrent because OnThreatsChanged enqueues and the throttled
        /// RaiseThreatListChangedEvent dequeues, possibly on different threads.
        /// </summary>
        private readonly ConcurrentQueue<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange> _threatChangeQueue = new ConcurrentQueue<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange>();
    }
}
