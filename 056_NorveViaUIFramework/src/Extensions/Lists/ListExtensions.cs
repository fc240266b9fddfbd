using System;
using System.Collections.Generic;

namespace NorveVia.UI.Framework.Extensions.Lists
{
    public static class ListExtensions
    {
        /// <summary>
        /// Replaces the first item that satisfies the predicate by <paramref name="item"/>, or adds
        /// <paramref name="item"/> at the end when none does. Returns whether an item was replaced.
        /// </summary>
        public static bool ReplaceFirstOrAdd<T>(this IList<T> list, Func<T, bool> predicate, T item)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (predicate(list[i]))
                {
                    list[i] = item;
                    return true;
                }
            }

            list.Add(item);
            return false;
        }
    }
}
