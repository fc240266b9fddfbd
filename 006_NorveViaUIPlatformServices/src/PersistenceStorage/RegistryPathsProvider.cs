using NorveVia.UI.Core.PersistentStorage;

namespace NorveVia.UI.Platform.Services.PersistenceStorage
{
    /// <summary>
    /// The product's per-user registry paths, as the platform's Constants give them.
    /// </summary>
    public sealed class RegistryPathsProvider : IRegistryPathsProvider
    {
        public string HiveName => Constants.HiveName;

        public string CurrentUserProductRegistryPath => Constants.CurrentUserProductRegistryPath;
    }
}
