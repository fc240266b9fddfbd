/*
 * Shows the files of one backup chosen by navigation parameters and shares the restore flow's
 * state through RestoreProcessStateObserver. Arriving at the view opens the storage, queues
 * snapshot loading and marks the process Idle. Leaving it closes the storage and marks the data
 * for reload, and going back also resets the state to None. KeepAlive follows that state, so Prism
 * keeps this instance while a restore flow is active and drops it once the user has gone back.
 */
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;
using RestoreProcessStateObserver = NorveVia.Pure.RestoreTool.Services.RestoreProcessStateObserver;
using RestoreProcessState = NorveVia.Pure.RestoreTool.Services.RestoreProcessState;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    [UsedImplicitly]
    public sealed class SelectRestoreFilesViewModel : BaseSelectRestoreFilesViewModel, INavigationAware, IRegionMemberLifetime
    {
        public const string BackupIdParameter = nameof(BackupId);
        public const string BackupNameParameter = nameof(BackupName);
        public const string StorageIdParameter = nameof(StorageId);

        /// <summary>
        /// True from construction and after every OnNavigatedFrom, so each arrival after leaving
        /// reloads the data. The id comparison decides alone only when the view is navigated to
        /// again without leaving it first.
        /// </summary>
        private bool _isDataReloadNeeded;

        private readonly RestoreProcessStateObserver _restoreProcessStateObserver;
        public SelectRestoreFilesViewModel(
            IBackupViewLauncher viewLauncher,
            IStorageManager storageManager,
            RestoreTaskManager restoreTaskManager,
            RestoreProcessStateObserver restoreProcessStateObserver,
            IUnityContainer container) :
            base(viewLauncher, storageManager, restoreTaskManager, container)
        {
            _restoreProcessStateObserver =
                restoreProcessStateObserver.EnsureArgumentIsNotNull(nameof(restoreProcessStateObserver));

            Tracer.TraceInformation("SelectRestoreFilesViewModel created");
            _isDataReloadNeeded = true;
        }

        bool IRegionMemberLifetime.KeepAlive 
            => !( _restoreProcessStateObserver.State == RestoreProcessState.None );
        
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (!(navigationContext.Parameters[BackupIdParameter] == BackupId)
                || !(navigationContext.Parameters[StorageIdParameter] == StorageId)
                ||  _isDataReloadNeeded)
            {
                Tracer.TraceInformation("Reloading data from storage");

                var storageId = navigationContext.Parameters[StorageIdParameter];
                var backupId = navigationContext.Parameters[BackupIdParameter];
                var backupName = navigationContext.Parameters[BackupNameParameter];

                // Opening is started first and is not awaited here. Snapshot loading is queued as
                // a new task on the UI thread instead of running inline.
                OpenStorageAsync(storageId.ToString());
                StartNewTaskInUiThread(() => LoadSnapshotsFromBackupAsync(backupId.ToString(), backupName.ToString()));
            }

            // This runs whether or not the data was reloaded, so any arrival makes KeepAlive true.
            _restoreProcessStateObserver.State = RestoreProcessState.Idle;

            _isDataReloadNeeded = false;
        }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // The journal is cast to the concrete RegionNavigationJournal to read IsGoingBack.
            // Going forward keeps the current state, so the instance stays alive for a return.
            if (((NorveVia.UI.Common.Navigation.RegionNavigationJournal)navigationContext.NavigationService.Journal).IsGoingBack)
            {
                _restoreProcessStateObserver.State =
                    RestoreProcessState.None;
            }

            _isDataReloadNeeded = true;
            if (Storage != null)
            {
                // Closing happens only if a storage was opened, and the reload flag set above
                // makes the next arrival open it again.
                CloseStorageAsync();
            }
        }
    }
}
