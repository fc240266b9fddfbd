using NorveVia.Platform.NativeInterop;

namespace NorveVia.Kis.UI.Encryption.Services
{
    /// <summary>
    /// Реализация <see cref="IDiskChangeNotifier"/>
    /// </summary>
    public sealed class DiskChangeNotifier : IDiskChangeNotifier
    {
        /// <summary>
        /// Устанавливает уведомление после добавления к системе логического диска с представленным именем
        /// </summary>
        public bool NotifyDiskAdded(char diskLetter)
        {
            // The name is fully qualified because this class has the same name. The short name
            // would bind to this type instead of the native notifier.
            return NorveVia.Platform.NativeInterop.DiskChangeNotifier.NotifyDiskAdded(diskLetter);
        }

        /// <summary>
        /// Устанавливает уведомление до начала извлечения логического диска с представленным именем
        /// </summary>
        public bool NotifyDiskRemoving(char diskLetter)
        {
            // This is sent before the drive goes away, ahead of NotifyDiskRemoved. The native
            // result is passed back unchanged.
            return NorveVia.Platform.NativeInterop.DiskChangeNotifier.NotifyDiskRemoving(diskLetter);
        }

        /// <summary>
        /// Устанавливает уведомление после извлечения логического диска с представленным именем
        /// </summary>
        public bool NotifyDiskRemoved(char diskLetter)
        {
            return NorveVia.Platform.NativeInterop.DiskChangeNotifier.NotifyDiskRemoved(diskLetter);
        }
    }
}
