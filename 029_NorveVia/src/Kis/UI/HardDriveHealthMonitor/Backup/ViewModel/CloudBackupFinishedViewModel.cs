/*
 * Builds the result screen shown after a cloud backup ends. At construction it reads the backup's
 * name, location and failure statistics from the task controller and derives a result state from
 * them. It also sets up commands that open the cloud location in the default browser or navigate
 * to the failed-items list. None of these values change after construction.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
using System;
using System.Linq;
using System.Windows.Input;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
    public sealed class CloudBackupFinishedViewModel : BaseViewModel
    {
        public string Uri { get; }
        public string Name { get; }
        public int FailedItemsCount { get; }
        public ICommand CloseCommand { get; }
        public CloudBackupResultState State { get; }
        public ICommand OpenFailedFilesCommand { get; }
        public ICommand OpenCloudLocationCommand { get; }

        public CloudBackupFinishedViewModel(bool isCanceled, IBackupTaskController backupTaskController, ViewNavigator viewNavigator, ICommand closeCommand)
        {
            Guard.ArgumentIsNotNull(backupTaskController, null, nameof(backupTaskController));
            CloseCommand = Guard.EnsureArgumentIsNotNull(closeCommand, null, nameof(closeCommand));

            var description = backupTaskController.GetBackupDescription();
            Name = description.Name;
            Uri = description.Uri;

            var statistics = backupTaskController.GetStatistics();
            FailedItemsCount = statistics.FailedItems.Count;

            // Cancellation takes precedence, so a canceled run reports Canceled even when some
            // items failed; otherwise any failed item gives PartiallyDone.
            if (isCanceled)
                State = CloudBackupResultState.Canceled;
            else if (statistics.FailedItems.Any())
                State = CloudBackupResultState.PartiallyDone;
            else
                State = CloudBackupResultState.AllIsDone;

            OpenCloudLocationCommand = new NavigateExternalCommand(() => 
                WebBrowserLauncher.OpenInDefaultBrowserAsync(Uri));

            // The failed-items view receives the controller itself rather than the statistics read
            // above.
            OpenFailedFilesCommand = new DelegateCommand(() => 
                viewNavigator.ShowHardDriveHealthMonitorCloudBackupFailedItems(backupTaskController));
        }
    }
}
