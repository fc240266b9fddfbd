/*
 * Specializes the compromised-account tile for bank cards. It passes fixed feature, tile-type and
 * region identifiers plus the "CompromisedBankCard" trace component to the base. It takes its
 * items from the bank-card storage service, opens the bank-card welcome page for every
 * check-related status, and builds its help link from the URL provider.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    public sealed class PremiumCompromisedBankCardTileViewModel : PremiumCompromisedAccountTileViewModel
    {
        /// <summary>
        /// These public constants are the same values handed to the base constructor.
        /// </summary>
        public const FeatureId TileFeatureId = FeatureId.CompromisedAccountsBankCard;

        public const FeatureCardTileType TileType = FeatureCardTileType.CompromisedBankCard;

        /// <summary>
        /// This is a separate reference because the base class keeps its own navigator field
        /// private.
        /// </summary>
        private readonly IKisViewNavigator _viewLauncher;
        private readonly CompromisedBankCardSettings _settings;
        private readonly ICompromisedBankCardStorageService _storageService;

        public PremiumCompromisedBankCardTileViewModel(
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            IUserAccountsCheckFeatureShownStorage featureShownStorage,
            AccountOverviewFactory accountOverviewFactory,
            ProductUrlProvider urlProvider,
            IKisViewNavigator viewLauncher,
            PurchaseScenarioHolder purchaseScenarioHolder,
            CompromisedBankCardsStateService compromisedBankCardsStateService,
            ICompromisedBankCardStorageService storageService)
            : base(TileFeatureId, TileType, RegionRestrictedFeature.CompromisedBankCard, "CompromisedBankCard",
                tileVisibilityProviderFactory, promoModeSelector, productFeaturesProvider, featureAvailableTiersProvider,
                featureShownStorage, accountOverviewFactory,
                viewLauncher, purchaseScenarioHolder, compromisedBankCardsStateService, urlProvider)
        {
            // This line only validates urlProvider and keeps no field. The base has already
            // received urlProvider, and GetKbArticleId reaches it through UrlProvider.
            urlProvider.ArgumentIsNotNull(nameof(urlProvider));
            _viewLauncher = viewLauncher.EnsureArgumentIsNotNull(nameof(viewLauncher));
            _storageService = storageService.EnsureArgumentIsNotNull(nameof(storageService));
        }

        protected override string GetKbArticleId()
        {
            return UrlProvider.CompromisedBankCardLink();
        }

        /// <summary>
        /// The storage service is queried again on each refresh that passes the base's guard, so
        /// the count always reflects the current storage contents.
        /// </summary>
        protected override List<DetectedCompromisedAccountData> GetItemsFromStorage => _storageService.GetBankCards();

        protected override void ShowCheckPage()
        {
            // The shared empty purchase-scenario instance is passed to the welcome page.
            _viewLauncher.ShowCompromisedBankCardWelcome(EmptyPurchaseScenario.Instance);
        }
    }
}
