/*
 * Base view model for balloon windows. It checks that the notification payload is a T and exposes
 * it as typed Data together with the severity, so derived view models read Data without casting.
 */
using NorveVia.Ksde.UI.Balloons;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public class BalloonNotificationViewModel<T> : BaseViewModel
        where T : EkaStruct
    {
        protected BalloonNotificationViewModel(BalloonNotification balloonNotification)
        {
            Guard.ArgumentIsNotNull(balloonNotification);
            Guard.ArgumentIsNotNull(balloonNotification.Data);
            // Rejects a payload of another type before the cast below runs.
            Guard.ArgumentIsInstanceOfType<T>(balloonNotification.Data, $"balloonNotification.Data is {typeof(T).FullName}", "balloonNotification.Data");
            Data = (T) balloonNotification.Data;
            BalloonSeverity = balloonNotification.Severity;
        }

        public NotificationSeverity BalloonSeverity { get; private set; }

        protected T Data { get; private set; }
    }
}
