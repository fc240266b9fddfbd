using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.SellScreen.Service;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.Migration.ViewModel
{
    /// <summary>
    /// View model of the sell screen (SellScreenView). It is the screen's ISellScreenController: a
    /// trial requested from the page is handed to the sell screen service with the promoted feature.
    /// </summary>
    public sealed class SellScreenViewModel : BaseViewModel, ISellScreenController, INavigationAware
    {
        private const string PromoFeatureParameter = "PromoFeatureParameter";

        private readonly SellScreenService _sellScreenService;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;

        public SellScreenViewModel(
            SellScreenService sellScreenService,
            PurchaseScenarioHolder purchaseScenarioHolder,
            RegionContextParametersRetriever parametersRetriever)
        {
            _sellScreenService = Guard.EnsureArgumentIsNotNull(sellScreenService);
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
            Guard.ArgumentIsNotNull(parametersRetriever);

            // The launcher always stores the key; its value is null when no feature is promoted.
            Feature = parametersRetriever.TryExtractParameter<FeatureId?>(PromoFeatureParameter);
            // Null when no upgrade-protection page content is available.
            IsDefaultSellScreenPageIpmContent = _sellScreenService.GetUpgradeProtectionPageIpmContentInformation().Item2;
        }

        /// <summary>
        /// The feature the screen was opened for, if any.
        /// </summary>
        public FeatureId? Feature { get; }

        /// <summary>
        /// Whether the page's IPM content is the default one; null when there is none.
        /// </summary>
        public bool? IsDefaultSellScreenPageIpmContent { get; }

        public void RequestActivateTrial(uint tier) => _sellScreenService.ActivateTrial(tier, Feature);

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _sellScreenService.PurchaseScenario = _purchaseScenarioHolder.LoadScenario(navigationContext);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext) => _purchaseScenarioHolder.ReleaseScenario();
    }
}
