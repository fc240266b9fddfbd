/*
 * Wraps one aggregated activity event for display. The constructor stores a copy of the event, and
 * every property reads from that copy: id, severity, task, timestamp, count and payload. For
 * protection-paused events, the payload is decoded into a pause kind and a duration. The
 * OpenDetails command goes to one of three places: the marketplace, the account page, or last
 * week's detailed reports for this event. ModifyCommandTechnicalId adds a marketplace flag to the
 * command statistics when that command fires for a marketplace event.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Input;
using NorveVia.Kis.UI.Activity.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Core;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Reporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Logging;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Reporting.Converters;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Kis.UI.Activity.ViewModel
{
    [UiEventStatistics(Send = Send.OnCommand)]
    public partial class ActivityItemViewModel : BaseViewModel, ICommandTechnicalIdModifier
    {
        /// <summary>
        /// Pause kind decoded from the EventData of a protection-paused event; Temporarily is the
        /// enum default, so items that are not paused events also report it.
        /// </summary>
        public enum ProtectionPausedType
        {
            Temporarily,
            UntilManualResume,
            UntilReboot
        };

        private readonly AggregatedActivityEvent _activityEvent;

        public ActivityItemViewModel(AggregatedActivityEvent activityEvent, IViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(activityEvent, null, "activityEvent");
            Guard.ArgumentIsNotNull(viewNavigator, null, "viewNavigator");

            // All properties read from this DeepCopy result rather than from the argument, so the
            // item keeps the state it had when it was built.
            _activityEvent = activityEvent.DeepCopy();
            _viewNavigator = viewNavigator;

            OpenDetails = new DelegateCommand(DoOpenDetails);
            // The same raw EventData is also read elsewhere as a component id (ComponentName) or
            // as a pause length in seconds, depending on the event id.
            Data = (EventDataFlags)_activityEvent.EventData;
            PrepareProtectionWasPausedEvent(_activityEvent);
        }

        public KisNotifications EventId => (KisNotifications)_activityEvent.EventId;
        public NotificationSeverity Severity => _activityEvent.LastSeverity;

        public TaskId Component => (TaskId)_activityEvent.LastTaskId;
        public DateTime Timestamp => _activityEvent.LastTimestamp;

        public uint Count => _activityEvent.TotalCount;
        /// <summary>
        /// True only when the aggregate covers two or more occurrences.
        /// </summary>
        public bool ManyEvents => Count > 1;

        public bool IsTodayEvents => Timestamp.IsToday();

        public EventDataFlags Data { get; }

        public virtual bool IsVisible => true;

        public ICommand OpenDetails { get; }

        public bool OpenMarketplace => EventId == KisNotifications.EID_OPEN_MARKETPLACE;

        /// <summary>
        /// Only paused and resumed events carry a component id in EventData; every other event
        /// yields Unknown.
        /// </summary>
        public ProtectionComponentId ComponentName =>
            (_activityEvent.EventId == (uint) KisNotifications.EID_PROTECTION_PAUSED ||
             _activityEvent.EventId == (uint) KisNotifications.EID_PROTECTION_RESUMED)
                ? (ProtectionComponentId)_activityEvent.EventData
                : ProtectionComponentId.Unknown;

        /// <summary>
        /// Set only for paused events with a finite duration; otherwise it stays TimeSpan.Zero.
        /// </summary>
        public TimeSpan TimeInfo { get; private set; }
        public ProtectionPausedType PausedType { get; private set; }

        private void DoOpenDetails()
        {
            if (EventId == KisNotifications.EID_OPEN_MARKETPLACE)
            {
                _viewNavigator.ShowMarketplace();
            }
            else if (EventId == KisNotifications.EID_EDITION_SOON_EXPIRED 
                && Data == (EventDataFlags.StatusRenewal | EventDataFlags.StatusExpired | EventDataFlags.StatusExpiringSoon))
            {
                // Data must equal exactly the three renewal/expired/expiring flags; any other
                // combination falls through to the reports branch.
                _viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance);
            }
            else
            {
                // DnD and game aggregations have dedicated panes; all other events choose a pane
                // from the last task id.
                var paneType = AggregatedActivityEventsExtension.GetAggregationType(_activityEvent) switch
                {
                    AggregationType.DnD => EventsPaneType.DndEvents,
                    AggregationType.Game => EventsPaneType.GameEvents,
                    _ => TaskIdToEventsPaneConverter.SelectReportPane(Component)
                };

                // The report entry is keyed by event id and the last occurrence's time as a UTC
                // file time, which counts 100-nanosecond ticks since 1601.
                var reportId = new ReportId
                {
                    EventId = _activityEvent.EventId,
                    TimeStamp = _activityEvent.LastTimestamp.ToFileTimeUtc(),
                };

                _viewNavigator.ShowDetailedReports(paneType, ReportPeriod.LastWeek, reportId);
            }
        }

        private void PrepareProtectionWasPausedEvent(AggregatedActivityEvent activityEvent)
        {
            if (activityEvent.EventId == (uint)KisNotifications.EID_PROTECTION_PAUSED)
            {
                // uint.MaxValue means paused until manual resume, 0 means until reboot, and any
                // other value is seconds; for example, 900 gives Temporarily with TimeInfo of 15
                // minutes.
                if (activityEvent.EventData == uint.MaxValue)
                {
                    PausedType = ProtectionPausedType.UntilManualResume;
                }
                else if (activityEvent.EventData == 0)
                {
                    PausedType = ProtectionPausedType.UntilReboot;
                }
                else
                {
                    PausedType = ProtectionPausedType.Temporarily;
                    TimeInfo = TimeSpan.FromSeconds(activityEvent.EventData);
                }
            }
        }

        public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // The flag is added only for OpenDetails on a marketplace event; other commands leave
            // the builder unchanged.
            if (command.Command == OpenDetails && OpenMarketplace)
            {
                builder.AppendFlag("OpenMarketplace", OpenMarketplace);
            }
        }
    }
}
