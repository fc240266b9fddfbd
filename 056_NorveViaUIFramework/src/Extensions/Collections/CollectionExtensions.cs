using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.Extensions.Collections
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Removes every item that satisfies the predicate and returns how many were removed.
        /// </summary>
        public static int RemoveAll<T>(this ICollection<T> collection, Func<T, bool> predicate)
        {
            Guard.ArgumentIsNotNull(collection);
            Guard.ArgumentIsNotNull(predicate);

            if (collection is List<T> list)
            {
                return list.RemoveAll(item => predicate(item));
            }

            var toRemove = collection.Where(predicate).ToList();
            foreach (var item in toRemove)
            {
                collection.Remove(item);
            }

            return toRemove.Count;
        }

        /// <summary>
        /// True when the collection holds no item.
        /// </summary>
        public static bool IsEmpty<T>(this IReadOnlyCollection<T> collection)
            => Guard.EnsureArgumentIsNotNull(collection).Count == 0;

        /// <summary>
        /// Removes each of the items once.
        /// </summary>
        public static void RemoveRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            Guard.ArgumentIsNotNull(collection);
            Guard.ArgumentIsNotNull(items);

            foreach (var item in items.ToList())
            {
                collection.Remove(item);
            }
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            Guard.ArgumentIsNotNull(collection);
            Guard.ArgumentIsNotNull(items);

            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
