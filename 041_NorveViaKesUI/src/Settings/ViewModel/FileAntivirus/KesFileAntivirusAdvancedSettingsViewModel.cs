/*
 * Derives the file antivirus advanced settings view model without adding any behavior. Its
 * constructor passes the product type, view navigator, file antivirus view launcher, file
 * antivirus settings, the factory that builds a compound settings view model from those settings,
 * and the deferred-changes view model straight to the base class.
 */
using System;
using NorveVia.Kis.UI.FileAntiVirus.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Settings.ViewModel.FileAntivirus;

using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;

public class KesFileAntivirusAdvancedSettingsViewModel : FileAntivirusAdvancedSettingsViewModel
{
    public KesFileAntivirusAdvancedSettingsViewModel(
        ProductType productType,
        IViewNavigator viewNavigator,
        IFileAntiVirusViewLauncher fileAntiVirusViewLauncher,
        ISettings<Settings> fileAvSettings,
        Func<ISettings<Settings>, FileAntivirusCompoundSettingsViewModel> compoundSettingsViewModelFactory,
        IDefferedChangesViewModel deferredChangesViewModel)
        : base(productType, viewNavigator, fileAntiVirusViewLauncher, fileAvSettings, compoundSettingsViewModelFactory, deferredChangesViewModel)
    {
    }
}
