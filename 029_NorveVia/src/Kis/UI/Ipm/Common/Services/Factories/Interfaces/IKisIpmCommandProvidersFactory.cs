/*
 * Declares a factory that builds a command provider for each kind of Ipm content. Each method
 * takes that content's notification, or the service it drives, plus whatever its commands need,
 * such as an account profile, a purchase scenario or an item name.
 */
using NorveVia.Kis.UI.Browser.Service;
using NorveVia.Kis.UI.Ipm.IpmEndOfLicense.Service;
using NorveVia.Kis.UI.Ipm.Marketplace.IpmMessageBox.Service;
using NorveVia.Kis.UI.Ipm.UninstallSurvey.Service;
using NorveVia.Kis.UI.SellScreen.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using System;
using NorveVia.Kis.UI.Ipm.Common.Services.Providers;

namespace NorveVia.Kis.UI.Ipm.Common.Services.Factories.Interfaces
{
    public interface IKisIpmCommandProvidersFactory
    {
        /// <summary>
        /// Unlike the other creators, this one also takes a tracking id alongside the notification.
        /// </summary>
        IpmProductPromotionMessageBoxProvider CreateProductPromotionMessageBoxProvider(
            MarketplaceProductOfferMessageBox notification,
            Guid trackingId,
            UcpAccountProfileInfo ucpAccountProfileInfo);

        /// <summary>
        /// This returns the base provider type, while the other creators return concrete provider
        /// types.
        /// </summary>
        KisIpmBaseCommandProvider CreateCommandProvider(
            MessageBoxNotification notification,
            UcpAccountProfileInfo ucpAccountProfileInfo,
            PurchaseScenario purchaseScenario,
            string itemName);

        IpmEndOfLicenseCommandProvider CreateEndOfLicenseCommandProvider(
            EndOfLicenseNotification notification,
            PurchaseScenario scenario);

        /// <summary>
        /// The sell screen provider is built from a service and a controller rather than from a
        /// notification.
        /// </summary>
        SellScreenIpmCommandProvider CreateSellScreenCommandProvider(SellScreenService sellScreenService, ISellScreenController sellScreenController);

        UninstallSurveyCommandProvider CreateUninstallSurveyCommandProvider(string itemName);

        IpmPromoCommandProvider CreatePromoCommandProvider(string itemName);
    }
}
