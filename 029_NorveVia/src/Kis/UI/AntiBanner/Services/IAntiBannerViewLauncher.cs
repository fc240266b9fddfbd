/*
 * Opens the anti-banner views: allowed domains, allowed URLs, blocked URLs, filters, partner
 * sites, the settings page, and a dialog that blocks one given URL. The list and filter views each
 * take the committable task settings together with a deferred-changes view model. The
 * partner-sites page takes only the view model, and it is optional, so it defaults to null when
 * omitted.
 */
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kis.UI.AntiBanner.Services
{
    public interface IAntiBannerViewLauncher
    {
        void ShowAntiBannerAllowedDomains(ICommitableConfigurableValue<TaskUserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel);
        void ShowAntiBannerAllowedUrls(ICommitableConfigurableValue<TaskUserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel);
        void ShowAntiBannerBlockedUrls(ICommitableConfigurableValue<TaskUserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel);
        void ShowAntiBannerBlockUrlDialog(string url);
        void ShowAntiBannerFilters(ICommitableConfigurableValue<TaskUserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel);
        void ShowAntiBannerPartnerSitesPage(IDefferedChangesViewModel? defferedChangesViewModel = null);
        void ShowAntiBannerSettings();
    }
}
