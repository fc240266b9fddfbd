using System.Threading;
using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
using NorveVia.UI.Core;

namespace NorveVia.Platform.UI.Shell
{
    /// <summary>
    /// Entry point base for platform product-specific projects.
    /// </summary>
    public abstract class PlatformEntryPoint : CoreEntryPoint
    {
        /// <summary>
        /// Blocks the calling thread until SyncEvent is set, then forwards the request to the
        /// registered navigation service.
        /// </summary>
        public static void Navigate(
            NavigationTarget navigationTarget,
            string navigationParameter)
        {
            // Waits with no timeout; if the event is never set, this call never returns.
            SyncEvent.WaitOne();

            Container
                .Resolve<IShellNavigateToTargetService>()
                .Navigate(navigationTarget, navigationParameter);
        }

        /// <summary>
        /// Same wait as Navigate; the two arrays are passed through unchanged for the service to
        /// pair up.
        /// </summary>
        public static void NavigateSeveral(
            NavigationTarget[] navigationTargets,
            string[] navigationParameters)
        {
            SyncEvent.WaitOne();

            Container
                .Resolve<IShellNavigateToTargetService>()
                .NavigateSeveral(navigationTargets, navigationParameters);
        }

        /// <summary>
        /// Во время установки в фоне открывается F_ui для импорта настроек.
        /// Чтобы команды о показе GUI не выполнились раньше импорта настроек, ждем установки этого события в конце F_ui.
        /// </summary>
        protected static readonly EventWaitHandle SyncEvent = new ManualResetEvent(false);
    }
}
