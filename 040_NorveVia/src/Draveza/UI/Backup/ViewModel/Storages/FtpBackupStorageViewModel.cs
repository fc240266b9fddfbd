/*
 * Storage view model for FTP storages that adds two commands to the base behaviour: one opens the
 * storage's FTP location through the explorer launcher, and one shows the help topic on restoring
 * from FTP.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class FtpBackupStorageViewModel : BaseBackupStorageViewModel
{
    internal FtpBackupStorageViewModel(Storage storage, 
        IBackupViewNavigator backupNavigator,
        BackupTaskProvider backupTaskProvider,
        BackupStorageInfoMonitor backupStorageInfoMonitor,
        Action<BaseBackupStorageViewModel> renameStorageAction,
        Action<BaseBackupStorageViewModel> deleteStorageAction,
        IExplorerLauncher explorerLauncher)
        : base(storage, backupNavigator, backupTaskProvider, backupStorageInfoMonitor, renameStorageAction, deleteStorageAction)
    {
        // Construction checks that the storage really is of the FTP type.
        Guard.Assert(storage.Type == StorageType.Ftp, "storageType should be FTP", "storage.Type == StorageType.Ftp");
        // The location is converted when the command runs, from the Storage held by the base
        // class.
        OpenFtpStorageCommand = new DelegateCommand(() => explorerLauncher.OpenDirectory(Storage.ConvertToFtpLocation()));
        HowToRestoreCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("BackupHowToRestoreFtp")));
    }

    public ICommand OpenFtpStorageCommand { get; }

    public ICommand HowToRestoreCommand { get; }
}
