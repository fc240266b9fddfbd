/*
 * Two static lookup tables keyed by page identifiers. PageNavigation maps a page ID to the
 * navigator call that shows the matching view. Several IDs share one view: all seven error IDs
 * open ShowErrorPage, and both progress IDs open the same progress page.
 * ModalConfirmationNavigation maps confirmation page IDs to the notifier call for that
 * confirmation and passes the boolean through unchanged. Both use the default, case-sensitive
 * string comparer.
 */
using System;
using System.Collections.Generic;
using NorveVia.Setup.UI.Shell.Navigation;

namespace NorveVia.Setup.UI.Services
{
    /// <summary>
    /// The properties are get-only, but the dictionaries themselves can still be changed by any
    /// caller.
    /// </summary>
    public static class SetupPageToViewMapping
    {
        /// <summary>
        /// A duplicate key in this initializer would throw during type initialization and make the
        /// whole class unusable. Looking up an unknown ID with the indexer throws
        /// KeyNotFoundException, whereas TryGetValue returns false instead.
        /// </summary>
        public static IDictionary<string, Action<IViewNavigator>> PageNavigation { get; } =
            new Dictionary<string, Action<IViewNavigator>>
            {
                {"WELCOME_PAGE_KAVKIS", nav => nav.ShowWelcomePage()},
                {"WELCOME_PAGE", nav => nav.ShowWelcomePage()},
                {"LICENSE_INCLUDED_PRODUCTS_PAGE", nav => nav.ShowLicenseIncludedProductsPage()},
                {"EULA_PAGE", nav => nav.ShowEulaAgreementPage()},
                {"EULA_GDPR_PAGE", nav => nav.ShowEulaAgreementPage()},
                {"EULA_GDPR_NOTICE_PAGE", nav => nav.ShowEulaNoticeAgreementPage()},
                {"KSN_MARKETING_PAGE", nav => nav.ShowKsnMarketingAgreementPage()},
                {"KSN_PAGE", nav => nav.ShowKsnAgreementPage()},
                {"KSN_EP_PAGE", nav => nav.ShowKsnAgreementPage()},
                {"YANDEX_BROWSER_CHECKBOX_STYLE_PAGE", nav => nav.ShowYandexBrowserCheckboxesStylePage()},
                {"YANDEX_BROWSER_BUTTONS_STYLE_PAGE", nav => nav.ShowYandexBrowserButtonsStylePage()},
                {"THANK_REBOOT_PAGE", nav => nav.ShowRestartPage()},
                {"WELCOME_PAGE_READY_FOR_INSTALL", nav => nav.ShowReadyForInstallationPage()},
                {"RDP_PAGE", nav => nav.ShowRdpPage()},
                {"MandatoryTfuWelcomePage", nav => nav.ShowTfuMandatoryWelcomePage()},
                {"OptionalTfuWelcomePage", nav => nav.ShowTfuOptionalWelcomePage()},
                {"OptionalTfuWelcomePageKsde", nav => nav.ShowTfuOptionalKsdeWelcomePage()},
                {"TfuInstallInBackground", nav => nav.ShowTfuInstallInBackgroundPage()},
                {"SaveReserveCodePage", nav => nav.ShowTfuSaveReserveCodePage()},
                {"REBOOT_PAGE", nav => nav.ShowRebootRequiredErrorPage()},
                {"PROGRESS_PAGE", nav => nav.ShowInstallationProgressPage()},
                {"PROGRESS_SIMPLE_PAGE", nav => nav.ShowInstallationProgressPage()},
                {"FOUND_INSTALLED_PRODUCT_PAGE", nav => nav.ShowFoundInstalledProductPage()},
                {"REPLACE_PRODUCT_PAGE", nav => nav.ShowReplaceProductPage()},
                {"ACTIVE_INFECTION_PAGE", nav => nav.ShowFailedOnActiveInfectionPage()},
                {"INSTALL_ERROR_SEND_LOGS_PAGE", nav => nav.ShowInstallErrorSendLogsPage()},
                {"CHECK_NEW_VERSION", nav => nav.ShowSearchingForNewVersionPage()},
                {"NEW_VERSION_EXIST", nav => nav.ShowNewVersionExistsPage()},
                {"INSTALL_ERROR_EXIT_PAGE", nav => nav.ShowErrorPage()},
                {"INSTALL_ERROR_BACK_PAGE", nav => nav.ShowErrorPage()},
                {"INSTALL_ERROR_RETRY_PAGE", nav => nav.ShowErrorPage()},
                {"INSTALL_ERROR_POPUP_PAGE", nav => nav.ShowErrorPage()},
                {"INSTALL_ERROR_POPUP_RETRY_PAGE", nav => nav.ShowErrorPage()},
                {"RETRY_INSTALL_FROM_LOCAL_PAGE", nav => nav.ShowErrorPage()},
                {"RETRY_INSTALL_FROM_REMOTE_PAGE", nav => nav.ShowErrorPage()},
                {"ALIEN_SOFT_PAGE", nav => nav.ShowIncompatibleSoftwarePage()}
            };

        /// <summary>
        /// Two cancel IDs share one notifier method, so both report through the same main-window
        /// install confirmation; each delegate forwards its bool argument unchanged.
        /// </summary>
        public static IDictionary<string, Action<BackendEvents.INotifyBackendConfirmationAction, bool>>
            ModalConfirmationNavigation { get; } =
            new Dictionary<string, Action<BackendEvents.INotifyBackendConfirmationAction, bool>>
            {
                {
                    "WAIT_LOGS_COLLECTING_PAGE", (conf, value) => conf.WaitForLogsCollectingConfirmationStateChanged(value)
                },
                {
                    "CANCEL_KSDE_INSTALL_PAGE", (conf, value) => conf.MainWindowCloseInstallConfirmationStateChanged(value)
                },
                {
                    "CANCEL_INSTALL_PAGE", (conf, value) => conf.MainWindowCloseInstallConfirmationStateChanged(value)
                },
                {
                    "CANCEL_UNINSTALL_PAGE", (conf, value) => conf.MainWindowCloseUninstallConfirmationStateChanged(value)
                },
                {
                    "MUST_REMOVE_ALIENT_SOFT_ALERT_PAGE", (conf, value) => conf.IncompatibleSoftMustRemoveConfirmationStateChanged(value)
                },
                {
                    "LEAVING_ALIEN_SOFT_ALERT_PAGE", (conf, value) => conf.IncompatibleSoftKeepConfirmationStateChanged(value)
                },
                {
                    "DELETE_ALIEN_SOFT_ERROR_PAGE", (conf, value) => conf.IncompatibleSoftwareDeleteErrorConfirmationStateChanged(value)
                },
                {
                    "WAIT_ROLLBACK_PAGE", (conf, value) => conf.WaitForRollbackConfirmationStateChanged(value)
                },
                {
                    "StayUnprotectedUntilRestartWarning", (conf, value) => conf.WillStayUnprotectedConfirmationStateChanged(value)
                },
                {
                    "NeedInstallRootCertAlertPage", (conf, value) => conf.NeedInstallRootCertConfirmationStateChanged(value)
                },
                {
                    "SaveReserveCodeWarning", (conf, value) => conf.CancelSaveReserveCodeConfirmationStateChanged(value)
                },
            };
    }
}
