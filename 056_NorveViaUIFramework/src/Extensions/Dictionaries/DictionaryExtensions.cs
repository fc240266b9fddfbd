using System;
using System.Collections.Generic;

namespace NorveVia.UI.Framework.Extensions.Dictionaries
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// The value under the key; a missing key is first added with <paramref name="value"/>.
        /// </summary>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (!dictionary.TryGetValue(key, out var existing))
            {
                dictionary.Add(key, value);
                return value;
            }

            return existing;
        }

        /// <summary>
        /// The value under the key; a missing key is first added with the factory's value.
        /// </summary>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> valueFactory)
        {
            if (!dictionary.TryGetValue(key, out var existing))
            {
                existing = valueFactory(key);
                dictionary.Add(key, existing);
            }

            return existing;
        }

        /// <summary>
        /// The value under the key, or the factory's value when the key is missing (nothing is added).
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> defaultValueFactory)
            => dictionary.TryGetValue(key, out var value) ? value : defaultValueFactory();

        /// <summary>
        /// The value under the key, or the type's default when the key is missing.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
            => dictionary.TryGetValue(key, out var value) ? value : default;

        /// <summary>
        /// The value under the key, or <paramref name="defaultValue"/> when the key is missing.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
            => dictionary.TryGetValue(key, out var value) ? value : defaultValue;

    }
}
