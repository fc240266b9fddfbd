/*
 * Drives the promo alert for the duplicate-files feature. The constructor reads the alert request
 * carried by the alert context and hands it, with the shared services, to the V2 promo base. It
 * then turns the reported duplicate size into a number plus a text with units for display. The
 * base owns the commands and the statistics. This class supplies only its feature id, the view
 * that the base's show-feature command opens, and the view tag added to purchase scenarios. Both
 * size properties are set once, in the constructor, and nothing here updates them afterwards.
 */
using NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo.Enums;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.Services.Purchase;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Ipm.Services;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo;

public sealed class DuplicateFilesFeatureSaasPromoAlertViewModel
    : SaasFeaturePromoAlertV2ViewModel
{
    /// <summary>
    /// Size figure from ConvertFilesSize: the converter's size-in-units value cast to int. It is
    /// meant to be read together with the unit text in DuplicateFilesSizeWithUnits, not as a byte
    /// count.
    /// </summary>
    public int DuplicateFilesSize { get; set; }

    /// <summary>
    /// Full text from the same converter call, so it always describes the same size as
    /// DuplicateFilesSize.
    /// </summary>
    public string DuplicateFilesSizeWithUnits { get; set; }

    public DuplicateFilesFeatureSaasPromoAlertViewModel(
        UcpService ucpService,
        IParameterizedAlertContext<DuplicatesFeatureSaasPromoAlert> alertContext,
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
        // This is the same RequestParameter the base received as its alert, so the size shown
        // matches the alert the base reports statistics for.
        var alert = alertContext.RequestParameter;
        (DuplicateFilesSize, DuplicateFilesSizeWithUnits) = ConvertFilesSize(alert.DuplicateFilesSize);
    }

    /// <summary>
    /// The base combines this id with whether details are visible when it picks purchase scenario
    /// types for the try-tier and upgrade-protection buttons.
    /// </summary>
    protected override FeatureId FeatureId => FeatureId.DuplicateFilesFeature;

    /// <summary>
    /// Called by the base's show-feature command, which passes the empty purchase scenario.
    /// </summary>
    protected override void NavigateToFeatureWindow(PurchaseScenario scenario) =>
        ViewNavigator.ShowDuplicateFiles(scenario);

    /// <summary>
    /// Tag that marks purchase scenarios started from this balloon.
    /// </summary>
    protected override void FillPurchaseScenarioWithEvents(PurchaseScenario scenario) =>
        scenario.AddViewTag("DuplicatesPromoBalloon");
}
