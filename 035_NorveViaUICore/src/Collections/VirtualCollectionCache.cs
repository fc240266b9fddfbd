using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Core.Collections;

/// <summary>
/// The items a <see cref="VirtualCollection{TKey}"/> has realized, by key. Holds at most its capacity;
/// the least recently used item goes first. A realized null is kept like any other item.
/// </summary>
public sealed class VirtualCollectionCache<TKey>
{
    private readonly int _capacity;
    private readonly object _sync = new object();
    private readonly Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, object>>> _nodes = new Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, object>>>();
    private readonly LinkedList<KeyValuePair<TKey, object>> _order = new LinkedList<KeyValuePair<TKey, object>>();

    public VirtualCollectionCache(int capacity)
    {
        _capacity = capacity > 0 ? capacity : 1;
    }

    public bool TryGet(TKey key, ref object value)
    {
        lock (_sync)
        {
            if (!_nodes.TryGetValue(key, out var node))
                return false;

            _order.Remove(node);
            _order.AddFirst(node);
            value = node.Value.Value;
            return true;
        }
    }

    public void Put(TKey key, object value)
    {
        lock (_sync)
        {
            if (_nodes.TryGetValue(key, out var node))
                _order.Remove(node);
            else if (_nodes.Count >= _capacity)
            {
                _nodes.Remove(_order.Last.Value.Key);
                _order.RemoveLast();
            }

            _nodes[key] = _order.AddFirst(new KeyValuePair<TKey, object>(key, value));
        }
    }

    public IList<object> GetAllValues()
    {
        lock (_sync)
            return _order.Select(pair => pair.Value).ToList();
    }

    /// <summary>
    /// Drops the items whose keys the collection no longer holds.
    /// </summary>
    public void RemoveAllExcept(ICollection<TKey> keys)
    {
        lock (_sync)
        {
            foreach (var key in _nodes.Keys.Where(key => !keys.Contains(key)).ToList())
            {
                _order.Remove(_nodes[key]);
                _nodes.Remove(key);
            }
        }
    }
}
