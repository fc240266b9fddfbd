using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Amsi.Services;
using NorveVia.Kis.UI.FileAntiVirus.Services;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.MailAntiVirus.Services;
using NorveVia.Kis.UI.PatchManagement.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.VirtualKeyboard;
using NorveVia.Kis.UI.AntiBanner.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.PremiumServices.IdentityShield.Services.Interfaces;
using NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service;
using NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner;
using NorveVia.Kis.UI.PrivacyProtection.Service;
using NorveVia.Kis.UI.PrivacyProtection.Webcam.Service;
using NorveVia.Kis.UI.RemoteControlDetection.Services;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.Services.Agreements;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.RemoteControlDetection;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.UI.Platform.Services.Support;
using NorveVia.UI.Platform.Services.ViewNavigation;
using IContent = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// The news and marketplace requests, handed to the IPM launcher (held lazily and assigned in
    /// ViewNavigator.cs like the others).
    /// </summary>
    public sealed partial class ViewNavigator : IIpmViewNavigator
    {
        private readonly Lazy<IIpmViewLauncher> _ipmViewLauncher;

        // News and marketplace

        public void ShowNewsList(PurchaseScenario scenario) => _ipmViewLauncher.Value.ShowNewsList(scenario);

        public override void ShowNewsItem(GenericNewsItem news, PurchaseScenario scenario, bool autoOpen = false) =>
            _ipmViewLauncher.Value.ShowNewsItem(news, scenario, autoOpen);

        public void ShowNewsItem(GenericNewsItem news) => ShowNewsItem(news, EmptyPurchaseScenario.Instance);

        public void ShowNewsNotLoadedErrorPage(WebConnection abortReason, GenericNewsItem newsItem) =>
            _ipmViewLauncher.Value.ShowNewsNotLoadedErrorPage(abortReason, newsItem);

        public void ShowMarketplace(IDictionary<string, object> navigationContextParameters = null, bool showDetailsNotification = false) =>
            _ipmViewLauncher.Value.ShowMarketplace(navigationContextParameters, showDetailsNotification);

        public void ShowMarketplace(string bundleContentId) => _ipmViewLauncher.Value.ShowMarketplace(bundleContentId);

        public void ShowMarketplaceOfferItem(ProductOfferDetailsParameters offerDetailsParameters) =>
            _ipmViewLauncher.Value.ShowMarketplaceOfferItem(offerDetailsParameters);

        public void ShowIpmMessageBox(string tag, MessageBoxNotification notification, IContent contentHolder = null) =>
            _ipmViewLauncher.Value.ShowIpmMessageBox(tag, notification, contentHolder);

        public void ShowIpmMessageBox(string tag, MarketplaceProductOfferMessageBox notification, IContent contentHolder = null) =>
            _ipmViewLauncher.Value.ShowIpmMessageBox(tag, notification, contentHolder);

        public void ShowMidTermUpgradeNotification(MidTermUpgrade notification, IContent contentHolder) =>
            _ipmViewLauncher.Value.ShowMidTermUpgradeNotification(notification, contentHolder);

        public void ShowIpmEndOfLicensePage(EndOfLicenseNotification notification, IContent contentHolder = null) =>
            _ipmViewLauncher.Value.ShowIpmEndOfLicensePage(notification, contentHolder);
    }
}
