/*
 * Builds the scan settings page for the full-scan task by passing ScanTaskType.FullScan and the
 * injected factories and services unchanged to ScanSettingsViewModel. Its only addition is the
 * CanPostponeSleepMode answer, which is worked out once from the product type in the constructor
 * and never changes afterwards.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
	public sealed class FullScanSettingsViewModel : ScanSettingsViewModel
	{
		private readonly bool _canPostponeSleepMode;

		public FullScanSettingsViewModel(ProductType productType,
			IScanViewLauncher viewLauncher,
			ScanSettingsControllerFactory settingsControllerFactory,
			IPlatformSettingsManager settingsManager,
			Func<ScanTaskType, ICommitableConfigurableValue<OnDemandSettings>, ScanScopeViewModel> scanScopeViewModelFactory,
			Func<ScanTaskType, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings, ScanScheduleViewModel> scanScheduleViewModelFactory,
			Func<ScanTaskType, Func<ScanScheduleViewModel>, ScanExtendedSettingsViewModel> scanExtendedSettingsViewModelFactory)
			: base(ScanTaskType.FullScan, productType, viewLauncher, settingsControllerFactory, settingsManager, scanScopeViewModelFactory, scanScheduleViewModelFactory, scanExtendedSettingsViewModelFactory)
		{
			// Decided once here: any product type for which IsKes() returns true gets false, and
			// every other product type gets true.
			_canPostponeSleepMode = !productType.IsKes();
		}

		#region Public Properties

		/// <summary>
		/// Overrides the base answer with the value fixed at construction, so it stays the same for
		/// the object's lifetime.
		/// </summary>
		public override bool CanPostponeSleepMode => _canPostponeSleepMode;

		#endregion
	}
}
