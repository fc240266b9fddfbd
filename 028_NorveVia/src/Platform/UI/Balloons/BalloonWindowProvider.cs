/*
 * Builds the window for a balloon notification. The view model is resolved from the Unity
 * container with this notification injected as an override. The view info is chosen by
 * BalloonViewProvider. Both are passed, together with the popup placement service, into a new
 * BalloonWindow. The window is bound to the UI event controller before it is returned, and the
 * chosen view info also goes back to the caller through an out parameter.
 */
namespace NorveVia.Platform.UI.Balloons
{
    using System.Windows;
    using NorveVia.Kis.UI.Balloons.View;
    using NorveVia.Kis.UI.Balloons.ViewModel;
    using NorveVia.Kis.UI.NativeServices;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.UI.Core.Services.Statistics;
    using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Balloons;
    using NorveVia.UI.Platform.Balloons.Container;

    /// <summary>
    /// Creates and initializes views depending on <see cref="BalloonNotification"/> instance.
    /// </summary>
    public sealed class BalloonWindowProvider : IBalloonWindowProvider
    {
        private readonly BalloonViewProvider _balloonViewProvider;
        private readonly IUnityContainer _container;
        private readonly IUiEventController _uiEventController;
        private readonly PopupWindowPlacementService _popupWindowPlacementService;

        public BalloonWindowProvider(
            IUnityContainer container, IUiEventController uiEventController, PopupWindowPlacementService popupWindowPlacementService,
            BalloonViewProvider balloonViewProvider)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            Guard.ArgumentIsNotNull(balloonViewProvider, nameof(balloonViewProvider));
            Guard.ArgumentIsNotNull(uiEventController, nameof(uiEventController));
            Guard.ArgumentIsNotNull(popupWindowPlacementService, nameof(popupWindowPlacementService));

            this._container = container;
            this._balloonViewProvider = balloonViewProvider;
            this._uiEventController = uiEventController;
            this._popupWindowPlacementService = popupWindowPlacementService;
        }

        /// <summary>
        /// A new window and a new view model are created on every call. A null notification is
        /// rejected before anything is resolved.
        /// </summary>
        public Window GetBalloonWindow(BalloonNotification notification, out BalloonViewInfo viewInfo) 
        {
            Guard.ArgumentIsNotNull(notification, nameof(notification));

            // The DependencyOverride makes the container pass this notification instance to the
            // view model's BalloonNotification dependency instead of any registered one.
            var viewModel = this._container.Resolve<BalloonViewModel>(new DependencyOverride<BalloonNotification>(notification));
            viewInfo = this._balloonViewProvider.GetBalloonView(notification);

            var window = new BalloonWindow(viewModel, viewInfo, _popupWindowPlacementService);

            // Binding happens before the window is returned, so the caller never holds an unbound
            // window.
            this._uiEventController.BindToWindow(window);
            return window;
        }
    }
}
