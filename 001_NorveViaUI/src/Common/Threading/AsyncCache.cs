/*
 * Keeps one task per key: the first lookup starts the factory, and every later lookup gets that
 * same task, even after it has finished or faulted.
 */
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace NorveVia.UI.Common.Threading
{
    public class AsyncCache<TKey, TValue>
    {
        public AsyncCache(Func<TKey, Task<TValue>> taskFactory)
        {
            Guard.ArgumentIsNotNull(taskFactory, null, nameof (taskFactory));
            this._taskFactory = taskFactory;
            this._map = new ConcurrentDictionary<TKey, Lazy<Task<TValue>>>();
        }

        public Task<TValue> this[TKey key]
        {
            get
            {
                // If GetOrAdd races, Lazy lets only the stored wrapper run the factory, so the
                // factory runs once per key.
                return _map.GetOrAdd(key, keyToAdd => new Lazy<Task<TValue>>(() => _taskFactory(keyToAdd))).Value;
            }
        }

        private readonly Func<TKey, Task<TValue>> _taskFactory;
        private readonly ConcurrentDictionary<TKey, Lazy<Task<TValue>>> _map;
    }
}
