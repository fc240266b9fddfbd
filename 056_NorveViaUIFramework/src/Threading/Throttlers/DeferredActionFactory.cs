using System;
using System.Windows.Threading;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.UI.Framework.Threading.Throttlers
{
    /// <summary>
    /// An action whose runs are deferred and merged.
    /// </summary>
    public interface IDeferredAction : IDisposable
    {
        /// <summary>
        /// Asks for a run of the action.
        /// </summary>
        void Execute();

        /// <summary>
        /// Drops the run asked for and not yet started.
        /// </summary>
        void Cancel();
    }

    /// <summary>
    /// An action with a parameter whose runs are deferred and merged: a run takes the parameter of
    /// the last request.
    /// </summary>
    public interface IDeferredAction<in T> : IDisposable
    {
        /// <summary>
        /// Asks for a run of the action with <paramref name="parameter"/>.
        /// </summary>
        void Execute(T parameter);

        /// <summary>
        /// Drops the run asked for and not yet started.
        /// </summary>
        void Cancel();
    }

    public static class DeferredActionFactory
    {
        /// <summary>
        /// The action runs on the thread pool once <paramref name="delay"/> has passed since the last
        /// <see cref="IDeferredAction{T}.Execute"/>, with that call's parameter: a burst of calls gives
        /// one run, after the burst.
        /// </summary>
        public static IDeferredAction<T> CreateDebouncerOnTp<T>(Action<T> action, TimeSpan delay)
        {
            return new Debouncer<T>(action ?? throw new ArgumentNullException(nameof(action)), delay);
        }

        /// <summary>
        /// The action runs on the UI thread once <paramref name="delay"/> has passed since the last
        /// <see cref="IDeferredAction.Execute"/>: a burst of calls gives one run, after the burst.
        /// </summary>
        public static IDeferredAction CreateDebouncerOnUi(Action action, TimeSpan delay, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            return new Debouncer(TimerFactory.CreateOnUi(action ?? throw new ArgumentNullException(nameof(action)), null, priority), delay);
        }

        /// <summary>
        /// As <see cref="CreateDebouncerOnUi(Action, TimeSpan, DispatcherPriority)"/>, with the
        /// <paramref name="options"/> the action is made with.
        /// </summary>
        public static IDeferredAction CreateDebouncerOnUi(Action action, TimeSpan delay, DeferredActionOptions options, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            return CreateDebouncerOnUi(action, delay, priority);
        }

        /// <summary>
        /// The action runs on the thread pool at most once per <paramref name="interval"/> (at once
        /// when none is given): calls made while a run is pending are merged into it.
        /// </summary>
        public static IDeferredAction CreateThrottlerOnTp(Action action, TimeSpan? interval = null)
        {
            return new Throttler(action ?? throw new ArgumentNullException(nameof(action)), interval ?? TimeSpan.Zero);
        }

        private sealed class Debouncer : IDeferredAction
        {
            private readonly ITimer _timer;
            private readonly TimeSpan _delay;

            public Debouncer(ITimer timer, TimeSpan delay)
            {
                _timer = timer;
                _delay = delay;
            }

            public void Execute() => _timer.Restart(_delay);

            public void Cancel() => _timer.Stop();

            public void Dispose() => _timer.Dispose();
        }

        private sealed class Debouncer<T> : IDeferredAction<T>
        {
            private readonly object _sync = new object();
            private readonly ITimer _timer;
            private readonly TimeSpan _delay;
            private T _parameter;

            public Debouncer(Action<T> action, TimeSpan delay)
            {
                _delay = delay;
                _timer = TimerFactory.CreateOnTp(() =>
                {
                    T parameter;
                    lock (_sync)
                    {
                        parameter = _parameter;
                        _parameter = default;
                    }

                    action(parameter);
                });
            }

            public void Execute(T parameter)
            {
                lock (_sync)
                {
                    _parameter = parameter;
                    _timer.Restart(_delay);
                }
            }

            public void Cancel()
            {
                lock (_sync)
                {
                    _parameter = default;
                    _timer.Stop();
                }
            }

            public void Dispose() => _timer.Dispose();
        }

        private sealed class Throttler : IDeferredAction
        {
            private readonly object _sync = new object();
            private readonly ITimer _timer;
            private readonly TimeSpan _interval;
            private bool _isPending;

            public Throttler(Action action, TimeSpan interval)
            {
                _interval = interval;
                _timer = TimerFactory.CreateOnTp(() =>
                {
                    lock (_sync)
                    {
                        _isPending = false;
                    }

                    action();
                });
            }

            public void Execute()
            {
                lock (_sync)
                {
                    if (_isPending)
                    {
                        return;
                    }

                    _isPending = true;
                    _timer.Restart(_interval);
                }
            }

            public void Cancel()
            {
                lock (_sync)
                {
                    _isPending = false;
                    _timer.Stop();
                }
            }

            public void Dispose() => _timer.Dispose();
        }
    }
}
