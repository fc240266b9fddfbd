/*
 * Connects an existing storage and then opens the list of backup tasks in it. When a connect
 * succeeds or finds the storage already connected, the storage is looked up by location in the
 * provider's list. If it is not there yet, the location is kept and the lookup is retried on each
 * StoragesListChanged event until it succeeds. That event is handled only between Activate and
 * Deactivate. The window stays open after success.
 */
using System;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using BackupError = NorveVia.Kis.UI.Backup.Models.BackupError;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class ConnectExistingBackupCopyViewModel : BaseConnectExistingStorageViewModel
{
    private readonly BackupStorageProvider _storageProvider;
    /// <summary>
    /// Location of a connected storage whose tasks have not been shown yet; null when nothing is
    /// pending.
    /// </summary>
    private string? _waitingStorageLocation;

    public ConnectExistingBackupCopyViewModel(
        StorageRepository storageRepository,
        BackupStorageProvider storageProvider,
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
        _storageProvider = storageProvider.EnsureArgumentIsNotNull(nameof(storageProvider));
    }

    public override void Activate()
    {
        base.Activate();
        // The handler is attached only while the view model is active, so pending navigation
        // happens only then.
        _storageProvider.StoragesListChanged += OnStoragesListChanged;
    }

    public override void Deactivate()
    {
        base.Deactivate();
        _storageProvider.StoragesListChanged -= OnStoragesListChanged;
    }

    /// <summary>
    /// Keeps the window open after a successful connect, unlike the base default.
    /// </summary>
    protected override bool NeedShouldCloseWindowAfterStorageAction => false;

    protected override Models.BackupError DoStorageAction(string path, StorageType type, StorageAccessSettings accessSettings)
    {
        var error = TryConnectStorage(type, path, accessSettings);
        // An already connected storage also leads to its tasks, although the base class still
        // treats that code as an error and shows the error dialog.
        if (error == Models.BackupError.Ok || error == Models.BackupError.StorageAlreadyConnected)
        {
            if ( !TryShowBackupTasksOfStorage(path))
                _waitingStorageLocation = path;
        }

        return error;
    }

    private Models.BackupError TryConnectStorage(StorageType type, string path, StorageAccessSettings accessSettings)
    {
        // Online types skip the access check and are treated as StorageExists, so they always go
        // straight to ConnectExistingStorage.
        var accessError = type.IsOnlineStorage()
            ? Models.BackupError.StorageExists
            : StorageRepository.CheckAccess(path, type, accessSettings);
        if (accessError == Models.BackupError.StorageExists)
            return StorageRepository.ConnectExistingStorage(path, type, accessSettings);
        // Example: CheckAccess returning Ok means no existing storage was found at the path, which
        // is reported as StoragePathInvalid; any other code is returned unchanged.
        return accessError == Models.BackupError.Ok ? Models.BackupError.StoragePathInvalid : accessError;
    }

    private bool TryShowBackupTasksOfStorage(string storageLocation)
    {
        var storage = _storageProvider.GetStorages()
            .FirstOrDefault(s => s.Location.Equals(storageLocation, StringComparison.OrdinalIgnoreCase));
            
        if (storage != null)
        {
            BackupNavigator.ShowBackupTasksInStorage(storage);
            return true;
        }

        return false;
    }

    private void OnStoragesListChanged(object? sender, EventArgs e)
    {
        if (_waitingStorageLocation is not null)
        {
            if (TryShowBackupTasksOfStorage(_waitingStorageLocation))
            {
                // The pending location is cleared only after the tasks are shown; otherwise the
                // next list change tries again.
                _waitingStorageLocation = null;
            }
        }
    }
}
