/*
 * Balloon view model that only validates the payload type through the base class and adds no
 * properties or commands.
 */
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class InternetTrafficSuspendedBalloonViewModel : BalloonNotificationViewModel<InternetTrafficSuspendedEventData>
    {
        public InternetTrafficSuspendedBalloonViewModel(BalloonNotification balloonNotification)
            : base(balloonNotification)
        {
        }
    }
}
