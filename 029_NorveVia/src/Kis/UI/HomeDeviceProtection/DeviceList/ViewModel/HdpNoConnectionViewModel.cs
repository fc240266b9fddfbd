using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
	/// <summary>
	/// The state of the home device protection page while the computer is connected to no network.
	/// </summary>
	[UiEventStatistics(Send = Send.Default)]
	public sealed class HdpNoConnectionViewModel : BaseHdpStateViewModel
	{
		public HdpNoConnectionViewModel(
			HdpCommandsProvider hdpCommands,
			PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider,
			WlanAccessLimitationStatusService wlanAccessLimitationStatusService)
			: base(hdpCommands, premiumFeaturesAvailabilityProvider, wlanAccessLimitationStatusService)
		{
		}

		public override HdpNetworkState State { get; } = HdpNetworkState.NoConnection;

		public override HdpConnectionMedia Connection { get; } = HdpConnectionMedia.None;

		public override bool IsRelatedToWeakSettings(WirelessNetworkWeakSettings networkWeakSetting) => false;
	}
}
