namespace NorveVia.Kis.UI.Support.Services
{
    /// <summary>
    /// Opens the views of the beta feedback window (BetaFeedbackViewLauncher; the module maps it).
    /// </summary>
    public interface IBetaFeedbackViewLauncher
    {
        void ShowFeedbackReportWindow();

        void ShowFeedbackTraceList();

        void ShowSupportPrivacyPolicy();
    }
}
