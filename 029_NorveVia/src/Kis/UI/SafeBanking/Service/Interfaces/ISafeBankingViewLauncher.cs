/*
 * Opens safe banking views: the main page and settings, the URL add and edit pages, site feedback
 * with a sender, feedback technical details, a hypervisor unavailability notification, and a
 * browser launch failure message box.
 */
using NorveVia.Kis.UI.SafeBanking.UrlList.Model;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;

namespace NorveVia.Kis.UI.SafeBanking.Service.Interfaces;

public interface ISafeBankingViewLauncher
{
    void ShowFeedbackTechnicalInformation(string url, AdditionalSentInfo additionalSentInfo);
    void ShowHypervisorUnavailableNotification(HypervisorUnavailableUiNotification notification);
    void ShowSafeBanking();
    void ShowSafeBankingBrowserLaunchFailedMessageBox();
    void ShowSafeMoneySettings();
    void ShowSiteFeedback(string url, IFeedbackSender sender);
    void ShowEditUrlPage(UrlInfo urlInfo);
    void ShowAddUrlPage();
}
