using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Framework.Extensions.Objects
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Whether the value equals one of <paramref name="values"/>.
        /// </summary>
        public static bool In<T>(this T value, params T[] values) => values.Contains(value);

        /// <inheritdoc cref="In{T}(T, T[])"/>
        public static bool In<T>(this T value, IEnumerable<T> values) => values.Contains(value);

        /// <summary>
        /// Whether the value equals none of <paramref name="values"/>.
        /// </summary>
        public static bool NotIn<T>(this T value, params T[] values) => !values.Contains(value);

        /// <inheritdoc cref="NotIn{T}(T, T[])"/>
        public static bool NotIn<T>(this T value, IEnumerable<T> values) => !values.Contains(value);

        /// <summary>
        /// The object graph as indented lines, as the log writes it.
        /// </summary>
        public static string Dump(this object obj) => Log.Internals.ObjectDumper.Dump(obj);
    }
}
