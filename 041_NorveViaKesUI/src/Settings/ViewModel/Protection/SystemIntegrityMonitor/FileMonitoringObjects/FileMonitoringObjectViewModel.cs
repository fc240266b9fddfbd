/*
 * List row for one monitored file path. It copies Path from the settings object and turns it back
 * into one through an explicit cast. The path also serves as the row's identity, and the row is
 * valid only when that path is not blank.
 */
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor.FileMonitoringObjects
{
    public sealed class FileMonitoringObjectViewModel : SwitchableAndCheckableListItemBase
    {
        public FileMonitoringObjectViewModel(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileMonitoringObject fileMonitoringObject)
        {
            Guard.ArgumentIsNotNull(fileMonitoringObject, nameof(fileMonitoringObject));
            Path = fileMonitoringObject.Path;
        }

        /// <summary>
        /// The identity is the path itself, so setting Path also changes Guid, and two rows with
        /// the same path share one identity.
        /// </summary>
        public string Guid => Path;

        public string Path { get; set; }

        public static explicit operator NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileMonitoringObject(FileMonitoringObjectViewModel item)
        {
            Guard.ArgumentIsNotNull(item, nameof(item));
            // The new settings object receives only Path from the row.
            var fileMonitoringObject = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileMonitoringObject
                                           {
                                               Path = item.Path,
                                           };

            return fileMonitoringObject;
        }

        public override bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(Path);
        }
    }
}
