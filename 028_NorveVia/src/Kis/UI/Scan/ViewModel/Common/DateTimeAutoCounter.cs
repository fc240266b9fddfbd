/*
 * Supplies a date counter that refreshes itself on a UI timer while it has a value. Each read of
 * the value runs AutoUpdate, which creates the timer once and updates at once when a value exists,
 * and stops the timer when no value exists. Each tick updates and then runs the same check again.
 */
using System;
using NorveVia.UI.Framework.Extensions.TimeSpans;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Core.Threading;

namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
    public sealed class DateTimeAutoCounter : CounterBase<DateTime>
    {
        /// <summary>
        /// The shared Empty instance never has a value, so it never starts a timer; its 100-day
        /// interval only has to pass the validity guard.
        /// </summary>
        private static readonly DateTimeAutoCounter _empty = new(() => DateTime.Now, () => false, TimeSpan.FromDays(100));

        private readonly TimeSpan _autoUpdateInterval;

        private ITimer _statisticsRefreshTimer;

        public DateTimeAutoCounter(Func<DateTime> counterGetter, Func<bool> hasValueChecker, TimeSpan autoUpdateInterval)
            : base(GetSafeLazyGetter(counterGetter, hasValueChecker), hasValueChecker)
        {
            Guard.ArgumentIsNotNull(counterGetter);
            Guard.ArgumentIsNotNull(hasValueChecker);
            Guard.Argument(autoUpdateInterval.IsValid());

            _autoUpdateInterval = autoUpdateInterval;
        }

        public static DateTimeAutoCounter Empty => _empty;

        public void StopTimer()
        {
            _statisticsRefreshTimer?.Stop();
            _statisticsRefreshTimer = null;
        }

        protected override void OnGetValue()
        {
            base.OnGetValue();
            AutoUpdate();
        }

        private void AutoUpdate()
        {
            if (HasValue)
            {
                if (_statisticsRefreshTimer is null)
                {
                    _statisticsRefreshTimer = TimerFactory.CreateOnUi(OnTick, _autoUpdateInterval);
                    _statisticsRefreshTimer.Start(true);
                    Update();
                }

                return;
            }

            StopTimer();
        }

        private void OnTick()
        {
            Update();
            AutoUpdate();
        }

        /// <summary>
        /// While no value exists, the wrapped getter returns the current time instead of calling
        /// the supplied getter.
        /// </summary>
        private static Func<DateTime> GetSafeLazyGetter(Func<DateTime> getter, Func<bool> hasValue)
        {
            return () => hasValue.Invoke() ? getter.Invoke() : DateTime.Now;
        }
    }
}
