/*
 * Base view model for one network state in the home device protection list: it builds the shared
 * commands and tracks the wireless access limitation, the location-services action and premium
 * availability, raising NetworkStateChanged whenever the limitation changes. ActivateNetwork
 * creates a new cancellation source and runs a background task that subscribes to the limitation
 * service and premium provider and copies their current values. That task is kept in
 * _viewModelInitializationTask, and each event handler chains its property update onto it with
 * ContinueOnUi, so updates queue behind activation. DeactivateNetwork expects the source from
 * ActivateNetwork: it cancels it, then unsubscribes and disposes it once activation has finished.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.SmartHomeDeviceMonitor.Models;
using NorveVia.Kis.UI.PremiumServices.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Kis.UI.Services.WlanAccessLimitationService;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
	[UiEventStatistics(Send = Send.Default)]
	public abstract class BaseHdpStateViewModel : BaseViewModel, IHdpNetworkState, IUiEventModifierForCommandClick
	{
		#region Public members

		public event EventHandler NetworkStateChanged;

		/// <summary>
		/// Always false here; only a subclass can change it, through the protected setter.
		/// </summary>
		public virtual bool IsDeviceSearching { get; protected set; } = false;

		public virtual bool IsDeviceNotificationDisabled { get; } = false;

		public abstract HdpNetworkState State { get; }

		public ICommand ShowHdpPageCommand { get; }

		public ICommand HowDoesItWorkCommand { get; }

		public ICommand ShowFeedbackConfirmationCommand { get; }

		/// <summary>
		/// Exposed through the NavigateCommand field so that the setters below can re-raise its
		/// CanExecute and IsExternal notifications.
		/// </summary>
		public ICommand TurnOnLocationServices => _turnOnLocationServices;

		public ICommand RefreshDeviceListCommand { get; protected set; }

		public ICommand CancelRefreshDeviceListCommand { get; protected set; }

		public ICommand ForgetThisNetworkCommand { get; protected set; }

		public ICommand DisableNotificationsCommand { get; protected set; }

		public ICommand EnableNotificationsCommand { get; protected set; }

		public abstract HdpConnectionMedia Connection { get; }

		public abstract bool IsRelatedToWeakSettings(WirelessNetworkWeakSettings networkWeakSetting);

		public WlanAccessLimitationReason WlanAccessLimitation
		{
			get { return _wlanAccessLimitationReason; }
			private set
			{
				// The callback re-evaluates the location-services command, whose availability
				// depends on this value. It then runs the subclass hook and notifies listeners, in
				// that order.
				this.SetProperty(ref _wlanAccessLimitationReason, value,
					() =>
					{
						_turnOnLocationServices.RaiseCanExecuteChanged();
						this.OnWlanAccessLimitationReasonChanged();
						this.FireNetworkStateChangedEvent();
					});
			}
		}

		public TurnOnLocationServicesActionType TurnOnLocationServicesAction
		{
			get { return _turnOnLocationServicesActionType; }
			private set
			{
				// The command's third delegate reads this action, so it is re-raised here. For
				// example, a change to OpenHelpArticle makes that delegate return true.
				this.SetProperty(ref _turnOnLocationServicesActionType, value,
					(oldActionType, newActionType) =>
					{
						Tracer.TraceInformation($"New {nameof(TurnOnLocationServicesAction)}={newActionType}");
						_turnOnLocationServices.RaiseIsExternalChanged();
					});
			}
		}

		/// <summary>
		/// Set only from OnPremiumFeaturesAvailabilityChanged, so it stays false until the provider
		/// raises AvailabilityChanged.
		/// </summary>
		public bool HasPremiumFeatures
		{
			get => _hasPremiumFeatures;
			private set => this.SetProperty(ref _hasPremiumFeatures, value);
		}

		/// <summary>
		/// The result reflects only the caller's token, checked after subscribing. If that token
		/// was cancelled first, the task yields false and SendWindowShownStatistic sends nothing.
		/// The internal source is separate and is cancelled only by DeactivateNetwork.
		/// </summary>
		public virtual Task<bool> ActivateNetwork(CancellationToken cancellationToken)
		{
			// A new source on each activation. DeactivateNetwork both cancels and disposes it, so
			// each activation needs its own.
			_cancellationTokenSource = new CancellationTokenSource();

			// Storing the task before it finishes lets handlers and RefreshConnectedState chain
			// onto this activation rather than the previous one.
			return _viewModelInitializationTask = Task.Run(() =>
				{
					_wlanAccessLimitationStatusService.WlanAccessLimitationStateChanged += OnWlanAccessLimitationStateChanged;
					_wlanAccessLimitationStatusService.TurnOnLocationServicesActionTypeChanged += OnTurnOnLocationServicesActionTypeChanged;
					_premiumFeaturesAvailabilityProvider.AvailabilityChanged += OnPremiumFeaturesAvailabilityChanged;

					WlanAccessLimitation = _wlanAccessLimitationStatusService.WlanAccessLimitationState;
					TurnOnLocationServicesAction = _wlanAccessLimitationStatusService.TurnOnActionType;

					return cancellationToken.IsCancellationRequested == false;
				});
		}

		public virtual Task DeactivateNetwork()
		{
			// Cancelling first makes any queued RefreshConnectedState continuation see the
			// cancellation and skip its update.
			Guard.EnsureIsNotNull(_cancellationTokenSource, nameof(_cancellationTokenSource)).Cancel();

			// ContinueWith runs on any outcome of the initialization task, so unsubscribing and
			// disposal happen even if activation faulted.
			return _viewModelInitializationTask
				.ContinueWith(_ =>
				{
					_wlanAccessLimitationStatusService.WlanAccessLimitationStateChanged -= OnWlanAccessLimitationStateChanged;
					_wlanAccessLimitationStatusService.TurnOnLocationServicesActionTypeChanged -= OnTurnOnLocationServicesActionTypeChanged;
					_premiumFeaturesAvailabilityProvider.AvailabilityChanged -= OnPremiumFeaturesAvailabilityChanged;
					_cancellationTokenSource.Dispose();
				});
		}

		#endregion

		#region Protected members

		protected CancellationTokenSource _cancellationTokenSource;

		/// <summary>
		/// Starts as a task already completed with true, so continuations chained before any
		/// activation have nothing to wait for.
		/// </summary>
		protected Task<bool> _viewModelInitializationTask = Task.FromResult(true);

		protected BaseHdpStateViewModel(
			HdpCommandsProvider hdpCommands,
			PremiumFeaturesAvailabilityProvider premiumFeaturesAvailabilityProvider,
			WlanAccessLimitationStatusService wlanAccessLimitationStatusService)
			: base(new ComponentTracerParameters("SmartHomeDeviceMonitor"))
		{
			Guard.ArgumentIsNotNull(hdpCommands, nameof(hdpCommands));

			_premiumFeaturesAvailabilityProvider = Guard.EnsureArgumentIsNotNull(premiumFeaturesAvailabilityProvider, nameof(premiumFeaturesAvailabilityProvider));
			_wlanAccessLimitationStatusService = Guard.EnsureArgumentIsNotNull(wlanAccessLimitationStatusService, nameof(wlanAccessLimitationStatusService));

			HowDoesItWorkCommand = new NavigateExternalCommand(hdpCommands.HowDoesItWork);
			ShowHdpPageCommand = new DelegateCommand(hdpCommands.ShowHdpPage);
			ShowFeedbackConfirmationCommand = new DelegateCommand(hdpCommands.ShowFeebackConfirmation);
			// The second delegate enables the command only while the limitation is
			// LocationservicesTurnedOff. The third returns true only when the action is
			// OpenHelpArticle.
			_turnOnLocationServices = new NavigateCommand(
				hdpCommands.TurnOnLocationServices,
				() => this.WlanAccessLimitation == WlanAccessLimitationReason.LocationservicesTurnedOff,
				() => this.TurnOnLocationServicesAction == TurnOnLocationServicesActionType.OpenHelpArticle);

			// All five properties share one placeholder command that does nothing and can never
			// execute. Subclasses replace them through the protected setters.
			RefreshDeviceListCommand = CancelRefreshDeviceListCommand = ForgetThisNetworkCommand = DisableNotificationsCommand = EnableNotificationsCommand
				= new DelegateCommand(() => { }, () => { return false; });
		}

		protected void FireNetworkStateChangedEvent()
		{
			Tracer.TraceInformation($"Generating {GetType().Name} network state changed event");
			NetworkStateChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called from the WlanAccessLimitation setter after the command refresh and before
		/// NetworkStateChanged is raised.
		/// </summary>
		protected virtual void OnWlanAccessLimitationReasonChanged() { }

		#endregion

		#region UiEventStatistics members

		void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
		{
			// The reference check matches only the one NavigateCommand instance, so only its
			// clicks get ClickData attached.
			if (ReferenceEquals(command.Command, TurnOnLocationServices))
			{
				builder.SetData(new ClickData());
			}
		}

		#endregion

		#region Private members

		private bool _hasPremiumFeatures;

		private WlanAccessLimitationReason _wlanAccessLimitationReason = WlanAccessLimitationReason.None;

		private TurnOnLocationServicesActionType _turnOnLocationServicesActionType = TurnOnLocationServicesActionType.None;

		private readonly NavigateCommand _turnOnLocationServices;

		private readonly PremiumFeaturesAvailabilityProvider _premiumFeaturesAvailabilityProvider;

		private readonly WlanAccessLimitationStatusService _wlanAccessLimitationStatusService;

		/// <summary>
		/// These three handlers only queue UI-thread updates behind the current initialization
		/// task; they set nothing directly.
		/// </summary>
		private void OnWlanAccessLimitationStateChanged(WlanAccessLimitationReason limitationStatus)
			=> _viewModelInitializationTask.ContinueOnUi(() => WlanAccessLimitation = limitationStatus);

		private void OnTurnOnLocationServicesActionTypeChanged(TurnOnLocationServicesActionType turnOnLocationServicesActionType)
			=> _viewModelInitializationTask.ContinueOnUi(() => TurnOnLocationServicesAction = turnOnLocationServicesActionType);

		private void OnPremiumFeaturesAvailabilityChanged(object sender, EventArgs e)
			=> _viewModelInitializationTask.ContinueOnUi(() => HasPremiumFeatures = _premiumFeaturesAvailabilityProvider.GetAvailability().HasPremiumServices);

		#endregion
	}
}
