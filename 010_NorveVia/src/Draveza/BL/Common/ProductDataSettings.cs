/*
 * Persists the trial product tier as a string under the "data" hive of the product root registry
 * settings.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Storage;
using NorveVia.Kis.UI.Services.PersistenceStorage;

namespace NorveVia.Kis.BL.Common;

public sealed class ProductDataSettings(IRegistry registry) : ProductRootRegistrySettings(registry, DataHive, false)
{
    private const string DataHive = "data";

    [PersistentStorage(useWeakReference: false, defaultValue: "")]
    public string TrialProductTier
    {
        // The guard keeps a null read from reaching callers, and an unset value uses the
        // empty-string default.
        get => Guard.EnsureIsNotNull(Read(() => TrialProductTier));
        set => Save(() => TrialProductTier, value);
    }
}
