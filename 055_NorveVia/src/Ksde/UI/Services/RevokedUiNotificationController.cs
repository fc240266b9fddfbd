/*
 * Revocation controller built on the notification queue event subscription that reports no
 * notification tag as revoked.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Shared.Ipm;

namespace NorveVia.Ksde.UI.Services
{
    public class RevokedUiNotificationController : RevokedUiNotificationControllerBase
    {
        public RevokedUiNotificationController(UINotificationQueueEventsSubscription subscription)
            : base(subscription)
        {
        }

        /// <summary>
        /// Returns false for every tag, whatever its value.
        /// </summary>
        public override bool IsNotificationRevoked(string tag) => false;
    }
}
