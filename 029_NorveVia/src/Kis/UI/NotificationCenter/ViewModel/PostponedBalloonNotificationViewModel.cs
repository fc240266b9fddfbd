/*
 * Turns a postponed balloon into a notification-center entry and gives it a command that opens the
 * matching detailed report. The constructor reads the balloon once: it keeps the notification id
 * and the balloon's own severity, and fixes the entry's displayed severity. When the command runs,
 * it maps the component id to a report pane and opens a month of reports, focused on this event
 * when a timestamp exists.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Kis.UI.Reporting.Converters;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class PostponedBalloonNotificationViewModel : NotificationViewModel
    {
        public PostponedBalloonNotificationViewModel(SkippedBalloon balloon, IViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(balloon, nameof(balloon));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            NotificationId = (KisNotifications)balloon.NotificationId.UnwrapNotificationId();

            BalloonSeverity = balloon.Severity;
            // The displayed severity is always WHITE, whatever the balloon says; the balloon's
            // value survives only in BalloonSeverity.
            Severity = NotificationSeverity.WHITE;

            // The lambda captures these two locals rather than the balloon, so it uses the values
            // read at construction.
            var taskId = balloon.ComponentId;
            var timestamp = balloon.ReportTimestamp;

            Command = new DelegateCommand(() =>
            {
                EventsPaneType paneType = TaskIdToEventsPaneConverter.SelectReportPane((TaskId)taskId);
                Tracer.TraceInformation($"Selected reports {paneType} for taskId {taskId}");
                
                // With a timestamp, a ReportId is built from the notification id and the UTC file
                // time so the navigator can focus that report. Without one, only the pane and
                // period are passed.
                if (timestamp.HasValue)
                {
                    var reportId = new ReportId {EventId = (uint)this.NotificationId, TimeStamp = timestamp.Value.ToFileTimeUtcSafe()};
                    viewNavigator.ShowDetailedReports(paneType, ReportPeriod.Month, reportId);
                }
                else
                {
                    viewNavigator.ShowDetailedReports(paneType, ReportPeriod.Month);
                }
            }); 
        }

        public DelegateCommand Command { get; }

        public NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity BalloonSeverity { get; }

        public KisNotifications NotificationId { get; }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("NotificationCenter");
    }
}
