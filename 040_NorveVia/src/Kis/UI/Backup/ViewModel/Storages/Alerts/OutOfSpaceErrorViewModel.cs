/*
 * Alert view model for a backup that ran out of storage space. It reads the required space,
 * storage id and profile from the alert's request parameter, and keeps the matching storage
 * current as the storage list changes. It offers commands to restart, clean up, reconfigure or
 * cancel the task, and resolves the backup task lazily by profile name. The request parameter and
 * storage are set before commands and the event subscription are wired. Each storage refresh
 * re-raises the space-related properties on the UI thread.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages.Alerts;

public sealed class OutOfSpaceErrorViewModel : BaseAlertViewModel
{
    /// <summary>
    /// Null until a storage with the alert's id is found; replaced on every storage list change.
    /// </summary>
    private Storage? _storage;
    private readonly Lazy<BackupTask> _backupTask;

    private readonly BackupStorageProvider _storageProvider;
    private readonly AskOutOfSpaceStorageAction _outOfSpaceAction;
    private readonly BackupTaskWizardDataFactory _backupTaskWizardDataFactory;

    public OutOfSpaceErrorViewModel(IParameterizedAlertContext<AskOutOfSpaceStorageAction> parameterizedAlertContext,
                                    BackupTaskProvider backupTaskProvider,
                                    BackupStorageProvider storageProvider,
                                    BackupTaskWizardDataFactory backupTaskWizardDataFactory,
                                    IBackupViewNavigator backupNavigator)
    {
        _storageProvider = storageProvider.EnsureArgumentIsNotNull();
        _backupTaskWizardDataFactory = backupTaskWizardDataFactory.EnsureArgumentIsNotNull();

        Guard.ArgumentIsNotNull(backupTaskProvider, nameof(backupTaskProvider));
        Guard.ArgumentIsNotNull(parameterizedAlertContext, nameof(parameterizedAlertContext));
        Guard.ArgumentIsNotNull(backupNavigator, nameof(backupNavigator));

        // The factory reads _outOfSpaceAction only when Value is first accessed, after the field
        // below has been assigned.
        _backupTask = new Lazy<BackupTask>(() => backupTaskProvider.GetTaskByProfileName(_outOfSpaceAction.ProfileName));

        _outOfSpaceAction = parameterizedAlertContext.RequestParameter;
        // Cleared up front so the flag ends up true only if CancelTaskCommand runs.
        _outOfSpaceAction.ShouldCancelTask = false;

        IsOnlineStorage = _outOfSpaceAction.IsOnlineStorage;
        // A zero StorageSpace is treated as nothing to clean up.
        HasDataToCleanup = _outOfSpaceAction.StorageSpace != 0;
        RequiredSpace = _outOfSpaceAction.RequiredSpace;

        UpdateStorage();

        InitializeCommands(parameterizedAlertContext, backupNavigator);
        SubscribeEvents(storageProvider);
    }

    public ICommand RestartTaskCommand { get; private set; }

    public ICommand CleanupStorageCommand { get; private set; }

    public ICommand ConfigureTaskCommand { get; private set; }

    public ICommand CancelTaskCommand { get; private set; }

    public ICommand GetMoreSpaceCommand { get; private set; }

    public bool IsOnlineStorage { get; }

    public bool HasDataToCleanup { get; }

    /// <summary>
    /// True when the storage is unknown, or when it reports a nonzero total and free space below
    /// RequiredSpace. For example, total 100, free 30 and required 50 gives true.
    /// </summary>
    public bool IsMissingSpaceAvailable => _storage == null || (_storage.TotalSpace > 0 && (RequiredSpace > _storage.FreeSpace));

    public ulong RequiredSpace { get; }

    /// <summary>
    /// Example: required 50 and free 30 gives 20; with no storage the result is 0.
    /// </summary>
    public ulong MissingSpace => _storage == null ? 0 : RequiredSpace - _storage.FreeSpace;

    public StorageType StorageType => _storage?.Type ?? default;
    
    public string RootFolder => _storage?.RootFolder ?? string.Empty;

    private BackupTask BackupTask => _backupTask.Value;

    private void InitializeCommands(IParameterizedAlertContext<AskOutOfSpaceStorageAction> parameterizedAlertContext, IBackupViewNavigator backupNavigator)
    {
        // If the task is still active, the restart waits for OnTaskStateChanged to see it stop;
        // otherwise the task starts at once.
        RestartTaskCommand = new AlertCommand(parameterizedAlertContext, () =>
        {
            if (BackupTask.IsActive)
            {
                BackupTask.ProfileStateChanged += OnTaskStateChanged;
            }
            else
            {
                BackupTask.Start();
            }
        });

        CleanupStorageCommand = new AlertCommand(parameterizedAlertContext, () => backupNavigator.ShowCleanupStorageDialog(_storage!));

        // Opens storage selection with wizard data built from the task, resolving the lazy task if
        // it has not been used yet.
        ConfigureTaskCommand = new AlertCommand(parameterizedAlertContext, () => backupNavigator.ShowSelectStorage(_backupTaskWizardDataFactory.FromTask(BackupTask)));

        CancelTaskCommand = new AlertCommand(parameterizedAlertContext, () => _outOfSpaceAction.ShouldCancelTask = true);

        GetMoreSpaceCommand = new AlertCommand(parameterizedAlertContext, () =>
        {
        });
    }

    private void SubscribeEvents(BackupStorageProvider storageProvider)
    {
        // Subscribes through WeakEventHandler.Wrap, passing a callback that removes the wrapped
        // handler from StoragesListChanged.
        storageProvider.StoragesListChanged += WeakEventHandler.Wrap(OnStoragesListChanged,
                                                                     eh => storageProvider.StoragesListChanged -= eh);
    }

    private void OnStoragesListChanged(object? sender, EventArgs e)
    {
        UpdateStorage();
    }

    private void UpdateStorage()
    {
        // Matches the alert's storage id case-insensitively; the result is null if that storage is
        // no longer listed.
        _storage = _storageProvider.GetStorages().FirstOrDefault(s => s.StorageId.Equals(_outOfSpaceAction.StorageGUID, StringComparison.OrdinalIgnoreCase));

        // Notifications go through InUiAsync because this runs both from the constructor and from
        // the storage-list event.
        InUiAsync(() =>
        {
            RaisePropertyChanged(nameof(IsMissingSpaceAvailable));
            RaisePropertyChanged(nameof(MissingSpace));
            RaisePropertyChanged(nameof(StorageType));
            RaisePropertyChanged(nameof(RootFolder));
        });
    }

    private void OnTaskStateChanged(string profileName, ProfileState oldState, ProfileState newState)
    {
        // Unsubscribing before Start makes the handler restart the task only once, on the first
        // state that is not running.
        if (!newState.IsRunning())
        {
            BackupTask.ProfileStateChanged -= OnTaskStateChanged;
            BackupTask.Start();
        }
    }
}
