/*
 * Standalone variant of the threats and exclusions view model, which adds no members of its own.
 * Its constructor forwards all seven dependencies to the base class unchanged and in the same
 * order.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Product.Certificates;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using System;

// ReSharper disable once CheckNamespace
namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;

public sealed class StandaloneThreatsAndExclusionsViewModel : ThreatsAndExclusionsViewModel
{
    /// <summary>
    /// Being sealed with an empty body, its behavior is entirely that of the base class.
    /// </summary>
    public StandaloneThreatsAndExclusionsViewModel(IPlatformSettingsManager settingsManager, Lazy<ISystemStoreTraitsProvider> systemStoreTraitsProvider,
        ProductType productType, ISettingsApplier settingsApplier, IPlatformViewNavigator viewNavigator,
        LicenseWarningViewModelFactory licenseWarningViewModelFactory, OperationModeSettingsViewModel operationModeSettings)
        : base(settingsManager, systemStoreTraitsProvider, productType, settingsApplier, viewNavigator,
              licenseWarningViewModelFactory, operationModeSettings)
    {
    }
}
