using System;
using System.Linq;
using NorveVia.Kis.UI.Browser.Service;
using NorveVia.Kis.UI.Ipm.Common.Services.Factories.Interfaces;
using NorveVia.Kis.UI.Ipm.Common.Services.Providers;
using NorveVia.Kis.UI.Ipm.IpmEndOfLicense.Service;
using NorveVia.Kis.UI.Ipm.Marketplace.IpmMessageBox.Service;
using NorveVia.Kis.UI.Ipm.UninstallSurvey.Service;
using NorveVia.Kis.UI.SellScreen.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.Ipm.Common.Services.Factories
{
    /// <summary>
    /// Builds the IPM command providers through the container; the arguments each method takes are
    /// handed to the provider's constructor by parameter name or set on the built provider.
    /// </summary>
    public sealed class KisIpmCommandProvidersFactory : IKisIpmCommandProvidersFactory
    {
        private readonly IUnityContainer _container;

        public KisIpmCommandProvidersFactory(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container);
        }

        public IpmProductPromotionMessageBoxProvider CreateProductPromotionMessageBoxProvider(
            MarketplaceProductOfferMessageBox notification,
            Guid trackingId,
            UcpAccountProfileInfo ucpAccountProfileInfo)
        {
            Guard.ArgumentIsNotNull(notification);

            var provider = _container.Resolve<IpmProductPromotionMessageBoxProvider>();
            provider.ContentId = notification.ContentId;
            provider.PromoContentId = notification.PromoContentId;
            return provider;
        }

        public KisIpmBaseCommandProvider CreateCommandProvider(
            MessageBoxNotification notification,
            UcpAccountProfileInfo ucpAccountProfileInfo,
            PurchaseScenario purchaseScenario,
            string itemName)
        {
            Guard.ArgumentIsNotNull(notification);
            Guard.ArgumentIsNotNullOrWhiteSpace(itemName);

            var provider = _container.Resolve<KisIpmBaseCommandProvider>(new ParameterOverride("itemName", itemName));
            provider.ContentId = notification.ContentId;
            provider.PurchaseScenario = Guard.EnsureArgumentIsNotNull(purchaseScenario);
            return provider;
        }

        public IpmEndOfLicenseCommandProvider CreateEndOfLicenseCommandProvider(
            EndOfLicenseNotification notification,
            PurchaseScenario scenario)
        {
            Guard.ArgumentIsNotNull(notification);

            var provider = _container.Resolve<IpmEndOfLicenseCommandProvider>(
                new ParameterOverride("formType", notification.PageType),
                new ParameterOverride("features", notification.Features.ToList()));
            provider.PurchaseScenario = Guard.EnsureArgumentIsNotNull(scenario);
            return provider;
        }

        public SellScreenIpmCommandProvider CreateSellScreenCommandProvider(SellScreenService sellScreenService, ISellScreenController sellScreenController)
        {
            return _container.Resolve<SellScreenIpmCommandProvider>(
                new DependencyOverride<SellScreenService>(Guard.EnsureArgumentIsNotNull(sellScreenService)),
                new DependencyOverride<ISellScreenController>(Guard.EnsureArgumentIsNotNull(sellScreenController)));
        }

        public UninstallSurveyCommandProvider CreateUninstallSurveyCommandProvider(string itemName)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(itemName);

            return _container.Resolve<UninstallSurveyCommandProvider>(new ParameterOverride("itemName", itemName));
        }

        public IpmPromoCommandProvider CreatePromoCommandProvider(string itemName)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(itemName);

            return _container.Resolve<IpmPromoCommandProvider>(new ParameterOverride("itemName", itemName));
        }
    }
}
