/*
 * Builds threat-report rows from the threat service, plus rows for the rollback actions recorded
 * against those threats. Paging and cancellation are not supported, so rows are only available
 * through GetCollection, whose FetchAll runs the whole query again on each call.
 * SetQueryParameters has to be called first, because GetItems reads the stored date range and
 * severity flags when FetchAll runs. Threats become ThreatInfo objects, are filtered by time and
 * severity, and are converted. The rollback events of the threats that pass are filtered the same
 * way and appended after all threat rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Services.Threats;
using LongNameIO = NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Platform.Reports.Model.Threats
{
    public sealed class ThreatEventProvider: IItemsProvider<ThreatEvent>
    {
        /// <summary>
        /// Both services are optional wrappers; the guards reject only a null wrapper, not an
        /// unavailable service.
        /// </summary>
        public ThreatEventProvider(OptionalService<IThreatsInfoProvider> threatsInfoProvider, OptionalService<IRollbackInfoProvider> rollbackInfoProvider)
        {
            Guard.ArgumentIsNotNull(threatsInfoProvider);
            Guard.ArgumentIsNotNull(rollbackInfoProvider);

            _threatsInfoProvider = threatsInfoProvider;
            _rollbackInfoProvider = rollbackInfoProvider;
        }

        public int FetchCount()
        {
            // Paged access is not offered; callers must use GetCollection instead.
            throw new NotSupportedException();
        }

        public IList<ThreatEvent> FetchRange(int startIndex, int count)
        {
            throw new NotSupportedException();
        }

        public void SetQueryParameters(QueryParameters parameters)
        {
            // Only the parameters are stored here. The date range and flags are read when FetchAll
            // runs GetItems, and for rollback rows again while the result is enumerated.
            this._parameters = parameters;
        }

        public IItemsCollection<ThreatEvent> GetCollection()
        {
            // The factory is invoked on each FetchAll, so each call queries the threat service
            // again; AsQueryable only wraps the in-memory sequence.
            return new DummyDisposableCollection(() => GetItems().AsQueryable());
        }

        private IEnumerable<ThreatEvent> GetItems()
        {
            // Threats with the SubfoldersEvent or InProgress status are excluded before any
            // wrapping. CancellationToken.None means this query cannot be cancelled from here.
            var threats = ThreatsProvider.GetThreats(_threatsInfoProvider, ThreatFilter.All, threat => threat.Status != (uint)ThreatStatus.SubfoldersEvent && threat.Status != (uint)ThreatStatus.InProgress, CancellationToken.None)
                                          .Select(threat => new ThreatInfo(threat, _rollbackInfoProvider));
            // filteredThreats is lazy and is enumerated separately by the two sequences below, so
            // ThreatInfo objects and their rollback lookups are created again for each of them.
            var filteredThreats = Filter(threats, _parameters.SeverityFlags);

            // Threats with Unknown status convert to null and are dropped here.
            var threatEvents = filteredThreats.Select(ConvertToThreatEvent).Where(ev => ev != null);
            // Rollback rows follow all threat rows after Concat rather than being merged by time.
            // Only threats that passed the time and severity filter contribute rollback events.
            var rollbackEvents = filteredThreats.Where(ft => ft.RollbackEvents.HasValue)
                                                .SelectMany(t => Filter(t.RollbackEvents.Value , _parameters.SeverityFlags)).Select(ConvertToThreatEvent);
            var result = threatEvents.Concat(rollbackEvents);
            return result;
        }

        private IEnumerable<ThreatInfo> Filter(IEnumerable<ThreatInfo> threats, SeverityFlags customFlags)
        {
            var fromDate = _parameters.From;
            var to = _parameters.To;
            // Both bounds are inclusive: with From 10:00 and To 11:00, threats at exactly 10:00
            // and exactly 11:00 are both kept.
            threats = threats.Where(s => s.Time >= fromDate && s.Time <= to);
            // With All, the severity list is skipped and only the date range applies.
            if (customFlags == SeverityFlags.All)
            {
                return threats;
            }
            var severities = GetSeverities(customFlags);
            return threats.Where(t => severities.Contains(t.Severity));
        }

        private IEnumerable<RollbackEvent> Filter(
            IEnumerable<RollbackEvent> rollbackActions, SeverityFlags customFlags)
        {
            var fromDate = _parameters.From;
            var to = _parameters.To;
            rollbackActions = rollbackActions.Where(s => s.Time >= fromDate && s.Time <= to);
            if (customFlags == SeverityFlags.All)
            {
                return rollbackActions;
            }
            // Every rollback row gets Error severity, so the whole set is kept or dropped based on
            // whether Error is among the requested severities.
            var severities = GetSeverities(customFlags);
            // Rollback - always error
            if (severities.Contains(NotificationSeverity.Error))
            {
                return rollbackActions;
            }
            // An empty list, rather than null, keeps the SelectMany in GetItems working.
            return new List<RollbackEvent>();
        }

        /// <summary>
        /// The flags map to severities one to one, but Warning maps to Error. For example,
        /// Critical|Warning gives [Critical, Error], so Info threats are dropped while rollback
        /// rows are kept.
        /// </summary>
        private static List<NotificationSeverity> GetSeverities(SeverityFlags customFlags)
        {
            List<NotificationSeverity> severities = new();
            if (customFlags.HasFlag(SeverityFlags.Critical))
                severities.Add(NotificationSeverity.Critical);
            if (customFlags.HasFlag(SeverityFlags.Warning))
                severities.Add(NotificationSeverity.Error);
            if (customFlags.HasFlag(SeverityFlags.Info))
                severities.Add(NotificationSeverity.Info);
            return severities;
        }

        private ThreatEvent ConvertToThreatEvent(ThreatInfo threatInfo)
        {
            Guard.ArgumentIsNotNull(threatInfo);

            // A status outside the known set is logged with the threat id and produces no row.
            if (threatInfo.ThreatStatus == ThreatStatus.Unknown)
            {
                Tracer.TraceError($"ThreatEventConverter has threat with Unknown status, id = {threatInfo.Threat.ThreatID}");
                return null;
            }

            var objectType = (ReportScanObjectType)threatInfo.Threat.ObjectType;
            var detectType = DetectTypeConverters.GetDetectType(threatInfo.Threat);
            Tracer.TraceDebug($"Threat with id [{threatInfo.Threat.ThreatID}] and name [{threatInfo.Threat.ThreatName}] has detectType [{detectType}]");
            // NotApplicable is kept only for URL objects; any other object type is reported as
            // Other.
            if (detectType == DetectType.NotApplicable)
            {
                detectType = objectType == ReportScanObjectType.Url ? DetectType.NotApplicable : DetectType.Other;
            }
            // Object and ObjectPath both take the threat's ObjectName, and TimeStamp is a UTC
            // FILETIME value derived from ThreatInfo.Time.
            var threatEvent = new ThreatEvent
            {
                ObjectType = objectType,
                Object = threatInfo.Threat.ObjectName,
                ObjectPath = threatInfo.Threat.ObjectName,
                Severity = threatInfo.Severity,
                ThreatStatus = threatInfo.ThreatStatus,
                TimeStamp = threatInfo.Time.ToFileTimeUtc(),
            };
            // Clean threats never get a ThreatName or DetectType; for the others, an empty name or
            // the enum's default detect type also leaves the field unset.
            if (threatInfo.ThreatStatus != ThreatStatus.Clean)
            {
                if (!string.IsNullOrEmpty(threatInfo.Threat.ThreatName))
                {
                    threatEvent.ThreatName = threatInfo.Threat.ThreatName;
                }
                if (detectType != default)
                {
                    threatEvent.DetectType = detectType;
                }
            }
            return threatEvent;
        }

        private ThreatEvent ConvertToThreatEvent(RollbackEvent rollbackEvent)
        {
            // The combined path fills both RollbackObject and RollbackObjectPath.
            var objectName = LongNameIO.LongPath.Combine(rollbackEvent.ObjectPath, rollbackEvent.ObjectName);
            var timeStamp = rollbackEvent.Time.ToFileTimeUtc();
            return new ThreatEvent()
            {
                TimeStamp = timeStamp,
                Severity = NotificationSeverity.Error,
                RollbackObject = objectName,
                RollbackAction = rollbackEvent.Action,
                RollbackObjectType = rollbackEvent.ObjectType,
                RollbackObjectPath = objectName
            };
        }

        /// <summary>
        /// Cancellation is not supported; the query built in GetItems uses no cancellation token.
        /// </summary>
        public void CancelSearch()
        {
            throw new NotSupportedException();
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Reporting");

        /// <summary>
        /// Written only by SetQueryParameters and read by GetItems and both Filter overloads.
        /// </summary>
        private QueryParameters _parameters;

        private readonly OptionalService<IThreatsInfoProvider> _threatsInfoProvider;

        private readonly OptionalService<IRollbackInfoProvider> _rollbackInfoProvider;

        private const NotificationSeverity RollbackSeverity = NotificationSeverity.Error;

        /// <summary>
        /// Holds no resources, so Dispose does nothing; FetchAll returns whatever the factory
        /// builds at call time.
        /// </summary>
        private sealed class DummyDisposableCollection: IItemsCollection<ThreatEvent>
        {
            public DummyDisposableCollection(Func<IQueryable<ThreatEvent>> eventsFactory)
            {
                Guard.ArgumentIsNotNull(eventsFactory);
                _eventsFactory = eventsFactory;
            }

            public void Dispose()
            {
            }

            public IQueryable<ThreatEvent> FetchAll()
            {
                return _eventsFactory();
            }

            private readonly Func<IQueryable<ThreatEvent>> _eventsFactory;
        }
    }
}
