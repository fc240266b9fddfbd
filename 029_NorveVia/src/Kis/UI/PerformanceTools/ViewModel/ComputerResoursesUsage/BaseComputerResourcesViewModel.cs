/*
 * Base tile view model for a mode that is switched on through application settings. Subclasses
 * supply how to apply the setting and how to check it, and this class combines that check with
 * feature availability and promo state to decide button and status visibility. Settings are read
 * once at construction and then re-read on every Changed event while the view is active. Settings
 * changes and feature changes both go through UpdateData. The enable command applies the setting,
 * shows a notification if the setting took effect, and hides it five seconds later.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.ComputerResoursesUsage
{
	using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

	public abstract class BaseComputerResourcesViewModel : TileViewModelBase, IRegionMemberHistoryLifetime, IActivationAware
	{
		private bool _isNotificationDisplayed;

		/// <summary>
		/// In milliseconds, so the notification stays visible for 5 seconds.
		/// </summary>
		protected const int TimeoutToHideNotification = 5000;

		private readonly DelegateCommand _enableModeCommand;

		public bool IsNotificationDisplayed
		{
			get { return _isNotificationDisplayed; }
			set { SetProperty(ref _isNotificationDisplayed, value, nameof(IsNotificationDisplayed)); }
		}

		/// <summary>
		/// Example: available, not activated, not promo gives true; available, activated, not promo
		/// gives false; promo state always gives true.
		/// </summary>
		public virtual bool IsButtonVisible => (IsFeatureAvailable && !IsModeActivatedInSettings) || IsInPromoState;

		/// <summary>
		/// Mostly the opposite of IsButtonVisible: available and activated outside promo shows the
		/// status instead of the button. Unavailable in promo state shows both.
		/// </summary>
		public virtual bool IsStatusShown => !IsFeatureAvailable || (IsModeActivatedInSettings && !IsInPromoState);

		public virtual bool IsButtonEnable => IsFeatureAvailable;

		/// <summary>
		/// Requires both conditions, so a setting that is applied while the feature is unavailable
		/// still reads as not activated.
		/// </summary>
		public bool IsModeActivatedInSettings => IsSettingApplied() && IsFeatureAvailable;

		public bool IsFeatureAvailable => Feature.IsAvailableAndNotBlocked();

		public ICommand ShowSettingsCommand { get; protected set; }

		public ICommand EnableModeCommand => _enableModeCommand;

		protected ICompatibilityLayerSettings<Settings> SettingsController { get; }

		protected Settings Settings { get; private set; }

		protected BaseComputerResourcesViewModel(ViewNavigator viewNavigator,
												 IPlatformSettingsManager settingsManager,
												 ITileVisibilityProviderFactory tileVisibilityProviderFactory,
												 FeaturePromoModeSelector promoModeSelector,
												 IProductFeaturesProvider featuresProvider,
												 FeatureId featureId,
												 FeatureCardTileType tileType,
												 IFeatureAvailableTiersProvider featureAvailableTiersProvider,
												 PurchaseScenarioHolder purchaseScenarioHolder,
												 ProductUrlProvider urlProvider)
			: base(featureId, tileType, "PerformanceTools", tileVisibilityProviderFactory, promoModeSelector, featuresProvider, featureAvailableTiersProvider, purchaseScenarioHolder, urlProvider)
		{
			Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
			Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));

			SettingsController = settingsManager.ApplicationSettings;
			SettingsController.IsBulkApply = false;
			// CanExecute is only re-evaluated when RaiseCanExecuteChanged is called, which happens
			// in UpdateData and EnableMode.
			_enableModeCommand = new DelegateCommand(EnableMode, () => !IsModeActivatedInSettings);
			ShowSettingsCommand = new DelegateCommand(() => viewNavigator.ShowPerformanceSettingsPage(), CanShowSettings);

			// Initial snapshot of the settings; OnSettingsChanged replaces it while the view is
			// active.
			Settings = SettingsController.GetSettings();

			// Unlike the settings subscription, this handler is attached once here and is not
			// removed on deactivation.
			Feature.AddWeakHandled(OnFeatureChanged);
		}

		protected override void ActivateCore()
		{
			base.ActivateCore();

			SettingsController.Changed += OnSettingsChanged;
			// Called right away to pick up changes made while inactive, because no handler was
			// attached during that time.
			OnSettingsChanged(this, EventArgs.Empty);
		}

		protected override void DeactivateCore()
		{
			base.DeactivateCore();

			SettingsController.Changed -= OnSettingsChanged;
		}

		private void OnSettingsChanged(object sender, EventArgs args)
		{
			// The snapshot is refreshed before UpdateData so that subclass IsSettingApplied checks
			// see current values.
			Settings = SettingsController.GetSettings();
			UpdateData();
		}

		protected abstract void ApplySetting();

		protected abstract bool IsSettingApplied();

		protected virtual void OnEnableMode() { }

		protected virtual bool CanShowSettings()
		{
			return true;
		}

		private void OnFeatureChanged(object sender, EventArgs e)
		{
			UpdateData();
		}

		private void UpdateData()
		{
			// Hides any pending notification if the setting was turned off elsewhere during the
			// 5-second display window.
			if (!IsSettingApplied())
			{
				IsNotificationDisplayed = false;
			}

			this.RaiseAllPropertiesChanged();
			_enableModeCommand.RaiseCanExecuteChanged();
		}

		private void EnableMode()
		{
			Tracer.TraceInformation("Trying to enable mode");
			ApplySetting();
			OnEnableMode();
			// The notification is shown only if applying the setting actually took effect.
			IsNotificationDisplayed = IsSettingApplied();
			RaisePropertyChanged(nameof(IsStatusShown), nameof(IsModeActivatedInSettings), nameof(IsButtonVisible));
			_enableModeCommand.RaiseCanExecuteChanged();
			// The continuation clears the flag on the UI thread after 5 seconds, even if
			// UpdateData has already cleared it.
			Task.Delay(TimeSpan.FromMilliseconds(TimeoutToHideNotification))
				.ContinueOnUi(() => IsNotificationDisplayed = false);
		}

		bool IRegionMemberHistoryLifetime.ShouldKeepInHistory => false;
	}
}
