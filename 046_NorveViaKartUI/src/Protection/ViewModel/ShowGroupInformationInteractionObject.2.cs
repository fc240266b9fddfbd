/*
 * Carries what a group-information dialog needs: the group, its component types for the current
 * edition, a trial flag and a premium command. The flag is read once at construction. After that
 * it follows the trial service's change event, but only between the start and the completion of
 * the interaction. The command starts the trial wizard when a trial is available; otherwise it
 * opens the buy page in the default browser.
 */
using System;
using System.Windows.Input;
using NorveVia.Kart.UI.Protection.Service;
using NorveVia.Kart.UI.Services;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Protection.ViewModel;

public sealed class ShowGroupInformationInteractionObject : InteractionObject
{
    private readonly ITrialService _trialService;
    private bool _isTrialAvailable;
    public ProtectionGroup Group { get; }
    public ProtectionComponentType[] Items { get; }
    public ICommand GetPremiumCommand { get; }

    public bool IsTrialAvailable
    {
        get => _isTrialAvailable;
        private set => SetProperty(ref _isTrialAvailable, value);
    }

    public ShowGroupInformationInteractionObject(
        ProtectionComponentsLoader protectionComponentsLoader,
        IViewNavigator viewNavigator,
        ITrialService trialService,
        ProductUrlProvider productUrlProvider,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
        ProductEnvironment productEnvironment,
        ProtectionGroup group,
        Lazy<KesTrialEventsCollector> kesTrialEventsCollector)
    {
        Guard.ArgumentIsNotNull(viewNavigator);
        Guard.ArgumentIsNotNull(productUrlProvider);
        Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);
        Guard.ArgumentIsNotNull(productEnvironment);
        Guard.ArgumentIsNotNull(kesTrialEventsCollector);

        Group = group;
        _trialService = Guard.EnsureArgumentIsNotNull(trialService);

        // The lambda reads IsTrialAvailable at execution time, so creating the command before the
        // flag is first set does no harm.
        GetPremiumCommand = new DelegateCommand(() =>
        {
            if (IsTrialAvailable)
            {
                kesTrialEventsCollector.Value.SendUserStartsMigrationEvent(StartMigrationSource.ProtectionPage);
                viewNavigator.ShowTrialOrFreeSaasActivationWizard();
            }
            else
            {
                // Unlike the premium tile, which navigates inside the application, this path opens
                // the buy URL externally. The type name is passed as the second argument.
                openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.KartBuy(), GetType().Name);
            }
        });

        // Sets the initial value so the dialog is correct before any change event. Changes are
        // tracked only once the interaction starts.
        IsTrialAvailable = _trialService.IsTrialAvailable;
        // Items hold the component types the loader returns for this group and the current
        // edition.
        Items = Guard.EnsureArgumentIsNotNull(protectionComponentsLoader).GetProtectionComponentsOfGroup(group, productEnvironment.KartEdition);
    }

    /// <summary>
    /// Subscribes here and unsubscribes in OnInteractionCompleted, so the handler lives only as
    /// long as the interaction.
    /// </summary>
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
