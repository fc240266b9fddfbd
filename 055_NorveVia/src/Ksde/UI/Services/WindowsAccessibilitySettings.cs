/*
 * Reads the current user's MessageDuration value from the Control Panel\Accessibility registry
 * key, through a registry-backed storage service that is handed to the persistent storage base
 * class.
 */
using System.Linq.Expressions;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class WindowsAccessibilitySettings : PersistentStorageBase
    {
        private static readonly string ToastDurationRegistryKey = @"HKEY_CURRENT_USER\Control Panel\Accessibility";

        public WindowsAccessibilitySettings(IRegistry registry)
            : base(new RegistryStorageService(ToastDurationRegistryKey, registry))
        {
        }

        /// <summary>
        /// The read-only getter passes Read an expression that points back at this same property,
        /// instead of a key string.
        /// </summary>
        [PersistentStorage(false, 0)]
        public int MessageDuration => Read(() => MessageDuration);
    }
}
