using System;
using Microsoft.Win32;

namespace NorveVia.UI.Framework.Storage
{
    /// <summary>
    /// <see cref="IRegistry"/> over <see cref="Registry"/>.
    /// </summary>
    public sealed class WinRegistry : IRegistry
    {
        public object GetValue(string keyName, string valueName, object defaultValue = null)
        {
            return Registry.GetValue(keyName, valueName, defaultValue) ?? defaultValue;
        }

        public void SetValue(string keyName, string valueName, object value)
        {
            Registry.SetValue(keyName, valueName, value);
        }

        public void DeleteValue(string keyName, string valueName)
        {
            var (hive, subKey) = Split(keyName);
            using var baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Default);
            using var key = baseKey.OpenSubKey(subKey, writable: true);
            key?.DeleteValue(valueName, throwOnMissingValue: false);
        }

        public void CreateKey(RegistryHive hive, string subKey, RegistryView view)
        {
            using var baseKey = RegistryKey.OpenBaseKey(hive, view);
            using var key = baseKey.CreateSubKey(subKey);
        }

        private static (RegistryHive, string) Split(string keyName)
        {
            int separator = keyName.IndexOf('\\');
            string hiveName = separator < 0 ? keyName : keyName.Substring(0, separator);
            string subKey = separator < 0 ? string.Empty : keyName.Substring(separator + 1);
            RegistryHive hive = hiveName.ToUpperInvariant() switch
            {
                "HKEY_CURRENT_USER" or "HKCU" => RegistryHive.CurrentUser,
                "HKEY_LOCAL_MACHINE" or "HKLM" => RegistryHive.LocalMachine,
                "HKEY_CLASSES_ROOT" or "HKCR" => RegistryHive.ClassesRoot,
                "HKEY_USERS" or "HKU" => RegistryHive.Users,
                "HKEY_CURRENT_CONFIG" => RegistryHive.CurrentConfig,
                _ => throw new ArgumentException($"Unknown registry hive in '{keyName}'.", nameof(keyName))
            };
            return (hive, subKey);
        }
    }

    /// <summary>
    /// The <see cref="IRegistryTracker"/> of the Windows registry. Nothing here calls a member
    /// of it.
    /// </summary>
    public sealed class WinRegistryTracker : IRegistryTracker
    {
    }
}
