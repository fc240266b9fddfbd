using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace NorveVia.UI.Core.Collections;

/// <summary>
/// A read-only list over keys whose items are made by the factory only when a reader asks for them
/// (as a virtualizing view does), and kept in a cache of the given size. Keys change only as a
/// whole, through <see cref="ResetKeys"/>, which raises a reset.
/// </summary>
public sealed class VirtualCollection<TKey> : IList, INotifyCollectionChanged
{
    private readonly Func<TKey, object> _factory;
    private readonly VirtualCollectionCache<TKey> _cache;
    private List<TKey> _keys;

    public VirtualCollection(Func<TKey, object> factory, IEnumerable<TKey> keys, int cacheSize)
    {
        _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        _keys = keys?.ToList() ?? new List<TKey>();
        _cache = new VirtualCollectionCache<TKey>(cacheSize);
    }

    public event NotifyCollectionChangedEventHandler CollectionChanged;

    public int Count => _keys.Count;

    public object this[int index]
    {
        get
        {
            var key = _keys[index];
            object item = null;
            if (_cache.TryGet(key, ref item))
                return item;

            item = _factory(key);
            _cache.Put(key, item);
            return item;
        }
        set => throw new NotSupportedException();
    }

    public void ResetKeys(IEnumerable<TKey> keys)
    {
        _keys = keys?.ToList() ?? new List<TKey>();
        _cache.RemoveAllExcept(new HashSet<TKey>(_keys));
        CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    public IEnumerable<TKey> GetKeys() => _keys.ToList();

    public VirtualCollectionCache<TKey> GetCache() => _cache;

    public bool IsReadOnly => true;

    public bool IsFixedSize => true;

    public bool IsSynchronized => false;

    public object SyncRoot => this;

    public bool Contains(object value) => IndexOf(value) >= 0;

    public int IndexOf(object value)
    {
        for (var i = 0; i < _keys.Count; i++)
        {
            object item = null;
            if (_cache.TryGet(_keys[i], ref item) && Equals(item, value))
                return i;
        }

        return -1;
    }

    public void CopyTo(Array array, int index)
    {
        for (var i = 0; i < Count; i++)
            array.SetValue(this[i], index + i);
    }

    public IEnumerator GetEnumerator()
    {
        for (var i = 0; i < Count; i++)
            yield return this[i];
    }

    public int Add(object value) => throw new NotSupportedException();

    public void Clear() => throw new NotSupportedException();

    public void Insert(int index, object value) => throw new NotSupportedException();

    public void Remove(object value) => throw new NotSupportedException();

    public void RemoveAt(int index) => throw new NotSupportedException();
}
