/*
 * Gives a registry hive name and the current user's product registry path.
 */
namespace NorveVia.UI.Core.PersistentStorage;

public interface IRegistryPathsProvider
{
    string HiveName { get; }
    string CurrentUserProductRegistryPath { get; }
}
