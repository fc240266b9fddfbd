using System.Collections;
using System.Collections.Generic;

namespace NorveVia.UI.Framework.Eka
{
    /// <summary>
    /// A read-only list over the values copied out of a native list: the caller copies the entries into
    /// an array and this adapter hands them on by index and in order.
    /// </summary>
    public sealed class EkaListAdapter<T> : IReadOnlyList<T>
    {
        private readonly T[] _items;

        public EkaListAdapter(T[] items)
        {
            _items = items;
        }

        public int Count => _items.Length;

        public T this[int index] => _items[index];

        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)_items).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
