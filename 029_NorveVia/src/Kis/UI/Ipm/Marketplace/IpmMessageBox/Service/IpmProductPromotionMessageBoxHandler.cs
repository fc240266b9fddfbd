using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Ipm.Marketplace.IpmMessageBox.Service
{
    /// <summary>
    /// Opens the marketplace product promotion message box for each incoming
    /// MarketplaceProductOfferMessageBox, with its IPM content where the notification carries one.
    /// </summary>
    public sealed class IpmProductPromotionMessageBoxHandler : UiNotificationContentHandler<MarketplaceProductOfferMessageBox>
    {
        private readonly ViewNavigator _viewNavigator;

        public IpmProductPromotionMessageBoxHandler(ViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _viewNavigator = viewNavigator;
        }

        protected override bool ProcessNotification(string tag, MarketplaceProductOfferMessageBox notification, IUnknownInterface ipmContent)
        {
            var content = ipmContent.TryGetIpmContentOfType<MarketplaceProductOfferMessageBox>();
            _viewNavigator.ShowIpmMessageBox(tag, notification, content?.Item2);
            return true;
        }
    }
}
