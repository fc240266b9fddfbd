using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;

    /// <summary>
    /// View model of the adaptation-failed pop-up: its view shows the balloon data.
    /// </summary>
    public sealed class AdaptationFailedBalloonViewModel : BalloonNotificationViewModel<NorveVia.Platform.NativeInterop.Eka.Bl.AdaptationFailedBalloon>
    {
        public AdaptationFailedBalloonViewModel(IBalloonNotification balloonNotification) : base(balloonNotification)
        {
        }
    }
}
