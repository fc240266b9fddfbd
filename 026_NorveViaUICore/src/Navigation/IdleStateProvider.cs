/*
 * Tracks whether the application is idle, meaning no window is visible or minimized, and raises
 * IdleStarted or IdleStopped when that state changes. The state is recomputed from the
 * visible-views controller on each VisibleWindowsChanged notification, and once more through
 * Executers.InUiAsync after construction.
 */
using System;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System.Linq;
using NorveVia.UI.Framework.Events;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Navigation
{
    public class IdleStateProvider
    {
        public static ComponentTracer Tracer = ComponentTracer.Get("Services");

        public event EventHandler IdleStarted = delegate { };

        public event EventHandler IdleStopped = delegate { };

        private readonly IVisibleViewsController _visibleViewsController;

        public IdleStateProvider(IVisibleViewsController visibleViewsController)
        {
            Guard.ArgumentIsNotNull(visibleViewsController);
            _visibleViewsController = visibleViewsController;
            // Subscribed through WeakEventHandlerFactory.Wrap, which is handed a lambda that
            // removes the wrapped handler from the same event.
            _visibleViewsController.VisibleWindowsChanged += WeakEventHandlerFactory.Wrap<EventHandler>(OnHasVisibleWindowsChanged, eh => visibleViewsController.VisibleWindowsChanged -= eh);
            // Starts as idle, so the deferred first update raises IdleStopped only if windows are
            // already shown, and IdleStarted is never raised at startup.
            IsIdle = true;

            // Обратный вызов инициализации состояния в главном потоке
            Executers.InUiAsync(UpdateIdleState);
        }

        public bool IsIdle { get; private set; }

        private bool AreMainOrSecondaryWindowsVisible()
        {
            return _visibleViewsController.VisibleWindows.Any()
                || _visibleViewsController.MinimizedWindows.Any(); // Отобразим, что не Idle, чтобы открыть сразу окно, при его разворачивании
        }

        private void OnHasVisibleWindowsChanged(object sender, EventArgs args)
        {
            UpdateIdleState();
        }

        private void UpdateIdleState()
        {
            var oldIsIdle = IsIdle;
            IsIdle = !AreMainOrSecondaryWindowsVisible();

            // Events fire only on an actual transition, so repeated notifications with the same
            // result are ignored; both events start as empty delegates, so no null check is
            // needed.
            if (IsIdle == oldIsIdle)
            {
                return;
            }

            var e = EventArgs.Empty;

            if (IsIdle)
            {
                Tracer.TraceInformation("Idle started");
                IdleStarted(this, e);
            }
            else
            {
                Tracer.TraceInformation("Idle stopped");
                IdleStopped(this, e);
            }
        }
    }
}
