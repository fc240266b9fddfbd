/*
 * Tracks, as an atomic flag, whether a license activation scenario is running, so at most one can
 * be started until StopScenario clears it. Each real transition raises ActivationStateChanged, and
 * the running scenario's task is kept only weakly.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Kis.UI.Services.HybridActivation
{
    public class LicenseActivationStateObserver
    {
        public bool IsActivationInProgress => _isActivationInProgress == 1;

        public event EventHandler ActivationStateChanged = EmptyDelegate.For<EventHandler>();

        private int _isActivationInProgress = 0;
        /// <summary>
        /// A weak reference, so once the navigation task is otherwise unreferenced and collected,
        /// StartScenario hands back a completed task instead.
        /// </summary>
        private WeakReference<Task> _navigationTask;

        public (Task Task, bool success) StartScenario(Func<Task> startScenarioAction = null)
        {
            startScenarioAction ??= () => CompletedTask.Instance;
            // Compare-exchange from 0 to 1: among concurrent callers, only the first gets success
            // true.
            bool success = Interlocked.CompareExchange(ref _isActivationInProgress, 1, 0) == 0;
            if (success)
            {
                // The event is raised before the action runs, so handlers already see
                // IsActivationInProgress as true.
                ActivationStateChanged(this, EventArgs.Empty);
                _navigationTask = new WeakReference<Task>(startScenarioAction());
            }

            if (_navigationTask is null || !_navigationTask.TryGetTarget(out var taskResult))
            {
                taskResult = CompletedTask.Instance;
            }
            
            return (taskResult, success);
        }

        public bool StopScenario()
        {
            bool stoped = Interlocked.CompareExchange(ref _isActivationInProgress, 0, 1) == 1;
            if (stoped)
            {
                _navigationTask = null;
                ActivationStateChanged(this, EventArgs.Empty);
            }

            return stoped;
        }
    }
}
