/*
 * Builds the view object for a balloon notification. It asks the type selector for a view type,
 * then has the container create an instance of that type, and returns the instance together with
 * the selected type.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.UI.Platform.Balloons.Container
{
    public sealed class BalloonViewProvider
    {
        public BalloonViewProvider(IUnityContainer container, IBalloonTypeSelector selector)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            Guard.ArgumentIsNotNull(selector, nameof(selector));

            _container = container;
            _selector = selector;
        }

        public BalloonViewInfo GetBalloonView(BalloonNotification notification)
        {
            Guard.ArgumentIsNotNull(notification, nameof(notification));
            // An empty Option means no view matches; that case throws rather than returning null,
            // and the message carries only the notification's hash code.
            var viewType = _selector.TrySelectView(notification);
            if (!viewType.HasValue)
                throw new ArgumentException($"Cannot find view for notification {notification.GetHashCode()}");

            BalloonTracer.TraceProcessingInformation(notification, "Selected view type {0}", viewType.Value.Name);

            // During resolution, any dependency of type BalloonNotification receives this exact
            // notification instead of one resolved from the container.
            var overrides = new ResolverOverride[]
                            {
                                new DependencyOverride(typeof (BalloonNotification), notification)
                            };

            var result = _container.Resolve(viewType.Value, overrides);

            // Stores the selected type, not result.GetType(), so a subclass instance is still
            // reported under the requested type.
            return new BalloonViewInfo(result, viewType.Value);
        }

        private readonly IUnityContainer _container;
        private readonly IBalloonTypeSelector _selector;
    }
}
