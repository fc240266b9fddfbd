/*
 * Declares UI calls that show a browser-launch-failure message box and open site feedback for a
 * URL.
 */
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;

namespace NorveVia.UI.Platform.SafeMoney.Services
{
    public interface ISafeMoneyViewLauncher
    {
        void ShowSafeBankingBrowserLaunchFailedMessageBox();
        void ShowSiteFeedback(string url, IFeedbackSender sender);
    }
}
