/*
 * Read-only views over an array or a List<T>, handed to code that expects IReadOnlyList<T>,
 * IList<T> or non-generic IList. Each adapter keeps a reference to the collection it was given and
 * forwards every read to it. Every mutating member throws NotSupportedException. All members are
 * explicit interface implementations, so an adapter can only be used through one of those
 * interfaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace NorveVia.Kart.UI.MainWindow
{
    /// <summary>
    /// Wraps the array without copying it, so element writes the owner later makes to the array
    /// show through. Count is the fixed array length.
    /// </summary>
    internal sealed class ReadOnlyArrayAdapter<T> : IReadOnlyList<T>, IList<T>, IList
    {
        private readonly T[] _items;

        /// <summary>
        /// A null array is not checked here; the first member call on the adapter then throws
        /// NullReferenceException.
        /// </summary>
        public ReadOnlyArrayAdapter(T[] items) => _items = items;

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();

        int ICollection.Count => _items.Length;
        bool ICollection.IsSynchronized => false;
        /// <summary>
        /// Returns the adapter, not the wrapped array, so locking on SyncRoot does not coordinate
        /// with code that locks the array itself.
        /// </summary>
        object ICollection.SyncRoot => this;
        void ICollection.CopyTo(Array array, int index) => _items.CopyTo(array, index);

        /// <summary>
        /// Reads go straight to the array, and out-of-range indexes throw as the array does. The
        /// setter always throws, so elements cannot be changed through the view.
        /// </summary>
        object IList.this[int index] { get => _items[index]; set => throw new NotSupportedException(); }
        bool IList.IsFixedSize => true;
        bool IList.IsReadOnly => true;
        int IList.Add(object value) => throw new NotSupportedException();
        void IList.Clear() => throw new NotSupportedException();
        bool IList.Contains(object value) => ((IList)_items).Contains(value);
        int IList.IndexOf(object value) => ((IList)_items).IndexOf(value);
        void IList.Insert(int index, object value) => throw new NotSupportedException();
        void IList.Remove(object value) => throw new NotSupportedException();
        void IList.RemoveAt(int index) => throw new NotSupportedException();

        /// <summary>
        /// The cast is needed because an array's own GetEnumerator returns only the non-generic
        /// IEnumerator.
        /// </summary>
        IEnumerator<T> IEnumerable<T>.GetEnumerator() => ((IEnumerable<T>)_items).GetEnumerator();
        int IReadOnlyCollection<T>.Count => _items.Length;
        T IReadOnlyList<T>.this[int index] => _items[index];

        int ICollection<T>.Count => _items.Length;
        bool ICollection<T>.IsReadOnly => true;
        void ICollection<T>.Add(T item) => throw new NotSupportedException();
        void ICollection<T>.Clear() => throw new NotSupportedException();
        bool ICollection<T>.Contains(T item) => ((IList<T>)_items).Contains(item);
        void ICollection<T>.CopyTo(T[] array, int arrayIndex) => ((IList<T>)_items).CopyTo(array, arrayIndex);
        bool ICollection<T>.Remove(T item) => throw new NotSupportedException();

        T IList<T>.this[int index] { get => _items[index]; set => throw new NotSupportedException(); }
        int IList<T>.IndexOf(T item) => ((IList<T>)_items).IndexOf(item);
        void IList<T>.Insert(int index, T item) => throw new NotSupportedException();
        void IList<T>.RemoveAt(int index) => throw new NotSupportedException();
    }

    /// <summary>
    /// Unlike the array adapter, this view follows the list as its owner adds or removes items.
    /// Count and indexes are read live on every call.
    /// </summary>
    internal sealed class ReadOnlyListAdapter<T> : IReadOnlyList<T>, IList<T>, IList
    {
        private readonly List<T> _items;

        public ReadOnlyListAdapter(List<T> items) => _items = items;

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();

        int ICollection.Count => _items.Count;
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => this;
        /// <summary>
        /// List&lt;T&gt; implements the non-generic CopyTo only explicitly, so the cast is needed
        /// to reach it.
        /// </summary>
        void ICollection.CopyTo(Array array, int index) => ((IList)_items).CopyTo(array, index);

        object IList.this[int index] { get => _items[index]; set => throw new NotSupportedException(); }
        /// <summary>
        /// Reported as fixed size even though the wrapped list can still grow or shrink through its
        /// owner.
        /// </summary>
        bool IList.IsFixedSize => true;
        bool IList.IsReadOnly => true;
        int IList.Add(object value) => throw new NotSupportedException();
        void IList.Clear() => throw new NotSupportedException();
        bool IList.Contains(object value) => ((IList)_items).Contains(value);
        int IList.IndexOf(object value) => ((IList)_items).IndexOf(value);
        void IList.Insert(int index, object value) => throw new NotSupportedException();
        void IList.Remove(object value) => throw new NotSupportedException();
        void IList.RemoveAt(int index) => throw new NotSupportedException();

        /// <summary>
        /// The List&lt;T&gt; enumerator throws InvalidOperationException if the owner changes the
        /// list while it is being enumerated.
        /// </summary>
        IEnumerator<T> IEnumerable<T>.GetEnumerator() => _items.GetEnumerator();
        int IReadOnlyCollection<T>.Count => _items.Count;
        T IReadOnlyList<T>.this[int index] => _items[index];

        int ICollection<T>.Count => _items.Count;
        bool ICollection<T>.IsReadOnly => true;
        void ICollection<T>.Add(T item) => throw new NotSupportedException();
        void ICollection<T>.Clear() => throw new NotSupportedException();
        bool ICollection<T>.Contains(T item) => _items.Contains(item);
        void ICollection<T>.CopyTo(T[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);
        bool ICollection<T>.Remove(T item) => throw new NotSupportedException();

        T IList<T>.this[int index] { get => _items[index]; set => throw new NotSupportedException(); }
        int IList<T>.IndexOf(T item) => _items.IndexOf(item);
        void IList<T>.Insert(int index, T item) => throw new NotSupportedException();
        void IList<T>.RemoveAt(int index) => throw new NotSupportedException();
    }
}
