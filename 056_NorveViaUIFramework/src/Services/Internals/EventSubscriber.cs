using System;
using System.Windows;

namespace NorveVia.UI.Framework.Services.Internals
{
    public static class EventSubscriber
    {
        /// <summary>
        /// Runs <paramref name="action"/> at once when <paramref name="isReady"/> holds for the source;
        /// otherwise subscribes a handler that, on the first event after which it holds, unsubscribes
        /// itself and runs the action. The action runs once either way.
        /// </summary>
        public static void OnceOrNow<TSource>(
            TSource source,
            Func<TSource, bool> isReady,
            Action<DependencyPropertyChangedEventHandler> subscribe,
            Action<DependencyPropertyChangedEventHandler> unsubscribe,
            Action action)
        {
            if (isReady == null) throw new ArgumentNullException(nameof(isReady));
            if (subscribe == null) throw new ArgumentNullException(nameof(subscribe));
            if (unsubscribe == null) throw new ArgumentNullException(nameof(unsubscribe));
            if (action == null) throw new ArgumentNullException(nameof(action));

            if (isReady(source))
            {
                action();
                return;
            }

            DependencyPropertyChangedEventHandler handler = null;
            handler = (sender, args) =>
            {
                if (!isReady(source))
                    return;

                unsubscribe(handler);
                action();
            };
            subscribe(handler);
        }
    }
}
