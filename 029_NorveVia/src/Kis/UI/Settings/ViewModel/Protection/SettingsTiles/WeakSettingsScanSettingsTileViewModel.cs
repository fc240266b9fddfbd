/*
 * Works out the weak settings scan tile's state from the feature's availability and the
 * application setting. Activate subscribes to changes of both and computes the state at once;
 * Deactivate removes the two handlers. Both handlers run the same recomputation, which reloads the
 * settings snapshot first.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Shell.Services.Services;
using NorveVia.Kis.UI.Shell.Services.Services.UI;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.Commands;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
	public partial class WeakSettingsScanSettingsTileViewModel : SettingsTileViewModel, IActivationAware
	{
		public void Activate()
		{
			_applicationSettingsMonitor.Changed += OnApplicationSettingsChanged;
			_weakSettingsFeature.StateChanged += OnWeakSettingsFeatureStateChanged;
			UpdateState();
		}

		public void Deactivate()
		{
			_applicationSettingsMonitor.Changed -= OnApplicationSettingsChanged;
			_weakSettingsFeature.StateChanged -= OnWeakSettingsFeatureStateChanged;
		}

		private void OnApplicationSettingsChanged(object sender, EventArgs eventArgs) => UpdateState();

		private void OnWeakSettingsFeatureStateChanged(object sender, EventArgs eventArgs) => UpdateState();

		private void UpdateState()
		{
			_settings = _applicationSettingsMonitor.GetSettings();

			// A blocked feature or one with partial functionality gives Disabled whatever the
			// setting says. Only otherwise does EnableWeakSettingsScan choose between automatic
			// and manual launching.
			if (_weakSettingsFeature.IsBlocked || _weakSettingsFeature.HasPartialFunctionality)
				State = WeakSettingsScanState.Disabled;
			else if (_settings.Performance.EnableWeakSettingsScan.Value)
				State = WeakSettingsScanState.IsLaunchedAutomatically;
			else
				State = WeakSettingsScanState.Manual;
			// State is announced after every recomputation, even when the value has not changed.
			RaisePropertyChanged(nameof(State));
		}
	}
}
