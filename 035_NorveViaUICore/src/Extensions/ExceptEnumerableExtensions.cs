/*
 * Removes structural matches from a sequence one for one: each element of second can cancel at
 * most one element of first, and a flag array indexed by position in second tracks which ones are
 * used.
 */
using NorveVia.UI.Framework.Eka.Extensions.Objects;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Core.Extensions
{
	public static class ExceptEnumerableExtensions
	{
        /// <summary>
        /// works like linq `Except` method, but without necessity
        /// of equalty comparer, works only with structure of compared
        /// collection's elements.
        /// </summary>
		public static IEnumerable<T> StructuralExcept<T>(this IEnumerable<T> first, IEnumerable<T> second)
		{
            // Example: first [a,a,b] and second [a] yield [a,b].
            var skippedIndexes = new bool[second.Count()];
            foreach (var item in first)
            {
                var index = GetIndexOfElementInCollectionWithStructuralComparison(item, second, skippedIndexes);
                if (index is not null)
                {
                    skippedIndexes[(int)index] = true;
                    continue;
				}

				yield return item;
			}
		}

		internal static int? GetIndexOfElementInCollectionWithStructuralComparison<T>(T item, IEnumerable<T> collection, bool[] skippedIndexes)
		{
            int i = 0;
            // second is enumerated again for each item of first, so it must give the same order
            // every time.
            foreach (var element in collection)
            {
                if (skippedIndexes[i] is false && ObjectExtensions.StructuralEquals(element, item))
                    return i;

                i++;
            }

            return null;
        }
	}
}
