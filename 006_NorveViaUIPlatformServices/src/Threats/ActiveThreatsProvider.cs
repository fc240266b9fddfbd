/*
 * Turns the wrapped ThreatsProvider's native change batches into UI ThreatChange lists and
 * republishes them through ThreatListChanged. The constructor subscribes to the provider's event;
 * each batch is mapped, with an Operation derived from the old and new status, then traced and
 * raised. The lookup members keep no state of their own and forward to the same ThreatsProvider,
 * either directly or through ThreatProviderExtension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.UI.Platform.Services.Threats
{
    public sealed class ActiveThreatsProvider: IThreatsProvider
    {
        private readonly ThreatsProvider _threatsProvider;

        /// <summary>
        /// Starts with the EmptyDelegate.For value instead of null, which lets OnThreatListChanged
        /// call Invoke without a null check even when nobody has subscribed.
        /// </summary>
        public event DataEventHandler<List<ThreatChange>> ThreatListChanged = EmptyDelegate.For<DataEventHandler<List<ThreatChange>>>();

        public ActiveThreatsProvider(ThreatsProvider threatsProvider)
        {
            Guard.ArgumentIsNotNull(threatsProvider);

            _threatsProvider = threatsProvider;
            // The lambda isn't stored anywhere, so it can't be unsubscribed, and the wrapped
            // provider's event keeps this instance referenced.
            _threatsProvider.ThreatListChangedEvent+= (o,e) =>
                OnThreatListChanged(e.Value);
        }

        private void OnThreatListChanged(IEnumerable<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange> threatChanges)
        {
            // ToList runs the query once, so each operation is computed once and the trace and the
            // event see the same list; an empty batch still raises the event, with an empty list.
            var threatStateArray = threatChanges
                .Select(change =>
                    new
                    {
                        change,
                        operation = TryGetThreatChangeOperation(change)
                    })
                .Select(zip => new ThreatChange
                    {
                        ThreatId = zip.change.ThreatID,
                        IsProcessing = zip.change.IsBeingProcessed,
                        Operation = zip.operation
                    })
                .ToList();

            Trace.TraceInformation($"{nameof(ActiveThreatsProvider)}: {nameof(OnThreatListChanged)} " +
                $"{nameof(threatStateArray)}={string.Join(", ", threatStateArray)}"
            );

            ThreatListChanged.Invoke(this, new DataEventArgs<List<ThreatChange>>(threatStateArray));
        }

        /// <summary>
        /// Both statuses are cast from raw values to ThreatStatus, where Undefined is the active
        /// status (see ThreatStatusExtention.IsActive). Old Quarantined with new Undefined gives
        /// Added. Any other old status with new Undefined gives Updated. Any new status other than
        /// Undefined, for example Deleted, gives Removed whatever the old one was.
        /// </summary>
        private static ThreatChangeOperation TryGetThreatChangeOperation(NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange threatChange)
        {
            var oldThreatStatus = (ThreatStatus)threatChange.OldThreatStatus;
            var newThreatStatus = (ThreatStatus)threatChange.NewThreatStatus;
            return
            newThreatStatus
            switch
            {
                ThreatStatus.Undefined => oldThreatStatus == ThreatStatus.Quarantined
                    ? ThreatChangeOperation.Added
                    : ThreatChangeOperation.Updated,
                _ => ThreatChangeOperation.Removed
            };
        }

        public ThreatsProvider ThreatsProvider => _threatsProvider;

        public string GetThreatObjectName(ulong threatId) =>
            ThreatsProvider.GetThreatObjectName(threatId);

        public bool IsThreatProcessing(ulong threatId) =>
            ThreatsProvider.IsThreatProcessing(threatId);

        public void GetThreatByIds(IEnumerable<ulong> threatIds, CancellationToken cancellationToken, Action<ICollection<Threat>> callback) =>
            ThreatsProvider.GetThreatByIds(threatIds, cancellationToken, callback);

        public Option<Threat> GetThreat(ulong threatId) =>
            ThreatsProvider.GetThreat(threatId);

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Threats");
    }
}
