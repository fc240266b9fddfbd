/*
 * Base for states inside a known network: it holds a NetworkConnectionState snapshot, and most of
 * its public properties read through that snapshot. The constructor records whether this is a GDPR
 * region and, only there, loads the network's info-sharing agreement. RefreshConnectedState swaps
 * in a new snapshot of the same network on the UI thread after initialization, raises change
 * notifications, and passes a completion source to the subclass hook. SendWindowShownStatistic
 * also waits for initialization.
 */
using System.Threading.Tasks;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Kis.UI.HomeDeviceProtection.SmartHomeDeviceMonitor.Models;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
	/// <summary>
	/// ViewModel, shared between connected and disconnected in-network states.
	/// The ViewModel shouldn't have any methods for disconnected state.
	/// Any methods related to changing from connected state should be implemented in subclasses.
	/// </summary>
	public abstract class BaseNetworkHdpViewModel : BaseHdpStateViewModel
	{
		#region Protected members

		/// <summary>
		/// Replaced only by RefreshConnectedState; every derived property below reads whichever
		/// snapshot is current.
		/// </summary>
		protected NetworkConnectionState ConnectionState { get; private set; }

		protected BaseNetworkHdpViewModel(
			NetworkConnectionState networkConnectionState,
			HdpCommandsProvider hdpCommands,
			PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider,
			WlanAccessLimitationStatusService wlanAccessLimitationStatusService,
			AgreementsManager agreementsManager,
			IHdpNetworkService hdpNetworkService,
			UiEventFactory uiEventFactory,
			IUiEventSender uiEventSender)
			: base(hdpCommands, premiumFeaturesAvailabilityProvider, wlanAccessLimitationStatusService)
		{
			Guard.ArgumentIsNotNull(networkConnectionState, nameof(networkConnectionState));
			Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
			Guard.ArgumentIsNotNull(hdpNetworkService, nameof(hdpNetworkService));
			Guard.ArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
			Guard.ArgumentIsNotNull(uiEventSender, nameof(uiEventSender));

			Tracer.TraceInformation($"Initializing NetworkConnection for [{networkConnectionState.GetTraceInformation()}]");

			_uiEventSender = uiEventSender;
			_uiEventFactory = uiEventFactory;
			ConnectionState = networkConnectionState;
			IsGdpr = agreementsManager.IsGdprRegion;
			// Null means no agreement applies, outside a GDPR region; otherwise the value comes
			// from the service for this network's id.
			_isPersonalDataAgreementAccepted = agreementsManager.IsGdprRegion
				? hdpNetworkService.GetNetworkInfoSharingAgreement(networkConnectionState.GetNetworkId())
				: null;
		}

		#endregion

		#region Public members

		/// <summary>
		/// Not re-raised on refresh, because RefreshConnectedState requires the same network id.
		/// </summary>
		public string NetworkId => ConnectionState.GetNetworkId();

		public string NetworkName => ConnectionState.GetNetworkName();

		public override HdpConnectionMedia Connection => ConnectionState.GetConnectionMedia();

		public bool IsConnected => ConnectionState.IsConnected;

		public bool HasInternet => ConnectionState.HasInternet;

		public string AdapterName => ConnectionState.GetAdapterName();

		/// <summary>
		/// False when the adapter name is null, empty or only whitespace.
		/// </summary>
		public bool IsAdapterDefined => !string.IsNullOrWhiteSpace(AdapterName);

		public bool IsGdpr { get; }

		public string GetHashedId() => ConnectionState.GetHashedNetworkId();

		public bool? IsPersonalDataAgreementAccepted
		{
			get => _isPersonalDataAgreementAccepted;
			set
			{
				// Equal values, including two nulls, return early and raise no notification.
				// Setting the value only updates the field; nothing is written to the network
				// service here.
				if (value == IsPersonalDataAgreementAccepted)
					return;

				_isPersonalDataAgreementAccepted = value;
				RaisePropertyChanged(nameof(IsPersonalDataAgreementAccepted));
			}
		}

		public virtual void SendWindowShownStatistic()
		{
			// Sends the ViewEnd window event only if ActivateNetwork's task returned true, meaning
			// the caller's token was not cancelled.
			_viewModelInitializationTask
				.ContinueOnUi(isInitialized =>
				{
					if (isInitialized)
					{
						var uiEvent = _uiEventFactory.CreateWindowShownEvent(
							this,
							EventAction.ViewEnd,
							EventGroup.ContentWindow,
							UiStatisticsFeature.PrivacyPosture);

						_uiEventSender.Send(uiEvent);
					}
				});
		}

		public override bool IsRelatedToWeakSettings(WirelessNetworkWeakSettings networkWeakSetting)
		{
			return ConnectionState.IsRelatedToWeakSettings(networkWeakSetting);
		}

		#endregion

		#region Internal members

		/// <summary>
		/// Updates the state of the same network in place. When the update is applied, the returned
		/// task finishes only when OnNetworkConnectionStateChanged completes tcs.
		/// </summary>
		internal Task RefreshConnectedState(NetworkConnectionState connectionState)
		{
			// The snapshot may change connection details but never which network this view model
			// represents.
			Guard.Assert(
				connectionState.GetNetworkId() == ConnectionState.GetNetworkId(),
				"Networks have different IDs");

			var tcs = new TaskCompletionSource<bool>();
			_viewModelInitializationTask.ContinueOnUi(
				() =>
				{
					// Once DeactivateNetwork has cancelled the source, the update is dropped and
					// the task completes with false.
					if (!Guard.EnsureArgumentIsNotNull(_cancellationTokenSource, nameof(_cancellationTokenSource)).IsCancellationRequested)
					{
						Tracer.TraceInformation($"changed current view model connection state to {connectionState.GetTraceInformation()}");

						ConnectionState = connectionState;
						// NetworkId is not raised here because the network id is asserted
						// unchanged.
						RaisePropertyChanged(nameof(NetworkName));
						RaisePropertyChanged(nameof(Connection));
						RaisePropertyChanged(nameof(IsConnected));
						RaisePropertyChanged(nameof(HasInternet));
						RaisePropertyChanged(nameof(AdapterName));
						RaisePropertyChanged(nameof(IsAdapterDefined));
						// Control passes to the subclass, which owns completing tcs from here on.
						OnNetworkConnectionStateChanged(tcs);
					}
					else
					{
						tcs.TrySetResult(false);
					}
				});
			return tcs.Task;
		}

		#endregion

		#region Virtual methods

		/// <summary>
		/// The default does nothing and leaves tcs incomplete. An override should complete it, for
		/// example with TrySetResult, or callers awaiting RefreshConnectedState keep waiting.
		/// </summary>
		protected virtual void OnNetworkConnectionStateChanged(TaskCompletionSource<bool> tcs) { }

		#endregion

		#region Private members

		private bool? _isPersonalDataAgreementAccepted;

		private readonly IUiEventSender _uiEventSender;

		private readonly UiEventFactory _uiEventFactory;

		#endregion
	}
}
