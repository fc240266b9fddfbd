/*
 * Builds AdaptiveActionViewModel instances through the IoC container. Each instance gets the
 * adaptive action and target it should show. It also gets the region collection captured at
 * construction, which every view model from this factory shares.
 */
namespace NorveVia.Kis.UI.Vpn.Factory;

using NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

public sealed class AdaptiveActionViewModelFactory
{
    private readonly IUnityContainer _unityContainer;
    private readonly RegionsCollection _regionsCollection;

    public AdaptiveActionViewModelFactory(
        IUnityContainer unityContainer,
        RegionsCollection regionsCollection)
    {
        Guard.ArgumentIsNotNull(unityContainer);
        Guard.ArgumentIsNotNull(regionsCollection);

        _unityContainer = unityContainer;
        _regionsCollection = regionsCollection;
    }

    public AdaptiveActionViewModel CreateAdaptiveActionViewModel(AdaptiveAction adaptiveAction, AdaptiveActionTarget adaptiveActionTarget)
    {
        Guard.ArgumentIsNotNull(adaptiveAction);

        // The overrides make the container use these exact instances for the matching constructor
        // dependencies instead of resolving its own, so callers pass only the per-item values.
        return _unityContainer.Resolve<AdaptiveActionViewModel>(
                new DependencyOverride<AdaptiveAction>(adaptiveAction),
                new DependencyOverride<AdaptiveActionTarget>(adaptiveActionTarget),
                new DependencyOverride<RegionsCollection>(_regionsCollection));
    }
}
