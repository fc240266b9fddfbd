using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed partial class AdviceFeedTileViewModel
    {
        private sealed partial class SpecialNotificationsComparer
        {
            private static bool IsProtectionScore(Notification notification)
            {
                return notification.NotificationId.IsProtectionScoreNotification();
            }
        }
    }
}
