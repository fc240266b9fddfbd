using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace NorveVia.UI.Common.Collections
{
    /// <summary>
    /// A thread-safe set: each item is held once; enumeration walks a moment's snapshot and does
    /// not block writers.
    /// </summary>
    public class ConcurrentSet<T> : IEnumerable<T>
    {
        private readonly ConcurrentDictionary<T, byte> _items = new ConcurrentDictionary<T, byte>();

        public int Count => _items.Count;

        /// <summary>
        /// Returns false when the item was already in the set.
        /// </summary>
        public bool TryAdd(T item) => _items.TryAdd(item, 0);

        public void Add(T item) => _items.TryAdd(item, 0);

        /// <summary>
        /// Returns false when the item was not in the set.
        /// </summary>
        public bool TryRemove(T item) => _items.TryRemove(item, out _);

        public bool Contains(T item) => _items.ContainsKey(item);

        public void Clear() => _items.Clear();

        public IEnumerator<T> GetEnumerator() => _items.Keys.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
