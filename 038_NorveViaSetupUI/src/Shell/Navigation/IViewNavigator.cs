/*
 * Lists one parameterless Show method per setup page, grouped by comments into update, agreement,
 * option, progress, restart, error, Tfu and reserve-code views. No method takes arguments, so any
 * data a page needs cannot pass through this interface. Adding a page means adding a method here,
 * which every implementation must then supply.
 */
namespace NorveVia.Setup.UI.Shell.Navigation
{
    public interface IViewNavigator
    {
        // Update
        void ShowSearchingForNewVersionPage();
        void ShowNewVersionExistsPage();

        // Agreements
        void ShowWelcomePage();
        void ShowLicenseIncludedProductsPage();
        void ShowEulaAgreementPage();
        void ShowEulaNoticeAgreementPage();
        void ShowKsnAgreementPage();
        void ShowKsnMarketingAgreementPage();
        void ShowRdpPage();
        void ShowIncompatibleSoftwarePage();

        // Options
        void ShowReadyForInstallationPage();
        void ShowYandexBrowserCheckboxesStylePage();
        void ShowYandexBrowserButtonsStylePage();

        // Progress
        void ShowInstallationProgressPage();

        // Restart
        void ShowRestartPage();

        // Errors
        void ShowErrorPage();
        void ShowFoundInstalledProductPage();
        void ShowReplaceProductPage();
        void ShowFailedOnActiveInfectionPage();
        void ShowWaitLogsCollectingPage();
        void ShowInstallErrorSendLogsPage();
        void ShowRebootRequiredErrorPage();

        // Tfu variant views
        void ShowTfuOptionalWelcomePage();
        void ShowTfuMandatoryWelcomePage();
        void ShowTfuOptionalKsdeWelcomePage();
        void ShowTfuInstallInBackgroundPage();

        // reserve code page
        void ShowTfuSaveReserveCodePage();
    }
}
