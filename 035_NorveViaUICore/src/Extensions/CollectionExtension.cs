using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Core.Extensions {
    /// <summary>
    /// Provides extensions methods for collection.
    /// </summary>
    public static class CollectionExtension {
        /// <summary>
        /// Gets not single value indicating whether the array is empty.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <returns>True if the <paramref name="array"/> is empty.</returns>
        public static bool IsEmpty(this Array array) => array.EnsureArgumentIsNotNull().Length == 0;

        /// <summary>
        /// Remove all items that match the predicate.
        /// </summary>
        /// <typeparam name="T">Type of items.</typeparam>
        /// <param name="list">Source list.</param>
        /// <param name="predicate">Predicate determines the elements to remove.</param>
        /// <returns>The number of elements that were removed.</returns>
        public static int RemoveAll<T>(this IList<T> list, Predicate<T> predicate) {
            Guard.ArgumentIsNotNull(list);
            Guard.ArgumentIsNotNull(predicate);

            // Matching indices are collected before anything is removed, because changing the list
            // while enumerating it would break the enumeration.
            var indicesToRemove = list
                .Select((item, ind) => predicate(item) ? ind : -1)
                .Where(ind => ind >= 0)
                .ToArray();

            // Indices are removed from the highest down, so each removal leaves the positions
            // still pending unchanged; removing in ascending order would shift later items and
            // remove the wrong ones.
            for (var removeIndex = indicesToRemove.Length - 1; removeIndex >= 0; removeIndex--) {
                list.RemoveAt(indicesToRemove[removeIndex]);
            }

            return indicesToRemove.Length;
        }

        /// <summary>
        /// Synchronize this collection's elements with <paramref name="newCollection"/>. This doesn't consider element's order.
        /// </summary>
        /// <typeparam name="T">Type of the collection's elements.</typeparam>
        /// <param name="collection">Collection to synchronize.</param>
        /// <param name="newCollection">Collection's elements to synchronize with.</param>
        /// <param name="equalityComparer">Elements comparer.</param>
        public static void UnorderedSyncWith<T>(this ICollection<T> collection, ICollection<T> newCollection, IEqualityComparer<T> equalityComparer) {
            Guard.ArgumentIsNotNull(collection);
            Guard.ArgumentIsNotNull(newCollection);
            Guard.ArgumentIsNotNull(equalityComparer);

            // Every item the new collection lacks is removed, duplicates included. The items to
            // remove are copied to an array first, so the collection is not changed while it is
            // still being enumerated.
            var newItems = new HashSet<T>(newCollection, equalityComparer);
            foreach (var toRemoveItem in collection.Where(item => !newItems.Contains(item)).ToArray()) {
                collection.Remove(toRemoveItem);
            }

            // This runs after the removals, so only items missing from the trimmed collection are
            // added. Except yields distinct items, so duplicates in either collection are
            // collapsed by one sync.
            foreach (var toAppendItem in newCollection.Except(collection, equalityComparer)) {
                collection.Add(toAppendItem);
            }
        }

        /// <summary>
        /// Determines that two enumerables are equivalent. Ordinal not importance.
        /// </summary>
        /// <typeparam name="TInner">Type of inner enumerable's element.</typeparam>
        /// <typeparam name="TOuter">Type of outer enumerable's element.</typeparam>
        /// <param name="inners">Source enumerable.</param>
        /// <param name="outers">Enumerable to compare.</param>
        /// <param name="comparer">Element's comparer.</param>
        public static bool AreEquivalent<TInner, TOuter>(this IEnumerable<TInner>? inners, IEnumerable<TOuter>? outers, Func<TInner, TOuter, bool> comparer) {
            if (inners is null) {
                return outers is null;
            }

            if (outers is null) {
                return false;
            }

            // A working copy is taken so each outer element can be matched at most once. For
            // example, [1, 1] against [1, 2] fails because the second 1 finds nothing left to
            // match.
            var outerRemaining = new List<TOuter>(outers);

            foreach (var inner in inners) {
                var firstIndex = outerRemaining.FindIndex(o => comparer(inner, o));
                if (firstIndex < 0) {
                    return false;
                }

                outerRemaining.RemoveAt(firstIndex);
            }

            // Any unmatched outer element left over means the outer sequence had extra items, so
            // the two are not equivalent.
            return outerRemaining.Count is 0;
        }

        /// <summary>
        /// Determines that two enumerables are equals.
        /// </summary>
        /// <typeparam name="TElement">Type of elements.</typeparam>
        /// <param name="inners">Source enumerable.</param>
        /// <param name="outers">Enumerable to compare.</param>
        public static bool AreEquals<TElement>(this IEnumerable<TElement> inners, IEnumerable<TElement>? outers) => AreEquals(inners.EnsureArgumentIsNotNull(), outers, EqualityComparer<TElement>.Default);

        /// <summary>
        /// Determines that two enumerables are equals.
        /// </summary>
        /// <typeparam name="TElement">Type of elements.</typeparam>
        /// <param name="inners">Source enumerable.</param>
        /// <param name="outers">Enumerable to compare.</param>
        /// <param name="equalityComparer">Specialized comparer.</param>
        public static bool AreEquals<TElement>(this IEnumerable<TElement> inners, IEnumerable<TElement>? outers, IEqualityComparer<TElement> equalityComparer) {
            Guard.ArgumentIsNotNull(inners);
            Guard.ArgumentIsNotNull(equalityComparer);

            // The same reference, or both sides null, is equal without enumerating either side.
            if (inners == outers) {
                return true;
            }

            if (outers is null) {
                return false;
            }

            using var innersEnumerator = inners.GetEnumerator();
            using var outersEnumerator = outers.GetEnumerator();

            while (innersEnumerator.MoveNext()) {
                if (!outersEnumerator.MoveNext()) {
                    return false;
                }

                // The hash codes are compared first as a cheap early rejection; Equals still
                // decides when the hashes match.
                if (equalityComparer.GetHashCode(innersEnumerator.Current) != equalityComparer.GetHashCode(outersEnumerator.Current)
                 || !equalityComparer.Equals(innersEnumerator.Current, outersEnumerator.Current)) {
                    return false;
                }
            }

            // The inner sequence is exhausted, so the sequences are equal only if the outer one
            // has no items left.
            return !outersEnumerator.MoveNext();
        }

        /// <summary>
        /// Replaces all equals to the <paramref name="element"/> with given one by predicate.
        /// </summary>
        /// <typeparam name="TElement">Type of enumerable data entries.</typeparam>
        /// <param name="enumerable">Enumerable.</param>
        /// <param name="predicate">To determine elements to be replaced.</param>
        /// <param name="element">Replacement.</param>
        public static IEnumerable<TElement> Replace<TElement>(this IEnumerable<TElement> enumerable, Predicate<TElement> predicate, TElement element) {
            // This is lazy: the predicate runs only as the result is enumerated, and it runs again
            // on each enumeration.
            foreach (var currentElement in enumerable) {
                yield return predicate(currentElement) ? element : currentElement;
            }
        }

        /// <summary>
        /// Applies action to first element by predicate.
        /// </summary>
        /// <typeparam name="TElement">Type of enumerable data entries.</typeparam>
        /// <param name="elements">Enumerable source.</param>
        /// <param name="predicate">To determine elements to be replaced.</param>
        /// <param name="action">Action.</param>
        public static bool ActionToFirst<TElement>(this IEnumerable<TElement> elements, Predicate<TElement> predicate, Action<TElement> action) {
            Guard.ArgumentIsNotNull(elements);
            Guard.ArgumentIsNotNull(predicate);
            Guard.ArgumentIsNotNull(action);

            foreach (var element in elements) {
                if (!predicate(element)) {
                    continue;
                }

                action(element);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Concatenate a collection of strings, separated by separator.
        /// </summary>
        /// <remarks>
        /// <typeparamref name="T"/> require to implement <see cref="IFormattable"/>.
        /// </remarks>
        /// <typeparam name="T">Type of collection's elements.</typeparam>
        /// <param name="elements">Collection to concatenate.</param>
        /// <param name="separator">Elements separator.</param>
        public static string Join<T>(this IEnumerable<T> elements, string separator = ", ") {
            Guard.ArgumentIsNotNull(elements);
            Guard.ArgumentIsNotNull(separator);

            // string.Join calls ToString on each element, so IFormattable is not needed despite
            // the remark above; null elements become empty text.
            return string.Join(separator, elements);
        }

        /// <summary>
        /// Returns distinct <see cref="KeyValuePair{TKey,TValue}"/> elements by key property using the default equality comparer to compare values.
        /// </summary>
        /// <remarks>
        /// So, result may contain more than from one entry with the same value of the key.
        /// </remarks>
        /// <typeparam name="TKey">The type of the key in <paramref name="enumerable"/>'s elements.</typeparam>
        /// <typeparam name="TValue">The type of the value in <paramref name="enumerable"/>'s elements.</typeparam>
        /// <param name="enumerable">An IEnumerable to remove duplicate elements from.</param>
        public static IEnumerable<KeyValuePair<TKey, TValue>> DistinctByKey<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> enumerable) => enumerable.EnsureArgumentIsNotNull().DistinctByKey(EqualityComparer<TKey>.Default);

        /// <summary>
        /// Returns distinct <see cref="KeyValuePair{TKey,TValue}"/> elements by key property using a specified <see cref="IEqualityComparer{T}"/> to compare values.
        /// </summary>
        /// <remarks>
        /// So, result may contain more than from one entry with the same value of the key.
        /// </remarks>
        /// <typeparam name="TKey">The type of the key in <paramref name="enumerable"/>'s elements.</typeparam>
        /// <typeparam name="TValue">The type of the value in <paramref name="enumerable"/>'s elements.</typeparam>
        /// <param name="enumerable">An IEnumerable to remove duplicate elements from.</param>
        /// <param name="equalityComparer">An IEqualityComparer comparer to compare values.</param>
        public static IEnumerable<KeyValuePair<TKey, TValue>> DistinctByKey<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> enumerable, IEqualityComparer<TKey> equalityComparer) {
            Guard.ArgumentIsNotNull(enumerable);
            Guard.ArgumentIsNotNull(equalityComparer);

            var keys = new HashSet<TKey>(equalityComparer);

            // The first entry seen for each key is kept and later entries with that key are
            // skipped, so order and first values are preserved.
            foreach (var item in enumerable)
                if (keys.Add(item.Key))
                    yield return item;
        }

        /// <summary>
        /// Uses the default equality of the key type; each returned group holds every occurrence of
        /// a value seen more than once.
        /// </summary>
        public static IEnumerable<IGrouping<TKey, TKey>> GetDuplicates<TKey>(this IEnumerable<TKey> enumerable) {
            return enumerable
                .GroupBy(t => t)
                .Where(group => group.Count() > 1);
        }

        /// <summary>
        /// Splits a collection into a sequence of subcollections.
        /// </summary>
        /// <typeparam name="TElement">The type of the elements of source.</typeparam>
        /// <param name="source">A <see cref="IList{TElement}"/> <see langword="value"/> to split.</param>
        /// <param name="delimiter">The <see langword="value"/> to split delimiter.</param>
        public static IEnumerable<List<TElement>> Split<TElement>(this IList<TElement> source, TElement delimiter) {
            List<List<TElement>> result = [];
            List<TElement> current = [];

            for (int i = 0; i < source.Count; i++) {
                TElement item = source[i];
                // Equals is called on the item, so a null item throws here.
                if (item.Equals(delimiter)) {
                    // Empty runs between consecutive delimiters are dropped; a closing delimiter
                    // right after another adds an empty group. For example, [1, 0, 2] and
                    // [1, 0, 2, 0] with delimiter 0 both give [[1], [2]].
                    if (current.Any() || i == source.Count - 1) {
                        result.Add(current);
                        current = [];
                    }
                }
                else {
                    current.Add(item);
                }
            }

            if (current.Any())
                result.Add(current);

            return result;
        }
    }
}
