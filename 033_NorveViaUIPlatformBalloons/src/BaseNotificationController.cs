/*
 * Abstract base that joins the window-controller contract with the two test-facing interfaces.
 * This lets the controller selector hand every one of these calls to whichever concrete controller
 * is active.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace NorveVia.UI.Platform.Balloons
{
    public abstract class BaseNotificationController : INotificationWindowController, AutoTests.IBalloonNotificationEvents, AutoTests.IBalloonHistory
    {
        public abstract bool ShowNotification(BalloonNotification notification);
        public abstract void SubscribeToBalloonArrivedEvent(Action<object> handler);
        public abstract void UnSubscribeFromBalloonArrivedEvent(Action<object> handler);
        public abstract IEnumerable<Window> GetBalloons();
        public abstract void ClearCollectedBalloons();
    }
}
