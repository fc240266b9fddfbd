using System;
using System.Threading;

namespace NorveVia.UI.Framework.Threading.Timers
{
    /// <summary>
    /// A repeating timer. <see cref="Tick"/> is raised every <see cref="Interval"/> while running.
    /// </summary>
    public interface ITimer : IDisposable
    {
        /// <summary>
        /// The time between ticks. A timer without interval ticks once per start.
        /// </summary>
        TimeSpan? Interval { get; set; }

        TimerOptions Options { get; }

        TimerState State { get; }

        string Name { get; }

        /// <summary>
        /// Set while no tick runs.
        /// </summary>
        WaitHandle TickExecutionEvent { get; }

        object Tag { get; set; }

        bool IsRunning { get; }

        event Action<ITimer> StateChanged;

        event Action<ITimer> Tick;

        /// <summary>
        /// Starts a stopped timer; the first tick comes after <paramref name="delay"/>, or after
        /// the interval when no delay is given, or at once without either. Returns false when the
        /// timer was not stopped.
        /// </summary>
        bool Start(TimeSpan? delay = null);

        /// <summary>
        /// Stops the timer if it runs, and starts it again.
        /// </summary>
        bool Restart(TimeSpan? delay = null);

        /// <summary>
        /// Returns false when the timer was not running.
        /// </summary>
        bool Stop();
    }

    [Flags]
    public enum TimerOptions
    {
        None = 0,

        /// <summary>
        /// A UI timer queues no tick while the previous one still waits for the dispatcher, so a
        /// busy UI thread does not pile ticks up.
        /// </summary>
        NoHangByDispatcher = 1
    }

    public enum TimerState
    {
        Stopped,
        Running,
        Disposed
    }

    /// <summary>
    /// Intervals of the framework's service timers; each member's value is the interval in
    /// milliseconds (see TimerIntervalParameterStorage).
    /// </summary>
    public enum TimerIntervals
    {
    }
}
