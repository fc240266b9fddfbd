namespace NorveVia.UI.Platform.Balloons.Container
{
    using System.Windows;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Interface for create interface for WindowProvider.
    /// </summary>
    public interface IBalloonWindowProvider
    {
        /// <summary>
        /// Create JetBallonWindow and BallonInfo.
        /// </summary>
        /// <param name="notification">Notification instance.</param>
        /// <param name="viewInfo">View info.</param>
        /// <returns>BallonInfo.</returns>
        Window GetBalloonWindow(BalloonNotification notification, out BalloonViewInfo viewInfo);
    }
}
