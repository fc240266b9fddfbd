using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Extensions
{
    public static class EnumerableExtensions
    {
        #region Методы расширения
        /// <summary>
        /// Слить 2 колекции не допуская повторений
        /// </summary>
        /// <param name="source">исходная большая колекция</param>
        /// <param name="addict">колекция которую нужно добавить к большой</param>
        public static IEnumerable<String> CombineStringsDistinct(this IEnumerable<String> source, IEnumerable<String> addict)
        {
            Guard.ArgumentIsNotNull(source);
            Guard.ArgumentIsNotNull(addict);

            // Duplicates within either collection are removed too, and string equality is ordinal
            // and case-sensitive; first occurrences keep their order.
            return source.Concat(addict).Distinct();
        }
        #endregion Методы расширения
    }
}
