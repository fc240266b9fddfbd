/*
 * Backs the premium tile for compromised phone numbers. It passes the phone-number feature id and
 * tile type, a default region restriction, the name "CompromisedPhoneNumber" and its services to
 * PremiumCompromisedAccountTileViewModel. It then overrides three hooks: stored items come from
 * the phone-number storage service, the check page opens the phone-number welcome view, and the
 * help article id is the compromised-numbers link. It also shapes the statistics id of the action
 * command, so the two blocked tile states can be told apart from the rest.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.ViewNavigation.Views;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services;
using NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    [UiEventStatistics]
    public sealed class PremiumCheckPhoneNumberViewModel :
        PremiumCompromisedAccountTileViewModel,
        ICommandTechnicalIdModifier
    {
        /// <summary>
        /// Both constants go into the base constructor, so the tile's feature and tile type are
        /// fixed at compile time and can be read without an instance.
        /// </summary>
        public const FeatureId TileFeatureId = FeatureId.CompromisedPhoneNumber;
        public const FeatureCardTileType TileType = FeatureCardTileType.CompromisedPhoneNumber;

        public PremiumCheckPhoneNumberViewModel(
            IProductFeaturesProvider productFeaturesProvider,
            ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            FeaturePromoModeSelector promoModeSelector,
            IUserAccountsCheckFeatureShownStorage featureShownStorage,
            ProductUrlProvider urlProvider,
            AccountOverviewFactory accountOverviewFactory,
            IKisViewNavigator viewLauncher,
            IFeatureAvailableTiersProvider featureAvailableTiersProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            CompromisedPhoneNumbersStateService compromisedPhoneNumbersStateService,
            ICompromisedPhoneNumberStorageService phoneNumbersStorageService)
            : base(TileFeatureId, TileType,
                default(RegionRestrictedFeature), "CompromisedPhoneNumber",
                tileVisibilityProviderFactory, promoModeSelector,
                productFeaturesProvider, featureAvailableTiersProvider,
                featureShownStorage, accountOverviewFactory,
                viewLauncher, purchaseScenarioHolder, compromisedPhoneNumbersStateService, urlProvider)
        {
            // These checks run only after the base constructor has already received the URL
            // provider and navigator. The guard returns its argument, so each check and assignment
            // is a single step.
            _urlProvider = Guard.EnsureArgumentIsNotNull(urlProvider);
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
            _phoneNumbersStorageService =
                Guard.EnsureArgumentIsNotNull(phoneNumbersStorageService);
        }

        /// <summary>
        /// Only the action command gets an id from this method. The tile status is appended only
        /// for Unauthorized or NotAcceptedBrinenoAgreement, so those two states give distinct ids while
        /// other states share the plain command id.
        /// </summary>
        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // For any other command nothing is appended here, so those ids come out unchanged by
            // this class.
            if (command.Command == ActionCommand)
            {
                builder.AppendCommand(command);

                if (TileServiceStatus.In(CompromisedAccountTileStatus.Unauthorized, CompromisedAccountTileStatus.NotAcceptedBrinenoAgreement))
                    builder.AppendEnum(TileServiceStatus);
            }
        }

        /// <summary>
        /// This is an expression-bodied getter, so the storage service is queried again on every
        /// read rather than once.
        /// </summary>
        protected override List<DetectedCompromisedAccountData> GetItemsFromStorage =>
            _phoneNumbersStorageService.GetAvailablePhoneNumbers();
        protected override void ShowCheckPage()
        {
            Tracer.TraceInformation("Compromised phone number: show compromised phone number welcome");
            // EmptyPurchaseScenario.Instance means no purchase flow is attached when the welcome
            // view opens from this tile.
            _viewLauncher.ShowCompromisedPhoneNumberWelcome(EmptyPurchaseScenario.Instance);
        }

        protected override string GetKbArticleId()
        {
            // The help article id is taken from the inherited UrlProvider.
            return UrlProvider.CompromisedNumbersLink();
        }

        private readonly ProductUrlProvider _urlProvider;
        private readonly IKisViewNavigator _viewLauncher;
        private readonly ICompromisedPhoneNumberStorageService _phoneNumbersStorageService;
    }
}
