using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.Storage.KeyValue
{
    /// <summary>
    /// Stores values as the values of one registry key. A failure of the registry is handed to
    /// <see cref="OnException"/> and reported as a default value or a false result.
    /// </summary>
    public abstract class RegistryKeyValueStorage : IKeyValueStorage
    {
        private readonly string _root;
        private readonly IRegistry _registry;

        /// <param name="root">The full key name, starting with the hive name.</param>
        protected RegistryKeyValueStorage(string root, IRegistry registry)
        {
            _root = Guard.EnsureArgumentIsNotNullOrEmpty(root);
            _registry = Guard.EnsureArgumentIsNotNull(registry);
        }

        public object GetValue(string key, object defaultValue)
        {
            try
            {
                return _registry.GetValue(_root, key, defaultValue);
            }
            catch (Exception exception)
            {
                OnException(exception, $"Failed to read value '{key}' of '{_root}'");
                return defaultValue;
            }
        }

        public bool SetValue(string key, object value)
        {
            try
            {
                _registry.SetValue(_root, key, value);
                return true;
            }
            catch (Exception exception)
            {
                OnException(exception, $"Failed to write value '{key}' of '{_root}'");
                return false;
            }
        }

        protected abstract void OnException(Exception exception, string message);
    }
}
