/*
 * Summarises four groups of performance settings as Configured, NotConfigured or Unavailable,
 * reading snapshots of application, user notification, quick startup, disk space and unwanted
 * product scan settings. Each settings-changed handler reloads its snapshot from its controller
 * and raises change notifications for all properties, so every derived state is recomputed.
 * IsAnyConfigured and IsAnyNotConfigured consider only the groups that are not Unavailable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles;
using NorveVia.Kis.UI.Shell.Services.Services.UI.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.Commands;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;

namespace NorveVia.Kis.UI.Settings.ViewModel.Performance
{
	public sealed partial class PerformanceSettingsTileViewModel : SettingsTileViewModel
	{
		public PerformanceSettingsTileViewModel Self => this;

		/// <summary>
		/// Configured only when battery safe mode, gaming mode, resource conceding, run at startup
		/// and the do-not-disturb check are all true. This group never reports Unavailable.
		/// </summary>
		public PerformanceFeatureState IsPerformanceConfigured => _applicationSettings.Performance.EnableBatterySafeMode.Value
		                                                          && _applicationSettings.Performance.EnableGamingMode.Value
		                                                          && _applicationSettings.Performance.ConcedeResources.Value
		                                                          && _applicationSettings.OperatingMode.RunAtSystemStartup.Value
		                                                          && IsDndModeConfigured()
			? PerformanceFeatureState.Configured
			: PerformanceFeatureState.NotConfigured;

		public PerformanceFeatureState IsHardDriveScanConfigured
		{
			get
			{
				// A null feature option is neither false nor true, so it passes this check and
				// also fails the NotConfigured test below, which gives Configured. NotConfigured
				// needs the feature to be available and the health scan to be off.
				if (_hardDriveFeatureOpt?.IsAvailable == false)
					return PerformanceFeatureState.Unavailable;
				return !_applicationSettings.Performance.EnableHardDriveHealthScan.Value && _hardDriveFeatureOpt?.IsAvailable == true ? PerformanceFeatureState.NotConfigured : PerformanceFeatureState.Configured;
			}
		}

		public PerformanceFeatureState IsDebugConfigured => _applicationSettings.DebugInformation.EnableDumpWriting.Value && _applicationSettings.DebugInformation.EnableSensitiveFilesProtection.Value
			? PerformanceFeatureState.Configured
			: PerformanceFeatureState.NotConfigured;

		public PerformanceFeatureState IsCleanAndSpeedConfigured
		{
			get
			{
				// As with the hard drive feature, a null option leads to Configured or
				// NotConfigured, never Unavailable.
				if (_perfToolsFeatureOpt?.IsAvailable == false)
					return PerformanceFeatureState.Unavailable;
				// A missing quick startup snapshot counts as auto scan being off.
				var isAutoScanEnabled = _quickStartupSettings?.IsAutoScanEnabled == true;
				// All four checks must hold; a null disk space or unwanted product snapshot fails
				// its pattern or comparison and gives NotConfigured.
				return isAutoScanEnabled
				       && IsAutoPerfScanConfigured()
				       && _diskSpaceNotificationSettings is {IsDuplicateFilesAutoScanEnabled: true, IsLargeFilesAutoScanEnabled: true}
				       && _unwantedProductScanSettings?.IsAutoScanEnabled == true
					? PerformanceFeatureState.Configured
					: PerformanceFeatureState.NotConfigured;
			}
		}

		/// <summary>
		/// Example: the states Configured, NotConfigured, Unavailable and Configured reduce to
		/// true, false, true, so both properties are true. If every group is Unavailable, both are
		/// false.
		/// </summary>
		[UsedImplicitly]
		public bool IsAnyConfigured => AvailableFeatures().Any(f => f);
		[UsedImplicitly]
		public bool IsAnyNotConfigured => AvailableFeatures().Any(f => !f);

		/// <summary>
		/// On the two DataTransfer product types do-not-disturb counts as configured whatever the
		/// EnableDndMode setting is.
		/// </summary>
		private bool IsDndModeConfigured() => _productType.In(ProductType.DataTransferTablet, ProductType.DataTransferPhone) || _applicationSettings.Performance.EnableDndMode.Value;

		/// <summary>
		/// Passes whenever perf tools are unavailable or the option is null; otherwise the user
		/// notification setting must be on, and a null snapshot fails.
		/// </summary>
		private bool IsAutoPerfScanConfigured() => _perfToolsFeatureOpt?.IsAvailable != true || _userNotificationSettings?.IsAutoPerfScanEnabled == true;

		private IEnumerable<bool> AvailableFeatures()
		{
			// Every call evaluates all four state properties again, so the result always reflects
			// the current snapshots.
			return new[] {IsCleanAndSpeedConfigured, IsPerformanceConfigured, IsHardDriveScanConfigured, IsDebugConfigured}
				.Where(f => f != PerformanceFeatureState.Unavailable).Select(f => f == PerformanceFeatureState.Configured);
		}

		private void OnApplicationSettingsChanged(object sender, EventArgs e)
		{
			_applicationSettings = _applicationSettingsController.GetSettings();
			RaiseAllPropertiesChanged();
		}

		private void OnUserNotificationSettingsChanged(object sender, EventArgs e)
		{
			_userNotificationSettings = _userNotificationSettingsController.GetSettings();
			RaiseAllPropertiesChanged();
		}

		private void OnQuickStartupNotificationSettingsChanged(object sender, EventArgs e)
		{
			_quickStartupSettings = _quickStartupSettingsController.GetSettings();
			RaiseAllPropertiesChanged();
		}

		private void OnDiskSpaceNotificationSettingsChanged(object sender, EventArgs e)
		{
			_diskSpaceNotificationSettings = _diskSpaceNotificationSettingsController.GetSettings();
			RaiseAllPropertiesChanged();
		}

		private void OnUnwantedProductScanSettingsChanged(object sender, EventArgs e)
		{
			_unwantedProductScanSettings = _unwantedProductScanSettingsController.GetSettings();
			RaiseAllPropertiesChanged();
		}
	}
}
