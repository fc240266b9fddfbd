using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;

namespace NorveVia.UI.Platform.Services.PersistenceStorage
{
    /// <summary>
    /// Reads the Windows accessibility values of the current user (the toast controller's message
    /// duration), as Ksde's copy of this class does.
    /// </summary>
    public sealed class WindowsAccessibilitySettings : PersistentStorageBase
    {
        private static readonly string ToastDurationRegistryKey = @"HKEY_CURRENT_USER\Control Panel\Accessibility";

        public WindowsAccessibilitySettings(IRegistry registry)
            : base(new RegistryStorageService(ToastDurationRegistryKey, registry))
        {
        }

        /// <summary>
        /// The message duration in seconds stored under this key.
        /// </summary>
        [PersistentStorage(false, 0)]
        public int MessageDuration => Read(() => MessageDuration);
    }
}
