using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
	/// <summary>
	/// A selected network that is not the home network: its state is the network's own kind (public,
	/// private or unknown); its devices are not monitored.
	/// </summary>
	[UiEventStatistics(Send = Send.Default)]
	public sealed class HdpUncontrolledNetworkViewModel : BaseNetworkHdpViewModel
	{
		public HdpUncontrolledNetworkViewModel(
			NetworkConnectionState networkConnectionState,
			HdpCommandsProvider hdpCommands,
			PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider,
			WlanAccessLimitationStatusService wlanAccessLimitationStatusService,
			AgreementsManager agreementsManager,
			IHdpNetworkService hdpNetworkService,
			UiEventFactory uiEventFactory,
			IUiEventSender uiEventSender)
			: base(networkConnectionState, hdpCommands, premiumFeaturesAvailabilityProvider, wlanAccessLimitationStatusService, agreementsManager, hdpNetworkService, uiEventFactory, uiEventSender)
		{
		}

		public override HdpNetworkState State => ConnectionState.Status switch
		{
			ConnectionStatus.PublicNetwork => HdpNetworkState.Public,
			ConnectionStatus.PrivateNetwork => HdpNetworkState.Private,
			_ => HdpNetworkState.Unknown
		};
	}
}
