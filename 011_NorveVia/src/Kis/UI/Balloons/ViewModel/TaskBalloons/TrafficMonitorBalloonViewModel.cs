/*
 * Backs the balloon shown when an SSL web connection is blocked. It exposes the blocking
 * description as NotificationType and a command that opens the web monitoring reports for the past
 * month.
 */
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.WebAntivirus;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services.Reports;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public class TrafficMonitorBalloonViewModel : BalloonNotificationViewModel<WebSslConnectionBlockedBalloon>
    {
        public TrafficMonitorBalloonViewModel(
            BalloonNotification notification,
            ViewNavigator viewNavigator)
            : base(notification)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            // Despite its name, this command opens the detailed reports on the web monitoring
            // pane, the same target the anti-phishing balloon uses.
            NavigateToProtectionCenter = new DelegateCommand(
                () => viewNavigator.ShowDetailedReports(EventsPaneType.WebMonitoring, ReportPeriod.Month));
        }

        public SslConnectionBlockedDescription NotificationType => Data.Description;

        public ICommand NavigateToProtectionCenter { get; private set; }
    }
}
