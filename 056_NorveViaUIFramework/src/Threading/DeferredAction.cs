using System;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.UI.Framework.Threading
{
    /// <summary>
    /// Runs an action on the UI thread once the delay given to the last <see cref="Execute(TimeSpan)"/>
    /// has passed: a burst of calls gives one run, after the burst.
    /// </summary>
    public sealed class DeferredAction
    {
        private readonly ITimer _timer;

        public DeferredAction(Action action)
        {
            _timer = TimerFactory.CreateOnUi(action ?? throw new ArgumentNullException(nameof(action)));
        }

        public void Execute(TimeSpan delay) => _timer.Restart(delay);

        public void Execute(int delayMilliseconds) => Execute(TimeSpan.FromMilliseconds(delayMilliseconds));
    }
}
