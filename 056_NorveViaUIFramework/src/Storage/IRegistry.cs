using Microsoft.Win32;

namespace NorveVia.UI.Framework.Storage
{
    /// <summary>
    /// Access to the Windows registry. Key names are full paths that start with the hive name, e.g.
    /// <c>HKEY_CURRENT_USER\Software\...</c>.
    /// </summary>
    public interface IRegistry
    {
        /// <summary>
        /// The value, or <paramref name="defaultValue"/> when the key or the value is missing.
        /// </summary>
        object GetValue(string keyName, string valueName, object defaultValue = null);

        /// <summary>
        /// Writes the value, creating the key when missing.
        /// </summary>
        void SetValue(string keyName, string valueName, object value);

        /// <summary>
        /// Removes the value; a missing key or value is no error.
        /// </summary>
        void DeleteValue(string keyName, string valueName);

        /// <summary>
        /// Creates the subkey of the hive in the given view, if missing.
        /// </summary>
        void CreateKey(RegistryHive hive, string subKey, RegistryView view);
    }

    /// <summary>
    /// Watches registry keys. Nothing here calls a member of it.
    /// </summary>
    public interface IRegistryTracker
    {
    }
}
