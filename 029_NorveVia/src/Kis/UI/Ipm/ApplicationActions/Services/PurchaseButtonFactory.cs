using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.Ipm.ApplicationActions.Services;

/// <summary>
/// Creates the purchase buttons of the activation chat's steps: the button type the step asks
/// for, resolved with the step's name as the purchase item and its purchase scenario.
/// </summary>
public sealed class PurchaseButtonFactory
{
    private readonly IUnityContainer _container;

    public PurchaseButtonFactory(IUnityContainer container)
    {
        Guard.ArgumentIsNotNull(container);

        _container = container;
    }

    public T CreateButtonFromActivationWizard<T>(string item, PurchaseScenario purchaseScenario) where T : PurchaseButtonViewModel
    {
        return _container.Resolve<T>(
            new ParameterOverride("item", item),
            new ParameterOverride("purchaseScenario", purchaseScenario));
    }
}
