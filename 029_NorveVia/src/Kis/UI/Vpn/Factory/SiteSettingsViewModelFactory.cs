/*
 * Resolves SiteSettingsViewModel instances from the IoC container. Each one is bound to a
 * SiteSettings object and to the region collection captured at construction.
 */
namespace NorveVia.Kis.UI.Vpn.Factory;

using NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

public sealed class SiteSettingsViewModelFactory
{
    private readonly IUnityContainer _unityContainer;
    private readonly RegionsCollection _regionsCollection;

    public SiteSettingsViewModelFactory(IUnityContainer unityContainer, RegionsCollection regionsCollection)
    {
        Guard.ArgumentIsNotNull(unityContainer);
        Guard.ArgumentIsNotNull(regionsCollection);

        _unityContainer = unityContainer;
        _regionsCollection = regionsCollection;
    }

    /// <summary>
    /// Starts from a freshly constructed SiteSettings, so the view model is bound to a default
    /// object that no other caller holds.
    /// </summary>
    public SiteSettingsViewModel CreateSiteSettingsViewModel()
    {
        return CreateSiteSettingsViewModel(new SiteSettings());
    }

    public SiteSettingsViewModel CreateSiteSettingsViewModel(SiteSettings siteSettings)
    {
        Guard.ArgumentIsNotNull(siteSettings);

        // Both overrides inject these exact objects, and every view model from one factory shares
        // the same region collection.
        return _unityContainer.Resolve<SiteSettingsViewModel>(
                new DependencyOverride<SiteSettings>(siteSettings),
                new DependencyOverride<RegionsCollection>(_regionsCollection));
    }
}
