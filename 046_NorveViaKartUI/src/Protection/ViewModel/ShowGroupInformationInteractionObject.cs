/*
 * Carries the data and premium command for an information dialog about one protection group. The
 * constructor loads the group's component types for the current edition and takes a snapshot of
 * trial availability. From OnInteractionStarted to OnInteractionCompleted it keeps
 * IsTrialAvailable in step with the trial service's change event. The premium command starts the
 * trial flow or opens the purchase address in the default browser, depending on IsTrialAvailable
 * at the moment it runs.
 */
using System;
using System.Windows.Input;

using NorveVia.Kart.UI.Protection.Service;
using NorveVia.Kart.UI.Services;
using NorveVia.Kart.UI.Services.ProductEdition;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Protection.ViewModel
{
  public sealed class ShowGroupInformationInteractionObject : InteractionObject
  {
    private readonly ITrialService _trialService;
    private bool _isTrialAvailable;

    public ShowGroupInformationInteractionObject(ProtectionComponentsLoader protectionComponentsLoader,
      IViewNavigator viewNavigator,
      ITrialService trialService,
      ProductUrlProvider productUrlProvider,
      OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
      IProductEdition productEdition,
      ProtectionGroup group,
      Lazy<KesTrialEventsCollector> kesTrialEventsCollector)
    {
      Guard.ArgumentIsNotNull(viewNavigator);
      Guard.ArgumentIsNotNull(productUrlProvider);
      Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);
      Guard.ArgumentIsNotNull(productEdition);
      Guard.ArgumentIsNotNull(kesTrialEventsCollector);

      Group = group;
      _trialService = Guard.EnsureArgumentIsNotNull(trialService);

      // Services used only by the command are captured by this lambda rather than stored in
      // fields, and the collector inside the Lazy is created only when the trial branch runs.
      GetPremiumCommand = new DelegateCommand(() =>
      {
        if (IsTrialAvailable)
        {
          kesTrialEventsCollector.Value.SendUserStartsMigrationEvent(StartMigrationSource.ProtectionPage);

          viewNavigator.ShowTrialOrFreeSaasActivationWizard();
        }
        else
        {
          // Unlike the promotion block's command, this branch opens an external browser page and
          // passes this object's type name as the second argument.
          openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.KartBuy(), GetType().Name);
        }
      });

      // The snapshot is taken at construction, and changes that happen before OnInteractionStarted
      // subscribes are not seen.
      IsTrialAvailable = _trialService.IsTrialAvailable;

      Items = Guard.EnsureArgumentIsNotNull(protectionComponentsLoader).GetProtectionComponentsOfGroup(group, productEdition.ProductEdition);
    }

    /// <summary>
    /// Группа.
    /// </summary>
    public ProtectionGroup Group { get; }

    /// <summary>
    /// Компоненты защиты.
    /// </summary>
    public ProtectionComponentType[] Items { get; }

    /// <summary>
    /// Команда подключения премиум решения.
    /// </summary>
    public ICommand GetPremiumCommand { get; }

    public bool IsTrialAvailable { get => _isTrialAvailable; private set => SetProperty(ref _isTrialAvailable, value); }

    protected override void OnInteractionStarted()
    {
      _trialService.IsTrialAvailableChanged += OnTrialAvailableChanged;
    }

    protected override void OnInteractionCompleted()
    {
      _trialService.IsTrialAvailableChanged -= OnTrialAvailableChanged;
    }

    private void OnTrialAvailableChanged(bool newValue)
    {
      IsTrialAvailable = newValue;
    }
  }
}
