using System;
using System.Collections.Generic;

namespace NorveVia.UI.Framework.Guards
{
    /// <summary>
    /// Single-item lookups that report a broken expectation through <see cref="Guard"/> instead of
    /// throwing as Enumerable.Single does.
    /// </summary>
    public static class GuardedEnumerableExtensions
    {
        /// <summary>
        /// The only item of the sequence; when it holds none or more than one, the failure is
        /// reported and the default value is returned.
        /// </summary>
        public static T GuardedSingle<T>(this IEnumerable<T> source)
        {
            return GuardedSingle(source, static _ => true);
        }

        /// <summary>
        /// The only item that matches; when none or more than one matches, the failure is reported
        /// and the default value is returned.
        /// </summary>
        public static T GuardedSingle<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            int count = FindSingle(source, predicate, out T item);
            if (count != 1)
            {
                Guard.Fail($"Exactly one matching item of {typeof(T).Name} expected, found {(count == 0 ? "none" : "more than one")}.");
                return default;
            }

            return item;
        }

        /// <summary>
        /// The only item that matches; when none or more than one matches, the given message is
        /// reported and the default value is returned.
        /// </summary>
        public static T GuardedSingle<T>(this IEnumerable<T> source, Func<T, bool> predicate, string message)
        {
            int count = FindSingle(source, predicate, out T item);
            if (count != 1)
            {
                Guard.Fail(message);
                return default;
            }

            return item;
        }

        /// <summary>
        /// The only item that matches, or the default value when none does; when more than one
        /// matches, the failure is reported and the default value is returned, so no match is used.
        /// </summary>
        public static T GuardedSingleOrDefault<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            int count = FindSingle(source, predicate, out T item);
            if (count > 1)
            {
                Guard.Fail($"At most one matching item of {typeof(T).Name} expected, found more than one.");
                return default;
            }

            return item;
        }

        /// <summary>
        /// Counts the matches up to two and gives the first one.
        /// </summary>
        private static int FindSingle<T>(IEnumerable<T> source, Func<T, bool> predicate, out T item)
        {
            Guard.ArgumentIsNotNull(source);
            Guard.ArgumentIsNotNull(predicate);

            item = default;
            int count = 0;
            foreach (T candidate in source)
            {
                if (!predicate(candidate))
                    continue;

                if (++count > 1)
                    break;

                item = candidate;
            }

            return count;
        }
    }
}
