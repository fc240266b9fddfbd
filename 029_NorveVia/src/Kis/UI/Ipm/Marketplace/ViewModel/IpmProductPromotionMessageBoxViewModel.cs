using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Ipm.Common.Services.Factories.Interfaces;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Ipm.Common.ViewModel;
using Size = System.Drawing.Size;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
    /// <summary>
    /// View model of the marketplace product promotion message box: hosts the page of the offer's
    /// message-box settings with the promotion message box's command provider (IpmViewLauncher
    /// releases the offer's IPM content when the window closes).
    /// </summary>
    public sealed class IpmProductPromotionMessageBoxViewModel : BrowserWindowViewModel
    {
        public IpmProductPromotionMessageBoxViewModel(
            MarketplaceProductOfferMessageBox notification,
            ActiveLicenseStateProvider licenseStateProvider,
            BrowserControlOptionsFactory browserOptionsFactory,
            PurchaseScenarioHolder purchaseScenarioHolder,
            IKisIpmCommandProvidersFactory ipmCommandProvidersFactory)
        {
            Guard.ArgumentIsNotNull(notification);
            Guard.ArgumentIsNotNull(notification.Settings);
            Guard.ArgumentIsNotNull(notification.Settings.ContentUri);
            Guard.ArgumentIsNotNull(licenseStateProvider);
            Guard.ArgumentIsNotNull(browserOptionsFactory);
            Guard.ArgumentIsNotNull(purchaseScenarioHolder);
            Guard.ArgumentIsNotNull(ipmCommandProvidersFactory);

            // The scenario's tracking id is the one the command provider is created with.
            var scenario = purchaseScenarioHolder
                .CreateScenario(nameof(MarketplaceProductOfferMessageBox))
                .AddIpmContent<MarketplaceProductOfferMessageBox>(notification.ContentId)
                .InitializeCustomTracking();
            var commandProvider = ipmCommandProvidersFactory.CreateProductPromotionMessageBoxProvider(
                notification, scenario.CustomTrackingId.GetValueOrDefault(), licenseStateProvider.UcpAccountProfileInfo);
            commandProvider.PurchaseScenario = scenario;

            Tracer.TraceInformation($"IPM promo offer ContentUri: {notification.Settings.ContentUri}, content id {notification.ContentId}");
            BrowserOptions = browserOptionsFactory.CreateBrowserControlOptions(commandProvider);
            UrlProvider = new ContentProvider(notification.Settings.ContentUri);
            ClientSize = new Size { Width = (int)notification.Settings.Width, Height = (int)notification.Settings.Height };
        }
    }
}
