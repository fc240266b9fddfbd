/*
 * Supplies the current-user registry hive prefix and the product's per-user registry path.
 */
using NorveVia.UI.Core.PersistentStorage;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class RegistryPathsProvider : IRegistryPathsProvider
    {
        public string HiveName => @"HKEY_CURRENT_USER\";
        public string CurrentUserProductRegistryPath => Constants.CurrentUserProductRegistryPath;
    }
}
