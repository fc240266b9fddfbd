/*
 * Backs a promotion block for premium features and chooses between starting a trial and showing an
 * extension promo page. Activate copies the trial service's current availability into
 * IsTrialAvailable and then follows changes through an event subscription that Deactivate removes,
 * so the two calls must be balanced. The single command reads IsTrialAvailable when it runs to
 * pick its branch.
 */
using System;
using System.Windows.Input;

using JetBrains.Annotations;

using NorveVia.Kart.UI.Services;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Protection.ViewModel
{
  /// <summary>
  /// Вью-Модель, компонент продвижения премиум функциональности.
  /// </summary>
  [UsedImplicitly]
  public sealed partial class GetPremiumGroupViewModel : BaseViewModel, IActivationAware
  {
    private readonly IShellMainWindowNavigationController _mainWindowNavigator;
    private readonly IViewNavigator _viewNavigator;
    private readonly ITrialService _trialService;
    /// <summary>
    /// Value is read only on the trial branch of the command, so the collector is never created for
    /// users who go to the promo page.
    /// </summary>
    private readonly Lazy<KesTrialEventsCollector> _kesTrialEventsCollector;
    /// <summary>
    /// Stays false until Activate runs; if the command fires before then, it takes the promo-page
    /// branch.
    /// </summary>
    private bool _isTrialAvailable;

    /// <summary>
    /// Конструктор.
    /// </summary>
    public GetPremiumGroupViewModel(IShellMainWindowNavigationController mainWindowNavigator,
      IViewNavigator viewNavigator,
      ITrialService trialService,
      Lazy<KesTrialEventsCollector> kesTrialEventsCollector)
    {
      _mainWindowNavigator = Guard.EnsureArgumentIsNotNull(mainWindowNavigator);
      _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
      _trialService = Guard.EnsureArgumentIsNotNull(trialService);
      _kesTrialEventsCollector = Guard.EnsureArgumentIsNotNull(kesTrialEventsCollector);

      StartTrialOrShowPromoPage = new DelegateCommand(StartTrialOrBuyHandler);
    }

    /// <summary>
    /// Команда запуска пробного периода или переход на страницу с расширениями.
    /// </summary>
    public ICommand StartTrialOrShowPromoPage { get; }

    /// <summary>
    /// Доступен ли пробный период.
    /// </summary>
    public bool IsTrialAvailable
    {
      get => _isTrialAvailable;
      private set => SetProperty(ref _isTrialAvailable, value);
    }

    /// <inheritdoc />
    public void Activate()
    {
      IsTrialAvailable = _trialService.IsTrialAvailable;
      _trialService.IsTrialAvailableChanged += OnTrialAvailableChanged;
    }

    /// <inheritdoc />
    public void Deactivate()
    {
      // Unsubscribing stops the service's event from holding a reference to this view model and
      // from updating it while it is inactive.
      _trialService.IsTrialAvailableChanged -= OnTrialAvailableChanged;
    }

    private void StartTrialOrBuyHandler()
    {
      if (IsTrialAvailable)
      {
        _kesTrialEventsCollector.Value.SendUserStartsMigrationEvent(StartMigrationSource.ProtectionPage);

        _viewNavigator.ShowTrialOrFreeSaasActivationWizard();
      }
      else
      {
        _mainWindowNavigator.ShowExtendProtectionPromoOrAccountPage(EmptyPurchaseScenario.Instance);
      }
    }

    private void OnTrialAvailableChanged(bool newValue)
    {
      IsTrialAvailable = newValue;
    }
  }
}
