/*
 * Builds settings stored under HKEY_LOCAL_MACHINE. Each subclass passes a subkey, which becomes
 * SOFTWARE\<subKey>, and the absolute path goes to the RegistryStorageService that
 * PersistentStorageBase works through. If asked, the constructor also creates that key in the
 * 64-bit view.
 */
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Storage;
using Microsoft.Win32;

namespace NorveVia.Kis.UI.Services.PersistenceStorage
{
    /// <summary>
    /// Settings stored under HKEY_LOCAL_MACHINE\SOFTWARE\&lt;subKey&gt;. The storage path is built
    /// from the key's Name, for example "HKEY_LOCAL_MACHINE\SOFTWARE\NorveVia\...".
    /// </summary>
    public abstract class BaseRegistrySettings : PersistentStorageBase
    {
        private const string NativeHive = "SOFTWARE";
        private const string WOWHive = @"SOFTWARE\Wow6432Node";

        private static readonly RegistryKey RootHiveKey = Registry.LocalMachine;
        private static readonly RegistryHive RegistryHive = RegistryHive.LocalMachine;

        protected BaseRegistrySettings(IRegistry registry, string subKey, bool createSubKey = false) 
            : base(new RegistryStorageService(GetFullHive(subKey), registry))
        {
            if (createSubKey)
            {
                // Key creation gets the hive and the relative path separately, while the storage
                // service gets the absolute path from GetFullHive.
                registry.CreateKey(RegistryHive, GetRelativeHive(subKey), RegistryView.Registry64);
            }
        }
        
        private static string GetFullHive(string subKey)
        {
            // For subKey "A\B" this yields "HKEY_LOCAL_MACHINE\SOFTWARE\A\B", because
            // RegistryKey.Name of Registry.LocalMachine is "HKEY_LOCAL_MACHINE".
            return $"{RootHiveKey.Name}\\{GetRelativeHive(subKey)}";
        }
        
        private static string GetRelativeHive(string subKey)
        {
            return $@"{NativeHive}\{subKey}";
        }
    }
}
