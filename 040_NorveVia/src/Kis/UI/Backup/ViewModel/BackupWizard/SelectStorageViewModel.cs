/*
 * Backs a backup wizard page where the user picks one destination storage from three groups:
 * online, network, and fixed (local or USB). The storage list comes from a wizard storage provider
 * built around a temporary storage provider. Provider change events, user-added network storages
 * and page activation all funnel into one thread-pool throttler, which posts ApplyStoragesUpdate
 * to the UI thread to diff view models against the provider's storages and rebuild the groups.
 * Selection is mutually exclusive, and a non-null pick is written into the shared WizardData.
 * CanProceed then gates the footer buttons on space, connection and online activation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.BackupWizard;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
using NorveVia.Kis.UI.Backup.Services.Wizard;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard
{
    /// <summary>
    /// Statistics hooks: the command-click modifier adds the chosen storage category to next/save
    /// click events, and the data-set observer interface delivers StatisticsChanged when the backup
    /// data set's totals change.
    /// </summary>
    [UiEventStatistics]
    public sealed class SelectStorageViewModel : BaseBackupWizardViewModel, IUiEventModifierForCommandClick, IBackupDataSetObserver
    {
        /// <summary>
        /// Built in the constructor by the injected factory around the same
        /// _temporaryStoragesProvider instance, so both see the storages added on this page.
        /// </summary>
        private readonly BackupTaskWizardStorageProvider _backupStorageProvider;
        private readonly BackupStorageViewModelFactory _viewModelFactory;
        private readonly StorageFactory _storageFactory;
        /// <summary>
        /// Holds storages registered during this wizard session: the wizard's current storage
        /// (added in the constructor) and network storages the user adds. AddNetworkStorage also
        /// searches it for duplicate locations.
        /// </summary>
        private readonly TemporaryStorageProvider _temporaryStoragesProvider;
        /// <summary>
        /// Runs UpdateStoragesList on the thread pool, so bursts of change notifications can be
        /// coalesced. The action itself only posts ApplyStoragesUpdate to the UI thread.
        /// </summary>
        private readonly IDeferredAction _updateStoragesThrottler;
        /// <summary>
        /// Builds the add-network-storage dialog object from a callback; TryAddNetworkStorage is
        /// passed in, and the dialog reports a path and credentials through it, getting a
        /// BackupError back.
        /// </summary>
        private readonly Func<Func<string, StorageAccessSettings, BackupError>, AddNetworkStorageInteractionObject> _getAddNetworkStorageInteractionObjectFactory;

        private ulong _requiredSpace;
        /// <summary>
        /// After any of the three selection setters finishes with a non-null value, the other two
        /// of these fields are null.
        /// </summary>
        private BaseBackupStorageViewModel _selectedOnlineStorage;
        private BaseBackupStorageViewModel _selectedNetworkStorage;
        private BaseBackupStorageViewModel _selectedFixedStorage;

        /// <summary>
        /// Storage to select after the next list rebuild. TryAddNetworkStorage sets it;
        /// ApplyStoragesUpdate clears it once a matching view model is found.
        /// </summary>
        private Storage _selectedStorageAfterUpdate;

        public InteractionRequest<AddNetworkStorageInteractionObject> AddNetworkStorageRequest { get; } = new InteractionRequest<AddNetworkStorageInteractionObject>();

        public ICommand AddNetworkStorageCommand { get; }

        public ICommand ConnectExistingStorageCommand { get; }

        /// <summary>
        /// Replaced with a new collection on every update rather than mutated, hence the private
        /// setter and the explicit RaisePropertyChanged in ApplyStoragesUpdate.
        /// </summary>
        public ObservableCollection<BaseBackupStorageViewModel> OnlineStorages { get; private set; } = new ObservableCollection<BaseBackupStorageViewModel>();

        public ObservableCollection<BaseBackupStorageViewModel> NetworkStorages { get; private set; } = new ObservableCollection<BaseBackupStorageViewModel>();

        public ObservableCollection<BaseBackupStorageViewModel> FixedStorages { get; private set; } = new ObservableCollection<BaseBackupStorageViewModel>();

        /// <summary>
        /// Master list of every storage view model; the three group collections are filtered,
        /// name-sorted projections of it rebuilt in ApplyStoragesUpdate.
        /// </summary>
        private readonly List<BaseBackupStorageViewModel> _storages = new List<BaseBackupStorageViewModel>();

        public IEnumerable<BaseBackupStorageViewModel> AllStorages => _storages;


        /// <summary>
        /// Требуемое место для сохранения данных под бэкап/синхронизацию.
        /// </summary>
        public ulong RequiredSpace
        {
            get => _requiredSpace;
            set => SetProperty(ref _requiredSpace, value);
        }

        /// <summary>
        /// Выбранное Online-хранилище назначения бэкапа/синхронизации.
        /// </summary>
        public BaseBackupStorageViewModel SelectedOnlineStorage
        {
            get => _selectedOnlineStorage;
            // Written by hand because, unlike the other two groups, the selected online storage is
            // subscribed to PropertyChanged so its changes re-evaluate the footer buttons.
            set
            {
                Tracer.TraceInformation($"Try set online storage to {value?.Name}");
                // Reselecting the same item returns early, so no events fire and the other groups
                // are not cleared.
                if (Equals(_selectedOnlineStorage, value)) return;

                if (_selectedOnlineStorage != null)
                {
                    _selectedOnlineStorage.PropertyChanged -= SelectedStoragePropertyChanged;
                }

                _selectedOnlineStorage = value;

                if (_selectedOnlineStorage != null)
                {
                    _selectedOnlineStorage.PropertyChanged += SelectedStoragePropertyChanged;
                }

                RaisePropertyChanged(nameof(SelectedOnlineStorage));

                // Only a non-null value clears the other groups. Example: selecting network X sets
                // SelectedOnlineStorage to null; that setter sees null and does not clear further,
                // so the cascade stops after one level.
                if (_selectedOnlineStorage != null)
                {
                    SelectedNetworkStorage = null;
                    SelectedFixedStorage = null;
                }

                // Called for null as well, so footer buttons are re-evaluated when the selection
                // is cleared.
                OnSelectedStorageChanged(_selectedOnlineStorage);
            }
        }

        /// <summary>
        /// Выбранное сетевое хранилище назначения бэкапа/синхронизации.
        /// </summary>
        public BaseBackupStorageViewModel SelectedNetworkStorage
        {
            get => _selectedNetworkStorage;
            set
            {
                Tracer.TraceInformation($"Try set network storage to {value?.Location ?? "NULL"}");
                SetProperty(
                    ref _selectedNetworkStorage,
                    value, () =>
                    {
                        // Same exclusivity rule as the online setter: a non-null network choice
                        // clears online and fixed, and null clears nothing else.
                        if (value != null)
                        {
                            SelectedOnlineStorage = null;
                            SelectedFixedStorage = null;
                        }

                        OnSelectedStorageChanged(value);
                    });
            }
        }

        /// <summary>
        /// Выбранное фиксированное хранилище назначения бэкапа/синхронизации.
        /// </summary>
        public BaseBackupStorageViewModel SelectedFixedStorage
        {
            get => _selectedFixedStorage;
            set
            {
                Tracer.TraceInformation($"Try set fixed storage to {value?.Location ?? "NULL"}");
                SetProperty(
                    ref _selectedFixedStorage, value,
                    () =>
                    {
                        // A non-null fixed choice clears network and online selections. The
                        // cascading setters receive null, so they do not recurse back here.
                        if (value != null)
                        {
                            SelectedNetworkStorage = null;
                            SelectedOnlineStorage = null;
                        }

                        OnSelectedStorageChanged(value);
                    });
            }
        }

        public void StatisticsChanged()
        {
            // Posted to the UI thread because UpdateRequiredSpace changes a bound property and
            // every storage view model's space info.
            InUiAsync(UpdateRequiredSpace);
        }

        public SelectStorageViewModel(
            IWizardEventProvider wizardEventProvider,
            IBackupViewNavigator backupNavigator,
            Func<TemporaryStorageProvider, BackupTaskWizardStorageProvider> wizardStorageProviderFactory,
            TemporaryStorageProvider temporaryStoragesProvider,
            BackupStorageViewModelFactory storageViewModelFactory,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            RegionContextParametersRetriever parametersRetriever,
            TaskSettingsApplier taskSettingsApplier,
            Func<Func<string, StorageAccessSettings, BackupError>, AddNetworkStorageInteractionObject> getAddNetworkStorageInteractionObjectFactory,
            BackupTaskRepository backupTaskRepository, BackupDraftFactory backupDraftFactory,
            StorageFactory storageFactory,
            BackupWizardNavigationService wizardNavigationService,
            BackNavigationService backNavigationService)
            : base(wizardEventProvider, backupNavigator, parametersRetriever, taskSettingsApplier, backupTaskRepository, backupDraftFactory, wizardNavigationService, uiEventFactory, uiEventSender, backNavigationService)
        {
            _viewModelFactory = storageViewModelFactory.EnsureArgumentIsNotNull();
            _getAddNetworkStorageInteractionObjectFactory = getAddNetworkStorageInteractionObjectFactory.EnsureArgumentIsNotNull();
            _storageFactory = storageFactory.EnsureArgumentIsNotNull();
            _temporaryStoragesProvider = temporaryStoragesProvider.EnsureArgumentIsNotNull();

            // Both providers share _temporaryStoragesProvider, so storages added here are visible
            // to the wizard provider too.
            _backupStorageProvider = wizardStorageProviderFactory.EnsureArgumentIsNotNull().Invoke(_temporaryStoragesProvider);

            // When the wizard already holds a storage, its info is refreshed and it is registered
            // as temporary. This lets ApplyStoragesUpdate find and reselect it through
            // WizardData.Storage.
            if (WizardData.Storage != null)
            {
                WizardData.Storage.UpdateStorageInfo();
                _temporaryStoragesProvider.AddStorage(WizardData.Storage);
            }

            _updateStoragesThrottler = DeferredActionFactory.CreateThrottlerOnTp(UpdateStoragesList);

            AddNetworkStorageCommand = new DelegateCommand(AddNetworkStorage);
            // Opening the connect dialog is delegated entirely to the navigator; this page only
            // picks up the result through provider list changes.
            ConnectExistingStorageCommand = new DelegateCommand(BackupNavigator.ShowConnectStorageDialog);
        }

        public override void Activate()
        {
            base.Activate();

            // Starts delivery of StatisticsChanged; Deactivate stops it, so monitoring follows
            // page visibility.
            WizardData.DataSet.StartMonitoring(this);
            _backupStorageProvider.StoragesListChanged += BackupStorageProvider_StoragesListChanged;
            _backupStorageProvider.Activate();

            // Requests an immediate rebuild instead of waiting for a provider event, so the lists
            // are filled when the page appears.
            _updateStoragesThrottler.Execute();

            // Restores the subscription that Deactivate removed while a selection survived the
            // page being hidden.
            if (SelectedOnlineStorage != null)
            {
                SelectedOnlineStorage.PropertyChanged += SelectedStoragePropertyChanged;
            }

            // Reactivates view models that already exist; newly created ones are activated in
            // ApplyStoragesUpdate.
            _storages.ForEach(ActivateStorage);
        }

        public override void Deactivate()
        {
            base.Deactivate();

            WizardData.DataSet.StopMonitoring(this);
            _backupStorageProvider.StoragesListChanged -= BackupStorageProvider_StoragesListChanged;
            _backupStorageProvider.Deactivate();

            if (SelectedOnlineStorage != null)
            {
                SelectedOnlineStorage.PropertyChanged -= SelectedStoragePropertyChanged;
            }

            // Mirrors Activate so hidden view models stop their own activity; they stay in
            // _storages and are reactivated later.
            _storages.ForEach(DeactivateStorage);
        }

        public override bool CanProceed()
        {
            if (SelectedStorage == null)
            {
                return false;
            }

            var selectedStorage = SelectedStorage;
            // The property pattern also fails when StorageSpace is null, so a storage without
            // space info blocks proceeding.
            var isStorageAvailableToUse = selectedStorage?.StorageSpace is { NotEnoughSpace: false }
                                          && selectedStorage.IsNotConnected == false;

            // Example: a connected network storage with enough space passes. An online storage
            // with enough space but IsActivatedOnlineStorage false fails, and so does any storage
            // with IsNotConnected true.
            return isStorageAvailableToUse &&
                   (SelectedStorage.IsOnlineStorage == false ||
                    SelectedStorage.IsActivatedOnlineStorage);
        }

        /// <summary>
        /// Выбранное хранилище бэкапа или синхронизации.
        /// </summary>
        public BaseBackupStorageViewModel SelectedStorage
        {
            // Fixed wins over network, which wins over online. Because the setters keep only one
            // non-null, the order matters only while a setter cascade is in progress.
            get => SelectedFixedStorage ?? SelectedNetworkStorage ?? SelectedOnlineStorage;
            set
            {
                // A null value clears all three groups. A value that fits none of the three
                // checks, such as an Ftp-typed storage that is not online, changes nothing.
                if (value == null)
                {
                    SelectedOnlineStorage = null;
                    SelectedNetworkStorage = null;
                    SelectedFixedStorage = null;
                }
                else if (IsOnlineStorage(value))
                {
                    SelectedOnlineStorage = value;
                }
                else if (IsNetworkStorage(value))
                {
                    SelectedNetworkStorage = value;
                }
                else if (IsFixedStorage(value))
                {
                    SelectedFixedStorage = value;
                }
            }
        }

        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            // Only next, save and save-and-run clicks carry storage data; other commands leave the
            // event unchanged.
            if (!Equals(command.Command, MoveToNextPageCommand) &&
                !Equals(command.Command, SaveCommand) &&
                !Equals(command.Command, SaveAndRunCommand))
            {
                return;
            }
            if (SelectedStorage == null)
            {
                return;
            }

            // Maps the storage type to a statistics category: Network and Ftp both report
            // "Network", and all online types report "Online". A type outside the listed values
            // throws UnexpectedValueException.
            var selectedStorageType = SelectedStorage.Type switch
            {
                StorageType.Local => "Local",
                StorageType.Network or StorageType.Ftp => "Network",
                StorageType.Usb => "Removable",
                StorageType.OnlinePure3 or StorageType.OnlinePure4 or StorageType.OnlineZennonix => "Online",
                _ => throw new UnexpectedValueException(SelectedStorage.Type)
            };
            builder.SetData(new SelectStorageWindowNextData
            {
                SelectedStorageType = selectedStorageType
            });
        }

        /// <summary>
        /// Online is decided by the view model's flag, not by type. The pattern makes all three
        /// checks return false for null.
        /// </summary>
        private static bool IsOnlineStorage(BaseBackupStorageViewModel storage) =>
            storage is { IsOnlineStorage: true };

        private static bool IsNetworkStorage(BaseBackupStorageViewModel storage) =>
            storage is { Type: StorageType.Network };

        private static bool IsFixedStorage(BaseBackupStorageViewModel storage)
        {
            return storage is { Type: StorageType.Local or StorageType.Usb };
        }

        private void OnSelectedStorageChanged(BaseBackupStorageViewModel selectedStorage)
        {
            Tracer.TraceInformation($"Selected storage changed to {selectedStorage?.Name ?? "NULL"})");

            // A null selection leaves WizardData.Storage untouched, so clearing the page's
            // selection does not erase the wizard's stored choice.
            if (selectedStorage != null)
            {
                WizardData.Storage = selectedStorage.Storage;
                WizardData.StorageName = WizardData.Storage?.Name;
            }

            RaiseCanExecuteChangedFooterButtons();
        }

        private void AddNetworkStorage()
        {
            // The dialog receives TryAddNetworkStorage as its callback; the request only shows the
            // dialog.
            AddNetworkStorageRequest.Raise(_getAddNetworkStorageInteractionObjectFactory(TryAddNetworkStorage));
        }

        private void UpdateRequiredSpace()
        {
            // Total size of the selected backup data, applied to the page property and to every
            // storage view model's space info.
            var requiredSpace = WizardData.DataSet.GetTotalData().TotalFilesSize;
            RequiredSpace = requiredSpace;
            _storages.ForEach(storage => storage.StorageSpace.RequiredSpace = requiredSpace);
        }

        private void UpdateStoragesList()
        {
            Tracer.TraceInformation("Update storages");
            // Runs on the thread-pool throttler, so the actual list changes are posted to the UI
            // thread.
            InUiAsync(ApplyStoragesUpdate);
        }

        private void ActivateStorage(BaseBackupStorageViewModel addingStorageViewModel)
        {
            // Every storage view model must implement IActivationAware; Activate and Deactivate on
            // the page forward to it.
            addingStorageViewModel.EnsureIsInstanceOfType<IActivationAware>().Activate();
        }

        private void DeactivateStorage(BaseBackupStorageViewModel removingStorageViewModel)
        {
            removingStorageViewModel.EnsureIsInstanceOfType<IActivationAware>().Deactivate();
        }

        private void UpdateStoragesList(object sender, EventArgs args)
        {
            _updateStoragesThrottler.Execute();
        }

        private BaseBackupStorageViewModel CreateBackupStorageViewModel(Storage storage)
        {
            return _viewModelFactory.Create(storage);
        }

        /// <summary>
        /// Any property change of the subscribed storage re-evaluates footer buttons on the UI
        /// thread, because CanProceed reads several of its properties.
        /// </summary>
        private void SelectedStoragePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            InUiAsync(RaiseCanExecuteChangedFooterButtons);
        }

        /// <summary>
        /// Добавить сетевое хранилище к выбираемым хранилищам.
        /// </summary>
        /// <param name="location">Локация сетевого хранилища.</param>
        /// <param name="accessSettings">Данные сетевой авторизации.</param>
        /// <param name="networkStorage">Добавленное сетевое хранилище.</param>
        /// <returns>
        /// BackupError.Ok - добавление прошло успешно.
        /// BackupError.StorageExists - хранилище уже было добавлено ранее.
        /// Иные ошибки - смотреть BackupError.
        /// </returns>
        private BackupError AddNetworkStorage(string location, StorageAccessSettings accessSettings, out Storage networkStorage)
        {
            Guard.ArgumentIsNotNullOrEmpty(location, "path must be not null or empty.");
            Guard.ArgumentIsNotNull(accessSettings);

            // Duplicates are detected only among temporary storages, by ordinal location
            // comparison: "\\srv\share" and "\\SRV\share" count as different.
            var existStorage =
                _temporaryStoragesProvider.TemporaryStorages
                    .FirstOrDefault(storage => storage.Location.Equals(location, StringComparison.Ordinal));
            if (null != existStorage)
            {
                // The existing storage is still returned through the out parameter;
                // TryAddNetworkStorage does not select it for StorageExists.
                networkStorage = existStorage;
                return BackupError.StorageExists;
            }

            Tracer.TraceInformation("Add temporary storage");

            // A new empty network storage is registered with the temporary provider.
            // TryAddNetworkStorage then schedules the rebuild that creates its view model.
            networkStorage = _storageFactory.CreateEmptyNetworkStorage(location, accessSettings);
            _temporaryStoragesProvider.AddStorage(networkStorage);


            return BackupError.Ok;
        }

        private void BackupStorageProvider_StoragesListChanged(object sender, EventArgs e)
        {
            _updateStoragesThrottler.Execute();
        }

        private BackupError TryAddNetworkStorage(string path, StorageAccessSettings accessSettings)
        {
            var result = AddNetworkStorage(path, accessSettings, out var networkStorage);
            Tracer.TraceInformation($"Added network storage to the storage selection page. BackupError = {result}");

            // Only a successful add sends the statistics event, remembers the storage for
            // selection, and schedules a rebuild. Any other BackupError is returned to the dialog
            // unchanged.
            if (result == BackupError.Ok)
            {
                var addNetworkStorageEvent = UiEventFactory.CreateBackupClickEvent(this, builder =>
                {
                    builder.AppendCommand(nameof(AddNetworkStorageCommand))
                        .AppendCommandTypeEnum(BackupError.Ok);
                });

                UiEventSender.Send(addNetworkStorageEvent);

                // Makes the next ApplyStoragesUpdate select the new storage instead of reselecting
                // WizardData.Storage.
                _selectedStorageAfterUpdate = networkStorage;
                _updateStoragesThrottler.Execute();
            }
            return result;
        }

        private void ApplyStoragesUpdate()
        {
            // Diffs the provider's current storages against those behind existing view models, so
            // surviving view models keep their state and selection.
            var storagesNew = _backupStorageProvider.GetStorages();
            var storagesVmBefore = _storages.Select(vm => vm.Storage).ToList();
            Tracer.TraceInformation($"Update storages. {storagesNew.Count} storage(s) were recieved, there are {storagesVmBefore.Count} storages now");

            // New storages are matched with BackupStorageViewModelComparer. Example: before {A,
            // B}, now {B', C} with B' equal to B under the comparer: a view model is created for C
            // only.
            var addingStorages = storagesNew.Except(storagesVmBefore, BackupStorageViewModelComparer.Instance)
                .Select(CreateBackupStorageViewModel).ToList();

            // In the same example A is removed, while B's view model is kept and still holds the
            // old B instance.
            var removingStorages = storagesVmBefore.Except(storagesNew, BackupStorageViewModelComparer.Instance).ToArray();
            // Removed storages come from storagesVmBefore, so they are the exact Storage instances
            // held by view models; reference comparison finds precisely those view models.
            var removingStoragesVm = _storages
                .Where(vm => removingStorages.Contains(vm.Storage, ReferenceEqualityComparer.Instance)).ToList();

            if (addingStorages.Count > 0 || removingStoragesVm.Count > 0)
            {
                Tracer.TraceInformation($"Total storages before changing: {_storages.Count}");
                Tracer.TraceInformation($"Added {addingStorages.Count} storages, removed {removingStoragesVm.Count} storages");
            }

            // New view models are activated and removed ones deactivated before _storages changes,
            // matching the activation state Activate and Deactivate maintain.
            addingStorages.ForEach(ActivateStorage);
            removingStoragesVm.ForEach(DeactivateStorage);

            _storages.AddRange(addingStorages);
            _storages.RemoveRange(removingStoragesVm);

            Tracer.TraceInformation("Update storages completed");

            // Each group gets a new collection, sorted by Name, followed by a change notification
            // so the view rebinds.
            OnlineStorages = new ObservableCollection<BaseBackupStorageViewModel>(_storages.Where(IsOnlineStorage).OrderBy(selector => selector.Name));
            RaisePropertyChanged(nameof(OnlineStorages));
            Dump("OnlineStorages now:", OnlineStorages);

            NetworkStorages = new ObservableCollection<BaseBackupStorageViewModel>(_storages.Where(IsNetworkStorage).OrderBy(selector => selector.Name));
            RaisePropertyChanged(nameof(NetworkStorages));
            Dump("NetworkStorages now:", NetworkStorages);

            FixedStorages = new ObservableCollection<BaseBackupStorageViewModel>(_storages.Where(IsFixedStorage).OrderBy(selector => selector.Name));
            RaisePropertyChanged(nameof(FixedStorages));
            Dump("FixedStorages now:", FixedStorages);

            RaisePropertyChanged(nameof(AllStorages));

            RaisePropertyChanged(nameof(RequiredSpace));

            // The pending selection from TryAddNetworkStorage takes priority. Otherwise the
            // wizard's stored storage is reselected; if neither is found, SelectedStorage becomes
            // null and all groups are cleared.
            var selectAfter = _storages.FirstOrDefault(s => s.Storage.Equals(_selectedStorageAfterUpdate));

            if (selectAfter == null)
            {
                SelectedStorage = _storages.FirstOrDefault(vm => vm.Storage.Equals(WizardData.Storage));
            }
            else
            {
                SelectedStorage = selectAfter;
                _selectedStorageAfterUpdate = null;
            }

            Tracer.TraceInformation($"Selected storage now: {(SelectedStorage == null ? "NULL" : $"({SelectedStorage.Id},{SelectedStorage.Name})")}");

            // Run after the rebuild so newly created view models also receive the current required
            // space.
            UpdateRequiredSpace();
            Tracer.TraceInformation("Update storages finished");
        }

        private void Dump(string caption, IEnumerable<BaseBackupStorageViewModel> storages)
        {
            // Logs each storage as (Id,Name) under the given caption for tracing list contents.
            Tracer.TraceInformation($"{caption} {storages.Select(s => $"({s.Id},{s.Name})").Dump()}");
        }

    }
}
