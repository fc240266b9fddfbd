/*
 * Shows a balloon notification together with its IPM content object and returns a bool result of
 * the attempt.
 */
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Ksde.UI.Balloons
{
    public interface INotificationWindowController
    {
        bool ShowNotification(
            BalloonNotification balloonNotification,
            IUnknownInterface ipmContent);
    }
}
