/*
 * Raises promo requests for three actions: breach history, regular check and manual check. Through
 * the request's callback it then either opens the extend-protection promo for the free product or
 * starts a purchase. A purchase scenario is loaded from the navigation context on entering the
 * view and released on leaving it. Every command reads that current scenario, so the commands must
 * only run between those two calls. Each request tags the scenario with a view tag, and for two of
 * the actions it also sets a scenario type chosen at execution time.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Prism.Regions;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free
{
    public sealed class PromoRequestViewModel : BaseViewModel, INavigationAware
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedAccounts");

        private readonly ViewNavigator _viewNavigator;
        private readonly UcpService _ucpService;
        private readonly PurchaseCommandExecuter _purchaseCommandExecuter;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly bool _isFreeTier;
        private readonly PromotableTier _promotableTier;

        public PromoRequestViewModel(ViewNavigator viewNavigator,
                                     UcpService ucpService,
                                     PurchaseCommandExecuter purchaseCommandExecuter,
                                     PurchaseScenarioHolder purchaseScenarioHolder,
                                     IPromotableTierProvider promotableTierProvider,
                                     ProductType productType)
        {
            _viewNavigator = viewNavigator.EnsureArgumentIsNotNull(null, nameof(viewNavigator));
            _ucpService = ucpService.EnsureArgumentIsNotNull(null, nameof(ucpService));
            _purchaseCommandExecuter = purchaseCommandExecuter.EnsureArgumentIsNotNull(null, nameof(purchaseCommandExecuter));
            _purchaseScenarioHolder = purchaseScenarioHolder.EnsureArgumentIsNotNull(null, nameof(purchaseScenarioHolder));
            // The provider is null-checked but not kept. The tier is read once below, so the value
            // fixed at construction is used for every request.
            promotableTierProvider.ArgumentIsNotNull(null, nameof(promotableTierProvider));

            // Only the Free product type counts as the free tier.
            _isFreeTier = productType == ProductType.DaldarioFreeAntiVirus;
            _promotableTier = promotableTierProvider.GetPromotableTier();

            // The scenario type is computed inside the lambda, at execution time, because
            // CurrentScenario is loaded only in OnNavigatedTo.
            RaiseBreachHistoryPromoRequest = new DelegateCommand(() => RaisePromoRequest(PromoRequestType.BreachHistory, GetBreachHistoryScenarioType()));
            RaiseRegularCheckPromoRequest = new DelegateCommand(() => RaisePromoRequest(PromoRequestType.RegularCheck, GetRegularCheckScenarioType()));
            // Manual check passes no scenario type, so the scenario keeps whatever type it already
            // has.
            RaiseManualCheckPromoRequest = new DelegateCommand(() => RaisePromoRequest(PromoRequestType.ManualCheck));
        }

        public ConfirmationRequest PromoRequest { get; } = new ConfirmationRequest();
        private string GetBreachHistoryScenarioType()
        {
            return _purchaseScenarioHolder.CurrentScenario.ContainsEvent("CompromisedAccountsPromoBalloon")
                ? "AccountCheckPromoBalloonShowHistoricalAccountDataLeak"
                : "AccountCheckMainWindowShowHistoricalAccountData";
        }

        private string GetRegularCheckScenarioType()
        {
            return _purchaseScenarioHolder.CurrentScenario.ContainsEvent("CompromisedAccountsPromoBalloon")
                ? "AccountCheckPromoBalloonAccountCheck"
                : "AccountCheckMainWindowCheckHistoricalAccountData";
        }

        public DelegateCommand RaiseBreachHistoryPromoRequest { get; }
        public DelegateCommand RaiseRegularCheckPromoRequest { get; }
        public DelegateCommand RaiseManualCheckPromoRequest { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder.LoadScenario(navigationContext);
        }

        /// <summary>
        /// Always returns true, so Prism reuses this instance for every navigation to the view
        /// instead of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder.ReleaseScenario();
        }

        public void RaisePromoRequest(PromoRequestType promoRequestType, string? scenarioType = null)
        {
            Tracer.TraceInformation($"Raise {promoRequestType} promo request");
            // The scenario returned here is captured by the local function and is the one later
            // passed to the navigator or the purchase executer.
            var scenario = _purchaseScenarioHolder.CurrentScenario.AddViewTag("CompromisedAccountsDisabledFeatureNotification");
            if (scenarioType != null)
            {
                scenario.SetScenarioType(scenarioType);
            }

            var promoRequest = new PromoRequest(promoRequestType, _promotableTier, _isFreeTier, _ucpService.OwnerId);
            // PurchaseAction is passed as the first callback and no second one is given. Nothing
            // is bought or shown unless the request invokes PurchaseAction.
            PromoRequest.Raise(promoRequest, PurchaseAction, null);
            return;

            void PurchaseAction()
            {
                if (_isFreeTier)
                {
                    _viewNavigator.ShowExtendProtectionPromo(scenario);
                }
                else
                {
                    // The product key is the enum name; for example, PromoRequestType.RegularCheck
                    // gives "RegularCheck".
                    _purchaseCommandExecuter.Buy(promoRequestType.ToString(), scenario);
                }
            }
        }
    }
}
