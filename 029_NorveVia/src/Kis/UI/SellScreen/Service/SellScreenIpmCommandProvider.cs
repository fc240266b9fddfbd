/*
 * Exposes sell-screen queries and actions to COM callers through a command provider registered
 * with its base class under the name "SellScreen". Trial availability and button content come from
 * SellScreenService, and trial activation is handed to the sell-screen controller. The promotable
 * tier and feature are read once in the constructor and cached, so later answers use those
 * snapshots. The page variant is chosen from feature flags on each call.
 */
namespace NorveVia.Kis.UI.SellScreen.Service
{
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Ipm;
    using NorveVia.Platform.UI.Shell.FeatureFlags;
    using NorveVia.UI.Framework.Attributes;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Core.Browser;
    using NorveVia.UI.Common.HtmlConverter;
    using NorveVia.UI.Core.Services;
    using NorveVia.UI.Core.Services.PromotableTierProviders;
    using NorveVia.UI.Platform.Ipm.Services;
    using NorveVia.UI.Platform.Services.Licensing;
    using NorveVia.UI.Common.Ipm;
    using NorveVia.UI.Core.Shared.Ipm;
    using NorveVia.UI.Core.OfferPrices.Services;
    using NorveVia.UI.Core.UiTheme;
    using NorveVia.UI.Core.Urls;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.Kis.UI.Browser.Service;
    using NorveVia.Kis.UI.Services.Ipm;
    using NorveVia.Kis.UI.Services.PromotabilityProviders;
    using NorveVia.Kis.UI.Services.PromotabilityProviders.Interfaces;
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComVisible(true)]
    [PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed class SellScreenIpmCommandProvider : KisIpmBaseCommandProvider
    {
        public const string BigBangTierParameter = "bigBangTier";

        private readonly SellScreenService _sellScreenService;
        private readonly ISellScreenController _sellScreenController;
        private readonly PromotableTier _promotableTier;
        private readonly PromotableFeature _promotableFeature;
        private readonly FeatureFlagsProvider _featureFlagsProvider;
        private readonly Lazy<IPurchaseUrlProvider> _purchaseUrlProvider;

        public SellScreenIpmCommandProvider(
            IpmParametrizationService parametrizationService,
            IIpmParamResolver ipmParamResolver,
            IpmProductType ipmProductType,
            IIpmSettings ipmSettings,
            IOpenUrlService urlService,
            IAliasExecuter aliasExecuter,
            ICurrentUiThemeProvider uiThemeProvider,
            AgreementsManager agreementsManager,
            Func<OfferPricesProvider> offerPricesProvider,
            Func<PurchaseCommandExecuter> purchaseCommandExecuter,
            Func<IPurchaseUrlProvider> purchaseUrlProviderFactory,
            Func<IExecutedCommandsHistory> executerCommandHistoryProvider,
            Func<IIpmNotificationsSuppressor> ipmNotificationsSuppressorFactory,
            SellScreenService sellScreenService,
            ISellScreenController sellScreenController,
            Func<IInternalLicenseStateProvider> internalLicenseStateProvider,
            IPromotableTierProvider promotableTierProvider,
            IPromotableFeatureProvider promotableFeatureProvider,
            IBrowserOptions browserOptions,
            BaseTemplateUrlResolver templateUrlResolver,
            FeatureFlagsProvider featureFlagsProvider)
            : base(parametrizationService, ipmParamResolver, ipmProductType, ipmSettings, urlService, uiThemeProvider, aliasExecuter, agreementsManager, offerPricesProvider,
                purchaseCommandExecuter, purchaseUrlProviderFactory, executerCommandHistoryProvider, ipmNotificationsSuppressorFactory, internalLicenseStateProvider, browserOptions, templateUrlResolver, "SellScreen")
        {
            // These two providers are checked but not stored; each is queried once below, so the
            // tier and feature stay fixed for the lifetime of this instance.
            Guard.ArgumentIsNotNull(promotableTierProvider, null, "promotableTierProvider");
            Guard.ArgumentIsNotNull(promotableFeatureProvider, null, "promotableFeatureProvider");

            _sellScreenService = Guard.EnsureArgumentIsNotNull(sellScreenService, null, "sellScreenService");
            _sellScreenController = Guard.EnsureArgumentIsNotNull(sellScreenController, null, "sellScreenController");
            _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider, null, "featureFlagsProvider");
            // Wrapping the factory in Lazy defers creating the purchase URL provider until Value
            // is first read, and the factory runs at most once.
            _purchaseUrlProvider = new Lazy<IPurchaseUrlProvider>(Guard.EnsureArgumentIsNotNull(purchaseUrlProviderFactory, null, "purchaseUrlProviderFactory"));
            _promotableTier = promotableTierProvider.GetPromotableTier();
            _promotableFeature = promotableFeatureProvider.GetPromotableFeature();
        }

        /// <summary>
        /// Delegates to the service; the tier number is passed through unchanged.
        /// </summary>
        public bool isTryAvailable(uint tier)
        {
            return _sellScreenService.IsTrialAvailable(tier);
        }

        /// <summary>
        /// Only forwards the request to the controller; whether the trial is actually activated is
        /// decided there.
        /// </summary>
        public void ActivateTry(uint tier)
        {
            _sellScreenController.RequestActivateTrial(tier);
        }

        public string GetTryTierButtonName(uint tier)
        {
            // The content is an optional value: when it is absent the statistics step is skipped
            // and an empty string is returned.
            var buttonContent = _sellScreenService.GetTryTierButtonContent(tier);
            // Sends the shown-statistics event only when the helper reports that the content has a
            // button name; the returned task is not awaited, so this call does not wait for
            // sending. Each call that finds a named button sends the event again.
            buttonContent
                .If(content => _sellScreenService.TryTierButtonHelper.HasButtonName(content))
                .Do(content => _sellScreenService.TryTierButtonSender
                    .SendSellScreenShownStatisticsAsync(content, _sellScreenController.IsDefaultSellScreenPageIpmContent.Value));
            // Maps the content to its Name and falls back to an empty string, so callers never
            // receive null here.
            return buttonContent.Lift(content => content.Name).GetStringOrEmpty();
        }

        /// <summary>
        /// Returns the enum value cached in the constructor, cast to int for COM callers.
        /// </summary>
        public int GetPromotableTier()
        {
            return (int)_promotableTier;
        }

        /// <summary>
        /// Returns a fixed tier number rather than looking one up.
        /// </summary>
        public int GetPremiumTier()
        {
            return 290;
        }

        public int GetStandardTier()
        {
            return 234;
        }

        public int GetPlusTier()
        {
            return 236;
        }

        /// <summary>
        /// Compares against the single cached feature, so at most one of this and
        /// IsNeedToPromoteWhoCalls can be true.
        /// </summary>
        public bool IsNeedToPromoteVpn()
        {
            return _promotableFeature == PromotableFeature.Vpn;
        }

        public bool IsNeedToPromoteWhoCalls()
        {
            return _promotableFeature == PromotableFeature.WhoCalls;
        }

        /// <summary>
        /// Checks run top to bottom: with both flags set VarC wins and 2 is returned; only VarB
        /// gives 1; neither gives 0.
        /// </summary>
        public int GetPageType()
        {
            return _featureFlagsProvider switch
            {
                { ShowSellScreenVarC: true } => 2,
                { ShowSellScreenVarB: true } => 1,
                _ => 0,
            };
        }
    }
}
