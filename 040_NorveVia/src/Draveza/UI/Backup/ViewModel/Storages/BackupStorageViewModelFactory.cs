/*
 * Keeps the services shared by all storage view models and builds the right view model for each
 * Storage. Create checks FTP first, then online, and local is the fallback. Every dependency is
 * checked for null once in the constructor, so Create only needs to check the storage.
 */
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class BackupStorageViewModelFactory
{
    private readonly KisUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;
    private readonly IBackupViewNavigator _backupNavigator;
    private readonly IBackupLinkProvider _backupLinkProvider;
    private readonly BackupTaskProvider _backupTaskProvider;
    private readonly BackupStorageInfoMonitor _backupStorageInfoMonitor;
    private readonly IExplorerLauncher _explorerLauncher;

    public BackupStorageViewModelFactory(
        IBackupViewNavigator backupNavigator,
        IBackupLinkProvider backupLinkProvider,
        BackupTaskProvider backupTaskProvider,
        BackupStorageInfoMonitor backupStorageInfoMonitor,
        IExplorerLauncher explorerLauncher,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender)
    {
        _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, null, nameof(uiEventFactory));
        _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, null, nameof(uiEventSender));
        _backupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator, null, nameof(backupNavigator));
        _backupLinkProvider = Guard.EnsureArgumentIsNotNull(backupLinkProvider, null, nameof(backupLinkProvider));
        _backupTaskProvider = Guard.EnsureArgumentIsNotNull(backupTaskProvider, null, nameof(backupTaskProvider));
        _backupStorageInfoMonitor = Guard.EnsureArgumentIsNotNull(backupStorageInfoMonitor, null, nameof(backupStorageInfoMonitor));
        _explorerLauncher = Guard.EnsureArgumentIsNotNull(explorerLauncher, null, nameof(explorerLauncher));
    }

    /// <summary>
    /// renameStorageAction is passed to FTP and local view models only; online view models ignore
    /// it, while all three receive deleteStorageAction.
    /// </summary>
    public BaseBackupStorageViewModel Create(Storage storage, System.Action<BaseBackupStorageViewModel>? renameStorageAction = null,
        System.Action<BaseBackupStorageViewModel>? deleteStorageAction = null)
    {
        Guard.ArgumentIsNotNull(storage, null, nameof(storage));
        // The FTP case comes first, so an FTP storage gets the FTP view model even before
        // IsOnlineStorage is asked. Any other type is split into online or local by
        // IsOnlineStorage.
        return storage.Type switch
        {
            StorageType.Ftp => new FtpBackupStorageViewModel(storage, _backupNavigator, _backupTaskProvider, _backupStorageInfoMonitor, renameStorageAction, deleteStorageAction, _explorerLauncher),
            _ => storage.IsOnlineStorage()
                ? new BackupOnlineStorageViewModel(storage, _backupNavigator, _backupLinkProvider, _backupTaskProvider, _backupStorageInfoMonitor, _uiEventFactory, _uiEventSender, deleteStorageAction)
                : new LocalBackupStorageViewModel(storage, _backupNavigator, _backupTaskProvider, _backupStorageInfoMonitor, renameStorageAction, deleteStorageAction)
        };
    }
}
