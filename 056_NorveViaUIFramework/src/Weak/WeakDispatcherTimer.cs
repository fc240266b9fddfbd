using System;
using System.Windows;
using System.Windows.Threading;
using NorveVia.UI.Framework.Events;

namespace NorveVia.UI.Framework.Weak
{
    /// <summary>
    /// Dispatcher timers on the UI thread that hold their tick handler's target only weakly: once the
    /// target has been collected, the timer stops.
    /// </summary>
    public static class WeakDispatcherTimer
    {
        /// <summary>
        /// A stopped timer.
        /// </summary>
        public static DispatcherTimer CreateOnUiThread(Action tick, TimeSpan interval, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            var timer = Create(interval, priority);
            var weakTick = WeakEventHandlerFactory.Wrap(tick, _ => timer.Stop());
            timer.Tick += (sender, args) => weakTick();
            return timer;
        }

        /// <inheritdoc cref="CreateOnUiThread(Action, TimeSpan, DispatcherPriority)"/>
        public static DispatcherTimer CreateOnUiThread(EventHandler tick, TimeSpan interval, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            var timer = Create(interval, priority);
            timer.Tick += WeakEventHandlerFactory.Wrap(tick, weak =>
            {
                timer.Stop();
                timer.Tick -= weak;
            });
            return timer;
        }

        /// <summary>
        /// A started timer.
        /// </summary>
        public static DispatcherTimer CreateAndStart(Action tick, TimeSpan interval, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            var timer = CreateOnUiThread(tick, interval, priority);
            timer.Start();
            return timer;
        }

        /// <inheritdoc cref="CreateAndStart(Action, TimeSpan, DispatcherPriority)"/>
        public static DispatcherTimer CreateAndStart(EventHandler tick, TimeSpan interval, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            var timer = CreateOnUiThread(tick, interval, priority);
            timer.Start();
            return timer;
        }

        private static DispatcherTimer Create(TimeSpan interval, DispatcherPriority priority)
        {
            var dispatcher = Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
            return new DispatcherTimer(priority, dispatcher) { Interval = interval };
        }
    }
}
