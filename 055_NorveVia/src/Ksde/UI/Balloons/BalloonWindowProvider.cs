/*
 * Assembles the finished balloon window from its view and view model, which both receive the same
 * notification. It also hands back the view info so the caller knows which view was chosen.
 */
using System.Windows;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;


namespace NorveVia.Ksde.UI.Balloons
{
    public sealed class BalloonWindowProvider
    {
        public BalloonWindowProvider(
            IUnityContainer container,
            IWindowBuilder windowBuilder,
            BalloonViewProvider balloonViewProvider,
            IUiEventController uiEventController)
        {
            Guard.ArgumentIsNotNull(container);
            Guard.ArgumentIsNotNull(windowBuilder);
            Guard.ArgumentIsNotNull(balloonViewProvider);
            Guard.ArgumentIsNotNull(uiEventController);

            _container = container;
            _windowBuilder = windowBuilder;
            _balloonViewProvider = balloonViewProvider;
            _uiEventController = uiEventController;
        }


        public Window GetBalloonWindow(
            BalloonNotification balloonNotification,
            out BalloonViewInfo viewInfo)
        {
            Guard.ArgumentIsNotNull(balloonNotification);

            // Runs first, so an unmapped notification throws before a view model or window is
            // created and viewInfo is never assigned.
            viewInfo = _balloonViewProvider.GetBalloonView(balloonNotification);

            // The same override technique the view provider uses gives BalloonViewModel this
            // notification, so the view and its model share one instance.
            var balloonViewModel = _container.Resolve<BalloonViewModel>(
                new DependencyOverride(typeof(BalloonNotification), balloonNotification));

            var window = _windowBuilder.GetBalloonWindow(balloonViewModel, viewInfo);

            // Binding happens after the window is built, so it sees the finished window before the
            // caller does.
            _uiEventController.BindToWindow(window);

            return window;
        }


        private readonly BalloonViewProvider _balloonViewProvider;

        private readonly IUnityContainer _container;

        private readonly IWindowBuilder _windowBuilder;

        private readonly IUiEventController _uiEventController;
    }
}
