/*
 * Builds a dictionary that tolerates repeated keys, and formats key-value pairs as a query string
 * using Prism's NavigationParameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Regions;

namespace NorveVia.UI.Common.Collections
{
    public static class DictionaryExtensions
    {
        public static Dictionary<TKey, TValue> ToDictionaryWithDuplicates<TKey, TValue, TElement>(
            this IEnumerable<TElement> source,
            Func<TElement, TKey> keySelector,
            Func<TElement, TValue> elementSelector)
        {
            var dictionary = new Dictionary<TKey, TValue>();
            foreach (var element in source)
            {
                // Assigning through the indexer replaces any earlier entry instead of throwing.
                // For example, keys a, b, a give two entries, and a maps to the value of the third
                // element.
                dictionary[keySelector(element)] = elementSelector(element);
            }

            return dictionary;
        }

        /// <summary>
        /// A null sequence gives an empty string rather than throwing. An empty sequence gives
        /// whatever an empty NavigationParameters prints.
        /// </summary>
        public static string ToUriQueryString(
            this IEnumerable<KeyValuePair<string, string>> enumerable)
            => enumerable?.Aggregate(new NavigationParameters(), (query, param) =>
            {
                query.Add(param.Key, param.Value);
                return query;
            }).ToString() ?? string.Empty;
    }
}
