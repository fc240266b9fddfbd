/*
 * Builds UI state snapshots for notifications and for balloons. Both snapshots carry the same
 * identifier and an active windows bit mask. The mask is computed fresh on each call from the
 * visible views controller. The identifier is the Windows session id of the current process, read
 * once at construction.
 */
using NorveVia.Kart.UI.Dashboard.View;
using NorveVia.Platform.NativeInterop.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kart.UI.Services
{
    public sealed class UiStateProvider : IUiStateProvider, IUiNotificationStateProvider
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.ViewLauncher);

        private readonly ulong _guid;
        private readonly IVisibleViewsController _visibilityProvider;

        public UiStateProvider(
            IVisibleViewsController visibilityProvider)
        {
            _visibilityProvider = visibilityProvider;
            using (var process = System.Diagnostics.Process.GetCurrentProcess())
            {
                // The session id is widened to ulong and used as the GUI id; the using block
                // disposes the process object right after.
                _guid = (ulong)process.SessionId;
            }
        }

        public NotificationUIState GetNotificationState()
        {
            NotificationUIState state = new() { GuiId = _guid, ActiveWindows = GetActiveWindowsMask() };

            return state;
        }

        public BalloonUIState GetBalloonState()
        {
            BalloonUIState state = new() { GuiId = _guid, ActiveWindows = GetActiveWindowsMask() };

            return state;
        }

        private uint GetActiveWindowsMask()
        {
            uint mask = 0;

            // Dashboard is flagged only when the main window is visible and the dashboard view is
            // visible too. For example, with the main window hidden neither flag is set; with both
            // visible, both flags are set.
            mask = mask.UpdateFlag(UiActiveWindows.Dashboard, IsMainWindowViewVisible<KartBBDashboardView>());
            mask = mask.UpdateFlag(UiActiveWindows.MAIN_WINDOW, _visibilityProvider.IsMainWindowVisible);

            Trace.TraceInformation($"UiActiveWindows mask={mask:X}");
            return mask;
        }

        private bool IsMainWindowViewVisible<T>()
        {
            return _visibilityProvider.IsMainWindowVisible && _visibilityProvider.IsViewVisible<T>();
        }
    }
}
