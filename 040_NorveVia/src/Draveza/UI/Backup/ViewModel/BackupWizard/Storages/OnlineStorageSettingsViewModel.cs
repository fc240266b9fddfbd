/*
 * Settings for an online storage, with no path and empty access settings. Its StorageType is read
 * once from DefaultOnlineStorageTypeProvider at construction and does not come from the type the
 * view model was requested for.
 */
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;

public sealed class OnlineStorageSettingsViewModel( DefaultOnlineStorageTypeProvider defaultOnlineStorageTypeProvider ) : BaseStorageSettingsViewModel
{
    private readonly StorageType _storageType = defaultOnlineStorageTypeProvider.EnsureArgumentIsNotNull().GetDefaultOnlineStorageType();

    public override StorageType StorageType => _storageType;

    public override StorageAccessSettings GetAccessSettings() => new StorageAccessSettings();

    public override string GetStorageFullPath() => string.Empty;
}
