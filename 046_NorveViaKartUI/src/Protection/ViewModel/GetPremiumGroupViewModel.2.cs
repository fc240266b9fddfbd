/*
 * Drives the premium-offer tile on the protection page. While the view model is active, it copies
 * the trial service's availability flag into IsTrialAvailable. Its single command uses that flag
 * to choose a path. With a trial available, it sends a migration event and opens the trial wizard.
 * Otherwise it opens the extend-protection promo or account page.
 */
using System;
using System.Windows.Input;
using NorveVia.Kart.UI.Services;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Protection.ViewModel;

public sealed partial class GetPremiumGroupViewModel : BaseViewModel, IActivationAware
{
    private readonly IShellMainWindowNavigationController _mainWindowNavigator;
    private readonly ITrialService _trialService;
    /// <summary>
    /// Lazy, so the events collector is created only when the trial path of the command first runs.
    /// </summary>
    private readonly Lazy<KesTrialEventsCollector> _kesTrialEventsCollector;
    private bool _isTrialAvailable;

    public GetPremiumGroupViewModel(
        IShellMainWindowNavigationController mainWindowNavigator,
        IViewNavigator viewNavigator,
        ITrialService trialService,
        Lazy<KesTrialEventsCollector> kesTrialEventsCollector)
    {
        _mainWindowNavigator = Guard.EnsureArgumentIsNotNull(mainWindowNavigator);
        _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        _trialService = Guard.EnsureArgumentIsNotNull(trialService);
        _kesTrialEventsCollector = Guard.EnsureArgumentIsNotNull(kesTrialEventsCollector);

        // The command is created once and reads the flag only when executed, so it always acts on
        // the current value.
        StartTrialOrShowPromoPage = new DelegateCommand(StartTrialOrBuyHandler);
    }

    public ICommand StartTrialOrShowPromoPage { get; }

    public bool IsTrialAvailable
    {
        get => _isTrialAvailable;
        private set => SetProperty(ref _isTrialAvailable, value);
    }

    /// <summary>
    /// Reads the current value before subscribing, so the flag is correct even if no change event
    /// ever arrives. Deactivate removes the same handler.
    /// </summary>
    public void Activate()
    {
        IsTrialAvailable = _trialService.IsTrialAvailable;
        _trialService.IsTrialAvailableChanged += OnTrialAvailableChanged;
    }

    public void Deactivate()
    {
        _trialService.IsTrialAvailableChanged -= OnTrialAvailableChanged;
    }

    /// <summary>
    /// Branches on the cached flag rather than asking the service again, so the action matches what
    /// the tile shows.
    /// </summary>
    private void StartTrialOrBuyHandler()
    {
        if (IsTrialAvailable)
        {
            _kesTrialEventsCollector.Value.SendUserStartsMigrationEvent(StartMigrationSource.ProtectionPage);
            _viewNavigator.ShowTrialOrFreeSaasActivationWizard();
        }
        else
        {
            // With no trial available, the navigation receives the shared empty purchase scenario
            // instance.
            _mainWindowNavigator.ShowExtendProtectionPromoOrAccountPage(EmptyPurchaseScenario.Instance);
        }
    }

    private void OnTrialAvailableChanged(bool newValue)
    {
        IsTrialAvailable = newValue;
    }
}
