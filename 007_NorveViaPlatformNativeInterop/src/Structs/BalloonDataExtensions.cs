/*
 * Extension methods that pass a notification id, given directly or read from a BalloonData,
 * through Cv.UnwrapId; the BalloonData overload forwards its NotificationId to the uint overload.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace NorveVia.Platform.NativeInterop.Structs
{
    public static class BalloonDataExtensions
    {
        public static uint UnwrapNotificationId(this uint notificationId)
        {
            uint result;
            unsafe
            {
                result = NorveVia.UI.Framework.Eka.Cv.UnwrapId(notificationId);
            }

            return result;
        }

        public static uint UnwrapNotificationId(this NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonData balloonData)
        {
            return BalloonDataExtensions.UnwrapNotificationId(balloonData.NotificationId);
        }
    }
}
