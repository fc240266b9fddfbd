/*
 * Keeps a popup window below a notification area whose height comes from
 * NotificationPositionService. The constructor seeds OffsetTop from the current height. Between
 * Loaded and Unloaded, a handler follows height changes and moves the window down.
 */
using System;
using System.Windows;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Visuals
{
    public class PopupWindow : NorveVia.UI.Core.Visuals.Controls.PopupWindow.PopupWindow
    {
        private readonly NotificationPositionService _notificationPositionService;

        /// <summary>
        /// Initializes a new instance of <see cref="PopupWindow"/> class
        /// </summary>
        public PopupWindow(
            NotificationPositionService notificationPositionService,
            PopupWindowPlacementService popupWindowPlacementService,
            PopupWindowKind popupWindowKind)
            : base(
                  popupWindowPlacementService,
                  popupWindowKind)
        {
            _notificationPositionService = Guard.EnsureArgumentIsNotNull(notificationPositionService);

            OffsetTop = _notificationPositionService.ForeignNotificationHeight;
            // The handler is attached on each Loaded and detached on each Unloaded, so the service
            // holds a delegate to this window only while it is shown.
            Loaded += (sender, args) =>
            {
                _notificationPositionService.ForeignNotificationHeightChanged += OnForeignNotificationHeightChanged;
            };
            Unloaded += (sender, args) =>
            {
                _notificationPositionService.ForeignNotificationHeightChanged -= OnForeignNotificationHeightChanged;
            };
        }

        private void OnForeignNotificationHeightChanged(object sender, EventArgs eventArgs)
        {
            // The offset only grows. If OffsetTop is 40 and the height becomes 60, the offset
            // becomes 60 and placement runs again. If the height later drops to 20, OffsetTop
            // stays 60 and the window does not move back up.
            if (OffsetTop < _notificationPositionService.ForeignNotificationHeight)
            {
                OffsetTop = _notificationPositionService.ForeignNotificationHeight;
                AdjustWindowPosition();
            }
        }
    }
}
