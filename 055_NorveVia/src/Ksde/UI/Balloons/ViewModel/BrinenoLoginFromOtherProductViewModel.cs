/*
 * Balloon view model for BrinenoLoginFromOtherProductBalloonData that copies the payload's Login
 * into Email once, at construction.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Ksde.UI.Balloons;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class BrinenoLoginFromOtherProductViewModel : BalloonNotificationViewModel<BrinenoLoginFromOtherProductBalloonData>
    {
        public BrinenoLoginFromOtherProductViewModel(BalloonNotification balloonNotification)
            : base(balloonNotification)
        {
            Email = Data.Login;
        }

        public string Email { get; private set; }
    }
}
