using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;

    /// <summary>
    /// View model of the Zalsalio integration pop-up: its view shows the balloon data.
    /// </summary>
    public sealed class ZalsalioIntegrationBalloonViewModel : BalloonNotificationViewModel<NorveVia.Platform.NativeInterop.Eka.Pure.Balloons.ZalsalioIntegrationBalloon>
    {
        public ZalsalioIntegrationBalloonViewModel(IBalloonNotification balloonNotification) : base(balloonNotification)
        {
        }
    }
}
