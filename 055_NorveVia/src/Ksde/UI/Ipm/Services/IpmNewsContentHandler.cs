/*
 * Handles news notifications by opening auto-open items through the view launcher and turning away
 * every other item.
 */
#nullable enable
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.Ipm.Services
{
    public sealed class IpmNewsContentHandler : UiNotificationContentHandler<GenericNewsItem>
    {
        private readonly ViewLauncher _viewLauncher;

        public IpmNewsContentHandler(ViewLauncher viewLauncher)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            _viewLauncher = viewLauncher;
        }

        protected override bool ProcessNotification(
            string tag,
            GenericNewsItem notification,
            IUnknownInterface? ipmContent)
        {
            // Items without AutoOpen are logged as a warning and reported as not processed by
            // returning false; only auto-open items reach the view launcher, after which true is
            // returned.
            if (!notification.AutoOpen)
            {
                Trace.TraceWarning("Should not show non-autoOpen news");
                return false;
            }

            _viewLauncher.ShowAutoOpenNewsItem(notification);
            return true;
        }
    }
}
