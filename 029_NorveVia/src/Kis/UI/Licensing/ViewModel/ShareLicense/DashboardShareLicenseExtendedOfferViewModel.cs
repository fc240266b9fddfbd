/*
 * Defines the dashboard counterpart of AccountShareLicenseExtendedOfferViewModel, taking the same
 * five services and passing them unchanged to PromotableActionViewModel.
 */
using NorveVia.Kis.UI.Common.CommonResources;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Common.Services.Pruchase;
using NorveVia.Platform.NativeInterop.Eka.Bl.Licensing.LicenseApplication;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Platform.Ipm.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense;

public sealed class DashboardShareLicenseExtendedOfferViewModel : PromotableActionViewModel<ExtendApplicationButtonSettings>
{
    /// <summary>
    /// Only these two strings set it apart from the account variant, which passes
    /// ProfileShareLicenseExtendButton and Profile.ExtendOffer instead.
    /// </summary>
    public DashboardShareLicenseExtendedOfferViewModel(
        IpmContentProvider<ExtendApplicationButtonSettings> ipmContentProvider,
        IUiEventSender uiEventSender,
        UiEventFactory uiEventFactory,
        PurchaseScenarioHolder purchaseScenarioHolder,
        IOpenUrlService openUrlService) : base(
            ipmContentProvider,
            uiEventSender,
            uiEventFactory,
            purchaseScenarioHolder,
            openUrlService,
            "ShareLicense",
            "MainWindow.ExtendOffer")
    {
    }
}
