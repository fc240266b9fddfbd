using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Core.Extensions {
    /// <summary>
    /// Provides extension methods for base <see cref="IEnumerable{T}"/> class.
    /// </summary>
    public static class EnumerableExtensions {
        /// <summary>
        /// Combines strings without duplicates
        /// </summary>
        /// <param name="source">Source enumerable.</param>
        /// <param name="addict">Enumerable to append without source enumerable's duplicate items.</param>
        public static IEnumerable<string> CombineStringsDistinct(this IEnumerable<string> source, IEnumerable<string> addict)
        {
            Guard.ArgumentIsNotNull(source);
            Guard.ArgumentIsNotNull(addict);

            return source.Concat(addict).Distinct();
        }
    }
}
