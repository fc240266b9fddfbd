/*
 * Summarises threat search and exclusion settings for a settings tile from one exclusions settings
 * snapshot, which OnSettingsChanged reloads before raising change notifications for all
 * properties. Five of the seven "Configured" flags are constant true, so only MultiPackedFiles and
 * Other depend on the settings.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Settings.Views.ProductFeatures;
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.Kis.UI.Shell.Services.Services;
using NorveVia.Kis.UI.Shell.Services.Services.UI;
using NorveVia.Kis.UI.Shell.Services.Services.UI.ProductFeatures;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.Commands;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Toasts.Contract;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
	public sealed partial class ThreatsAndExclusionsTileViewModel : SettingsTileViewModel
	{
		public ThreatsAndExclusionsTileViewModel Self => this;
		/// <summary>
		/// These flags are fixed at true and do not read the settings snapshot.
		/// </summary>
		public bool MalwareSearchConfigured => true;
		public bool AdwareSearchConfigured => true;
		public bool PackerSearchConfigured => true;
		public bool MultiPackedFilesSearchConfigured => _settings.Threats.MultiPackedFiles.Value;
		public bool OtherThreatsSearchConfigured => _settings.Threats.Other.Value;
		public bool ExclusionsConfigured => true;
		public bool TrustedApplicationsConfigured => true;
		/// <summary>
		/// Adds the global and the local scan exclusion lists; for example, 3 global and 2 local
		/// entries give 5.
		/// </summary>
		public int TotalCountOfExclusions => _settings.ScanExclusionsAndTrustedZone.ScanExclusions.Value.Count + _settings.ScanExclusionsAndTrustedZone.LocalScanExclusions.Value.Count;
		/// <summary>
		/// Adds four lists: global and local trusted applications, each with and without hash.
		/// </summary>
		public int TotalCountOfTrustedApplications => _settings.ScanExclusionsAndTrustedZone.TrustedApplications.Value.Count + _settings.ScanExclusionsAndTrustedZone.LocalTrustedApplications.Value.Count
		                                              + _settings.ScanExclusionsAndTrustedZone.TrustedApplicationsWithHash.Value.Count + _settings.ScanExclusionsAndTrustedZone.LocalTrustedApplicationsWithHash.Value.Count;

		/// <summary>
		/// Because the constant flags are true, IsAnyConfigured is always true. IsAnyNotConfigured
		/// is true only when MultiPackedFiles or Other is off.
		/// </summary>
		[UsedImplicitly]
		public bool IsAnyConfigured => MalwareSearchConfigured || AdwareSearchConfigured || PackerSearchConfigured || MultiPackedFilesSearchConfigured || OtherThreatsSearchConfigured || ExclusionsConfigured || TrustedApplicationsConfigured;
		[UsedImplicitly]
		public bool IsAnyNotConfigured => !MalwareSearchConfigured || !AdwareSearchConfigured || !PackerSearchConfigured || !MultiPackedFilesSearchConfigured || !OtherThreatsSearchConfigured || !ExclusionsConfigured || !TrustedApplicationsConfigured;

		private void OnSettingsChanged(object sender, EventArgs e)
		{
			// Replacing the snapshot alone would not refresh the bound values; the notification
			// for all properties that follows makes the view read them again.
			_settings = _exclusionsSettingsController.GetSettings();
			RaiseAllPropertiesChanged();
		}
	}
}
