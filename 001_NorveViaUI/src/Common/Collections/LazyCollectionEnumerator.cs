/*
 * Walks a sequence on the UI thread, handling one element per queued dispatcher callback at the
 * chosen priority instead of in one long loop. Each step advances the shared enumerator, runs the
 * action on the current element and queues the next step. onCompleted runs once MoveNext reports
 * no more elements.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace NorveVia.UI.Common.Collections
{
    public static class LazyCollectionEnumerator
    {
        public static void InterateInUiThread<T>(IEnumerable<T> enumerable, Action<T> action,
            DispatcherPriority dispatcherPriority, Action onCompleted = null)
        {
            Guard.ArgumentIsNotNull(enumerable, nameof(enumerable));
            Guard.ArgumentIsNotNull(action, nameof(action));

            // The enumerator is only created here. It is advanced solely inside the queued
            // callbacks, so even the first element is fetched there.
            var enumerator = enumerable.GetEnumerator();
            MoveToNextInUiThread(enumerator, action, dispatcherPriority, onCompleted);
        }

        private static void MoveToNextInUiThread<T>(IEnumerator<T> enumerator, Action<T> action, DispatcherPriority dispatcherPriority,
            Action onCompleted = null)
        {
            Executers.InUiAsync(() =>
            {
                var hasNext = enumerator.MoveNext();
                if (!hasNext)
                {
                    onCompleted?.Invoke();
                    return;
                }

                action(enumerator.Current);
                MoveToNextInUiThread(enumerator, action, dispatcherPriority, onCompleted);
            }, dispatcherPriority);
        }
    }
}
