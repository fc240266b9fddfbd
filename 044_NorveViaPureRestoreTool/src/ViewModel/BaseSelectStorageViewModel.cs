/*
 * Lets the user enter storage settings, connect to that backup storage, and then either open its
 * list of backup tasks or show an error dialog. The constructor builds the storage settings view
 * model from the supplied factory and creates FindBackupsCommand. The command is enabled only
 * while the storage path validator accepts the chosen type and full path. Navigating to the screen
 * activates the settings and leaving deactivates them. Running the command reads the settings on
 * the calling thread, does the access check and storage addition on a background task, and posts
 * the outcome back through InUiAsync.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Kis.UI.Backup.Models.Storages; // IsOnlineStorage
using NorveVia.Pure.RestoreTool.Common;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;
using RelayCommand = NorveVia.UI.Core.RelayCommand.RelayCommand;
using BackupError = NorveVia.Pure.RestoreTool.Services.BackupError;
using StoragePathValidator = NorveVia.Pure.RestoreTool.Services.StoragePathValidator;

#pragma warning disable CA1416

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public abstract class BaseSelectStorageViewModel : BaseViewModel, INavigationAware
    {
        protected BaseSelectStorageViewModel(
            StorageManager storageManager,
            IBackupViewLauncher viewLauncher,
            Func<AddStorageSettingsViewModel> addStorageSettingsViewModelFactory)
        {
            Guard.ArgumentIsNotNull(storageManager);
            Guard.ArgumentIsNotNull(viewLauncher);

            StorageSettings = Guard.EnsureArgumentIsNotNull(
                addStorageSettingsViewModelFactory).Invoke();

            // The can-execute predicate checks the current type and full path again each time it
            // is queried. The command's lambda captures storageManager and viewLauncher, because
            // they are not kept in fields.
            FindBackupsCommand = new RelayCommand(
                () => TryConnectStorage(storageManager, viewLauncher),
                () => StoragePathValidator.IsValid(StorageSettings.SelectedStorageType, StorageSettings.GetStorageFullPath()));
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            StorageSettings.Deactivate();
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            StorageSettings.Activate();
        }

        public ICommand FindBackupsCommand { get; }

        public AddStorageSettingsViewModel StorageSettings { get; }

        /// <summary>
        /// Returns the error reported by the access check, with a null storage, whenever the
        /// access check fails.
        /// </summary>
        protected virtual BackupError TryConnectStorage(
            StorageType type,
            string path,
            StorageAccessSettings accessSettings,
            StorageManager storageManager,
            out StorageInfo storage)
        {
            // Online storage types skip CheckAccess and go straight to TryAddStorage as if the
            // check had passed. Every other type is added only when CheckAccess returns Ok.
            var error = type.IsOnlineStorage() ? BackupError.Ok : storageManager.CheckAccess(path, type, accessSettings);
            if (error == BackupError.Ok)
            {
                // Whatever TryAddStorage returns, including StorageAlreadyConnected, goes back to
                // the caller unchanged, and its out value becomes the caller's storage.
                return storageManager.TryAddStorage(path, type, accessSettings, true, out storage);
            }

            storage = null;
            return error;
        }

        private void TryConnectStorage(StorageManager storageManager, IBackupViewLauncher viewLauncher)
        {
            // Path, access settings and type are all read before the task starts, so the
            // background lambda never touches StorageSettings.
            var path = StorageSettings.GetStorageFullPath();
            var accessSettings = StorageSettings.GetAccessSettings();
            var type = StorageSettings.SelectedStorageType;

            System.Threading.Tasks.Task.Factory.StartNew(
                () =>
                {
                    // Stays Unknown if the connect call throws, so the finally block still
                    // shows an error dialog.
                    var result = BackupError.Unknown;
                    StorageInfo addedStorage = null;

                    try
                    {
                        result = TryConnectStorage(type, path, accessSettings, storageManager, out addedStorage);
                    }
                    finally
                    {
                        // Because this runs in finally, the UI is updated even when the connect
                        // call throws; the exception itself is not caught here.
                        InUiAsync(() =>
                        {
                            // StorageAlreadyConnected counts as success, so the guard requires
                            // addedStorage to be filled in that case too. OperationCancelled
                            // matches neither branch, so a cancelled attempt shows nothing.
                            if (result == BackupError.Ok || result == BackupError.StorageAlreadyConnected)
                            {
                                Guard.IsNotNull(addedStorage, "addedStorage must be not null.", "addedStorage");
                                viewLauncher.ShowBackupTasksInStorage(addedStorage.Guid);
                            }
                            else if (result != BackupError.OperationCancelled)
                            {
                                // A failure with any error other than InvalidPassword clears the
                                // incorrect-password flag again.
                                StorageSettings.IsPasswordIncorrect = result == BackupError.InvalidPassword;

                                viewLauncher.ShowStorageErrorDialog(
                                    StorageNameGenerator.GenerateStorageName(type, path),
                                    StorageErrorDialogMode.Connect,
                                    result);
                            }
                        });
                    }
                });
        }
    }
}
