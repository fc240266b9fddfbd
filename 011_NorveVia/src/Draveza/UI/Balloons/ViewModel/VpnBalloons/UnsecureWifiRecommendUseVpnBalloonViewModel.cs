/*
 * Backs the unsecure Wi-Fi balloon that recommends using the VPN. The network name and the
 * insecurity reason come straight from the payload on each read, and one command opens the VPN
 * view.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
    using IUnsecureWifiRecommendUseVpnEventData = NorveVia.Platform.NativeInterop.Eka.Ksde.UnsecureWifiRecommendUseVpnEventData;

    public sealed class UnsecureWifiRecommendUseVpnBalloonViewModel : BalloonNotificationViewModel<IUnsecureWifiRecommendUseVpnEventData>
	{
		public UnsecureWifiRecommendUseVpnBalloonViewModel(IBalloonNotification balloonNotification, ViewNavigator viewNavigator) : base(balloonNotification)
		{
			Guard.ArgumentIsNotNull(balloonNotification);
			Guard.ArgumentIsNotNull(viewNavigator);

			// The lambda captures the navigator and runs ShowVpn with
			// EmptyPurchaseScenario.Instance, the same action as the enable-VPN balloon's command.
			ShowVpnDownloadPageCommand = new DelegateCommand(() => viewNavigator.ShowVpn(EmptyPurchaseScenario.Instance));
		}

		public string WifiSsid => Data.WifiSsid;

		/// <summary>
		/// Nullable: the payload may report no reason, and the value is passed on as it is.
		/// </summary>
		public SecurityFlaw? NetworkInsecureReason => Data.NetworkInsecureReason;

        public ICommand ShowVpnDownloadPageCommand { private set; get; }
	}
}
