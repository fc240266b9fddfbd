using System;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.UI.Framework.Threading.Timers
{
    /// <summary>
    /// Timer on a <see cref="System.Threading.Timer"/>. Ticks run on the thread pool, or are handed to
    /// the dispatch delegate (e.g. onto the UI thread). A tick is scheduled only after the previous
    /// one has run, so ticks never overlap.
    /// </summary>
    internal sealed class ServiceTimer : ITimer
    {
        private readonly object _sync = new object();
        private readonly Func<Action, Task> _dispatch;
        private readonly ManualResetEvent _idle = new ManualResetEvent(true);
        private readonly Timer _timer;
        private TimeSpan? _interval;
        private TimerState _state = TimerState.Stopped;
        private int _generation;

        public ServiceTimer(Action action, TimeSpan? interval, TimerOptions options, string name, Func<Action, Task> dispatch)
        {
            _interval = interval;
            Options = options;
            Name = name ?? string.Empty;
            _dispatch = dispatch;
            _timer = new Timer(OnElapsed, null, Timeout.Infinite, Timeout.Infinite);
            if (action != null)
            {
                Tick += _ => action();
            }
        }

        public TimeSpan? Interval
        {
            get => _interval;
            set
            {
                lock (_sync)
                {
                    _interval = value;
                    if (_state == TimerState.Running)
                    {
                        Schedule(value);
                    }
                }
            }
        }

        public TimerOptions Options { get; }

        public TimerState State => _state;

        public string Name { get; }

        public WaitHandle TickExecutionEvent => _idle;

        public object Tag { get; set; }

        public bool IsRunning => _state == TimerState.Running;

        public event Action<ITimer> StateChanged;

        public event Action<ITimer> Tick;

        public bool Start(TimeSpan? delay = null)
        {
            lock (_sync)
            {
                if (_state != TimerState.Stopped)
                {
                    return false;
                }

                _state = TimerState.Running;
                Schedule(delay ?? _interval ?? TimeSpan.Zero);
            }

            StateChanged?.Invoke(this);
            return true;
        }

        public bool Restart(TimeSpan? delay = null)
        {
            lock (_sync)
            {
                if (_state == TimerState.Disposed)
                {
                    return false;
                }

                _state = TimerState.Running;
                Schedule(delay ?? _interval ?? TimeSpan.Zero);
            }

            StateChanged?.Invoke(this);
            return true;
        }

        public bool Stop()
        {
            lock (_sync)
            {
                if (_state != TimerState.Running)
                {
                    return false;
                }

                _state = TimerState.Stopped;
                _generation++;
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
            }

            StateChanged?.Invoke(this);
            return true;
        }

        public void Dispose()
        {
            lock (_sync)
            {
                if (_state == TimerState.Disposed)
                {
                    return;
                }

                _state = TimerState.Disposed;
                _generation++;
                _timer.Dispose();
            }

            StateChanged?.Invoke(this);
        }

        /// <summary>
        /// Called under the lock. A null due time means no tick until the next start.
        /// </summary>
        private void Schedule(TimeSpan? dueTime)
        {
            _generation++;
            if (dueTime.HasValue)
            {
                _timer.Change(dueTime.Value < TimeSpan.Zero ? TimeSpan.Zero : dueTime.Value, Timeout.InfiniteTimeSpan);
            }
            else
            {
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        private void OnElapsed(object state)
        {
            int generation;
            lock (_sync)
            {
                if (_state != TimerState.Running)
                {
                    return;
                }

                generation = _generation;
            }

            if (_dispatch == null)
            {
                RunTick(generation);
            }
            else
            {
                _dispatch(() => RunTick(generation));
            }
        }

        private void RunTick(int generation)
        {
            lock (_sync)
            {
                // A stop or restart since the timer elapsed cancels this tick.
                if (_state != TimerState.Running || generation != _generation)
                {
                    return;
                }

                _idle.Reset();
            }

            try
            {
                Tick?.Invoke(this);
            }
            finally
            {
                _idle.Set();
                lock (_sync)
                {
                    if (_state == TimerState.Running && generation == _generation)
                    {
                        Schedule(_interval);
                    }
                }
            }
        }
    }
}
