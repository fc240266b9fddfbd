/*
 * Event data describing one toast attempt: the source notification, its built toast data and the
 * controller. The notification and data must not be null; the controller may be null, as when
 * showing the toast threw.
 */
namespace NorveVia.Ksde.UI.Toasts
{
    using System;
    using Balloons;
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Toasts;

    public sealed class ShowToastEventArgs : EventArgs
    {
        public ShowToastEventArgs(BalloonNotification balloonNotification, Win10ToastData toastData, IToastController? toastController)
        {
            Guard.ArgumentIsNotNull(balloonNotification);
            Guard.ArgumentIsNotNull(toastData);

            BalloonNotification = balloonNotification;
            ToastData = toastData;
            ToastController = toastController;
        }

        public BalloonNotification BalloonNotification { get; }

        public Win10ToastData ToastData { get; }

        public IToastController? ToastController { get; }
    }
}
