using System.Collections.Concurrent;

namespace NorveVia.UI.Framework.Storage.KeyValue
{
    /// <summary>
    /// Keeps the values in memory for the life of the process.
    /// </summary>
    public sealed class InMemoryKeyValueStorage : IKeyValueStorage
    {
        private readonly ConcurrentDictionary<string, object> _values = new ConcurrentDictionary<string, object>();

        public object GetValue(string key, object defaultValue) => _values.TryGetValue(key, out var value) ? value : defaultValue;

        public bool SetValue(string key, object value)
        {
            _values[key] = value;
            return true;
        }
    }
}
