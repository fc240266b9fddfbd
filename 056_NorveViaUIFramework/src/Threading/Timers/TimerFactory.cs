using System;
using System.Threading;
using System.Windows.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Framework.Threading.Timers
{
    /// <summary>
    /// Makes timers that tick on the UI thread or on the thread pool. A timer is made stopped.
    /// </summary>
    public static class TimerFactory
    {
        public static ITimer CreateOnUi(Action action = null, TimeSpan? interval = null, DispatcherPriority priority = DispatcherPriority.Normal, TimerOptions options = TimerOptions.None, string name = null)
        {
            return new ServiceTimer(action, interval, options, name, tick => Executers.DispatcherExecutor.ExecuteAsync(tick, priority, CancellationToken.None));
        }

        public static ITimer CreateOnTp(Action action = null, TimeSpan? intervalToStartRightAway = null, TimerOptions options = TimerOptions.None, string name = null)
        {
            return new ServiceTimer(action, intervalToStartRightAway, options, name, null);
        }
    }

    public static class TimerExtensions
    {
        /// <summary>
        /// Starts the timer with a first tick at once (<paramref name="immediate"/>), or restarts a
        /// running timer (<paramref name="restart"/>).
        /// </summary>
        public static bool Start(this ITimer timer, bool immediate = false, bool immediateTick = false, bool restart = false, bool reset = false)
        {
            TimeSpan? delay = immediate || immediateTick ? TimeSpan.Zero : null;
            return restart || reset ? timer.Restart(delay) : timer.Start(delay);
        }
    }
}
