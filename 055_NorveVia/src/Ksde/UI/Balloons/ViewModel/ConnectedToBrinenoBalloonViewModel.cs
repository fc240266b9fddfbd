/*
 * Balloon view model for KsdeConnectedToBrinenoBalloon that copies the payload's Login into Login
 * once, at construction.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class ConnectedToBrinenoBalloonViewModel : BalloonNotificationViewModel<KsdeConnectedToBrinenoBalloon>
    {
        public ConnectedToBrinenoBalloonViewModel(BalloonNotification balloonNotification)
            : base(balloonNotification)
        {
            Login = Data.Login;
        }

        public string Login { get; }
    }
}
