/*
 * Resolves a RegionSelectionRestrictionViewModel from the IoC container for a region collection
 * the caller supplies. This lets each view model be bound to a different collection while the
 * container fills its remaining dependencies.
 */
namespace NorveVia.Kis.UI.Vpn.Factory;

using NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

public sealed class RegionSelectionRestrictionViewModelFactory
{
    private readonly IUnityContainer _container;

    public RegionSelectionRestrictionViewModelFactory(IUnityContainer container)
    {
        Guard.ArgumentIsNotNull(container);

        _container = container;
    }

    public RegionSelectionRestrictionViewModel CreateRestrictionViewModel(
        RegionsCollection regionsCollection)
    {
        Guard.ArgumentIsNotNull(regionsCollection);

        return _container.Resolve<RegionSelectionRestrictionViewModel>(
                new DependencyOverride<RegionsCollection>(regionsCollection));
    }
}
