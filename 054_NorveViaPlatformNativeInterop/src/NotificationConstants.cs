/*
 * Holds one notification id in a public, reassignable static field.
 */
namespace NorveVia.Platform.NativeInterop
{
    public class NotificationConstants
    {
        public static uint VpnConnectionUnavailableNotificationId = 0x300CC;
    }
}
