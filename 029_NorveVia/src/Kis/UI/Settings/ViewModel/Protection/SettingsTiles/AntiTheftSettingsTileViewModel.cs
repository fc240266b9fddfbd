/*
 * Exposes the anti-theft component's status for a settings tile and keeps it current while the
 * tile is active. Activate activates the show-settings command, subscribes to the feature's state
 * changes and to changes in the stored anti-theft settings, then raises a Status change.
 * Deactivate reverses all three steps. Status is never cached; each read recomputes it from the
 * feature and the settings.
 */
using System;
using NorveVia.Kis.UI.AntiTheft.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using ComponentStatusProvider = NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
	public sealed class AntiTheftSettingsTileViewModel : SettingsTileViewModel, IActivationAware
	{
		/// <summary>
		/// Because every get calls GetStatus, raising a property change is all it takes for
		/// bindings to show the new value.
		/// </summary>
		public ComponentStatusProvider.Status Status => GetStatus();

		public AntiTheftSettingsTileViewModel(
			IProductFeaturesProvider featuresProvider,
			ISettingsManager settingsManager,
			ShowAntiTheftSettingsCommand showAntiTheftSettingsCommand)
			: base(SettingsTile.AntiTheft, showAntiTheftSettingsCommand)
		{
			Guard.ArgumentIsNotNull(featuresProvider, null, "featuresProvider");
			Guard.ArgumentIsNotNull(settingsManager, null, "settingsManager");
			_feature = featuresProvider.GetFeatureById(FeatureId.AntiTheft);
			_settingsController = settingsManager.AntiTheftSettings;
			_showSettings = Guard.EnsureArgumentIsNotNull(showAntiTheftSettingsCommand, null, "showAntiTheftSettingsCommand");
		}

		public void Activate()
		{
			_showSettings.Activate();
			// Each subscription here is removed in Deactivate, so the two calls should alternate.
			// A second Activate without a Deactivate in between would attach each handler twice.
			_feature.StateChanged += OnFeatureStateChanged;
			((EkaServiceManagerSettingsBase<AntiTheftSettings>)_settingsController).Changed += OnSettingsChanged;
			// Raised at once so that bindings pick up any change that happened while no handlers
			// were attached.
			RaisePropertyChanged("Status");
		}

		public void Deactivate()
		{
			_showSettings.Deactivate();
			_feature.StateChanged -= OnFeatureStateChanged;
			((EkaServiceManagerSettingsBase<AntiTheftSettings>)_settingsController).Changed -= OnSettingsChanged;
		}

		private void OnFeatureStateChanged(object sender, EventArgs args)
		{
			RaisePropertyChanged("Status");
		}

		private void OnSettingsChanged(object sender, EventArgs args)
		{
			RaisePropertyChanged("Status");
		}

		private ComponentStatusProvider.Status GetStatus()
		{
			// A blocked feature reports NoLicense regardless of the stored settings; only an
			// unblocked feature reads IsEnabled.
			if (_feature.IsBlocked)
			{
				return ComponentStatusProvider.Status.NoLicense;
			}
			// For an unblocked feature whose settings have IsEnabled set to false, this returns
			// Disabled.
			return ((EkaServiceManagerSettingsBase<AntiTheftSettings>)_settingsController).GetSettings().IsEnabled ? ComponentStatusProvider.Status.Enabled : ComponentStatusProvider.Status.Disabled;
		}


		private readonly IProductFeature _feature;

		/// <summary>
		/// Stored as the controller type, but every use casts it to
		/// EkaServiceManagerSettingsBase&lt;AntiTheftSettings&gt;.
		/// </summary>
		private readonly AntiTheftSettingsController _settingsController;

		private readonly ShowAntiTheftSettingsCommand _showSettings;
	}
}
