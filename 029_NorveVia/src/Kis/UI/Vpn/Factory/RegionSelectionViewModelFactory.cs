/*
 * Resolves RegionSelectionViewModel instances from the IoC container for a given adaptive action
 * and region collection. It also hands the view model a callback as its Action dependency.
 */
namespace NorveVia.Kis.UI.Vpn.Factory;

using NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using System;

public sealed class RegionSelectionViewModelFactory
{
    private readonly IUnityContainer _container;

    public RegionSelectionViewModelFactory(IUnityContainer container)
    {
        Guard.ArgumentIsNotNull(container);

        _container = container;
    }

    public RegionSelectionViewModel CreateRegionSelectionViewModel(
        AdaptiveAction adaptiveAction,
        RegionsCollection regionsCollection,
        Action selectedRegionChangedHandler)
    {
        Guard.ArgumentIsNotNull(adaptiveAction);
        Guard.ArgumentIsNotNull(regionsCollection);

        // Unlike the other two arguments, the callback is not guarded and is forwarded as given to
        // whatever constructor parameter of type Action the view model declares.
        return _container.Resolve<RegionSelectionViewModel>(
                new DependencyOverride<AdaptiveAction>(adaptiveAction),
                new DependencyOverride<RegionsCollection>(regionsCollection),
                new DependencyOverride<Action>(selectedRegionChangedHandler));
    }
}
