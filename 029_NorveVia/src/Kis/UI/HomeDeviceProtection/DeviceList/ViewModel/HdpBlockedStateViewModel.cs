/*
 * View model for a network in the Blocked state, with fixed State and Ethernet connection values.
 * It picks a main and an additional command from the blocking reason, and records which kind of
 * main action a click was for use in UI statistics.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
	[UiEventStatistics(Send = Send.Default)]
	public sealed class HdpBlockedStateViewModel : BaseHdpStateViewModel, IUiEventModifierForCommandClick
	{
		#region Public members

		public override HdpNetworkState State { get; } = HdpNetworkState.Blocked;

		public override HdpConnectionMedia Connection { get; } = HdpConnectionMedia.Ethernet;

		public HdpBlockedStateViewModel(
			HdpBlockingState blockingState,
			HdpCommandsProvider hdpCommands,
			PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider,
			WlanAccessLimitationStatusService wlanAccessLimitationStatusService)
			: base(hdpCommands, premiumFeaturesAvailabilityProvider, wlanAccessLimitationStatusService)
		{
			BlockingState = blockingState;
			// An unauthorized state opens the UcpConnection page and an unaccepted Brineno
			// agreement shows the agreement; any other state leaves MainAction null.
			MainAction = blockingState switch
			{
				HdpBlockingState.NotAcceptedBrinenoAgreement => new DelegateCommand(hdpCommands.ShowAgreement),
				HdpBlockingState.Unauthorized => new DelegateCommand(hdpCommands.UcpConnectionPage),
				_ => null
			};

			// Only the two firewall states get a command, which opens the firewall settings page;
			// all other states leave it null.
			AdditionalAction = blockingState switch
			{
				HdpBlockingState.FirewallIsDisabled or HdpBlockingState.FirewallNotInstalled => new DelegateCommand(hdpCommands.ShowFirewallSettingsPage),
				_ => null
			};
		}

		public ICommand MainAction { get; }

		public ICommand AdditionalAction { get; }

		public HdpBlockingState BlockingState { get; }

		/// <summary>
		/// A blocked state never counts as related to any weak network setting.
		/// </summary>
		public override bool IsRelatedToWeakSettings(Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.WirelessNetworkWeakSettings networkWeakSetting) => false;

		void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
		{
			// Only clicks on MainAction are tagged. Clicks on the inherited location-services
			// command still get ClickData from the explicit implementation in the base class.
			if (ReferenceEquals(command.Command, this.MainAction))
			{
				// This switch mirrors the one that built MainAction, so any state without a main
				// action maps to Undefined.
				command.CommandType = BlockingState switch
				{
					HdpBlockingState.Unauthorized => ActionType.Authorization,
					HdpBlockingState.NotAcceptedBrinenoAgreement => ActionType.BrinenoAgreement,
					_ => ActionType.Undefined
				};
			}
		}

		#endregion

		#region Private members

		/// <summary>
		/// Values reported as the click's command type in UI event statistics.
		/// </summary>
		private enum ActionType
		{
			Undefined = 0,
			Authorization = 1,
			BrinenoAgreement = 2
		}

		#endregion
	}
}
