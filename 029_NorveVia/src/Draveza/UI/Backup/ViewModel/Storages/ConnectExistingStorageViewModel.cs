/*
 * Connects to a backup storage that already exists. The base class calls DoStorageAction with a
 * path, a storage type and access settings. For types that are not online storage, an access check
 * must first find an existing storage at the path before the repository is asked to connect it.
 * Online types skip that check.
 */
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class ConnectExistingStorageViewModel : BaseConnectExistingStorageViewModel
{
    public ConnectExistingStorageViewModel(
            StorageRepository storageRepository,
            IBackupViewLauncher backupViewLauncher,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            StorageSettingsViewModelFactory storageSettingsViewModelFactory)
                : base(
                    storageRepository,
                    backupViewLauncher,
                    uiEventFactory,
                    uiEventSender,
                    storageSettingsViewModelFactory)
    {
    }

    protected override BackupError DoStorageAction(string path, StorageType type, StorageAccessSettings accessSettings)
    {
        return ConnectStorage(path, type, accessSettings);
    }

    private BackupError ConnectStorage(string path, StorageType type, StorageAccessSettings accessSettings)
    {
        if (!type.IsOnlineStorage())
        {
            var checkAccessResult = StorageRepository.CheckAccess(path, type, accessSettings);
            if (checkAccessResult != BackupError.StorageExists)
            {
                // If the check returns NoError, the location is reachable but holds no storage, so
                // StorageNotFound is returned instead. Any other error from the check is passed on
                // unchanged.
                return checkAccessResult == BackupError.NoError
                    ? BackupError.StorageNotFound
                    : checkAccessResult;
            }
        }

        // This line is reached for online types, and for other types only when the check returned
        // StorageExists.
        return StorageRepository.ConnectExistingStorage(path, type, accessSettings);
    }
}
