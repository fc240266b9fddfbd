/*
 * Implements the same controller and test interfaces by forwarding each call to one of two
 * concrete controllers. The choice follows the balloons mode at the moment of the call. Each
 * controller is built from its factory on first use through Lazy, so a controller whose mode is
 * never selected is never created.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using NorveVia.UI.Core.Balloons;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Balloons.AutoTests;
using NorveVia.UI.Platform.Balloons.Toasts;


namespace NorveVia.UI.Platform.Balloons
{
    public sealed class NotificationControllerSelector : IBalloonNotificationEvents, INotificationWindowController, IBalloonHistory
    {
        private readonly IBalloonsModeProvider _balloonsModeProvider;

        private readonly Lazy<NotificationWindowController> _notificationWindowController;

        private readonly Lazy<WinAppNotificationToastController> _notificationToastController;

        public NotificationControllerSelector(
            IBalloonsModeProvider balloonsModeProvider,
            Func<NotificationWindowController> notificationWindowController,
            Func<WinAppNotificationToastController> notificationToastController)
        {
            _balloonsModeProvider = balloonsModeProvider;
            // Lazy in its default mode runs each factory at most once, even when first used from
            // several threads.
            _notificationWindowController = new Lazy<NotificationWindowController>(notificationWindowController);
            _notificationToastController = new Lazy<WinAppNotificationToastController>(notificationToastController);
        }

        /// <summary>
        /// The mode is read again on every call, so after a mode change later calls go to the other
        /// controller. A handler subscribed under one mode would then be unsubscribed from a
        /// different controller, and GetBalloons would read that controller's history. Any mode
        /// besides the two handled throws UnexpectedValueException.
        /// </summary>
        private BaseNotificationController GetNotificationController()
        {
            switch (_balloonsModeProvider.BalloonsMode)
            {
                case BalloonsMode.ShowBalloonsAsToasts:
                    return _notificationToastController.Value;
                case BalloonsMode.ShowBalloonsAsWindows:
                    return _notificationWindowController.Value;
                default:
                    throw new UnexpectedValueException(_balloonsModeProvider.BalloonsMode);
            }
        }

        public bool ShowNotification(BalloonNotification notification)
        {
            return GetNotificationController().ShowNotification(notification);
        }

        public void SubscribeToBalloonArrivedEvent(Action<object> handler)
        {
            GetNotificationController().SubscribeToBalloonArrivedEvent(handler);
        }

        public void UnSubscribeFromBalloonArrivedEvent(Action<object> handler)
        {
            GetNotificationController().UnSubscribeFromBalloonArrivedEvent(handler);
        }

        public IEnumerable<Window> GetBalloons()
        {
            return GetNotificationController().GetBalloons();
        }

        public void ClearCollectedBalloons()
        {
            GetNotificationController().ClearCollectedBalloons();
        }
    }
}
