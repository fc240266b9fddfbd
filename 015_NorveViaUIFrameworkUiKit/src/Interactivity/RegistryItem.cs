using Microsoft.Win32;

namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// A registry choice: a key alone, or a value under a key with its kind.
    /// </summary>
    public sealed class RegistryItem
    {
        public RegistryItem(string keyPath)
            : this(keyPath, null, RegistryValueKind.None)
        {
        }

        public RegistryItem(string keyPath, string valueName, RegistryValueKind valueKind)
        {
            Key = keyPath;
            Value = valueName;
            ValueKind = valueKind;
        }

        /// <summary>
        /// The full path of the key.
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// The name of the value under the key; null when a key was chosen.
        /// </summary>
        public string Value { get; }

        public RegistryValueKind ValueKind { get; }
    }
}
