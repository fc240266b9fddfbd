using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.Storage.KeyValue
{
    /// <summary>
    /// Base of storages that add behaviour to another storage; by default every call goes to it.
    /// </summary>
    public abstract class KeyValueStorageExtension : IKeyValueStorage
    {
        private readonly IKeyValueStorage _keyValueStorage;

        protected KeyValueStorageExtension(IKeyValueStorage keyValueStorage)
        {
            _keyValueStorage = Guard.EnsureArgumentIsNotNull(keyValueStorage);
        }

        public virtual object GetValue(string key, object defaultValue) => _keyValueStorage.GetValue(key, defaultValue);

        public virtual bool SetValue(string key, object value) => _keyValueStorage.SetValue(key, value);
    }
}
