/*
 * Keeps a set of status-bar info objects in step with a notifications provider. The constructor
 * subscribes to the provider's change event and also requests one update at once, so the objects
 * are filled without waiting for a first change. Each update is queued through Executers.InUiAsync
 * and, inside that delegate, reads the provider's aggregated protection status, its groups and its
 * aggregated database and component notifications. It writes them into the protection, summary,
 * database and component info objects, then raises ProductInfoChanged. Subclasses supply IsKes and
 * can raise ProductInfoChanged themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common.Modules;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Views.NotificationCenter;
using NorveVia.UI.Platform.Views.NotificationCenter.ViewModel;

namespace NorveVia.Kis.UI.Services
{
    public abstract class BaseUnifiedInfoService : IUnifiedInfo
    {
        private readonly NotificationsProvider _notificationsProvider;

        protected BaseUnifiedInfoService(NotificationsProvider provider)
        {
            // The tracer is assigned before the first update is requested, because every Update*
            // method traces through it.
            Tracer = ComponentTracer.Get("Info", this);

            _notificationsProvider = Guard.EnsureArgumentIsNotNull(provider);
            _notificationsProvider.OnChangedEvent += (_, __) => UpdateNotifications();

            this.UpdateNotifications();
        }

        /// <summary>
        /// The empty default handler means ProductInfoChanged() can be invoked with no subscribers
        /// without a null check.
        /// </summary>
        public event Action ProductInfoChanged = () => { };
        /// <summary>
        /// The info objects are created once and never replaced; the update methods only change
        /// their properties, so a holder of one of these references keeps seeing current values.
        /// </summary>
        public StatusBarSummaryInfo SummaryInfo { get; } = new StatusBarSummaryInfo();
        public StatusBarProtectionInfo ProtectionInfo { get; } = new StatusBarProtectionInfo();
        public StatusBarDatabaseInfo DatabaseInfo { get; } = new StatusBarDatabaseInfo();
        public StatusBarComponentInfo ComponentInfo { get; } = new StatusBarComponentInfo();
        public StatusBarProgressInfo ProgressInfo { get; } = new StatusBarProgressInfo();

        public abstract bool IsKes { get; }
        protected ComponentTracer Tracer { get; private set; }

        protected void RaiseProductInfoChanged() => ProductInfoChanged();

        private void UpdateNotifications()
        {
            // The provider is read inside the delegate, so values are taken when the delegate
            // runs, not when the update was requested.
            Executers.InUiAsync(() =>
            {
                AggregatedProtectionStatus aggregatedProtectionStatus = _notificationsProvider.AggregatedProtectionStatus;
                // The groups are copied into a list once, then enumerated twice by the critical
                // and warning counts.
                List<NotificationGroup> list = _notificationsProvider.Groups.ToList();
                Notification aggregatedDatabaseNotification = _notificationsProvider.AggregatedDatabaseNotification;
                Notification aggregatedComponentNotification = _notificationsProvider.AggregatedComponentNotification;
                UpdateProtectionInfo(aggregatedProtectionStatus);
                UpdateSummaryInfo(list);
                UpdateDatabaseInfo(aggregatedDatabaseNotification);
                UpdateComponentInfo(aggregatedComponentNotification);
                // Raised only after all four info objects are written, so listeners read a
                // complete set.
                RaiseProductInfoChanged();
            });
        }

        private void UpdateComponentInfo(Notification notification)
        {
            // The null-conditional leaves ComponentId null when the notification carries no
            // ProtectionData.
            ComponentInfo.ComponentId = notification.GetDataUnsafe<ProtectionData>()?.ComponentId;
            ComponentInfo.NotificationId = notification.NotificationId;
            ComponentInfo.Severity = notification.Severity;
            // Only the first allowed action is kept; with no allowed actions Action is null.
            ComponentInfo.Action = notification.AllowedActions.Any() ? notification.AllowedActions.First() : null;
            ComponentInfo.NotificationData = GetNotificationData(notification);
            this.Tracer.TraceMethodInfo(ComponentInfo.GetLog(), nameof(UpdateComponentInfo));
        }

        private void UpdateDatabaseInfo(Notification notification)
        {
            DatabaseInfo.NotificationId = notification.NotificationId;
            DatabaseInfo.Severity = notification.Severity;
            DatabaseInfo.Action = notification.AllowedActions.Any() ? notification.AllowedActions.First() : null;
            this.Tracer.TraceMethodInfo(DatabaseInfo.GetLog(), nameof(UpdateDatabaseInfo));
        }

        private void UpdateSummaryInfo(IList<NotificationGroup> groups)
        {
            // Counts span every group. Example: groups holding [Critical, Warning] and [Critical]
            // give IssuesCount 2 and WarningsCount 1.
            SummaryInfo.IssuesCount = CountAllNotifications(groups, NotificationSeverity.Critical);
            SummaryInfo.WarningsCount = CountAllNotifications(groups, NotificationSeverity.Warning);
            this.Tracer.TraceMethodInfo(SummaryInfo.GetLog(), nameof(UpdateSummaryInfo));
        }

        private void UpdateProtectionInfo(AggregatedProtectionStatus protection)
        {
            ProtectionInfo.Status = protection.Status;
            ProtectionInfo.Severity = protection.Severity;
            // CustomMessage is the one status for which the UI shows the custom status instead of
            // the standard one.
            ProtectionInfo.ShouldOverrideStatus = protection.Status == AggregatedStatus.CustomMessage;
            ProtectionInfo.CustomStatus = protection.CustomMessage;
            ProtectionInfo.ContentId = protection.ContentId;
            this.Tracer.TraceMethodInfo(ProtectionInfo.GetLog(), nameof(UpdateProtectionInfo));
        }

        private static bool HasLicenseNotification(IList<NotificationGroup> groups, NotificationId notification)
        {
            // Matches only inside the Licensing group; the same id in another group does
            // not count.
            return groups.Any(g => g.GroupId == GroupId.Licensing &&
                                           g.Notifications.Any(n => n.NotificationId == notification));
        }

        private static int CountAllNotifications(IEnumerable<NotificationGroup> groups, NotificationSeverity severity)
        {
            // Sums each group's matching count starting from 0, so an empty group list yields 0.
            return groups.Aggregate(0, (count, group) => count + group.Notifications.Count(notification => notification.Severity == severity));
        }

        private static EkaStruct GetNotificationData(Notification notification)
        {
            // Only NetworkWeakSetting carries extra data; every other id yields null.
            var data = notification.NotificationId switch {
                NotificationId.NetworkWeakSetting => notification.GetData<NetworkWeakSettingsData>(),
                _                                        => null
            };
            return data;
        }
    }
}
