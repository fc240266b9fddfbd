/*
 * View model for a balloon about a login from another product; it only exposes the login name
 * taken from the notification data.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.BrinenoLoginBalloon;

public class BrinenoLoginFromOtherProductBalloonViewModel : BalloonNotificationViewModel<BrinenoLoginFromOtherProductBalloonData>
{
    public BrinenoLoginFromOtherProductBalloonViewModel(BalloonNotification balloonNotification)
        : base(balloonNotification)
    {
    }

    public string Login => Data.Login;
}
