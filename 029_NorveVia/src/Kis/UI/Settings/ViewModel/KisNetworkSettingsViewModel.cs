/*
 * Defines a sealed network settings view model that adds no members of its own and passes every
 * constructor dependency straight to NetworkSettingsViewModel, so all behaviour comes from the
 * base class.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel;

using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Settings.ViewModel.Network;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

/// <summary>
/// Sealed, so nothing can derive from it; any change in behaviour belongs in the base class.
/// </summary>
public sealed class KisNetworkSettingsViewModel : NetworkSettingsViewModel
{
    /// <summary>
    /// Passes all nine arguments to the base constructor in declared order, including the factory
    /// that builds a ProxyServerSettingsRequest from an action and a committable settings value.
    /// </summary>
    public KisNetworkSettingsViewModel(
        ProductType productType,
        INetworkSettingsViewLauncher viewLauncher,
        IScanViewLauncher scanViewLauncher,
        IPlatformSettingsManager settingsManager,
        ProductUrlProvider urlProvider,
        ISettingsApplier settingsApplier,
        LicenseWarningViewModelFactory licenseWarningViewModelFactory,
        IProductFeaturesProvider featuresProvider,
        Func<Action, ICommitableConfigurableValue<Settings>, ProxyServerSettingsRequest> proxyServerSettingsRequestFactory) : base(
        productType,
        viewLauncher,
        scanViewLauncher,
        settingsManager,
        urlProvider,
        settingsApplier,
        licenseWarningViewModelFactory,
        featuresProvider,
        proxyServerSettingsRequestFactory)
    {
    }
}
