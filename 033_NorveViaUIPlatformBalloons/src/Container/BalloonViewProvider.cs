/*
 * Turns a balloon notification into a view instance: the selector picks the view type, then the
 * Unity container builds that type with the notification supplied as its BalloonNotification
 * dependency, and both are returned as a BalloonViewInfo.
 */
namespace NorveVia.UI.Platform.Balloons.Container
{
    using System;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;

    /// <summary>
    /// Provide balloon container.
    /// </summary>
    public sealed class BalloonViewProvider
    {
        private readonly IUnityContainer _container;
        private readonly IBalloonTypeSelector _selector;

        /// <summary>
        /// Initializes a new instance of the <see cref="BalloonViewProvider"/> class.
        /// </summary>
        /// <param name="container">Unity container.</param>
        /// <param name="selector">Balloon type selector.</param>
        public BalloonViewProvider(IUnityContainer container, IBalloonTypeSelector selector)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            Guard.ArgumentIsNotNull(selector, nameof(selector));
            this._container = container;
            this._selector = selector;
        }

        /// <summary>
        /// Create balloon contaier using Unity DI.
        /// </summary>
        /// <param name="notification">Balloon notification.</param>
        /// <returns>Instance of balloon container.</returns>
        public BalloonViewInfo GetBalloonView(BalloonNotification notification)
        {
            Guard.ArgumentIsNotNull(notification, nameof(notification));

            // The selector decides which view class fits this notification and may find none.
            Option<Type> balloonType = this._selector.TrySelectView(notification);

            // Having no matching view is an error here, not a silent skip, so callers must catch
            // ArgumentException if a notification can lack a view.
            if (!balloonType.HasValue)
            {
                throw new ArgumentException(string.Format("Cannot find view for notification {0}", notification.GetHashCode()));
            }

            BalloonTracer.TraceProcessingInformation(notification, "Selected view type {0}", balloonType.Value.Name);

            // The override makes any constructor parameter of type BalloonNotification receive
            // this exact notification instead of one resolved from the container.
            object instance = this._container.Resolve(
                balloonType.Value,
                new DependencyOverride(typeof(BalloonNotification), notification));

            // The chosen type is kept beside the instance, so callers know the concrete view class
            // without inspecting the object.
            return new BalloonViewInfo(instance, balloonType.Value);
        }
    }
}
