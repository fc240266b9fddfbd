/*
 * Wraps one storage settings view model and exposes it unchanged through the read-only Settings
 * property.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;

public sealed class StorageSettingGroupViewModel
{
    public StorageSettingGroupViewModel(BaseStorageSettingsViewModel storageSettings)
    {
        Settings = storageSettings.EnsureArgumentIsNotNull();
    }

    public BaseStorageSettingsViewModel Settings { get; }
}
