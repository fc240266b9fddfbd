/*
 * Exposes one read-only string setting, read from an "environment" subkey under the product's
 * registry path, with an empty string as its attribute default.
 */
using NorveVia.UI.Framework.Storage;

namespace NorveVia.Kis.UI.Services.PersistenceStorage
{
    public sealed class AppearanceRegistrySettings : ProductRootRegistrySettings
    {
        private const string EnvironmentHive = "environment";

        public AppearanceRegistrySettings(IRegistry registry) : base(registry, EnvironmentHive){}
    
        [PersistentStorage(false, "")]
        public string CustomIconPathSuffix => Read(() => CustomIconPathSuffix);
    }
}
