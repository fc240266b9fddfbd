/*
 * Yields a notification's window and, through out, the view info behind it.
 */
using System.Windows;

namespace NorveVia.UI.Platform.Balloons.Container
{
    public interface IBalloonWindowProvider
    {
        Window GetBalloonWindow(BalloonNotification notification, out BalloonViewInfo viewInfo);
    }
}
