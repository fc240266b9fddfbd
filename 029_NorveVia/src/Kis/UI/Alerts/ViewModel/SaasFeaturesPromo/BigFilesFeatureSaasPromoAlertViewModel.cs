/*
 * Builds the view model for the large files promo alert. The constructor passes its dependencies
 * and the alert's request parameter to the SaasFeaturePromoAlertV2ViewModel base. It then turns
 * that parameter's LargeFilesSize into a whole number and a text with units, and exposes both as
 * properties. The overrides give the base the feature id, the window to open for a purchase
 * scenario, and a view tag to add to that scenario.
 */
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo;

public sealed class BigFilesFeatureSaasPromoAlertViewModel : SaasFeaturePromoAlertV2ViewModel
{
    /// <summary>
    /// The base gets both alertContext and alertContext.RequestParameter, so it receives the alert
    /// context and the typed alert as separate arguments.
    /// </summary>
    public BigFilesFeatureSaasPromoAlertViewModel(
        UcpService ucpService,
        IParameterizedAlertContext<LargeFilesFeatureSaasPromoAlert> alertContext,
        SaasFeaturesPromoStatisticsSink statisticsSink,
        ViewNavigator viewNavigator,
        PurchaseScenarioHolder purchaseScenarioHolder,
        ProductEnvironment productEnvironment,
        IPurchaseUrlProvider purchaseUrlProvider,
        IpmContentProvider<TryTierButton> tryTierButtonProvider,
        IpmContentProvider<UpgradeProtectionPage> upgradeProtectionPageProvider,
        ITryTierButtonStatisticsSender tryTierButtonSender,
        ITryTierButtonHelper tryTierButtonHelper,
        IRebrandingParameters rebrandingParameters,
        IPromotableTierProvider promotableTierProvider,
        OfferPricesViewModel offerPricesViewModel,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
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
            uiEventFactory,
            uiEventSender,
            productType)
    {
        // This is the same request parameter handed to the base, so the size shown matches the
        // alert the base works with.
        var alert = alertContext.RequestParameter;
        (int fileSize, string fileSizeWithUnits) = ConvertFilesSize(alert.LargeFilesSize);

        // Both values come from one ConvertFilesSize call and so describe the same size. Setting
        // only one of them later through the public setters could make them disagree.
        LargeFilesSize = fileSize;
        LargeFilesSizeWithUnits = fileSizeWithUnits;
    }

    public int LargeFilesSize { get; set; }

    public string LargeFilesSizeWithUnits { get; set; }

    /// <summary>
    /// FeatureId.BigFiles is the id this subclass reports to the base in place of its own.
    /// </summary>
    protected override FeatureId FeatureId => FeatureId.BigFiles;

    protected override void NavigateToFeatureWindow(PurchaseScenario scenario)
    {
        // The scenario goes along with the navigation, so the large files window opens with the
        // purchase context built for this promo.
        ViewNavigator.ShowBigFiles(scenario);
    }

    protected override void FillPurchaseScenarioWithEvents(PurchaseScenario scenario)
    {
        // The "LargeFilesPromoBalloon" tag marks purchase scenarios that started from this alert.
        scenario.AddViewTag("LargeFilesPromoBalloon");
    }
}
