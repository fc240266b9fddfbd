/*
 * Appends each item of a sequence to the back of a queue in enumeration order, after both
 * arguments pass a not-null guard.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Extensions
{
    public static class QueueExtensions
    {
        public static void EnqueueRange<T>(this Queue<T> queue, IEnumerable<T> range)
        {
            Guard.ArgumentIsNotNull(queue, null, nameof(queue));
            Guard.ArgumentIsNotNull(range, null, nameof(range));

            foreach (var item in range)
            {
                queue.Enqueue(item);
            }
        }
    }
}
