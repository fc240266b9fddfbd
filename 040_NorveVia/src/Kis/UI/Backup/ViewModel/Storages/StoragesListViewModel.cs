/*
 * Backs the backup storages page by keeping an observable list of per-storage view models in step
 * with BackupStorageProvider, and offers commands to connect a storage or add a network one. When
 * the page is shown, it subscribes to the provider's change event and starts a load off the UI
 * thread. Each load runs on the UI thread and reconciles the current view models with the
 * provider's storages, activating new ones and deactivating removed ones. Each created view model
 * gets rename and delete callbacks, both gated by confirmation requests, and delete also needs a
 * password allowance check. Leaving the page unsubscribes, deactivates and clears everything.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.ViewModel.Storages.Types;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using Prism.Regions;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{
    [UiEventStatistics]
    public sealed class StoragesListViewModel : BaseViewModel, INavigationAware
    {
        private readonly StorageRepository _storageRepository;
        private readonly BackupStorageProvider _backupStorageProvider;
        private readonly BackupTaskProvider _taskProvider;
        private readonly IBackupViewNavigator _backupNavigator;
        /// <summary>
        /// Built from the injected factory on the first confirmed delete and reused afterwards; if
        /// no delete is ever confirmed, the factory is never invoked.
        /// </summary>
        private readonly Lazy<IPasswordAllowanceChecker> _passwordAllowanceChecker;
        private readonly BackupStorageViewModelFactory _storageViewModelFactory;

        /// <summary>
        /// These requests are raised to the view, which shows the matching dialogs and runs the
        /// confirmed callbacks.
        /// </summary>
        public InteractionRequest<AddNetworkStorageInteractionObject> AddNetworkStorageRequest { get; } = new();
        public ConfirmationRequest<RenameStorageConfirmation> ConfirmRenameStorageRequest { get; } = new();
        public ConfirmationRequest<DeleteStorageConfirmation> ConfirmDeleteStorageRequest { get; } = new();
        /// <summary>
        /// Holds at most one view model per storage as judged by BackupStorageViewModelComparer,
        /// because updates only add storages the comparer does not already find among the existing
        /// ones.
        /// </summary>
        public ObservableCollection<BaseBackupStorageViewModel> Storages { get; } = new();

        public StoragesListViewModel(StorageRepository storageRepository, StorageFactory storageFactory,
            BackupStorageProvider backupStorageProvider, BackupTaskProvider taskProvider, IBackupViewNavigator backupNavigator,
            KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender, Func<IPasswordAllowanceChecker> passwordAllowanceChecker,
            BackupStorageViewModelFactory storageViewModelFactory, Func<Func<string, StorageAccessSettings, BackupError>, AddNetworkStorageInteractionObject> getAddNetworkStorageInteractionObjectFunc)
            : base("Backup")
        {
            // These two are not stored in fields; they are checked here because the add-network
            // callback captures them.
            Guard.ArgumentIsNotNull(uiEventFactory);
            Guard.ArgumentIsNotNull(uiEventSender);

            _storageRepository = Guard.EnsureArgumentIsNotNull(storageRepository);
            _backupStorageProvider = Guard.EnsureArgumentIsNotNull(backupStorageProvider);
            _taskProvider = Guard.EnsureArgumentIsNotNull(taskProvider);
            _backupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator);
            _storageViewModelFactory = Guard.EnsureArgumentIsNotNull(storageViewModelFactory);
            _passwordAllowanceChecker = new Lazy<IPasswordAllowanceChecker>(Guard.EnsureArgumentIsNotNull(passwordAllowanceChecker));

            Guard.ArgumentIsNotNull(getAddNetworkStorageInteractionObjectFunc);
            Guard.ArgumentIsNotNull(storageFactory);

            // Both commands can execute only while the provider reports its data as loaded;
            // UpdateStoragesList raises the IsDataLoaded change after every reconcile.
            ConnectStorageCommand = new ObservableCommand(
                _backupNavigator.ShowConnectStorageDialog
                , () => IsDataLoaded);

            AddNetworkStorageCommand = new ObservableCommand(
                () =>
                {
                    // The interaction object receives a callback that it can invoke with a path
                    // and access settings, and it gets back the BackupError to report the outcome.
                    AddNetworkStorageRequest.Raise(
                        getAddNetworkStorageInteractionObjectFunc(
                            (path, accessSettings) =>
                            {
                                // The entered path serves as both the display name and the root
                                // folder, and the backup settings start as defaults.
                                var storageInfo = new StorageInfo
                                {
                                    Name = path,
                                    StorageType = StorageType.Network,
                                    RootFolder = path,
                                    AccessSettings = accessSettings,
                                    BackupSettings = new StorageBackupSettings()
                                };
                                var storageToAdd = storageFactory.CreateEmpty(storageInfo);

                                // The storage is created with an empty byte array; nothing is
                                // added to Storages here, because the list only changes through
                                // UpdateStoragesList.
                                var error = storageFactory.TryCreate(storageToAdd, Array.Empty<byte>());

                                Tracer.TraceInformation($"Added temporary storage on the storages page. {nameof(BackupError)} = {error}");

                                // The statistics event is sent only on success, while the error is
                                // returned in every case.
                                if (error == BackupError.Ok)
                                {
                                    var uiEvent = uiEventFactory.CreateBackupClickEvent(this,
                                        builder => builder.AppendCommand(nameof(AddNetworkStorageCommand))
                                            .AppendCommandTypeEnum(BackupError.Ok));
                                    uiEventSender.Send(uiEvent);
                                }

                                return error;
                            })
                        );
                }, () => IsDataLoaded);
        }

        public ICommand ConnectStorageCommand { get; }
        public ICommand AddNetworkStorageCommand { get; }

        /// <summary>
        /// Forwards to the provider without tracking changes itself, so bindings see a new value
        /// only through the RaisePropertyChanged call in UpdateStoragesList.
        /// </summary>
        public bool IsDataLoaded => _backupStorageProvider.IsDataLoaded;

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Subscribing before the first load means a change that arrives during the load
            // triggers another reconcile, which is harmless because reconciling adds nothing that
            // is already present.
            _backupStorageProvider.StoragesListChanged += UpdateStoragesList;
            // The method group resolves to the parameterless overload; it runs on a pool thread
            // and hands its work to the UI thread through InUiAsync.
            Task.Factory.StartNew(UpdateStoragesList);
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _backupStorageProvider.StoragesListChanged -= UpdateStoragesList;

            // Deactivation mirrors the activation done when adding. After Clear, the next
            // OnNavigatedTo rebuilds every view model, since all storages are new to an empty
            // list.
            Storages.ForEach(DoBeforeDeletingStorage);
            Storages.Clear();
        }

        /// <summary>
        /// Prism reuses this instance for every navigation to this view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        /// <summary>
        /// Adapts the provider event signature to the parameterless update.
        /// </summary>
        private void UpdateStoragesList(object sender, EventArgs args) => UpdateStoragesList();
        private void UpdateStoragesList()
        {
            Tracer.TraceInformation($"Update storages");

            InUiAsync(() =>
            {
                // Storages with a null or empty StorageId are dropped and never shown.
                var storages = _backupStorageProvider.GetStorages()
                    .Where(storage => !string.IsNullOrEmpty(storage.StorageId))
                    .ToList();
                var oldStorages = Storages.Select(vm => vm.Storage).ToList();

                Tracer.TraceInformation($"Updating storage list. {storages.Count} storage(s) were recieved, there are {oldStorages.Count} storages now");
                // Example: the provider returns A, B and C while the list shows A and D, so view
                // models are created for B and C, and D's view model is removed.
                var addingStoragesViewModels = storages
                    .Except(oldStorages, BackupStorageViewModelComparer.Instance)
                    .Select(storage => _storageViewModelFactory.Create(storage, RenameStorage, DeleteStorage))
                    .ToList();
                var removingStorages = oldStorages
                    .Except(storages, BackupStorageViewModelComparer.Instance)
                    .ToArray();
                // Contains uses default equality, which matches here because removingStorages
                // holds the very objects taken from these view models.
                var removingStoragesViewModels = Storages
                    .Where(vm => removingStorages.Contains(vm.Storage))
                    .ToList();
                
                // Only decides whether the before and after counts are logged; the add and remove
                // steps run either way, and empty lists do nothing.
                var storagesUpdated = addingStoragesViewModels.Count > 0 || removingStoragesViewModels.Count > 0;
                if (storagesUpdated)
                {
                    Tracer.TraceInformation($"Total storages before changing: {Storages.Count}");
                    Tracer.TraceInformation($"Added {addingStoragesViewModels.Count} storages, removed {removingStoragesViewModels.Count} storages");
                }

                // View models are activated before they enter the collection and deactivated
                // before they leave it.
                addingStoragesViewModels.ForEach(DoBeforeAddingStorage);
                removingStoragesViewModels.ForEach(DoBeforeDeletingStorage);

                Storages.AddRange(addingStoragesViewModels);
                Storages.RemoveRange(removingStoragesViewModels);

                if (storagesUpdated)
                {
                    Tracer.TraceInformation($"Total storages after changing: {Storages.Count}");
                }

                RaisePropertyChanged(nameof(IsDataLoaded));
            });

            Tracer.TraceInformation($"The update of the storage list has been completed");
        }

        private void DoBeforeAddingStorage(BaseBackupStorageViewModel addingStorageViewModel) => ((IActivationAware)addingStorageViewModel).Activate();
        private void DoBeforeDeletingStorage(BaseBackupStorageViewModel removingStorageViewModel) => ((IActivationAware)removingStorageViewModel).Deactivate();

        /// <summary>
        /// Reached only from DeleteStorage after confirmation and an allowed password check, and it
        /// runs on the UI thread.
        /// </summary>
        private void RemoveStorage(BaseBackupStorageViewModel deletedStorage)
        {
            var removingResult = _storageRepository.Remove(deletedStorage.Storage, true);
            if (removingResult == BackupError.Ok)
            {
                DoBeforeDeletingStorage(deletedStorage);
                Storages.Remove(deletedStorage);

                // Task deletions are started but not awaited, so this method returns before they
                // finish.
                var tasks = _taskProvider.Filters.AllTasksOfStorage(deletedStorage.Id);
                Tracer.TraceInformation($"{tasks.Count} tasks were in storage [{deletedStorage.Id}]");

                tasks.ForEach(task => task.DeleteAsync(false));
            }
            else
            {
                // On failure the view model stays in the list, and the error dialog shows the
                // storage name and the error.
                _backupNavigator.ShowStorageErrorDialog(deletedStorage.Name, StorageErrorDialogMode.Delete, removingResult);
            }
        }

        private void RenameStorage(BaseBackupStorageViewModel storageViewModel)
        {
            // The dialog is prefilled with the current name.
            var confirmation = new RenameStorageConfirmation(storageViewModel.Name);
            ConfirmRenameStorageRequest.Raise(confirmation, () =>
            {
                // The comparison is ordinal, so a case-only change such as "Backup" to "backup"
                // still counts as a rename.
                if (string.Equals(storageViewModel.Name, confirmation.StorageName, StringComparison.Ordinal))
                    return;
            
                storageViewModel.Name = confirmation.StorageName;
            });
        }

        private void DeleteStorage(BaseBackupStorageViewModel storageViewModel)
        {
            Tracer.TraceInformation($"Trying to delete the storage [{storageViewModel.Id}]");

            // The confirmation receives the whole view model, not just its name.
            var confirmation = new DeleteStorageConfirmation(storageViewModel);

            ConfirmDeleteStorageRequest.Raise(confirmation, () =>
            {
                Tracer.TraceInformation($"Deletion the storage [{storageViewModel.Id}] is confirmed");

                // The password check runs only after the user confirms. Its continuation may run
                // on any thread, so the removal is queued back to the UI thread. A faulted or
                // cancelled check is logged and nothing is removed.
                _passwordAllowanceChecker.Value.CheckActionAllowedAsync(
                        Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopRequestReason.Backup,
                        Platform.NativeInterop.Eka.KiskesCommon.SecureDesktopRequestMode.HideSecureDesktopAfterFinishToPreventLoop)
                    .ContinueWith(t =>
                    {
                        if (t.IsFaulted || t.IsCanceled)
                        {
                            Tracer.TraceInformation($"Storage [{storageViewModel.Id}] removal check did not complete: {(t.IsCanceled ? "cancelled" : t.Exception?.ToString())}");
                            return;
                        }

                        Tracer.TraceInformation($"Storage [{storageViewModel.Id}] removal is {(t.Result ? "allowed" : "not allowed")}");

                        // A false result is only logged, and the storage stays.
                        if (t.Result)
                            InUiAsync(() => RemoveStorage(storageViewModel));
                    });
            });
        }
    }
}
