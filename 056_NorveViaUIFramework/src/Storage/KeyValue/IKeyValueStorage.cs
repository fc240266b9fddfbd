namespace NorveVia.UI.Framework.Storage.KeyValue
{
    /// <summary>
    /// Values stored under string keys.
    /// </summary>
    public interface IKeyValueStorage
    {
        /// <summary>
        /// The stored value, or <paramref name="defaultValue"/> when there is none or it cannot be read.
        /// </summary>
        object GetValue(string key, object defaultValue);

        /// <summary>
        /// Stores the value; returns whether it was stored.
        /// </summary>
        bool SetValue(string key, object value);
    }
}
