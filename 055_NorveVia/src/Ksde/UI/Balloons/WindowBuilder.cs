/*
 * Creates a new BalloonWindow on every call, nothing cached. It passes the view info, both
 * placement services and the view model, and sets the view model as DataContext so the window's
 * bindings resolve against it.
 */
using System.Windows;
using NorveVia.Ksde.UI.Balloons.View;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Balloons
{
    public class WindowBuilder : IWindowBuilder
    {
        private readonly NotificationPositionService _notificationPositionService;
        private readonly PopupWindowPlacementService _popupWindowPlacementService;

        public WindowBuilder(
            NotificationPositionService notificationPositionService,
            PopupWindowPlacementService popupWindowPlacementService)
        {
            _notificationPositionService = Guard.EnsureArgumentIsNotNull(notificationPositionService);
            _popupWindowPlacementService = Guard.EnsureArgumentIsNotNull(popupWindowPlacementService);
        }

        public Window GetBalloonWindow(BalloonViewModel balloonViewModel, BalloonViewInfo balloonView)
        {
            var window = new BalloonWindow(balloonView, _notificationPositionService, _popupWindowPlacementService, balloonViewModel)
            {
                DataContext = balloonViewModel
            };

            return window;
        }
    }
}
