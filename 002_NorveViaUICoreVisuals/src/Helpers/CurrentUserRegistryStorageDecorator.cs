using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Storage.KeyValue;

namespace NorveVia.UI.Core.Visuals.Helpers;

/// <summary>
/// Represents a key-value storage that uses a specific registry hive - HKEY_CURRENT_USER.
/// </summary>
public abstract class CurrentUserRegistryStorageDecorator : KeyValueStorageExtension
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Services);

    /// <summary>
    /// Initializes a new instance of the <see cref="CurrentUserRegistryStorageDecorator"/> class.
    /// </summary>
    /// <param name="keyValueStorage">The <see cref="IKeyValueStorage"/> to extend.</param>
    protected CurrentUserRegistryStorageDecorator(IKeyValueStorage keyValueStorage) : base(keyValueStorage)
    {
    }

    /// <inheritdoc />
    public override bool SetValue(string key, object value)
    {
        // Null keys and values are rejected here before reaching the wrapped storage. Of the
        // storage calls, this class guards only SetValue.
        Guard.ArgumentIsNotNull(key);
        Guard.ArgumentIsNotNull(value);
        return base.SetValue(key, value);
    }
}
