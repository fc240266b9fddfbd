/*
 * Drives navigation in the shell's main window. Nearly every member opens one page or window and
 * returns a Task the caller can await, and many take the purchase scenario that the page is opened
 * under. ShowKesKsnAgreementOnStartup is the only member that returns void. A back-navigation flag
 * with its own change event lets callers update a back control without polling.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    public interface IShellMainWindowNavigationController
    {
        /// <summary>
        /// Reread this after IsNavigationBackEnabledChanged fires, because the event is a plain
        /// EventHandler and does not carry the new value.
        /// </summary>
        bool IsNavigationBackEnabled { get; }
        event EventHandler IsNavigationBackEnabledChanged;

        Task ShowDashboard();
        /// <summary>
        /// This overload lets the caller choose a ShowViewMode; the parameterless overload does not
        /// say which mode it uses.
        /// </summary>
        Task ShowDashboard(ShowViewMode showMode);
        /// <summary>
        /// Opens the KSN agreement at start for an approval still needed; runs at once, waiting for no stage.
        /// </summary>
        void ShowKesKsnAgreementOnStartup(KsnApprovalState ksnApprovalState);
        Task ShowSettingsPage();
        Task ShowProtection();
        Task ShowScan(PurchaseScenario scenario);
        Task ShowUpdater(PurchaseScenario scenario);
        Task ShowAccountPage(PurchaseScenario scenario);
        Task ShowSupport();
        Task ShowLicenseAdditionalInfo();
        Task ShowBetaFeedbackWindow();
        Task ShowSettings(SettingsTabId settingsTab);
        Task ShowDeviceProtectionSettingsCatalogPage();
        Task ShowPerformanceSettingsPage();
        Task ShowSearch();
        Task ShowRaVpn();
        /// <summary>
        /// The promo or account page: the navigator's account page, which takes the purchase scenario.
        /// </summary>
        Task ShowExtendProtectionPromoOrAccountPage(PurchaseScenario scenario);
        Task ShowPrivacyProtection(PurchaseScenario scenario);
        /// <summary>
        /// This overload adds a boolean for the promo named in its parameter; the one-argument form
        /// leaves that choice to the implementation.
        /// </summary>
        Task ShowPrivacyProtection(PurchaseScenario scenario, bool showZalsalioPromo);
        Task ShowPerformanceTools(PurchaseScenario scenario);
        Task ShowSmartHome(PurchaseScenario scenario);
        Task ShowNewsList(PurchaseScenario scenario);
        /// <summary>
        /// The context dictionary defaults to null, so callers with no navigation context can omit
        /// it.
        /// </summary>
        Task ShowMarketplace(IDictionary<string, object> navigationContextParameters = null);
        Task ShowPremiumServices();
        Task ShowStatisticsPage();
    }
}
