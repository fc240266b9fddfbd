using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.Extensions.Enumerables
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The elements on one line, joined with ", "; strings as they are, other elements dumped. A
        /// null source gives an empty string.
        /// </summary>
        public static string Dump<T>(this IEnumerable<T> source)
            => source == null ? string.Empty : string.Join(", ", source.Select(x => x is string s ? s : Log.Internals.ObjectDumper.Dump(x)));

        /// <summary>
        /// As Dump(), or with multipleLines each element on a line of its own.
        /// </summary>
        public static string Dump<T>(this IEnumerable<T> source, bool multipleLines)
            => !multipleLines || source == null ? source.Dump()
                : string.Concat(source.Select(x => Environment.NewLine + (x is string s ? s : Log.Internals.ObjectDumper.Dump(x))));

        /// <summary>
        /// Runs the action for each item, in order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            Guard.ArgumentIsNotNull(source);
            Guard.ArgumentIsNotNull(action);

            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Runs the action for each item with its index.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T, int> action)
        {
            Guard.ArgumentIsNotNull(source);
            Guard.ArgumentIsNotNull(action);

            int index = 0;
            foreach (var item in source)
            {
                action(item, index++);
            }
        }

        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> source) where T : class
        {
            return source.Where(item => item != null);
        }

        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T?> source) where T : struct
        {
            return source.Where(item => item.HasValue).Select(item => item.Value);
        }

        /// <summary>
        /// The sum of the selected unsigned values (System.Linq has no ulong overload); overflow throws.
        /// </summary>
        public static ulong Sum<T>(this IEnumerable<T> source, Func<T, ulong> selector)
        {
            Guard.ArgumentIsNotNull(source);
            Guard.ArgumentIsNotNull(selector);

            ulong sum = 0;
            foreach (var item in source)
            {
                sum = checked(sum + selector(item));
            }

            return sum;
        }

        public static bool None<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }

        public static bool None<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return !source.Any(predicate);
        }

        /// <summary>
        /// True when any item satisfies the predicate.
        /// </summary>
        public static bool Contains<T>(this IEnumerable<T> source, Func<T, bool> predicate)
            => Guard.EnsureArgumentIsNotNull(source).Any(predicate);

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }

        /// <summary>
        /// Returns the items unchanged after checking that none repeats.
        /// </summary>
        /// <exception cref="ArgumentException">An item occurs more than once.</exception>
        public static IEnumerable<T> GuardedNoDuplicates<T>(this IEnumerable<T> source)
        {
            Guard.ArgumentIsNotNull(source);

            var items = source.ToList();
            var seen = new HashSet<T>();
            foreach (var item in items)
            {
                if (!seen.Add(item))
                {
                    throw new ArgumentException($"The sequence holds '{item}' more than once.", nameof(source));
                }
            }

            return items;
        }

        /// <summary>
        /// Whether a non-generic sequence holds at least one item.
        /// </summary>
        public static bool AnyNonGeneric(this System.Collections.IEnumerable source)
        {
            Guard.ArgumentIsNotNull(source);

            var enumerator = source.GetEnumerator();
            try
            {
                return enumerator.MoveNext();
            }
            finally
            {
                (enumerator as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// How many items a non-generic sequence holds.
        /// </summary>
        public static int CountNonGeneric(this System.Collections.IEnumerable source)
        {
            Guard.ArgumentIsNotNull(source);

            var count = 0;
            foreach (object _ in source)
            {
                count++;
            }

            return count;
        }

        /// <summary>
        /// Runs the action for each item of a non-generic sequence.
        /// </summary>
        public static void ForEachNonGeneric(this System.Collections.IEnumerable source, Action<object> action)
        {
            Guard.ArgumentIsNotNull(source);
            Guard.ArgumentIsNotNull(action);

            foreach (object item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Index of the first item that satisfies the predicate, or -1.
        /// </summary>
        public static int IndexOf<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            int index = 0;
            foreach (var item in source)
            {
                if (predicate(item))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// Index of the first item equal to <paramref name="value"/>, or -1.
        /// </summary>
        public static int IndexOf<T>(this IEnumerable<T> source, T value)
        {
            var comparer = EqualityComparer<T>.Default;
            return source.IndexOf(item => comparer.Equals(item, value));
        }

        /// <summary>
        /// The items in consecutive chunks of <paramref name="chunkSize"/>, the last one shorter when
        /// the count does not divide; read lazily, one chunk at a time.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> ToChunks<T>(this IEnumerable<T> source, int chunkSize)
        {
            Guard.ArgumentIsNotNull(source);

            return source.Chunk(chunkSize);
        }
    }
}
