/*
 * Builds the view object for a notification in two steps. It asks the type selector for a view
 * type, then resolves that type from the Unity container. The container is given the notification
 * as an override, so views receive it through their constructor.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;


namespace NorveVia.Ksde.UI.Balloons
{
    public sealed class BalloonViewProvider
    {
        public BalloonViewProvider(
            IUnityContainer unityContainer,
            IBalloonTypeSelector balloonTypeSelector)
        {
            Guard.ArgumentIsNotNull(unityContainer);
            Guard.ArgumentIsNotNull(balloonTypeSelector);

            _unityContainer = unityContainer;
            _balloonTypeSelector = balloonTypeSelector;
        }


        public BalloonViewInfo GetBalloonView(BalloonNotification balloonNotification)
        {
            Guard.ArgumentIsNotNull(balloonNotification);

            var viewTypeOption = _balloonTypeSelector.TrySelectView(balloonNotification);

            // A notification without a mapped view throws ArgumentException instead of returning
            // null; callers must be ready for it.
            if (!viewTypeOption.HasValue)
                throw new System.ArgumentException($"Cannot find view for balloonNotification {balloonNotification.GetHashCode()}");

            BalloonTracer.TraceProcessingInformation(
                balloonNotification,
                "Selected view type {0}",
                viewTypeOption.Value.Name);

            // The DependencyOverride supplies this instance wherever a BalloonNotification
            // dependency is requested during the resolve, since the notification is not registered
            // in the container.
            var balloonView = _unityContainer.Resolve(
                viewTypeOption.Value,
                new DependencyOverride(typeof(BalloonNotification), balloonNotification));

            return new BalloonViewInfo(balloonView, viewTypeOption.Value);
        }

        private readonly IUnityContainer _unityContainer;

        private readonly IBalloonTypeSelector _balloonTypeSelector;
    }
}
