using System;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Services.Performance
{
    /// <summary>
    /// Enumerable.Sum has no ulong overload; the memory areas' sizes are ulong.
    /// </summary>
    internal static class SizeSumExtensions
    {
        public static ulong Sum<T>(this IEnumerable<T> source, Func<T, ulong> selector)
        {
            ulong sum = 0;
            foreach (var item in source)
                sum = checked(sum + selector(item));
            return sum;
        }
    }
}
