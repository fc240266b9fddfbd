using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Ipm.IpmNews.Services
{
    /// <summary>
    /// Opens a news item that comes as a UI notification; only auto-open items are shown.
    /// </summary>
    public sealed class IpmNewsContentHandler : UiNotificationContentHandler<GenericNewsItem>
    {
        private readonly ViewNavigator _viewNavigator;

        public IpmNewsContentHandler(ViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _viewNavigator = viewNavigator;
        }

        protected override bool ProcessNotification(string tag, GenericNewsItem notification, IUnknownInterface ipmContent)
        {
            if (!notification.AutoOpen)
            {
                Trace.TraceWarning("Should not show non-autoOpen news");
                return false;
            }

            _viewNavigator.ShowNewsItem(notification, EmptyPurchaseScenario.Instance, autoOpen: true);
            return true;
        }
    }
}
