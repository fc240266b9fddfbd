using System.Collections.Generic;

namespace NorveVia.UI.Framework.Cache
{
    /// <summary>
    /// A cache of at most <c>capacity</c> values: reading or putting a key makes it the most recently
    /// used, and putting a new key into a full cache evicts the least recently used one.
    /// </summary>
    public sealed class LruCache<TKey, TValue>
    {
        private readonly int _capacity;
        private readonly Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>> _nodes = new();
        private readonly LinkedList<KeyValuePair<TKey, TValue>> _order = new();
        private readonly object _sync = new();

        public LruCache(int capacity)
        {
            _capacity = capacity;
        }

        public bool TryGet(TKey key, out TValue value)
        {
            lock (_sync)
            {
                if (!_nodes.TryGetValue(key, out var node))
                {
                    value = default;
                    return false;
                }

                _order.Remove(node);
                _order.AddFirst(node);
                value = node.Value.Value;
                return true;
            }
        }

        public void Put(TKey key, TValue value)
        {
            lock (_sync)
            {
                if (_nodes.TryGetValue(key, out var node))
                {
                    _order.Remove(node);
                }
                else if (_nodes.Count >= _capacity && _order.Last != null)
                {
                    _nodes.Remove(_order.Last.Value.Key);
                    _order.RemoveLast();
                }

                _nodes[key] = _order.AddFirst(new KeyValuePair<TKey, TValue>(key, value));
            }
        }
    }
}
