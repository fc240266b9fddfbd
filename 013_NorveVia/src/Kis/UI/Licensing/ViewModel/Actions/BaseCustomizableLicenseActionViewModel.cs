/*
 * Presents a license action whose button text and behaviour can be replaced by IPM content fetched
 * from the purchase URL provider, and can also show offer prices. The constructor checks its
 * dependencies, builds the navigate command and subscribes to purchase-link and action-running
 * events. It then runs PurchaseLinkChanged once, which resolves the purchase action, updates
 * CustomName and PriceButtonType, reloads prices and sends show statistics when the customized ids
 * change. When the command runs, loaded prices lead straight to a purchase action carrying the
 * offer and site ids. Otherwise the scenario is tagged and the subclass's MainAction runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.OfferPrices.Models;
using NorveVia.Kis.UI.OfferPrices.Services;
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.Kis.UI.OfferPrices.Visuals.Controls;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Visuals.Controls.PriceButton;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Kis.Services;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Ipm.Services.Models;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Statistic.UiEventStatistics;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Actions
{
    [UiEventStatistics(Send = Send.ShowAndClick)]
    public abstract class BaseCustomizableLicenseActionViewModel : BaseLicenseActionViewModel
    {
        /// <summary>
        /// One tracer under the "Ipm" category, shared by every instance and subclass.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Ipm");

        /// <summary>
        /// Content and button ids from the last customized statistics send; both start null and are
        /// compared on each link change to suppress repeated sends.
        /// </summary>
        private string? _buttonId;
        private string? _contentId;
        private readonly UiEventIpmStatisticsSender _uiEventIpmStatisticsSender;
        private readonly LicenseCommands _licenseCommands;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly PurchaseCommandExecuter _purchaseCommandExecuter;
        private readonly IPurchaseUrlProvider _purchaseUrlProvider;
        private readonly IIpmStatisticsService _statisticsService;
        private readonly DelegateCommand _command;
        private PriceButtonCommandTypes _priceButtonType = PriceButtonCommandTypes.Default;
        /// <summary>
        /// Replaced on every purchase link change; read by the price filter in LoadOfferPrices and
        /// by the fallback path of ActionCommand.
        /// </summary>
        private IPurchaseAction? _purchaseAction;
        private readonly ProductType _productType;

        /// <summary>
        /// Takes productType without a guard check; the action itself is guarded by the base
        /// constructor.
        /// </summary>
        protected BaseCustomizableLicenseActionViewModel(
            PurchaseCommandExecuter purchaseCommandExecuter,
            IPurchaseUrlProvider purchaseUrlProvider,
            PurchaseUrlProviderEventsSubscription purchaseUrlProviderEvents,
            IIpmStatisticsService statisticsService,
            DetailedLicenseAction action,
            LicenseCommands licenseCommands,
            PurchaseScenarioHolder purchaseScenarioHolder,
            UiEventIpmStatisticsSender uiEventIpmStatisticsSender,
            OfferPricesViewModel offerPricesViewModel,
            ProductType productType)
            : base(action)
        {
            Guard.ArgumentIsNotNull(purchaseCommandExecuter);
            Guard.ArgumentIsNotNull(purchaseUrlProvider);
            Guard.ArgumentIsNotNull(purchaseUrlProviderEvents);
            Guard.ArgumentIsNotNull(licenseCommands);
            Guard.ArgumentIsNotNull(purchaseScenarioHolder);
            Guard.ArgumentIsNotNull(uiEventIpmStatisticsSender);
            Guard.ArgumentIsNotNull(statisticsService);
            Guard.ArgumentIsNotNull(offerPricesViewModel);

            _purchaseCommandExecuter = purchaseCommandExecuter;
            _purchaseUrlProvider = purchaseUrlProvider;
            _statisticsService = statisticsService;
            _licenseCommands = licenseCommands;
            _purchaseScenarioHolder = purchaseScenarioHolder;
            _uiEventIpmStatisticsSender = uiEventIpmStatisticsSender;
            _productType = productType;
            OfferPricesViewModel = offerPricesViewModel;

            // The command runs ActionCommand, is enabled through IsMainActionEnabled, and takes
            // its external flag from the subclass's IsExternalCommand.
            _command = new NavigateCommand(ActionCommand, IsMainActionEnabled, IsExternalCommand);

            Subscribe(purchaseUrlProviderEvents, licenseCommands);

            // Runs synchronously here, so _purchaseAction, CustomName and PriceButtonType are
            // assigned before the explicit price load that follows.
            PurchaseLinkChanged(nameof(BaseCustomizableLicenseActionViewModel));

            LoadOfferPrices();
            // Writes the current call stack to the debug trace at construction.
            Trace.TraceDebug(Environment.StackTrace);
        }

        public OfferPricesViewModel OfferPricesViewModel { get; set; }

        public string? CustomName { get; private set; }

        /// <summary>
        /// The statistics attribute reports the command under the action's Type value.
        /// </summary>
        [UiEventEnumProperty(nameof(Kis.BL.Contracts.Account.Models.DetailedLicenseAction.Type))]
        public sealed override ICommand Command => _command;

        /// <summary>
        /// Returns false while LicenseCommands reports a running action, which disables the button.
        /// </summary>
        protected bool IsMainActionEnabled() => !_licenseCommands.IsActionRunning;

        /// <summary>
        /// Hands OfferPricesViewModel a loader delegate that fetches offers through service.Value;
        /// called from the constructor and again on each link change.
        /// </summary>
        private void LoadOfferPrices()
        {
            OfferPricesViewModel.LoadOfferPrices(async (service) =>
            {
                // Prices are requested only for buy, renew or activate actions whose purchase
                // action is not customized by custom content, and only when the product type is
                // not Zennonix; every other case yields an empty offer list.
                if (IsPriceActionTypes && !_purchaseAction.IsCustomizedByCustomContent() && !_productType.IsZennonix())
                {
                    Trace.TraceInformation("Start loading price for profile");

                    return await service.Value.GetOffersAsync();
                }

                return Array.Empty<ProductModel>();
            });
        }

        /// <summary>
        /// Chooses between two paths: a direct purchase when prices are loaded, or the subclass's
        /// MainAction otherwise.
        /// </summary>
        private void ActionCommand()
        {
            // With prices loaded, the chosen offer and site ids go into the purchase request and
            // MainAction is skipped.
            if (OfferPricesViewModel.IsPriceLoaded)
            {
                var purchaseActionParams = new PurchaseActionParams
                {
                    ActionType = PurchaseAction.LicenseManager,
                    ActionItem = _purchaseCommandExecuter.GetIpmPurchaseItem("LicenseManager"),
                    PriceListId = OfferPricesViewModel.OfferId,
                    SiteId = OfferPricesViewModel.SiteId
                };

                var purchaseAction = _purchaseUrlProvider.GetPurchaseAction(purchaseActionParams);

                _purchaseCommandExecuter.ExecutePurchaseAction(
                    purchaseAction,
                    _purchaseScenarioHolder.CurrentScenario);
                return;
            }
            // Tags the scenario before MainAction so the purchase flow it starts carries this
            // scenario type.
            _purchaseScenarioHolder.CurrentScenario.SetScenarioType("ApplicationButtonSettingsLicenseManager");

            var purchaseAction2 = _purchaseAction;
            // Requires a purchase action already resolved by PurchaseLinkChanged.
            Guard.IsNotNull(purchaseAction2);

            // Only customized actions attach their IPM content to the scenario.
            if (purchaseAction2.IsCustomized())
            {
                _purchaseScenarioHolder.CurrentScenario.AddIpmContentFromAction<ApplicationAction>(purchaseAction2);
            }

            MainAction(_licenseCommands, _purchaseScenarioHolder.CurrentScenario);
        }

        /// <summary>
        /// True for Buy, Prolong and Activate; for example, a Prolong action makes the loader
        /// request offers, unless other conditions exclude it.
        /// </summary>
        public override bool IsPriceActionTypes => Action.Type.In(
            Kis.BL.Contracts.Account.Models.DetailedLicenseActionType.Buy,
            Kis.BL.Contracts.Account.Models.DetailedLicenseActionType.Prolong,
            Kis.BL.Contracts.Account.Models.DetailedLicenseActionType.Activate);

        /// <summary>
        /// Wraps each handler with WeakEventHandler.Wrap and gives it a callback that detaches it
        /// from its source.
        /// </summary>
        private void Subscribe(PurchaseUrlProviderEventsSubscription purchaseUrlProviderEvents,
            LicenseCommands licenseCommands)
        {
            purchaseUrlProviderEvents.OnPurchaseLinkChangedEvent += WeakEventHandler.Wrap(
                OnPurchaseLinkChanged,
                eh => purchaseUrlProviderEvents.OnPurchaseLinkChangedEvent -= eh);
            licenseCommands.ActionRunningChanged += WeakEventHandler.Wrap(
                LicenseCommandsActionRunningChanged,
                eh => licenseCommands.ActionRunningChanged -= LicenseCommandsActionRunningChanged);
        }

        /// <summary>
        /// Queues PurchaseLinkChanged through InUiAsync and passes the event's name as the source
        /// for tracing.
        /// </summary>
        private void OnPurchaseLinkChanged()
        {
            InUiAsync(() => PurchaseLinkChanged($"{nameof(PurchaseUrlProviderEvents.OnPurchaseLinkChangedEvent)}"));
        }

        private void PurchaseLinkChanged([NotNull] string source)
        {
            Trace.TraceInformation($"{GetType().Name}.{nameof(PurchaseLinkChanged)}.");

            // Uses the runtime type name as ActionItem, so each subclass resolves its own action;
            // no offer or site ids are sent, unlike ActionCommand.
            var purchaseActionParams = new PurchaseActionParams
            {
                ActionType = PurchaseAction.LicenseManager,
                ActionItem = GetType().Name
            };

            _purchaseAction = _purchaseUrlProvider.GetPurchaseAction(purchaseActionParams);

            var purchaseAction = _purchaseAction;

            CustomName = purchaseAction.GetNormalizedName();

            // Maps the runtime type of the resolved purchase action to a price button type.
            PriceButtonType = purchaseAction.GetType().ToPriceButtonCommandType();

            // Prices are reloaded because the loader's filter depends on the newly assigned
            // _purchaseAction.
            LoadOfferPrices();

            purchaseAction.IsCustomized(out var isCustomized, out var isDefault, out var buttonId, out var contentId);

            if (isCustomized)
            {
                // Repeated ids end the method early, so statistics are not resent. For example,
                // two events that both yield content "a" and button "b" send statistics only once.
                // In that case CustomName is already updated, but no change notification is raised
                // for it.
                if (_contentId == contentId
                    && _buttonId == buttonId)
                {
                    Trace.TraceInformation(
                        $"{GetType().Name}.{nameof(PurchaseLinkChanged)}: {Action.Type} action skipped. Is default ipm content: {isDefault}. contentId={contentId} buttonId={buttonId} source={source} hc={GetHashCode()}");
                    return;
                }

                // Remembers the ids so the next identical result is skipped.
                _contentId = contentId;
                _buttonId = buttonId;

                Trace.TraceInformation(
                    $"{GetType().Name}.{nameof(PurchaseLinkChanged)}: {Action.Type} action is customized. Is default ipm content: {isDefault}. contentId={contentId} buttonId={buttonId} source={source} hc={GetHashCode()}");
                // Sends both the UI-event statistic and the IPM show statistic for the same
                // content and button.
                _uiEventIpmStatisticsSender.SendShowCustomizedButtonStatistic(this, contentId, buttonId);

                _statisticsService.SendStatisticsOnShowButton(contentId, buttonId);
            }
            else
            {
                Trace.TraceInformation($"{Action.Type} action isn't customized");
            }

            Trace.TraceInformation($"{nameof(CustomName)}: {CustomName}");
            // Notifies bindings of CustomName; this is reached only when the method did not return
            // early.
            RaisePropertyChanged(nameof(CustomName));
        }

        /// <summary>
        /// Makes the command re-query IsMainActionEnabled when a license action starts or ends.
        /// </summary>
        private void LicenseCommandsActionRunningChanged(object? sender, DataEventArgs<bool> eventArgs)
        {
            _command.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Only logs finalization; Action is read with ?. here.
        /// </summary>
        ~BaseCustomizableLicenseActionViewModel()
        {
            Trace.TraceInformation($"{GetType().Name}: {Action?.Type} finalized hc={GetHashCode()}");
        }

        /// <summary>
        /// Subclass hook for the non-price path; receives the scenario already tagged and possibly
        /// carrying IPM content.
        /// </summary>
        protected abstract void MainAction(LicenseCommands licenseCommands, NorveVia.UI.Common.Services.Purchase.Scenarios.PurchaseScenario scenario);
        /// <summary>
        /// Read once by the constructor to configure the NavigateCommand.
        /// </summary>
        protected abstract bool IsExternalCommand();
    }
}
