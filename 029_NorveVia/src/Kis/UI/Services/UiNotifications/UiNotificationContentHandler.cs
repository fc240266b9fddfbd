/*
 * Builds one UI notification content controller from a fixed set of handlers that arrive as
 * constructor parameters. The constructor passes each handler through
 * Guard.EnsureArgumentIsNotNull and registers the result with AddHandler on the base class. The
 * revoked-notification controller is the only argument that skips this step: it goes straight to
 * the base constructor. All behaviour after construction comes from
 * UiNotificationContentControllerBase.
 */
using NorveVia.Kis.UI.CompromisedAccounts.Notifications.Service;
using NorveVia.Kis.UI.GamingMode.Service;
using NorveVia.Kis.UI.HypervisorSupport.HypervisorUnavailable.Service;
using NorveVia.Kis.UI.Ipm.IpmEndOfLicense.Service;
using NorveVia.Kis.UI.Ipm.IpmMessageBox.Service;
using NorveVia.Kis.UI.Ipm.IpmNews.Services;
using NorveVia.Kis.UI.Ipm.Marketplace.IpmMessageBox.Service;
using NorveVia.Kis.UI.Ipm.MidTerm.Service;
using NorveVia.Kis.UI.Ipm.UninstallSurvey.Service;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.RemoteControlDetection.NewApplicationDetected.Service;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Kis.UI.Services.UiNotifications
{
    /// <summary>
    /// Adds no members beyond its constructor, so this subclass only decides which handlers the
    /// base class holds and in what order it receives them.
    /// </summary>
    public class UiNotificationContentHandler : UiNotificationContentControllerBase
    {
        /// <summary>
        /// Takes nineteen parameters. Eighteen are registered as handlers, and
        /// revokedUiNotificationController is handed only to the base constructor, so it is neither
        /// registered nor guarded here.
        /// </summary>
        public UiNotificationContentHandler(
            IpmNewsContentHandler newsHandler,
            RegretPageContentHandler regretPageHandler,
            IpmEndOfLicenseHandler eolHandler,
            MidTermUpgradeNotificationHandler midTermUpgradeNotificationHandler,
            IpmMessageBoxHandler messageHandler,
            IpmProductPromotionMessageBoxHandler productPromotionHandler,
            GamingModeNotificationHandler gamingModeNotificationHandler,
            HypervisorUnavailableNotificationHandler hypervisorUnavailableNotificationHandler,
            CompromisedAccountsNotificationHandler compromisedAccountsNotificationHandler,
            IRevokedUiNotificationController revokedUiNotificationController,
            LicenseNotificationsDispatcher licenseNotificationsDispatcher,
            NewApplicationDetectedNotificationHandler newApplicationDetectedNotificationHandler,
            CryptojackingNotificationHandler cryptojackingNotificationHandler,
            LicenseParametersChangedHandler licenseParametersChangedHandler,
            LicenseActivatedFromInfraHandler licenseActivatedFromInfraHandler,
            ReservedLicenseActivationSuccessHandler reservedLicenseActivationSuccessHandler,
            ReservedLicenseNotActivatedHandler reservedLicenseNotActivatedHandler,
            ReservedLicenseActivationFailureHandler reservedLicenseActivationFailureHandler,
            ReservedLicenseCannotBeAutoActivatedHandler reservedLicenseCannotBeAutoActivatedHandler)
            : base(revokedUiNotificationController)
        {
            // AddHandler receives what Guard.EnsureArgumentIsNotNull returns. The calls run in the
            // written order, so the base class gets the handlers in exactly this sequence.
            AddHandler(Guard.EnsureArgumentIsNotNull(newsHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(regretPageHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(eolHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(midTermUpgradeNotificationHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(messageHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(productPromotionHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(gamingModeNotificationHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(hypervisorUnavailableNotificationHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(compromisedAccountsNotificationHandler));
            // The license dispatcher is registered here, between the compromised-accounts and
            // new-application handlers, not with the other license handlers further down. Moving
            // this line changes its place in the registration sequence.
            AddHandler(Guard.EnsureArgumentIsNotNull(licenseNotificationsDispatcher));
            AddHandler(Guard.EnsureArgumentIsNotNull(newApplicationDetectedNotificationHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(cryptojackingNotificationHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(licenseParametersChangedHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(licenseActivatedFromInfraHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(reservedLicenseActivationSuccessHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(reservedLicenseNotActivatedHandler));
            AddHandler(Guard.EnsureArgumentIsNotNull(reservedLicenseActivationFailureHandler));
            // This is the last registration. A new handler needs both a constructor parameter and
            // its own AddHandler call, because nothing registers constructor arguments on its own.
            AddHandler(Guard.EnsureArgumentIsNotNull(reservedLicenseCannotBeAutoActivatedHandler));
        }
    }
}
