/*
 * Backs the balloon raised when the installer download reported by
 * KsdeInstallerDownloadFailedBalloon fails. Its one command opens the VPN view with the empty
 * purchase scenario.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;

    public sealed class VpnIntegrationBalloonViewModel : BalloonNotificationViewModel<KsdeInstallerDownloadFailedBalloon>
    {
        public VpnIntegrationBalloonViewModel(IBalloonNotification balloonNotification, ViewNavigator viewNavigator) : base(balloonNotification)
        {
            // The navigator is captured by the lambda, so this check catches a null before the
            // command is first used.
            Guard.ArgumentIsNotNull(viewNavigator);

            ShowCommand = new DelegateCommand(() => viewNavigator.ShowVpn(EmptyPurchaseScenario.Instance));
        }

        public DelegateCommand ShowCommand { get; private set; }
    }
}
