using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;

    /// <summary>
    /// View model of the skipped-balloons pop-up: its view shows the balloon data.
    /// </summary>
    public sealed class BalloonsSkippedBalloonViewModel : BalloonNotificationViewModel<NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.BalloonsSkippedBalloon>
    {
        public BalloonsSkippedBalloonViewModel(IBalloonNotification balloonNotification) : base(balloonNotification)
        {
        }
    }
}
