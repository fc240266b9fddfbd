/*
 * Gives a file shredder balloon a typed view model; it adds no members and relies on the base
 * class for the balloon data.
 */
using NorveVia.Platform.NativeInterop.Eka.Pure.Balloons;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public class FileshredderBalloonViewModel : BalloonNotificationViewModel<FileshredderBalloon>
    {
        public FileshredderBalloonViewModel(BalloonNotification balloonNotification)
            : base(balloonNotification)
        {
        }
    }
}
