/*
 * Defines an extend-offer view model that adds no behaviour of its own. It passes its five
 * services to PromotableActionViewModel, together with two fixed strings.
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

public sealed class AccountShareLicenseExtendedOfferViewModel : PromotableActionViewModel<ExtendApplicationButtonSettings>
{
    /// <summary>
    /// This string pair is the only difference from DashboardShareLicenseExtendedOfferViewModel;
    /// the base constructor decides how each string is used.
    /// </summary>
    public AccountShareLicenseExtendedOfferViewModel(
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
            "ProfileShareLicenseExtendButton",
            "Profile.ExtendOffer")
    {
    }
}
