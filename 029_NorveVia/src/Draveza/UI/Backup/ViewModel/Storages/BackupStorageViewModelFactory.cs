/*
 * Builds the view model that matches a given Storage. FTP storages, online storages and all other
 * storages each get their own subclass of BaseBackupStorageViewModel. The factory takes the shared
 * services once, in its constructor. It then hands each new view model only the services its type
 * accepts, together with the caller's optional rename and delete callbacks.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Core;


namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{
    public sealed class BackupStorageViewModelFactory
    {
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly IBackupViewLauncher _viewLauncher;
        private readonly IBackupLinkProvider _backupLinkProvider;
        private readonly BackupTaskProvider _backupTaskProvider;
        private readonly BackupStorageInfoMonitor _backupStorageInfoMonitor;
        private readonly IExplorerLauncher _explorerLauncher;

        /// <summary>
        /// Every dependency passes through EnsureArgumentIsNotNull before it is stored, so Create
        /// can hand the fields on without checking them again.
        /// </summary>
        public BackupStorageViewModelFactory(IBackupViewLauncher viewLauncher,
            IBackupLinkProvider backupLinkProvider,
            BackupTaskProvider backupTaskProvider,
            BackupStorageInfoMonitor backupStorageInfoMonitor,
            IExplorerLauncher explorerLauncher,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender)
        {
            _uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull("uiEventFactory");
            _uiEventSender = uiEventSender.EnsureArgumentIsNotNull("uiEventSender");
            _viewLauncher = viewLauncher.EnsureArgumentIsNotNull("viewLauncher");
            _backupLinkProvider = backupLinkProvider.EnsureArgumentIsNotNull("backupLinkProvider");
            _backupTaskProvider = backupTaskProvider.EnsureArgumentIsNotNull("backupTaskProvider");
            _backupStorageInfoMonitor = backupStorageInfoMonitor.EnsureArgumentIsNotNull("backupStorageInfoMonitor");
            _explorerLauncher = explorerLauncher.EnsureArgumentIsNotNull("explorerLauncher");
        }

        /// <summary>
        /// Both callbacks may be left null. In the base view model, a null rename callback makes
        /// the rename command unavailable, and a null delete callback does the same for the delete
        /// command.
        /// </summary>
        public BaseBackupStorageViewModel Create(Storage storage, Action<BaseBackupStorageViewModel> renameStorageAction = null, Action<BaseBackupStorageViewModel> deleteStorageAction = null)
        {
            storage.ArgumentIsNotNull("storage");

            // The FTP case is tested before the online-storage check, so an FTP storage always
            // gets the FTP view model, whatever IsOnlineStorage would return.
            switch (storage.Type)
            {
                case Platform.NativeInterop.Eka.Backup.StorageType.Ftp:
                    return new FtpBackupStorageViewModel(storage, _viewLauncher, _backupTaskProvider, _backupStorageInfoMonitor, renameStorageAction, deleteStorageAction, _explorerLauncher);
                default:
                    // An online storage is the only kind that receives the link provider and the
                    // UI event factory and sender. It receives no rename callback, only the delete
                    // callback.
                    if (storage.IsOnlineStorage())
                        return new BackupOnlineStorageViewModel(storage, _viewLauncher, _backupLinkProvider, _backupTaskProvider, _backupStorageInfoMonitor, _uiEventFactory, _uiEventSender, deleteStorageAction);
                    // Every storage that is neither FTP nor online falls through to the local view
                    // model.
                    return new LocalBackupStorageViewModel(storage, _viewLauncher, _backupTaskProvider, _backupStorageInfoMonitor, renameStorageAction, deleteStorageAction);
            }
        }
    }
}
