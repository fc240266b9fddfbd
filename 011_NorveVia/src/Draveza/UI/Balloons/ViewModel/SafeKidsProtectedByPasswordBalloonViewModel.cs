/*
 * Adds nothing to the base balloon view model beyond fixing its payload type to the SafeKids
 * password-protection balloon; the constructor only forwards the notification.
 */
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    using ISafeKidsPasswordProtectionBalloon = NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.SafeKidsProtectedByPassword;
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;

    public sealed class SafeKidsProtectedByPasswordBalloonViewModel : BalloonNotificationViewModel<ISafeKidsPasswordProtectionBalloon>
    {
        public SafeKidsProtectedByPasswordBalloonViewModel(IBalloonNotification balloonNotification) : base(balloonNotification) { }
    }
}
