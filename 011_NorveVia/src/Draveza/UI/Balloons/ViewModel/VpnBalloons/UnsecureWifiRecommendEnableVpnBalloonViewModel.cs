/*
 * Backs the unsecure Wi-Fi balloon that recommends enabling the VPN. The network name and the
 * insecurity reason are read from the payload on each access, and one command opens the VPN view.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons
{
	using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
	using IUnsecureWifiRecommendEnableVpnEventData = NorveVia.Platform.NativeInterop.Eka.Ksde.UnsecureWifiRecommendEnableVpnEventData;

	public sealed class UnsecureWifiRecommendEnableVpnBalloonViewModel : BalloonNotificationViewModel<IUnsecureWifiRecommendEnableVpnEventData>
	{
		public UnsecureWifiRecommendEnableVpnBalloonViewModel(IBalloonNotification balloonNotification, ViewNavigator viewNavigator) : base(balloonNotification)
		{
			Guard.ArgumentIsNotNull(balloonNotification);
			Guard.ArgumentIsNotNull(viewNavigator);

			// The VPN is switched on from its view, opened with no purchase scenario, as the use-VPN balloon does.
			EnableVpnCommand = new DelegateCommand(() => viewNavigator.ShowVpn(EmptyPurchaseScenario.Instance));
		}

		/// <summary>
		/// Read from the payload on every access rather than copied at construction.
		/// </summary>
		public string WifiSsid => Data.WifiSsid;

		/// <summary>
		/// Nullable, so the payload may carry no reason; the value is passed through unchanged for
		/// the view to show.
		/// </summary>
		public SecurityFlaw? NetworkInsecureReason => Data.NetworkInsecureReason;

        public ICommand EnableVpnCommand { private set; get; }
	}
}
