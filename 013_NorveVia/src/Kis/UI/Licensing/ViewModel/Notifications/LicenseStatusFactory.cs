/*
 * Creates the primary license status view model. It turns the state's license actions into
 * LicenseActions through the action factory. It then has the Unity container resolve
 * LicenseCheckStatusViewModel, supplying the states, actions and product area as overrides and
 * letting the container fill the remaining constructor dependencies.
 */
using System.Linq;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Licensing.ViewModel.Actions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Notifications;

public sealed class LicenseStatusFactory
{
    private readonly IUnityContainer _container;
    private readonly LicenseActionsFactory _actionFactory;

    public LicenseStatusFactory(IUnityContainer container, LicenseActionsFactory actionFactory)
    {
        Guard.ArgumentIsNotNull(container);
        Guard.ArgumentIsNotNull(actionFactory);

        _container = container;
        _actionFactory = actionFactory;
    }

    public LicenseCheckStatusViewModel CreatePrimaryLicenseStatus(LicenseStates states, PurchaseScenarioHolder purchaseScenarioHolder, ProductArea productArea,
        bool includeStatusActions = true)
    {
        var licenseState = states.PrimaryLicenseState;
        if (licenseState is null)
        {
            // Callers get null here instead of an exception from the view model constructor, which
            // guards the primary state as non-null.
            return null;
        }

        // With includeStatusActions false, the view model still receives a LicenseActions object,
        // built from an empty sequence.
        var actions = includeStatusActions ? licenseState.Actions : Enumerable.Empty<DetailedLicenseAction>();
        var licenseActions = _actionFactory.CreateLicenseActions(actions, purchaseScenarioHolder);

        // Each DependencyOverride supplies its value wherever that type is a dependency of this
        // resolve. That is how targetArea receives productArea.
        var overrides = new ResolverOverride[]
        {
            new DependencyOverride<LicenseStates>(states),
            new DependencyOverride<LicenseActions>(licenseActions),
            new DependencyOverride<ProductArea>(productArea)
        };

        return _container.Resolve<LicenseCheckStatusViewModel>(overrides);
    }
}
