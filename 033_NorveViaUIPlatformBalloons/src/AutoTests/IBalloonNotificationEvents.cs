namespace NorveVia.UI.Platform.Balloons.AutoTests
{
    using System;

    /// <summary>
    /// Balloon notification events 
    /// </summary>
    public interface IBalloonNotificationEvents
    {
        /// <summary>
        /// Subscribes to balloon arrived event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        void SubscribeToBalloonArrivedEvent(Action<object> handler);

        /// <summary>
        /// Unsubscribes from balloon arrived event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        void UnSubscribeFromBalloonArrivedEvent(Action<object> handler);
    }
}
