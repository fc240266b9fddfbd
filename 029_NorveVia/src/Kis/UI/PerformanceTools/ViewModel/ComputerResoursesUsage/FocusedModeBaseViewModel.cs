/*
 * Adds manual, duration-limited activation of a forced product mode to the settings-based tile.
 * The manual command saves the chosen duration and asks the turn-on service to activate the mode.
 * The view model then learns the outcome from a force-activation-changed event, which is
 * subscribed only while active and filtered by ModeType. When that event confirms a manual
 * activation the user started here, a notification shows for 5 seconds, and 2 seconds later the
 * user flag is reset. The manual state and deactivation time are re-read from the service on
 * activation and on every matching event.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.FocusedMode;
using NorveVia.Kis.UI.FocusedModeManualActivation.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.ComputerResoursesUsage
{
	public abstract class FocusedModeBaseViewModel : BaseComputerResourcesViewModel
	{
		/// <summary>
		/// Counted after the notification hides, so the user flag lasts about 7 seconds after the
		/// event.
		/// </summary>
		private const int TimeoutToResetIsModeActivatedByUser = 2000;

		/// <summary>
		/// This initial value is replaced in the constructor by the service's default for the mode.
		/// </summary>
		private TurnOnFocusedModeDuration _duration = TurnOnFocusedModeDuration.OneHour;

		private bool _isModeActivatedByUser;

		private readonly DelegateCommand _turnOnModeManuallyCommand;

		private readonly ITurnOnFocusedModeService _turnOnFocusedModeService;

		private readonly ProductModeForceActivationChangedEventSubscription _forceActivationChangedEventSubscription;

		public ForcedProductMode ModeType { get; }

		/// <summary>
		/// False while a manual activation is in effect, in promo state, or when a subclass sets
		/// the command to null through the protected setter.
		/// </summary>
		public virtual bool IsTurnOnManuallyAvailable => IsFeatureAvailable && !IsInPromoState && TurnOnModeManuallyCommand != null && !IsFocusedModeTurnOnManually;

		public TurnOnFocusedModeDuration Duration
		{
			get { return _duration; }
			set { SetProperty(ref _duration, value, nameof(Duration)); }
		}

		public ICommand TurnOnModeManuallyCommand { get; protected set; }

		public bool IsModeActivatedByUser
		{
			get { return _isModeActivatedByUser; }
			private set { SetProperty(ref _isModeActivatedByUser, value, nameof(IsModeActivatedByUser)); }
		}

		/// <summary>
		/// Change notification for this property is raised explicitly in
		/// ChecksForceModeActivationStatusWithUpdate.
		/// </summary>
		public bool IsFocusedModeTurnOnManually { get; private set; }

		/// <summary>
		/// When no manual activation is in effect, this holds DateTime.FromFileTime(0) rather than
		/// null.
		/// </summary>
		public DateTime? DeactivationTime { get; private set; }

		protected FocusedModeBaseViewModel(ForcedProductMode focusedModeType,
										   ITurnOnFocusedModeService turnOnFocusedModeService,
										   ProductModeForceActivationChangedEventSubscription productModeForceActivationChangedEvent,
										   ViewNavigator viewNavigator,
										   IPlatformSettingsManager settingsManager,
										   ITileVisibilityProviderFactory tileVisibilityProviderFactory,
										   FeaturePromoModeSelector promoModeSelector,
										   IProductFeaturesProvider featuresProvider,
										   FeatureId featureId,
										   FeatureCardTileType tileType,
										   IFeatureAvailableTiersProvider featureAvailableTiersProvider,
										   PurchaseScenarioHolder purchaseScenarioHolder,
										   ProductUrlProvider urlProvider)
			: base(viewNavigator, settingsManager, tileVisibilityProviderFactory, promoModeSelector, featuresProvider, featureId, tileType, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
		{
			ModeType = focusedModeType;
			_turnOnFocusedModeService = Guard.EnsureArgumentIsNotNull(turnOnFocusedModeService, null, nameof(turnOnFocusedModeService));
			_forceActivationChangedEventSubscription = Guard.EnsureArgumentIsNotNull(productModeForceActivationChangedEvent, null, nameof(productModeForceActivationChangedEvent));
			_duration = _turnOnFocusedModeService.GetDefaultDuration(focusedModeType);

			_turnOnModeManuallyCommand = new DelegateCommand(() =>
				   {
					   // Set before activating so the later force-activation event can tell that
					   // this activation came from this view model.
					   IsModeActivatedByUser = true;
					   // The same Duration is saved first and then used for activation.
					   _turnOnFocusedModeService.SaveCurrentDuration(focusedModeType, Duration);
					   _turnOnFocusedModeService.ActivateFocusedModeAndSendStatistic(focusedModeType, Duration);
				   }, () => !IsFocusedModeTurnOnManually);
			TurnOnModeManuallyCommand = _turnOnModeManuallyCommand;
		}

		protected override void ActivateCore()
		{
			base.ActivateCore();
			_forceActivationChangedEventSubscription.OnForceModeActivationChangedEvent += OnForceFocusedModeActivationChanged;
			// Reads the status immediately, because events raised while inactive were not
			// received.
			ChecksForceModeActivationStatusWithUpdate();
		}

		protected override void DeactivateCore()
		{
			// Unsubscribes before base deactivation, in the reverse order of ActivateCore.
			_forceActivationChangedEventSubscription.OnForceModeActivationChangedEvent -= OnForceFocusedModeActivationChanged;
			base.DeactivateCore();
		}

		protected override void OnEnableMode()
		{
			// Enabling through settings clears the flag, so a later force event will not show the
			// manual-activation notification.
			IsModeActivatedByUser = false;
		}

		private bool ChecksForceModeActivationStatusWithUpdate()
		{
			// The service reports whether a manual activation is in effect and returns its
			// deactivation time through the out parameter.
			var isFocusedModeTurnOnManually = _turnOnFocusedModeService.IsFocusedModeActivatedManually(ModeType, out DateTime deactivationTime);
			if (isFocusedModeTurnOnManually)
			{
				IsFocusedModeTurnOnManually = true;
				// Converted to local time before being exposed.
				DeactivationTime = deactivationTime.ToLocalTime();
			}
			else
			{
				IsFocusedModeTurnOnManually = false;
				DeactivationTime = DateTime.FromFileTime(0);
			}

			// IsTurnOnManuallyAvailable depends on IsFocusedModeTurnOnManually, so it is raised
			// together with it.
			RaisePropertyChanged(nameof(IsFocusedModeTurnOnManually), nameof(DeactivationTime), nameof(IsTurnOnManuallyAvailable));
			_turnOnModeManuallyCommand.RaiseCanExecuteChanged();
			return isFocusedModeTurnOnManually;
		}

		private void OnForceFocusedModeActivationChanged(ForcedProductMode mode)
		{
			// Events for other forced modes are ignored.
			if (mode == ModeType)
			{
				// The refresh and the notification chain run through InUiAsync.
				InUiAsync(() =>
						  {
							  // Example: an event that ends the manual activation returns false,
							  // so nothing is shown even if the user flag is still set.
							  if (ChecksForceModeActivationStatusWithUpdate() && IsModeActivatedByUser)
							  {
								  IsNotificationDisplayed = true;
								  Task.Delay(TimeSpan.FromMilliseconds(TimeoutToHideNotification)).ContinueOnUi(() =>
									{
										IsNotificationDisplayed = false;
										// The notification is hidden first, and the user flag is
										// cleared only after a further 2-second wait.
										Task.Delay(TimeSpan.FromMilliseconds(TimeoutToResetIsModeActivatedByUser)).ContinueOnUi(() =>
										{
											IsModeActivatedByUser = false;
										});
									});
							  }
						  });
			}
		}
	}
}
