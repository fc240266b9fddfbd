/*
 * Defines a sealed file antivirus settings view model that changes only the advanced-settings
 * factory of its base. The constructor passes the settings manager, product type and license
 * warning factory on unchanged. It also supplies a factory that builds
 * KesFileAntivirusAdvancedSettingsViewModel instances.
 */
using System;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Protection;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.Localization;
using NorveVia.Platform.UI.Shell.Services;
using FileAvSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;

namespace NorveVia.Kes.UI.Settings.ViewModel.FileAntivirus
{
    using NorveVia.UI.Platform.Services.Settings;

    public sealed class KesFileAntivirusSettingsViewModel : FileAntivirusSettingsViewModel
    {
        /// <summary>
        /// The lambda creates a new delegate whose type comes from the base constructor's
        /// parameter. This lets the typed factory be passed even where that delegate type differs.
        /// Each call still goes straight to advancedSettingsViewModelFactory with the same settings
        /// and changes arguments.
        /// </summary>
        public KesFileAntivirusSettingsViewModel(
            IPlatformSettingsManager settingsManager,
            Func<ISettings<FileAvSettings>, IDefferedChangesViewModel, KesFileAntivirusAdvancedSettingsViewModel> advancedSettingsViewModelFactory,
            ProductType productType,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory)
            : base(settingsManager,
                   (settings, changes) => advancedSettingsViewModelFactory(settings, changes),
                   productType,
                   licenseWarningViewModelFactory)
        {
        }
    }
}
