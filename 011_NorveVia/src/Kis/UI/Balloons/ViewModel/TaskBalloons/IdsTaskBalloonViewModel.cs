/*
 * Backs the network attack balloon: it exposes the reaction taken from the balloon data and a
 * command that opens the detailed reports on the network attack blocker pane.
 */
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkAttackBlocker;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services.Reports;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public class IdsTaskBalloonViewModel : BalloonNotificationViewModel<NetworkAttackProcessedBalloon>
    {
        public IdsTaskBalloonViewModel(BalloonNotification balloonNotification, ViewNavigator viewNavigator)
            : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            // No report period is passed here, unlike the web monitoring balloons, which ask for
            // ReportPeriod.Month.
            NavigateToNetworkAttackBlockerCommand = new DelegateCommand(
                () => viewNavigator.ShowDetailedReports(EventsPaneType.NetworkAttackBlocker));
        }

        public Reaction Reaction => Data.Reaction;
        public ICommand NavigateToNetworkAttackBlockerCommand { get; private set; }
    }
}
