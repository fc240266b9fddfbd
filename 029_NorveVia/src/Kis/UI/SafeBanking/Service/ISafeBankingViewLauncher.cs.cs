/*
 * Declares the launcher for safe-banking views: the main view and its settings, site feedback and
 * its technical information, a hypervisor-unavailable notification, and a message box for a failed
 * browser launch.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;


namespace NorveVia.Kis.UI.SafeBanking.Service
{
    public interface ISafeBankingViewLauncher
    {
        void ShowFeedbackTechnicalInformation(string url, AdditionalSentInfo additionalSentInfo);

        void ShowHypervisorUnavailableNotification(HypervisorUnavailableUiNotification notification);

        void ShowSafeBanking();

        void ShowSafeBankingBrowserLaunchFailedMessageBox();

        void ShowSafeMoneySettings();

        void ShowSiteFeedback(string url, IFeedbackSender sender);
    }
}
