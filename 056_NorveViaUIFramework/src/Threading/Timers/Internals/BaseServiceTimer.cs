/*
 * Wraps a timer made by a supplied factory and ties it to an owner and a MutableParameter
 * interval. The inner timer's interval follows each ValueChanged of the parameter, and the ITimer
 * members forward to the inner timer. The tick action runs only while the owner is still alive;
 * once the owner has been collected, the next tick disposes the inner timer instead.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Storage.Mutable;
using System;
using System.Threading;

namespace NorveVia.UI.Framework.Threading.Timers.Internals
{
    internal abstract class BaseServiceTimer : ITimer
    {
        public BaseServiceTimer(object owner, Action tickAction, MutableParameter<TimeSpan> interval, Func<ITimer> timerFactory)
        {
            // Held only weakly, so this timer does not keep its owner alive.
            _ownerWeak = new WeakReference(Guard.EnsureArgumentIsNotNull(owner));
            _tickAction = Guard.EnsureArgumentIsNotNull(tickAction);
            _timerInterval = Guard.EnsureArgumentIsNotNull(interval);
            // Through this subscription the parameter keeps a reference to this timer for as long
            // as the parameter itself lives.
            _timerInterval.ValueChanged += OnIntervalChanged;

            _timer = Guard.EnsureArgumentIsNotNull(timerFactory)();
            _timer.Tick += OnTick;
            _timer.Interval = _timerInterval.Value;
        }

        #region ITimer impl

        /// <summary>
        /// Setting throws, because the interval comes only from the parameter, through
        /// OnIntervalChanged.
        /// </summary>
        public TimeSpan? Interval { get => _timer.Interval; set => throw new InvalidOperationException("ServiceTimer does not support changing of interval."); }
        public TimerOptions Options => _timer.Options;
        public TimerState State => _timer.State;
        public string Name => _timer.Name;
        public WaitHandle TickExecutionEvent => _timer.TickExecutionEvent;
        public object Tag { get => _timer.Tag; set => _timer.Tag = value; }
        public bool IsRunning => _timer.IsRunning;
        public event Action<ITimer> StateChanged
        {
            add
            {
                _timer.StateChanged += value;
            }
            remove
            {
                _timer.StateChanged -= value;
            }
        }
        /// <summary>
        /// Handlers added here attach straight to the inner timer next to OnTick, so the owner
        /// check in OnTick does not gate them.
        /// </summary>
        public event Action<ITimer> Tick
        {
            add
            {
                _timer.Tick += value;
            }
            remove
            {
                _timer.Tick -= value;
            }
        }

        public bool Start(TimeSpan? delay = null) => _timer.Start(delay);
        public bool Restart(TimeSpan? delay = null) => _timer.Restart(delay);
        public bool Stop() => _timer.Stop();

        public void Dispose() => _timer.Dispose();

        #endregion

        private void OnIntervalChanged(MutableParameter<TimeSpan> sender, MutableParameterChangedArguments<TimeSpan> arguments) => _timer.Interval = sender.Value;

        private void OnTick(ITimer timer)
        {
            if (_ownerWeak.IsAlive)
            {
                _tickAction();
            }
            else
            {
                _timer.Dispose();
            }
        }

        private readonly Action _tickAction;
        private readonly MutableParameter<TimeSpan> _timerInterval;
        private readonly WeakReference _ownerWeak;
        private readonly ITimer _timer;
    }
}
