/*
 * Drives the dashboard purchase button from the current main-offer purchase action. Activate
 * attaches license-change and main-offer handlers, then Refresh reads the action from the URL
 * provider, UpdateModel turns it into ActionType, PriceButtonType and CustomName, and
 * OfferPricesViewModel is asked to load prices. Execute either opens the extend-protection promo
 * or runs a purchase. When prices are loaded, that purchase is built from the loaded price-list
 * and site ids; otherwise the stored action is used. When rebranding hides the buy button, the
 * provider and subscription stay empty, so the action stays null and the button is unavailable.
 */
namespace NorveVia.Kis.UI.Dashboard.ViewModel;
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.OfferPrices.Models;
using NorveVia.Kis.UI.OfferPrices.Services;
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Visuals.Controls.PriceButton;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.UI.Platform.Ipm.Services;
using static NorveVia.UI.Framework.Guards.Guard;
using IActivationAware = NorveVia.UI.Common.IActivationAware;

[UiEventStatistics(Send = Send.Enum)]
public sealed class DashboardPurchaseButtonViewModel : NavigatableViewModel,
    IDashboardPurchaseButtonViewModel, IActivationAware
{
    /// <summary>
    /// Only these types make the price loader in SetupBuyButton fetch offers; every other type gets
    /// an empty price list.
    /// </summary>
    private static readonly PurchaseLinkType[] _pricedActionTypes = 
    [
        PurchaseLinkType.Buy,
        PurchaseLinkType.Prolong,
        PurchaseLinkType.ExtendProtection,
    ];
    
    /// <summary>
    /// These stay None unless the buy button is shown. With None, Refresh sets _action to null and
    /// no main-offer handler is attached.
    /// </summary>
    private readonly Option<IPurchaseUrlProvider> _purchaseUrlProvider = Option.None<IPurchaseUrlProvider>();
    private readonly Option<PurchaseUrlProviderEventsSubscription> _eventSubscription = Option.None<PurchaseUrlProviderEventsSubscription>();
    private readonly DelegateCommand _command;
    private readonly EkaActiveLicenseStateProvider _licenseStateProvider;
    private readonly PurchaseCommandExecuter _purchaseCommandExecuter;
    private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
    private readonly ShellNavigationController _shellNavigationCommands;
    private readonly MainWindowVisualStateService _mainWindowVisualStateService;
    private readonly IIpmStatisticsService _ipmStatisticsService;
    private readonly UiEventIpmStatisticsSender _uiEventIpmStatisticsSender;
    /// <summary>
    /// Holds the action's name only when the action is customized by custom content, otherwise an
    /// empty string.
    /// </summary>
    private string _customName;
    private PurchaseLinkType _actionType = PurchaseLinkType.None;
    /// <summary>
    /// The current main-offer action, replaced by Refresh and by OnMainOfferStateChanged; null
    /// hides the button.
    /// </summary>
    private IPurchaseAction? _action;
    private PriceButtonCommandTypes _priceButtonType = PriceButtonCommandTypes.None;
    private readonly ProductType _productType;
    
    public DashboardPurchaseButtonViewModel(
        PurchaseCommandExecuter purchaseCommandExecuter,
        IPurchaseUrlProvider purchaseUrlProvider,
        PurchaseUrlProviderEventsSubscription eventSubscription,
        IRebrandingParameters rebrandingParameters,
        ShellNavigationController shellNavigationCommands,
        EkaActiveLicenseStateProvider licenseStateProvider,
        MainWindowVisualStateService mainWindowVisualStateService,
        IIpmStatisticsService ipmStatisticsService,
        UiEventIpmStatisticsSender uiEventIpmStatisticsSender,
        PurchaseScenarioHolder purchaseScenarioHolder,
        OfferPricesViewModel offerPricesViewModel,
        ProductType productType)
        : base("BuyButton")
    {
        // These three are only checked, not stored directly: the provider and subscription are
        // kept solely when ShouldHideBuyButton is false.
        ArgumentIsNotNull(purchaseUrlProvider);
        ArgumentIsNotNull(eventSubscription);
        ArgumentIsNotNull(rebrandingParameters);

        _shellNavigationCommands = shellNavigationCommands.EnsureArgumentIsNotNull();
        _mainWindowVisualStateService = mainWindowVisualStateService.EnsureArgumentIsNotNull();
        _ipmStatisticsService = ipmStatisticsService.EnsureArgumentIsNotNull();
        _uiEventIpmStatisticsSender = uiEventIpmStatisticsSender.EnsureArgumentIsNotNull();
        _purchaseCommandExecuter = purchaseCommandExecuter.EnsureArgumentIsNotNull();
        _purchaseScenarioHolder = purchaseScenarioHolder.EnsureArgumentIsNotNull();
        _licenseStateProvider = licenseStateProvider.EnsureArgumentIsNotNull();
        _productType = productType;
        OfferPricesViewModel = offerPricesViewModel.EnsureArgumentIsNotNull();
        
        if (!rebrandingParameters.ShouldHideBuyButton)
        {
            _purchaseUrlProvider = Option.Some(purchaseUrlProvider);
            _eventSubscription = Option.Some(eventSubscription);
        }

        // The command can execute only while IsAvailable holds, and the ActionType setter
        // re-raises CanExecuteChanged.
        _command = new DelegateCommand(Execute, () => IsAvailable);
    }

    /// <summary>
    /// Both parts must hold: a non-null action whose type maps to None still leaves the button
    /// unavailable.
    /// </summary>
    public bool IsAvailable => ActionType != PurchaseLinkType.None && _action != null;
    public bool HasCustomName => !string.IsNullOrEmpty(CustomName);

    public string CustomName
    {
        get => _customName;
        // HasCustomName is derived from this value, so its change is raised here too.
        private set => SetProperty(ref _customName, value,
            () =>
            {
                Tracer.TraceInformation($"Dashboard purchase action custom name: {value}");
                RaisePropertyChanged(nameof(HasCustomName));
            },
            propertyName: nameof(CustomName));
    }

    public PurchaseLinkType ActionType
    {
        get => _actionType;
        // IsAvailable and the command's can-execute state depend on ActionType, so both are
        // refreshed on every change.
        private set => SetProperty(ref _actionType, value,
            () =>
            {
                Tracer.TraceInformation($"Dashboard purchase action type: {value}");
                RaisePropertyChanged(nameof(IsAvailable));
                _command.RaiseCanExecuteChanged();
            },
            nameof(ActionType));
    }

    [UiEventEnumProperty(nameof(ActionType))]
    public ICommand Command => _command;

    public OfferPricesViewModel OfferPricesViewModel { get; }

    public PriceButtonCommandTypes PriceButtonType
    {
        get => _priceButtonType;
        set => SetProperty(ref _priceButtonType, value);
    }

    /// <summary>
    /// Must be paired with Deactivate, which removes the same handlers; two Activate calls in a row
    /// would attach each handler twice. The show statistic comes from a fresh GetMainOfferAction
    /// call, not from _action.
    /// </summary>
    public void Activate()
    {
        _licenseStateProvider.LicenseChanged += OnLicenseStateChanged;
        _eventSubscription.Do(s => s.OnMainOfferStateChangedEvent += OnMainOfferStateChanged);

        Refresh();

        _purchaseUrlProvider.Lift(p => p.GetMainOfferAction()).Do(SendShowStatistics);
    }

    public void Deactivate()
    {
        _licenseStateProvider.LicenseChanged -= OnLicenseStateChanged;
        _eventSubscription.Do(s => s.OnMainOfferStateChangedEvent -= OnMainOfferStateChanged);
    }

    private void OnLicenseStateChanged()
    {
        // Refresh is queued through InUiAsync rather than run inside the event handler.
        InUiAsync(Refresh);
    }

    /// <summary>
    /// The event carries the new action itself, so the provider is not queried again, and a show
    /// statistic is sent for every change.
    /// </summary>
    private void OnMainOfferStateChanged(IPurchaseAction? purchaseAction)
    {
        InUiAsync(() =>
        {
            Tracer.TraceInformation("Buy button changed");

            _action = purchaseAction;
            SetupBuyButton();

            SendShowStatistics(_action);
        });
    }

    /// <summary>
    /// ExtendProtection opens the promo and runs no purchase action. For other types, loaded prices
    /// lead to a new action carrying the offer's price-list and site ids. Without loaded prices,
    /// the stored _action is used together with the item name.
    /// </summary>
    private void Execute()
    {
        PurchaseScenario scenario = GetScenario();

        if (ActionType == PurchaseLinkType.ExtendProtection)
        {
            _shellNavigationCommands.ShowExtendProtectionPromo(scenario);
            return;
        }
        
        const PurchaseAction clickType = PurchaseAction.UserBuyClick;

        var itemName = GetItemName();
        if (OfferPricesViewModel.IsPriceLoaded)
        {
            var purchaseParams = new PurchaseActionParams
            {
                ActionType = clickType, 
                ActionItem = itemName, 
                PriceListId = OfferPricesViewModel.OfferId, 
                SiteId = OfferPricesViewModel.SiteId
            };
            // Value is reached only while the command is available, which needs a non-null
            // _action, and that comes only through the provider or the subscription, both set
            // together.
            var action = _purchaseUrlProvider.Value.GetPurchaseAction(purchaseParams);
        
            _purchaseCommandExecuter.ExecutePurchaseAction(action, scenario);
        }
        else
        {
            _purchaseCommandExecuter.ExecutePurchaseAction(_action, scenario, itemName);
        }
    }

    private PurchaseScenario GetScenario()
    {
        // Only Buy and Prolong attach IPM content from the current action to the scenario;
        // ExtendProtection and None get the plain scenario.
        var scenario = _purchaseScenarioHolder.CreateScenario("ApplicationButtonSettingsMainWindow");

        if (ActionType is PurchaseLinkType.Buy or PurchaseLinkType.Prolong)
        {
            scenario.AddIpmContentFromAction<ApplicationAction>(_action);
        }

        return scenario;
    }

    private void SetupBuyButton()
    {
        // UpdateModel runs first so the price loader below sees the ActionType of the current
        // action.
        UpdateModel();

        OfferPricesViewModel.LoadOfferPrices(async service =>
        {
            // An empty result means no prices are shown. This happens for types outside Buy,
            // Prolong and ExtendProtection, for Zennonix products, and for actions whose caption is
            // custom content.
            if (!ActionType.In(_pricedActionTypes)
                || _productType.IsZennonix() 
                || _action.IsCustomizedByCustomContent())
            {
                return Array.Empty<ProductModel>();
            }

            Tracer.TraceInformation("Start updating price for dashboard purchase button.");
            return await service.Value.GetOffersAsync();
        });
    }

    private void UpdateModel()
    {
        // A null action resets all three properties, which makes IsAvailable false and
        // HasCustomName false.
        if (_action == null)
        {
            Tracer.TraceInformation("Dashboard purchase button is hidden because action is null");
            ActionType = PurchaseLinkType.None;
            PriceButtonType = PriceButtonCommandTypes.None;
            CustomName = string.Empty;
            return;
        }

        var actionType = _action.GetType();
        var isCustomized = _action.IsCustomizedByCustomContent();
        var name = _action.GetName();
        var priceButtonType = actionType.ToPriceButtonCommandType();
        
        Tracer.TraceInformation($"Update dashboard purchase button: recieved action with type={actionType}, " +
            $"isCustomizedByCustomContent={isCustomized}, name={name}. " +
            $"PriceButtonType={priceButtonType}");
        
        // For example, a customized action named "Renew" gives CustomName "Renew" and
        // HasCustomName true; a plain action gives an empty name.
        CustomName = isCustomized ? name : string.Empty;
        ActionType = actionType;
        PriceButtonType = priceButtonType;
    }

    private void Refresh()
    {
        Tracer.TraceInformation("Refresh");
        // A provider that is None takes the Otherwise branch, so _action becomes null and the
        // button hides.
        _purchaseUrlProvider.Lift(p => p.GetMainOfferAction())
            .Do(action => _action = action)
            .Otherwise(() => _action = null);

        SetupBuyButton();
    }

    /// <summary>
    /// Sends nothing unless all of these hold: the action is non-null, the dashboard is visible,
    /// IsCustomized returns true and parentContentId is non-empty.
    /// </summary>
    private void SendShowStatistics(IPurchaseAction? action)
    {
        if (action == null)
        {
            return;
        }

        if (!_mainWindowVisualStateService.IsDashboardVisible)
        {
            Tracer.TraceWarning("Sending statistics is skipped because dashboard is not visible");
            return;
        }

        // The out values are read only after this returns true.
        var result = action.IsCustomized(
            out bool isCustomized,
            out bool isDefault,
            out string contentId,
            out string parentContentId);
        if (!result)
        {
            Tracer.TraceWarning("Sending statistics is skipped because is not customized");
            return;
        }
        
        Tracer.TraceInformation($"Sending statistics for " +
            $"{(isCustomized && !isDefault ? "custom" : "default")} button, " +
            $"type: {action.GetType()} " +
            $"contentId='{contentId}' parentContentId='{parentContentId}' " +
            $"isCustomized={isCustomized} isDefault={isDefault}");
        
        if (string.IsNullOrEmpty(parentContentId))
        {
            Tracer.TraceWarning("Sending statistics is skipped because parentContentId is empty");
            return;
        }

        // The same content ids go to both the IPM statistics service and the UI-event sender.
        _ipmStatisticsService.SendStatisticsOnShowButton(parentContentId, contentId);
        _uiEventIpmStatisticsSender.SendShowCustomizedButtonStatistic(this, parentContentId, contentId);
    }
}
