/*
 * Connects an existing storage through the shared add flow of the base class. For local types it
 * checks access first and connects only when the check reports StorageExists. Online types connect
 * directly, and the window closes after success as the base class defaults.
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
        IBackupViewNavigator backupNavigator,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
        StorageSettingsViewModelFactory storageSettingsViewModelFactory) :
        base(storageRepository,
            backupNavigator,
            uiEventFactory,
            uiEventSender,
            storageSettingsViewModelFactory)
    {
    }

    protected override Models.BackupError DoStorageAction(string path, StorageType type, StorageAccessSettings accessSettings)
        => ConnectStorage(path, type, accessSettings);


    private Models.BackupError ConnectStorage(string path, StorageType type, StorageAccessSettings accessSettings)
    {
        if (!type.IsOnlineStorage())
        {
            var error = StorageRepository.CheckAccess(path, type, accessSettings);
            if (error != Models.BackupError.StorageExists)
                return error == Models.BackupError.Ok ? Models.BackupError.StorageNotFound : error;
        }
        
        return StorageRepository.ConnectExistingStorage(path, type, accessSettings);
    }
}
