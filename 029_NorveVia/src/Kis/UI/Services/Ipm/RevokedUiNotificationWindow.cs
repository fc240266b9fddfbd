/*
 * Ties a notification window to its tag so the window closes when the controller reports that tag
 * as revoked. On construction an instance subscribes to the window's Closed event and to the
 * controller's revocation event, and it drops both subscriptions when the window closes. The
 * static helper creates such an instance and reports whether the notification is still live, so
 * callers can skip showing a window whose tag is already revoked.
 */
using System;
using System.Windows;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.ViewModel.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Services.Ipm
{
    /// <summary>
    ///     Closes window when its notification <see cref="ViewModelBase.Tag"/> is returned by <see cref="IRevokedUiNotificationController.RevokeUiNotification"/>
    /// </summary>
    public class RevokedUiNotificationWindow
    {
        private static readonly ComponentTracer Trace = CoreTraceComponents.UiNotifications.Get();

        private readonly Window _window;
        private readonly IRevokedUiNotificationController _controller;
        private readonly string _tag;


        /// <summary>
        ///     Checks if window's notification is already revoked. Call just after window is created and before <see cref="Window.Show"/>
        /// </summary>
        public static bool RegisterWindowRevocation(Window window, IRevokedUiNotificationController controller, string tag)
        {
            // The instance is not stored; it stays reachable through the controller event
            // subscription made in its constructor.
            var windowControl = new RevokedUiNotificationWindow(window, controller, tag);
            var isRevoked = controller.IsNotificationRevoked(tag);

            // True means the tag is not yet revoked and the window may be shown.
            return !isRevoked;
        }


        public RevokedUiNotificationWindow(Window window, IRevokedUiNotificationController controller, string tag)
        {
            Guard.ArgumentIsNotNull(window, nameof(window));
            Guard.ArgumentIsNotNull(controller, nameof(controller));
            Guard.ArgumentIsNotNull(tag, nameof(tag));

            _window = window;
            _controller = controller;
            _tag = tag;

            Init();
        }


        private void Init()
        {
            _window.Closed += OnClose;
            _controller.RevokeUiNotification += OnRevoked;
        }


        private void OnRevoked(string tag)
        {
            // Ordinal comparison; revocations of other tags are only logged.
            if (_tag.Equals(tag))
            {
                Trace.TraceInformation("RevokedUiNotification: close revoked window");
                // Close is posted to the UI thread rather than called on the thread that raised
                // the event.
                Executers.InUiAsync(() => _window.Close());
            }
            else
            {
                Trace.TraceInformation($"Notification with tag {tag} removed, but not with tag {_tag}");
            }
        }


        private void OnClose(object sender, EventArgs e)
        {
            _window.Closed -= OnClose;
            _controller.RevokeUiNotification -= OnRevoked;
        }
    }
}
