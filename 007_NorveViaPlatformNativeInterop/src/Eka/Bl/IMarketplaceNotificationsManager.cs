using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Provides marketplace notifications support.
    /// </summary>
    [Interface(Id = 391363781)]
    public interface IMarketplaceNotificationsManager : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Checks if offer notification can be shown withour spam protection.
        /// </summary>
        /// <param name="offerId">Id of marketplace offer.</param>
        /// <param name="isAllowed">Spam-protect check result</param>
        /// <returns>true on success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsNotificationAllowedByLicense(string offerId, ref bool isAllowed);

        /// <summary>
        /// Marks notification as an ignored to prevent future displaying.
        /// </summary>
        /// <param name="offerId">String id of marketplace offer.</param>
        /// <param name="notificationContentId">String id of notification content.</param>
        /// <returns>true on success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool NeverShowAgain(string offerId, string notificationContentId);

        /// <summary>
        /// Marks notification as irrelevant to prevent future displaying.
        /// </summary>
        /// <param name="offerId">String id of marketplace offer.</param>
        /// <param name="notificationContentId">String id of notification content.</param>
        /// <returns>true on success, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool MarkAsNotRelevant(string offerId, string notificationContentId);
    }
}
