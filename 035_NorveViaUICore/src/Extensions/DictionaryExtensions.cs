/*
 * Reads enum values from string-keyed parameter dictionaries, merges two dictionaries into a new
 * one, and lazily lists the keys whose presence or structural value differs between two
 * dictionaries as SimmetricDiffItem records.
 */
using NorveVia.UI.Framework.Eka.Extensions.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace NorveVia.UI.Core.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Returns null when the key is missing or its text does not parse. Parsing ignores case,
        /// and Enum.TryParse also accepts numeric text.
        /// </summary>
        public static T? ExtractEnumValue<T>(this IDictionary<string, string> parameters, string keyName) where T : struct, Enum
        {
            if (parameters.TryGetValue(keyName, out var value))
            {
                if (Enum.TryParse<T>(value, true, out var result))
                {
                    return result;
                }
            }

            return null;
        }

        public static T ExtractEnumValue<T>(this IDictionary<string, string> parameters, string keyName, T fallback) where T : struct, Enum =>
            ExtractEnumValue<T>(parameters, keyName) ?? fallback;

        /**
         * 
         *  if key conflict function mergeFunc make a mutation with a left dicts value
         * 
         **/
        public static Dictionary<TKey, TValue> Join<TKey, TValue>(this Dictionary<TKey, TValue> leftDict, Dictionary<TKey, TValue> rightDict, Func<TValue, TValue, TValue> mergeFunc)
        {
            // Merging into a copy leaves leftDict unchanged. The copy uses the default key
            // comparer.
            var cloned = leftDict.ToDictionary(pair => pair.Key, pair => pair.Value);
            foreach ((var key, var value) in rightDict)
            {
                // Example: left {a:1} and right {a:2,b:3} with (x,y)=>x+y give {a:3,b:3}.
                cloned[key] = cloned.ContainsKey(key) ? mergeFunc(cloned[key], value) : value;
            }

            return cloned;
        }

        public static IEnumerable<SimmetricDiffItem<TKey, TValue>> StructuralSimmetricDiff<TKey, TValue>(this IDictionary<TKey, TValue> dict1, IDictionary<TKey, TValue> dict2, params Expression<Func<object>>[] excludedAutoPropertiesOrFields)
        {
            var allKeys = dict1.Keys.Concat(dict2.Keys).Distinct();
            foreach (var key in allKeys)
            {
                var existsInOld = dict1.TryGetValue(key, out var oldValue);
                var existsInNew = dict2.TryGetValue(key, out var newValue);
                // The presence check runs first, so a key found in only one dictionary is reported
                // without calling StructuralEquals; its missing value is default.
                if (existsInOld != existsInNew || !NorveVia.UI.Framework.Eka.Extensions.Objects.ObjectExtensions.StructuralEquals(oldValue, newValue, excludedAutoPropertiesOrFields))
                {
                    yield return new(key, existsInOld, oldValue, existsInNew, newValue);
                }
            }
        }
    }
}
