/*
 * Builds the view model for an alert that promotes the do-not-track feature, from an alert payload
 * with per-category counts of tracking requests. The constructor passes its services and the
 * payload to the shared promo base class. It then turns the four counts into a list of category
 * statistics and a single total. It also fixes the trial tier once, by turning the provider's
 * promotable tier into a known tier. The base class reads that tier through the TrialTier
 * override, and the feature through FeatureId.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Reports.Model.Tracking;
using NorveVia.Kis.UI.Services.KnownTierConverter;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Toasts.Contracts;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Common.Services.Purchase;

namespace NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo
{
    public sealed class DoNotTrackFeatureSaasPromoAlertViewModel : SaasFeaturePromoAlertViewModel
    {
        /// <summary>
        /// Set only in the constructor and returned by TrialTier, so the tier stays as it was when
        /// the alert was built.
        /// </summary>
        private readonly KnownTiers _trialTier;

        public DoNotTrackFeatureSaasPromoAlertViewModel(
            UcpService ucpService,
            IParameterizedAlertContext<DoNotTrackFeatureSaasPromoAlert> alertContext,
            SaasFeaturesPromoStatisticsSink statisticsSink,
            ViewNavigator viewNavigator,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductEnvironment productEnvironment,
            IPurchaseUrlProvider purchaseUrlProvider,
            IpmContentProvider<NorveVia.Platform.NativeInterop.Eka.Ipm.TryTierButton> tryTierButtonProvider,
            IpmContentProvider<NorveVia.Platform.NativeInterop.Eka.Ipm.UpgradeProtectionPage> upgradeProtectionPageProvider,
            ITryTierButtonStatisticsSender tryTierButtonSender,
            ITryTierButtonHelper tryTierButtonHelper,
            IPromotableTierProvider promotableTierProvider,
            IKnownTierConverter knownTierConverter,
            IRebrandingParameters rebrandingParameters,
            OfferPricesViewModel offerPricesViewModel,
            ProductType productType)
            : base(
                ucpService, 
                alertContext,
                alertContext.RequestParameter,
                statisticsSink,
                viewNavigator,
                purchaseScenarioHolder,
                productEnvironment,
                purchaseUrlProvider,
                tryTierButtonProvider,
                upgradeProtectionPageProvider,
                tryTierButtonSender,
                tryTierButtonHelper, 
                rebrandingParameters,
                promotableTierProvider,
                offerPricesViewModel,
                productType)
        {
            // This is the same payload object the base constructor already received as its third
            // argument.
            var doNotTrackFeatureSaasPromoAlert = alertContext.RequestParameter;
            Guard.IsNotNull(doNotTrackFeatureSaasPromoAlert);

            // Only this class uses the converter, and it never reaches the base call, so it is
            // checked here before the tier lookup below.
            Guard.ArgumentIsNotNull(promotableTierProvider);
            Guard.ArgumentIsNotNull(knownTierConverter);

            // The list order is fixed as social networks, web analytics, advertising agencies,
            // then web bugs, and each entry pairs a category with its own count from the payload.
            TrackingRequestsCategories = new[]
            {
                new DntCategoryStatistics(TrackingServiceCategory.SocialNetwork, doNotTrackFeatureSaasPromoAlert.SocialNetworks),
                new DntCategoryStatistics(TrackingServiceCategory.WebAnalytic, doNotTrackFeatureSaasPromoAlert.WebAnalytics),
                new DntCategoryStatistics(TrackingServiceCategory.AdvertisingAgency, doNotTrackFeatureSaasPromoAlert.AdvertisingAgency),
                new DntCategoryStatistics(TrackingServiceCategory.WebBug, doNotTrackFeatureSaasPromoAlert.WebBugs)
            };

            // The total is the plain sum of the same four counts used above. For example, counts
            // 3, 0, 2 and 1 give 6.
            TrackingRequestsCount = doNotTrackFeatureSaasPromoAlert.SocialNetworks +
                                    doNotTrackFeatureSaasPromoAlert.WebAnalytics + 
                                    doNotTrackFeatureSaasPromoAlert.AdvertisingAgency + 
                                    doNotTrackFeatureSaasPromoAlert.WebBugs;

            // A payload whose four counts are all zero fails this check.
            Guard.Assert(TrackingRequestsCount > 0, $"{nameof(TrackingRequestsCount)} should be positive");

            // The provider is asked only once. A promotable tier that changes after construction
            // is not seen by this alert.
            _trialTier = knownTierConverter.FromPromotableTier(promotableTierProvider.GetPromotableTier());
        }

        /// <summary>
        /// Tells the base class which feature this promo is about.
        /// </summary>
        protected override FeatureId FeatureId => FeatureId.DoNotTrackWebIdentifiers;

        /// <summary>
        /// A read-only total, set only in the constructor.
        /// </summary>
        public uint TrackingRequestsCount { get; }

        /// <summary>
        /// Always holds four entries, one for each category, in the order built in the constructor.
        /// </summary>
        public IReadOnlyList<DntCategoryStatistics> TrackingRequestsCategories { get; }

        protected override KnownTiers TrialTier => _trialTier;
    }
}
