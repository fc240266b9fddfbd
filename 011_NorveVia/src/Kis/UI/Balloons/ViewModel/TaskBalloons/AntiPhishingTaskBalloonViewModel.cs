/*
 * Presents a processed phishing-link balloon. The balloon data is exposed as result, application
 * name and URL, and one command opens the web monitoring detailed reports for the past month. The
 * navigator is checked before the command is built, so a null navigator fails at construction
 * rather than when the command runs.
 */
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Antiphishing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services.Reports;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public class AntiPhishingTaskBalloonViewModel : BalloonNotificationViewModel<PhishingLinkProcessedBalloon>
    {
        public AntiPhishingTaskBalloonViewModel(
            BalloonNotification notification,
            ViewNavigator viewNavigator)
            : base(notification)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            NavigateToAntiphishingReport = new DelegateCommand(
                () => viewNavigator.ShowDetailedReports(EventsPaneType.WebMonitoring, ReportPeriod.Month));
        }

        /// <summary>
        /// Each of these getters reads Data on every access; nothing is cached in this class.
        /// </summary>
        public Result Result => Data.Result;
        public string AppName => Data.ApplicationName;
        public string Url => Data.Url;

        public ICommand NavigateToAntiphishingReport { get; private set; }
    }
}
