/*
 * Extension methods that filter collections in place and sort strings. SafeRemoveAll deletes
 * matching items from an IList one at a time. DeleteRange rebuilds an ICollection from deep copies
 * of the items that are not in a given range. OrderByOrdinalIgnoreCaseComparer sorts strings
 * case-insensitively by ordinal value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.UI.Platform.Services
{
    public static class CollectionExtention
    {
        public static int SafeRemoveAll<T>(this IList<T> list, Func<T, bool> condition) where T : IUnknownStruct
        {
            Guard.ArgumentIsNotNull(list, nameof(list));
            Guard.ArgumentIsNotNull(condition, nameof(condition));

            var removeCount = 0;
            for (var index = 0; index < list.Count; index++)
            {
                // list.Count is read again on every pass, so the loop bound shrinks as items are
                // removed.
                if (!condition.Invoke(list[index])) continue;
                list.RemoveAt(index);
                // After RemoveAt the next item moves into the freed slot, so the index steps back
                // to test it. For example, with [a,b,c] where a and b match, a is removed at 0, b
                // moves to 0 and is removed, and the method returns 2.
                index--;
                removeCount++;
            }

            return removeCount;
        }

        public static void DeleteRange<T>(this ICollection<T> collection, IEnumerable<T> range) where T : PragueStruct
        {
            Guard.ArgumentIsNotNull(collection, nameof(collection));
            Guard.ArgumentIsNotNull(range, nameof(range));

            // Except drops the range items and also removes duplicates from what remains. ToList
            // materializes the result before Clear, because the Except query still reads from
            // collection.
            var newCollection = collection
                .Except(range)
                .Select(i => i.DeepCopyStruct())
                .Cast<T>()
                .ToList();
            collection.Clear();
            collection.AddRange(newCollection);
        }

        public static IEnumerable<string> OrderByOrdinalIgnoreCaseComparer(this ICollection<string> collection)
        {
            // The sort is deferred and ignores case, so "b" and "B" compare as equal.
            return collection.OrderBy(value => value, StringComparer.OrdinalIgnoreCase);
        }
    }
}
