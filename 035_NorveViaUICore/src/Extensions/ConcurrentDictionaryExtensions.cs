using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Concurrent;

namespace NorveVia.UI.Core.Extensions {
    /// <summary>
    /// Extensions for <see cref="ConcurrentDictionary{TKey, TValue}">
    /// </summary>
    public static class ConcurrentDictionaryExtensions {
        /// <summary>
        /// Remove element from current dictionary with index.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys in the <see cref="ConcurrentDictionary{TKey, TValue}"/>.</typeparam>
        /// <typeparam name="TValue">The type of the values in the <see cref="ConcurrentDictionary{TKey, TValue}"/>.</typeparam>
        /// <param name="concurrentDictionary">Collected dictionary.</param>
        /// <param name="key">Element key index.</param>
        /// <returns>Is your element was removed.</returns>
        public static bool TryRemove<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> concurrentDictionary, TKey key) {
            Guard.ArgumentIsNotNull(concurrentDictionary);

            return concurrentDictionary.TryRemove(key, out _);
        }

        /// <summary>
        /// Updates an existing key/value pair in the <see cref="ConcurrentDictionary{TKey,TValue}"/> by using the specified function,
        /// if the key already exists. Returns true if the value was updated, false if the key was not in the dictionary.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys in the <see cref="ConcurrentDictionary{TKey, TValue}"/>.</typeparam>
        /// <typeparam name="TValue">The type of the values in the <see cref="ConcurrentDictionary{TKey, TValue}"/>.</typeparam>
        /// <param name="concurrentDictionary">Collected dictionary.</param>
        /// <param name="key">Element key index.</param>
        /// <param name="updateValueFactory">Function to update value by key.</param>
        public static bool TryUpdate<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> concurrentDictionary, TKey key, Func<TValue, TValue> updateValueFactory) {
            Guard.ArgumentIsNotNull(concurrentDictionary);
            Guard.ArgumentIsNotNull(updateValueFactory);

            // This is an optimistic retry loop. The update succeeds only if the value is still the
            // one read; otherwise it rereads and retries, so the factory may run more than once
            // per call. The loop stops with false once the key is gone.
            while (concurrentDictionary.TryGetValue(key, out var originValue)) {
                // The factory should have no side effects, because its result is thrown away
                // whenever another thread changes the value first.
                if (concurrentDictionary.TryUpdate(key, updateValueFactory(originValue), originValue)) {
                    return true;
                }
            }

            return false;
        }
    }
}
