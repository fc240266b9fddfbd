/*
 * Presents a read-only dictionary whose lookups try a primary dictionary first and then fall back
 * to a second one, while enumeration, Count, Keys and Values reflect only the primary.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.UI.Core.Localization.Engine
{
    public sealed class FallbackDictionary<TKey, TValue> : IReadOnlyDictionary<TKey, TValue>
    {
        private readonly IReadOnlyDictionary<TKey, TValue> _primaryDictionary;
        private readonly IReadOnlyDictionary<TKey, TValue> _fallbackDictionary;

        public FallbackDictionary(IReadOnlyDictionary<TKey, TValue> primaryDictionary, IReadOnlyDictionary<TKey, TValue> fallbackDictionary)
        {
            _primaryDictionary = primaryDictionary;
            _fallbackDictionary = fallbackDictionary;
        }

        /// <summary>
        /// Keys held only by the fallback are not enumerated, so enumeration and Count can show
        /// fewer entries than ContainsKey accepts.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => _primaryDictionary.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable)_primaryDictionary).GetEnumerator();

        public int Count => _primaryDictionary.Count;

        public bool ContainsKey(TKey key) => _primaryDictionary.ContainsKey(key) || _fallbackDictionary.ContainsKey(key);

        public bool TryGetValue(TKey key, [MaybeNullWhen(false)] out TValue value)
            => _primaryDictionary.TryGetValue(key, out value) || _fallbackDictionary.TryGetValue(key, out value);

        public TValue this[TKey key]
        {
            get
            {
                if (TryGetValue(key, out var value))
                    return value;

                // Reached only when neither dictionary holds the key.
                throw new KeyNotFoundException($"The '{key}' key not found in {GetType().FullName}");
            }
        }

        public IEnumerable<TKey> Keys => _primaryDictionary.Keys;

        public IEnumerable<TValue> Values => _primaryDictionary.Values;
    }
}
