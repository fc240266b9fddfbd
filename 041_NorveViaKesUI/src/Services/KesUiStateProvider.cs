/*
 * Reports which product windows are visible, together with the session id of the current process.
 * Notification and balloon callers get the same id and the same mask. The mask is recomputed from
 * the visibility controller on every request, not cached.
 */
namespace NorveVia.Kes.UI.Services
{
    using System.Diagnostics;
    using NorveVia.Kes.UI.Dashboard.View;
    using NorveVia.Platform.NativeInterop.Bl;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Core.Shared.Ipm;
    using NorveVia.UI.Framework.Extensions.Enums;
    using NorveVia.UI.Framework.Log;

    public sealed class KesUiStateProvider : IUiStateProvider, IUiNotificationStateProvider
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.ViewLauncher);

        /// <summary>
        /// Holds the SessionId of the current process, read once in the constructor, not a
        /// generated GUID.
        /// </summary>
        private readonly ulong _guid;
        private readonly IVisibleViewsController _visibilityProvider;

        public KesUiStateProvider(IVisibleViewsController visibilityProvider)
        {
            _visibilityProvider = visibilityProvider;

            // The Process object is disposed right after reading SessionId, because only the
            // number is kept.
            using (var process = Process.GetCurrentProcess())
            {
                _guid = (ulong) process.SessionId;
            }
        }

        public NotificationUIState GetNotificationState()
        {
            return new NotificationUIState
            {
                GuiId = _guid,
                ActiveWindows = GetActiveWindowsMask(),
            };
        }

        public BalloonUIState GetBalloonState()
        {
            return new BalloonUIState
            {
                GuiId = _guid,
                ActiveWindows = GetActiveWindowsMask(),
            };
        }

        /// <summary>
        /// Starts from zero and passes the mask through UpdateFlag for each window. The Dashboard
        /// result requires the main window itself to be visible. Example: main window shown with
        /// another view active gives only the MAIN_WINDOW flag; main window hidden gives 0.
        /// </summary>
        private uint GetActiveWindowsMask()
        {
            uint mask = 0;
            mask = mask.UpdateFlag(UiActiveWindows.Dashboard, IsMainWindowViewVisible<KesBBDashboardView>());
            mask = mask.UpdateFlag(UiActiveWindows.MAIN_WINDOW, _visibilityProvider.IsMainWindowVisible);

            Trace.TraceInformation($"UiActiveWindows mask={mask:X}");
            return mask;
        }

        /// <summary>
        /// Both checks must pass, so a view counted as visible inside a hidden main window does not
        /// count.
        /// </summary>
        private bool IsMainWindowViewVisible<T>()
        {
            return _visibilityProvider.IsMainWindowVisible && _visibilityProvider.IsViewVisible<T>();
        }
    }
}
