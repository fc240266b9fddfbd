/*
 * Drives the promo page that compares free and premium protection. The constructor builds both
 * group lists once from the product edition and wires the buy and start-trial commands. The region
 * flag is read from the localization parameter during construction. After that, trial availability
 * is the only value that changes. Activate copies it from the trial service and subscribes to the
 * service's change event, and Deactivate unsubscribes, so the two calls must come in pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kart.UI.Extensions;
using NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.Kart.UI.Services;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Urls;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Promo.ViewModel;

public sealed class PromoViewModel : BaseViewModel, IMainWindowVisualStateAware, IActivationAware
{
    /// <summary>
    /// Kept in a field because Activate and Deactivate reach the trial service after construction;
    /// the other services are used only in the constructor or captured by the command lambdas.
    /// </summary>
    private readonly ITrialService _trialService;
    /// <summary>
    /// Backing field for IsTrialAvailable; it stays false until Activate runs.
    /// </summary>
    private bool _isTrialAvailable;

    public PromoViewModel(
        ITrialService trialService,
        ProductUrlProvider productUrlProvider,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
        ProductEnvironment productEnvironment,
        IViewNavigator viewNavigator,
        IParametrizationService parametrizationService,
        Func<IReadOnlyCollection<PromoComponentViewModel>, ProtectionGroup, PromoGroupViewModel> promoGroupFactory,
        Lazy<KesTrialEventsCollector> kesTrialEventsCollector)
    {
        // These services are used only in the constructor or inside its command lambdas, so they
        // are checked but not stored.
        Guard.ArgumentIsNotNull(productUrlProvider);
        Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);
        Guard.ArgumentIsNotNull(productEnvironment);
        Guard.ArgumentIsNotNull(promoGroupFactory);
        Guard.ArgumentIsNotNull(viewNavigator);
        Guard.ArgumentIsNotNull(parametrizationService);

        _trialService = Guard.EnsureArgumentIsNotNull(trialService);

        // Each execution fetches the buy link from the URL provider and passes this view model's
        // type name along with it.
        BuyCommand = new DelegateCommand(() => openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.KartBuy(), GetType().Name));

        StartTrialCommand = new DelegateCommand(
            () =>
            {
                // The start-migration event is sent before the wizard is shown; the lazy collector
                // is resolved on the first execution, not during construction.
                kesTrialEventsCollector.Value.SendUserStartsMigrationEvent(StartMigrationSource.UpgradeProtectionPage);
                viewNavigator.ShowTrialOrFreeSaasActivationWizard();
            });

        // Must be set before the group lists below, whose contents branch on it.
        IsBusinessEdition = productEnvironment.KartEdition == ProductEdition.Business;
        // The region is read only once, so a later change to the localization parameter is not
        // reflected.
        IsRuRegion = GetRegionFromParamResolver(parametrizationService).IsRuRegion();

        // Same three groups as PremiumGroups, in the same order and with the same components; here
        // only Cryptominers, CarefulProtection and Ransomware are available. In Business edition,
        // SecurityControl holds ApplicationControl and DeviceControl, and Additional holds
        // ManagementConsole and DataEncryption. In other editions, SecurityControl holds only
        // ApplicationControl, and Additional holds FileVault and PasswordManager.
        FreeGroups =
        [
            promoGroupFactory(
            [
                new PromoComponentViewModel(PromoComponentType.Cryptominers, isAvailable: true),
                new PromoComponentViewModel(PromoComponentType.CarefulProtection, isAvailable: true),
                new PromoComponentViewModel(PromoComponentType.Ransomware, isAvailable: true),
                new PromoComponentViewModel(PromoComponentType.FileAntiVirus, isAvailable: false),
                new PromoComponentViewModel(PromoComponentType.WebAntiVirus, isAvailable: false),
                new PromoComponentViewModel(PromoComponentType.NetworkAttackBlocker, isAvailable: false),
            ], ProtectionGroup.Antimalware),

            promoGroupFactory(
                IsBusinessEdition ? [
                    new PromoComponentViewModel(PromoComponentType.ApplicationControl, isAvailable: false),
                    new PromoComponentViewModel(PromoComponentType.DeviceControl, isAvailable: false),
                ]
                :
                [
                    new PromoComponentViewModel(PromoComponentType.ApplicationControl, isAvailable: false),
                ]
                , ProtectionGroup.SecurityControl),

            promoGroupFactory(
                IsBusinessEdition ? [
                    new PromoComponentViewModel(PromoComponentType.ManagementConsole, isAvailable: false),
                    new PromoComponentViewModel(PromoComponentType.DataEncryption, isAvailable: false),
                ]
                :
                [
                    new PromoComponentViewModel(PromoComponentType.FileVault, isAvailable: false),
                    new PromoComponentViewModel(PromoComponentType.PasswordManager, isAvailable: false),
                ]
                , ProtectionGroup.Additional),
        ];

        // Mirrors FreeGroups component for component but marks every component available, so the
        // two lists line up row by row.
        PremiumGroups =
        [
            promoGroupFactory(
            [
                new PromoComponentViewModel(PromoComponentType.Cryptominers, isAvailable: true),
                new PromoComponentViewModel(PromoComponentType.CarefulProtection, isAvailable: true),
                new PromoComponentViewModel(PromoComponentType.Ransomware, isAvailable: true),
                new PromoComponentViewModel(PromoComponentType.FileAntiVirus, isAvailable: true),
                new PromoComponentViewModel(PromoComponentType.WebAntiVirus, isAvailable: true),
                new PromoComponentViewModel(PromoComponentType.NetworkAttackBlocker, isAvailable: true),
            ], ProtectionGroup.Antimalware),

            promoGroupFactory(
                IsBusinessEdition ? [
                    new PromoComponentViewModel(PromoComponentType.ApplicationControl, isAvailable: true),
                    new PromoComponentViewModel(PromoComponentType.DeviceControl, isAvailable: true),
                ]
                :
                [
                    new PromoComponentViewModel(PromoComponentType.ApplicationControl, isAvailable: true),
                ]
                , ProtectionGroup.SecurityControl),

            promoGroupFactory(
                IsBusinessEdition ? [
                    new PromoComponentViewModel(PromoComponentType.ManagementConsole, isAvailable: true),
                    new PromoComponentViewModel(PromoComponentType.DataEncryption, isAvailable: true),
                ]
                :
                [
                    new PromoComponentViewModel(PromoComponentType.FileVault, isAvailable: true),
                    new PromoComponentViewModel(PromoComponentType.PasswordManager, isAvailable: true),
                ]
                , ProtectionGroup.Additional),
        ];
    }

    public List<PromoGroupViewModel> FreeGroups { get; }

    public List<PromoGroupViewModel> PremiumGroups { get; }

    public ICommand StartTrialCommand { get; }

    public ICommand BuyCommand { get; }

    public bool IsTrialAvailable
    {
        get => _isTrialAvailable;
        private set => SetProperty(ref _isTrialAvailable, value);
    }

    public bool IsBusinessEdition { get; }

    public bool IsRuRegion { get; }

    /// <summary>
    /// Reads the current value first so the page is correct even if no change event ever fires; a
    /// second Activate without Deactivate attaches the handler twice.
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
    /// Uses the value carried by the event instead of re-reading the service.
    /// </summary>
    private void OnTrialAvailableChanged(bool newValue)
    {
        IsTrialAvailable = newValue;
    }

    /// <summary>
    /// Returns the text after the last hyphen of the localization parameter. A value with no
    /// hyphen, such as "RU", comes back whole, and a trailing hyphen yields an empty string. A
    /// non-string parameter value becomes null through the as cast. The service must also implement
    /// IStringParamResolver, or the explicit cast throws InvalidCastException.
    /// </summary>
    private string GetRegionFromParamResolver(IParametrizationService parametrizationService)
    {
        // IParametrizationService расширен методом, который позволяет получить имя группы по примеру
        // например из https://!URL_TEMPLATE[KAS.BUY_KARTMSSP&Localization=Kart_2.0_RU-RU]!/
        // будет взято "RU", так как это в URL_TEMPLATE и сопоставлено с регионом
        string? localization = ((IStringParamResolver)parametrizationService).Resolve("Localization") as string;

        Guard.IsNotNullOrEmpty(localization);

        // Localization=Kart_2.0_RU-RU
        Tracer.TraceInformation($"Localization from param resolver: {localization}");

        // RU-RU
        return localization?.Split('-').LastOrDefault();
    }

    /// <summary>
    /// Explicit interface member: asks the main window for the Promo visual state and names this
    /// view model as the source.
    /// </summary>
    MainWindowVisualStateConfiguration IMainWindowVisualStateAware.GetDesiredMainWindowVisualState() =>
        new(MainWindowVisualState.Promo, source: this);
}
