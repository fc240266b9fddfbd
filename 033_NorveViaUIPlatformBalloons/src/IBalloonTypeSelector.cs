namespace NorveVia.UI.Platform.Balloons
{
    using System;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Balloon type selector.
    /// </summary>
    public interface IBalloonTypeSelector
    {
        /// <summary>
        /// Try select view.
        /// </summary>
        /// <param name="notification">Ballon notification.</param>
        /// <returns>View type.</returns>
        Option<Type> TrySelectView(BalloonNotification notification);
    }

    /// <summary>
    /// Balloon type selector.
    /// </summary>
    public interface IBalloonViewMapping
    {
        /// <summary>
        /// Try select Task Balloon view.
        /// </summary>
        /// <param name="notification">Ballon notification.</param>
        /// <returns>Task Balloon view type.</returns>
        Option<Type> TrySelectTaskBalloonView(BalloonNotification notification);

        /// <summary>
        /// Try select Product State Balloon view.
        /// </summary>
        /// <param name="notification">Balloon notification.</param>
        /// <returns>Product State Balloon view type.</returns>
        Option<Type> TrySelectProductStateView(BalloonNotification notification);
    }
}
