/*
 * Builds the localized header of one scan session group in the report list. LocalizeHeader gives
 * non-ApplicationStart groups a short settings header. Session groups get a header with scan type,
 * start date, a state phrase, event count, object count and threat count. The event count is
 * fetched through an ExecutionThrottle that runs LoadEventCount. That method reaches the
 * ScanGroupProvider through the parent collection and its item providers, stores the count and
 * raises a Header change so the header is rebuilt. OnChanged requests a recount for active groups
 * and, once they finish, swaps in a finished snapshot so later EventCount reads stop requesting
 * reloads once a count is loaded.
 */
using System.ComponentModel;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Visuals.Services;
using NorveVia.UI.Framework.ComponentModel;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Scan.Group
{
    /// <summary>
    /// Для обновления claculatedData для Header нужно использовать событие <see cref="OnPropertyChanged"/>.
    /// </summary>
    public sealed class LocalizedScanGroup : LocalizedGroup<IScanGroup>
    {
        private const string Scope = nameof(DetailedReportsScan);

        /// <summary>
        /// Every count request goes through this throttle under a caller name (EventCount or
        /// OnChanged) instead of calling LoadEventCount directly.
        /// </summary>
        private readonly ExecutionThrottle _throttle;

        public LocalizedScanGroup()
        {
            _throttle = new ExecutionThrottle(LoadEventCount, null);
        }

        private long TimeStampStop => ((IScanGroup)SourceEvent).TimeStampStop;

        public int SessionId => SourceEvent.SessionId;

        /// <summary>
        /// Empty until the scan has finished. Lowercased because it is placed inside header
        /// sentences.
        /// </summary>
        public string TimestampDateStop => IsFinished ? LocalizedDate(SourceEvent.TimeStampStop).ToLowerInvariant() : "";

        /// <summary>
        /// A finished scan shows the span between its stop and start timestamps. An unfinished one
        /// shows LocalizeElapsedTime from the start timestamp.
        /// </summary>
        public string ElapsedTime => (IsFinished
            ? LocalizeTimeSpan(SourceEvent.TimeStampStop, SourceEvent.TimeStamp)
            : LocalizeElapsedTime(SourceEvent.TimeStamp)
        ).ToLowerInvariant();

        public string CompletionPercent => SourceEvent.CompletionPercent.ToString();

        protected override string LocalizeHeader(IScanGroup source)
        {
            // Only active groups are passed on. For any other group type the `as` cast passes
            // null.
            TrySubscribeToChanged(source as ScanGroupActive);

            // Any group whose EventId is not ApplicationStart gets the settings header, which
            // carries only the start date.
            if (source.EventId != (int)DetailedReportsScan.ApplicationStart)
                return Localize(Scope, "LocalizedScanGroup_Header_Settings",
                    ("TimestampDate", TimestampDate.ToLowerInvariant()));

            // Running shows percent and elapsed time but no stop date. Unknown takes no
            // parameters. Any state not listed throws UnexpectedValueException.
            var state = source.State switch
            {
                ScanState.Running => Localize(Scope, "LocalizedScanGroup_Running",
                    ("CompletionPercent", CompletionPercent),
                    ("ElapsedTime", ElapsedTime)),

                ScanState.Completed => Localize(Scope, "LocalizedScanGroup_Completed",
                    ("TimestampDateStop", TimestampDateStop),
                    ("ElapsedTime", ElapsedTime)),

                ScanState.Stopped => Localize(Scope, "LocalizedScanGroup_Stopped",
                    ("TimestampDateStop", TimestampDateStop),
                    ("ElapsedTime", ElapsedTime),
                    ("CompletionPercent", CompletionPercent)),

                ScanState.Paused => Localize(Scope, "LocalizedScanGroup_Paused",
                    ("TimestampDateStop", TimestampDateStop),
                    ("ElapsedTime", ElapsedTime),
                    ("CompletionPercent", CompletionPercent)),

                ScanState.Failed => Localize(Scope, "LocalizedScanGroup_Failed",
                    ("TimestampDateStop", TimestampDateStop),
                    ("ElapsedTime", ElapsedTime),
                    ("CompletionPercent", CompletionPercent)),

                ScanState.Unknown => Localize(Scope, "LocalizedScanGroup_Unknown"),

                _ => throw new UnexpectedValueException(source.State)
            };

            // With no description, the ScanType enum name is the key in "Reports_scan_name".
            // Otherwise the description is looked up in the scan-name file, and the raw
            // description is used when no entry exists.
            var translatedScanType =
                string.IsNullOrEmpty(source.Description)
                    ? Localize("Reports_scan_name", source.ScanType.ToString())
                    : TryLocalize(ReportLocFiles.ScanNameLocalizationFile, source.Description, out var value)
                        ? value
                        : source.Description;

            // Reading EventCount here may request a load. The header shows 0 until LoadEventCount
            // stores a count and raises the Header change that rebuilds this text.
            return Localize(Scope, "LocalizedScanGroup_Header_Session",
                ("ScanType", translatedScanType),
                ("TimestampDate", TimestampDate.ToLowerInvariant()),
                ("StoppedAt", state),
                ("EventCount", EventCount),
                ("ObjectCount", source.ObjectCount),
                ("ThreatCount", source.ThreatCount));
        }

        /// <summary>
        /// -1 means no count has been loaded yet.
        /// </summary>
        private int _eventCount = -1;

        /// <summary>
        /// Общее количество событий в текущей сессии.
        /// </summary>
        private int EventCount
        {
            get
            {
                // Without a source or a parent collection no provider can be reached, so 0 is
                // returned and no load is requested.
                if (SourceEvent == null || Parent == null) return 0;
                
                // для события завершения подсчет надо выполнить только один раз, т.к. больше событий в этой группе уже никогда не появится
                if (SourceEvent is ScanGroupActive || _eventCount < 0)
                    _throttle.RequestExecution(nameof(EventCount));

                // Reports 0 while the count is still -1, so the header never shows the marker
                // value.
                return _eventCount >= 0 ? _eventCount : 0;
            }
        }

        private void LoadEventCount()
        {
            // A Parent of another type makes this cast throw. A null Parent, or any null link
            // further down the chain, leaves count null, and then nothing changes.
            var collection = (VirtualizingCollection<LocalizedScanGroup>)Parent;
            var provider = (LocalizedReportEventProvider<IScanGroup, LocalizedScanGroup>?)collection?.ItemsProvider;
            var scanGroupProvider = (ScanGroupProvider?)provider?.ItemsProvider;
            var count = scanGroupProvider?.LoadEventCount(SourceEvent.ScanType, SourceEvent.SessionId, SourceEvent.TimeStamp, SourceEvent.TimeStampStop);

            // State changes only for a new value. Going from -1 to 12 stores 12 and raises the
            // Header change. A second 12 does nothing, so the header is not rebuilt needlessly.
            if (count.HasValue && _eventCount != count.Value)
            {
                _eventCount = count.Value;

                // пересчитаем Header:
                OnPropertyChanged(nameof(Header));
            }
        }

        protected override void OnChanged()
        {
            // Finished groups skip both the recount and the swap and go straight to the base
            // handler.
            if (SourceEvent is ScanGroupActive source)
            {
                _throttle.RequestExecution(nameof(OnChanged));
                // The recount is requested before the swap. Severity and SessionId come from this
                // wrapper's properties, and CompletionPercent is cast to int. After the swap,
                // EventCount no longer sees a ScanGroupActive and requests a load only while the
                // count is still -1.
                if (IsFinished)
                {
                    // надо заменить на завершенное, чтобы стало FINISHED и не обновлялся список
                    SourceEvent = new ScanGroupFinished
                    {
                        TimeStamp = source.TimeStamp,
                        TimeStampStop = source.TimeStampStop,
                        Severity = Severity,
                        SessionId = SessionId,
                        EventId = source.EventId,
                        ObjectCount = source.ObjectCount,
                        ThreatCount = source.ThreatCount,
                        CompletionPercent = (int)source.CompletionPercent,
                        ScanType = source.ScanType,
                        Description = source.Description,
                        Verdict = source.Verdict,
                    };
                }
            }

            // Runs after any swap, so SourceEvent is already the finished snapshot here.
            base.OnChanged();
        }
    }
}
