/*
 * Presents one backup task to the UI as a bindable view model: its state, progress, storage space,
 * schedule, errors and the commands a user may run on it. Activate subscribes to the task, its
 * storage, the protection-level provider and two polling timers, and Deactivate undoes each of
 * these. Task, profile and statistics events arrive on other threads and are marshalled to the UI
 * thread, where they raise property and CanExecute notifications. Storage changes go through a
 * throttle into RaiseDataChanged, which recomputes LastError and the auth-error latch that
 * CalculateMainCommand reads to pick one main command and GetAdditionalCommands to build the rest.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Schedule;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
#nullable enable
namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks
{
/// <summary>
/// One instance per BackupTask. Equality and hashing use only the task's BackupId, compared without
/// regard to case.
/// </summary>
[UiEventStatistics]
public sealed class BackupTaskInfoViewModel : BaseViewModel, IActivationAware
{
    /// <summary>
    /// Starts with an empty handler, so DeleteTask can invoke it directly even when no one has
    /// subscribed.
    /// </summary>
    public event EventHandler<DeleteTaskEventArgs> TaskDeletionConfirmed = delegate
    {
    };

    /// <summary>
    /// StorageName returns the same text for any online storage, whatever its location.
    /// </summary>
    private const string OnlineStorageName = "Dropbox";

    /// <summary>
    /// Built with a concurrency level of 1 and shared by both background calls in
    /// UpdateStorageInfo, so the storage-info update and the backup-info read are queued on this
    /// one scheduler and not on the default pool.
    /// </summary>
    private readonly TaskScheduler _taskScheduler = new LimitedConcurrencyLevelTaskScheduler(1);

    private bool _isOnlineStorageUpdating;

    private bool _hasDataForRestore;

    /// <summary>
    /// Last result of CheckUserAccount. Zero counts as a valid password. Once it holds
    /// AccessDenied, UpdatePasswordValid stops calling CheckUserAccount again.
    /// </summary>
    private ResultCode _checkUserAccountResultCode = 0u;

    /// <summary>
    /// Running-time tracker that subtracts paused intervals. StartTask replaces it, and
    /// OnProfileStateChanged toggles its Paused flag.
    /// </summary>
    private TaskRunTime _taskRunTime = new TaskRunTime();

    private readonly IUserAccountInfoProvider _userAccountInfoProvider;

    private readonly IProtectionLevelProvider _protectionLevelProvider;

    private readonly IBackupViewLauncher _backupViewLauncher;

    private readonly BackupTaskProvider _backupTaskProvider;

    private readonly BackupTaskWizardDataFactory _backupTaskWizardDataFactory;

    private readonly BackupStorageInfoMonitor _backupStorageInfoMonitor;

    private readonly IExplorerLauncher _explorerLauncher;

    private readonly ProductUrlProvider _productUrlProvider;

    /// <summary>
    /// Fed by OnStorageDataChanged and by completion of the storage-info update. Its action runs
    /// RaiseDataChanged on the UI thread.
    /// </summary>
    private readonly ExecutionThrottle _dataChangedThrottler;

    /// <summary>
    /// Polls CheckDataForRestore at the CheckDataForRestoreInterval taken from the times provider.
    /// It runs only between Activate and Deactivate.
    /// </summary>
    private readonly PollingTimer _checkDataForRestoreThrottler;

    /// <summary>
    /// Polls UpdatePasswordValid at the UpdatePasswordValidInterval. It is started and stopped
    /// together with the restore-data timer.
    /// </summary>
    private readonly PollingTimer _updatePasswordValidTimer;

    private readonly IIdentityProvider _identityProvider;

    /// <summary>
    /// Latch set by RaiseDataChanged when an online-storage auth error appears. It stays set until
    /// LastError returns to Ok, even if the error in between changes to another kind.
    /// </summary>
    private bool _hasUnresolvedAuthError;

    public ConfirmationRequest<DeleteTaskConfirmation> ConfirmRemoveTaskRequest { get; } = new ConfirmationRequest<DeleteTaskConfirmation>();

    
    public ConfirmationRequest<RenameTaskConfirmation> RenameTaskRequest { get; } = new ConfirmationRequest<RenameTaskConfirmation>();

    /// <summary>
    /// Last collection handed out by AdditionalCommands. It is reused while newly built lists
    /// contain the same commands.
    /// </summary>
    private ObservableCollection<BackupCommand>? _lastAdditionalCommands;

    private ulong _backupTotalSize;

    /// <summary>
    /// Written by UpdatePasswordValid on the polling thread. CalculateMainCommand and
    /// GetAdditionalCommands read it.
    /// </summary>
    private bool _isPasswordValid;

    /// <summary>
    /// Main command from the previous read of MainCommand. It is kept only so that a trace is
    /// written when the command type changes.
    /// </summary>
    private BackupCommand? _oldMainCommand;

    public BackupTask BackupTask { get; }

    public bool IsStorageLoaded => BackupTask.Storage != null;

    public string Name => BackupTask.TaskName;

    /// <summary>
    /// Empty when no storage is loaded, which makes IsStorageNameValid false. Otherwise it is the
    /// storage location, or the fixed online name for online storage.
    /// </summary>
    public string StorageName
    {
        get
        {
            if (BackupTask.Storage == null)
            {
                return string.Empty;
            }

            if (!BackupTask.Storage.IsOnlineStorage())
            {
                return BackupTask.Storage.Location;
            }

            return "Dropbox";
        }
    }

    public bool IsRunning => BackupTask.IsRunning;

    public bool IsPaused => BackupTask.IsPaused;

    public bool IsCompleted => BackupTask.IsCompleted;

    public bool IsStopped => BackupTask.IsStopped;

    public bool IsTaskFailed => BackupTask.IsFailed;

    public bool HasErrors => LastError != TaskOrStorageError.Ok;

    public TaskOrStorageError LastError { get; private set; }

    public ulong BackupTotalSize
    {
        get
        {
            return _backupTotalSize;
        }

        private set
        {
            SetProperty(ref _backupTotalSize, value, "BackupTotalSize");
        }
    }

    /// <summary>
    /// Gives a fraction, not a percent: a task Completion of 42 yields 0.42. When the task is not
    /// running the value is 0.
    /// </summary>
    public double CompletionPercent
    {
        get
        {
            if (!BackupTask.IsRunning)
            {
                return 0.0;
            }

            return BackupTask.Completion / 100.0;
        }
    }

    public BackupTaskStage TaskProgressStage => BackupTask.ProgressStage;

    /// <summary>
    /// Progress shows only while the task runs and no online-storage update is pending, and only
    /// during the Paused, CalculatingSize or ProcessingFiles stages.
    /// </summary>
    public bool IsTaskProgressVisible => IsRunning && !IsOnlineStorageUpdating && BackupTask.ProgressStage.In(
    BackupTaskStage.Paused, BackupTaskStage.CalculatingSize, BackupTaskStage.ProcessingFiles);

    /// <summary>
    /// Time since the task last stopped, measured against local now. It is zero if the task has no
    /// stop time.
    /// </summary>
    public TimeSpan DurationSinceLastStop
    {
        get
        {
            if (!BackupTask.HasLastStopTime)
            {
                return TimeSpan.Zero;
            }

            return DateTime.Now - BackupTask.LastStopTime;
        }
    }

    /// <summary>
    /// Falls back to the current time when the task has no stop time. Each read can then give a
    /// different value.
    /// </summary>
    public DateTime LastStopTime
    {
        get
        {
            if (!BackupTask.HasLastStopTime)
            {
                return DateTime.Now;
            }

            return BackupTask.LastStopTime;
        }
    }

    /// <summary>
    /// Space values read as 0 unless the storage exists and its Error is Ok (IsStorageValid), so
    /// the null-forgiving access is reached only with a storage present.
    /// </summary>
    public ulong FreeSpace => IsStorageValid ? BackupTask.Storage!.FreeSpace : 0;

    public ulong TotalSpace => IsStorageValid ? BackupTask.Storage!.TotalSpace : 0;

    /// <summary>
    /// Fraction of free space. For example, 25 GB free of 100 GB gives 0.25. FTP storage, an
    /// invalid storage or a zero total falls back to 0.01 rather than 0.
    /// </summary>
    public double FreeSpacePercent
    {
        get
        {
            if (IsSpaceInformationAvailable && TotalSpace > 0)
            {
                return (double)FreeSpace / (double)TotalSpace;
            }

            return 0.01;
        }
    }

    public ulong StorageSpace => IsStorageValid ? BackupTask.Storage!.StorageSpace : 0;

    /// <summary>
    /// FTP storage never reports space information, even when it is valid.
    /// </summary>
    public bool IsSpaceInformationAvailable => IsStorageValid && !IsFtpStorage;

    public bool IsFtpStorage => BackupTask.Storage?.IsFtpStorage() ?? false;

    public StorageType StorageType => BackupTask.Storage?.Type ?? StorageType.Local;

    public bool IsLocalStorage => BackupTask.Storage.IsLocalStorage();

    public bool IsStorageNameValid => !string.IsNullOrEmpty(StorageName);

    public bool IsProductFullFunctionality => _protectionLevelProvider.IsFullFunctionality;

    public BackupScheduleMode ScheduleMode { get; private set; }

    public DateTime ScheduledTime { get; private set; }

    public DayOfWeek ScheduledDay { get; private set; }

    /// <summary>
    /// Feeds the task's raw elapsed time into _taskRunTime on every read while running, so paused
    /// spans are subtracted. When the task is not running it returns zero without updating the
    /// tracker.
    /// </summary>
    public TimeSpan ElapsedTime
    {
        get
        {
            if (BackupTask.IsRunning)
            {
                _taskRunTime.Update(BackupTask.ElapsedTime);
                return _taskRunTime.Total;
            }

            return TimeSpan.Zero;
        }
    }

    /// <summary>
    /// The setter is private and raises notifications only on a real change. It also refreshes
    /// RestoreDataCommand, whose CanExecute depends on this value through IsRestoreAvailable.
    /// </summary>
    public bool HasDataForRestore
    {
        get
        {
            return _hasDataForRestore;
        }

        private set
        {
            if (_hasDataForRestore != value)
            {
                _hasDataForRestore = value;
                RaisePropertyChanged("HasDataForRestore");
                RestoreDataCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public BackupCommand StartTaskCommand { get; }

    public BackupCommand PauseTaskCommand { get; }

    public BackupCommand StopTaskCommand { get; }

    public BackupCommand RestoreDataCommand { get; }

    public BackupCommand DeleteTaskCommand { get; }

    public BackupCommand ResumeTaskCommand { get; }

    public BackupCommand ChangeFilesCommand { get; }

    public BackupCommand ChangeStorageCommand { get; }

    public BackupCommand EditScheduleCommand { get; }

    public BackupCommand EditSettingsCommand { get; }

    public BackupCommand ChangePasswordCommand { get; }

    public BackupCommand UpdateStatusCommand { get; }

    public BackupCommand AuthorizeOnlineStorageCommand { get; }

    public BackupCommand OpenFtpStorageCommand { get; }

    public BackupCommand HowToRestoreCommand { get; }

    public ICommand ShowReportsCommand { get; }

    public BackupCommand RenameTaskCommand { get; }

    /// <summary>
    /// Recomputed on every read through CalculateMainCommand. A trace line is written only when the
    /// command type differs from the previous read, null included.
    /// </summary>
    public BackupCommand? MainCommand
    {
        get
        {
            BackupCommand? backupCommand = CalculateMainCommand();
            if (_oldMainCommand?.Type != backupCommand?.Type)
            {
                TraceInformation("Main command received, type = " + $"{backupCommand?.Type}");
            }

            _oldMainCommand = backupCommand;
            return backupCommand;
        }
    }

    /// <summary>
    /// Builds a fresh list on every read but returns the cached instance when the new list has the
    /// same commands in the same order. Bindings then see the same object until the contents
    /// change. The trace is written only on a change.
    /// </summary>
    public ObservableCollection<BackupCommand> AdditionalCommands
    {
        get
        {
            ObservableCollection<BackupCommand> observableCollection = GetAdditionalCommands();
            if (_lastAdditionalCommands == null || !observableCollection.SequenceEqual(_lastAdditionalCommands))
            {
                TraceInformation("Additional commands received, types = " + string.Join(", ", observableCollection.Select((BackupCommand command) => command.Type)));
                _lastAdditionalCommands = observableCollection;
            }

            return _lastAdditionalCommands;
        }
    }

    /// <summary>
    /// Reading this builds the additional list again, which in turn recomputes MainCommand.
    /// </summary>
    public bool HasAdditionalCommands => AdditionalCommands.Any();

    public bool IsOnlineStorageUpdating
    {
        get
        {
            return _isOnlineStorageUpdating;
        }

        // Besides the normal notification, a change also refreshes CanExecuteDeleteCommand and the
        // delete command's CanExecute, because deletion is blocked while an online storage is
        // updating.
        private set
        {
            SetProperty(ref _isOnlineStorageUpdating, value, delegate
            {
                RaisePropertyChanged("CanExecuteDeleteCommand");
                DeleteTaskCommand.RaiseCanExecuteChanged();
            }, "IsOnlineStorageUpdating");
        }
    }

    /// <summary>
    /// Restore needs data found by the last CheckDataForRestore poll. It is also ruled out by an
    /// online auth error, a missing network or FTP storage.
    /// </summary>
    public bool IsRestoreAvailable() =>
        HasDataForRestore
        && LastError != TaskOrStorageError.OnlineStorageAuthError
        && LastError != TaskOrStorageError.NetworkNotAvailable
        && !IsFtpStorage;

    /// <summary>
    /// The owner or a local administrator may delete, but not while the task runs or its online
    /// storage updates.
    /// </summary>
    public bool CanExecuteDeleteCommand => (IsTaskOwner || IsCurrentUserAdmin) && !IsRunning && !IsOnlineStorageUpdating;

    public TaskOwnerViewModel TaskOwner { get; }

    /// <summary>
    /// Compares the task owner with the current user SID, ignoring case.
    /// </summary>
    public bool IsTaskOwner => BackupTask.TaskOwner.Equals(_identityProvider.CurrentUserSid, StringComparison.OrdinalIgnoreCase);

    public bool IsCurrentUserAdmin => _identityProvider.IsCurrentUserLocalAdministrator;

    public bool IsRenameAvailable => IsTaskOwner && !IsRunning;

    public override int GetHashCode() =>
        StringComparer.OrdinalIgnoreCase.GetHashCode(BackupTask.BackupId);

    public override bool Equals(object? obj)
    {
        if (!(obj is BackupTaskInfoViewModel backupTaskInfoViewModel))
        {
            return false;
        }

        return backupTaskInfoViewModel.BackupTask.BackupId.Equals(BackupTask.BackupId, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Subscriptions made here must be balanced by Deactivate. The final OnTaskChanged call loads
    /// the schedule and storage state right away instead of waiting for the first task event.
    /// </summary>
    void IActivationAware.Activate()
    {
        TraceInformation("Activate view");
        BackupTask.Changed += OnTaskChanged;
        BackupTask.ProfileStateChanged += OnProfileStateChanged;
        BackupTask.StatisticsChanged += OnStatisticsChanged;
        BackupTask.StorageChanged += OnBackupTaskOnStorageChanged;
        // Only the storage present now is hooked. Later swaps are rehooked by
        // OnBackupTaskOnStorageChanged.
        var storage = BackupTask.Storage;
        if (storage != null)
        {
            storage.DataChanged += OnStorageDataChanged;
            _backupStorageInfoMonitor.RegisterObserver(storage);
        }

        _protectionLevelProvider.ProtectionLevelChanged += OnProtectionLevelChanged;
        _updatePasswordValidTimer.Start();
        _checkDataForRestoreThrottler.Start();
        OnTaskChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Mirrors Activate. Because storage swaps move the DataChanged subscription and monitor
    /// registration to the new storage, the storage read here is the one currently hooked.
    /// </summary>
    void IActivationAware.Deactivate()
    {
        TraceInformation("Deactivate view");
        BackupTask.Changed -= OnTaskChanged;
        BackupTask.ProfileStateChanged -= OnProfileStateChanged;
        BackupTask.StatisticsChanged -= OnStatisticsChanged;
        BackupTask.StorageChanged -= OnBackupTaskOnStorageChanged;
        var storage = BackupTask.Storage;
        if (storage != null)
        {
            storage.DataChanged -= OnStorageDataChanged;
            _backupStorageInfoMonitor.UnregisterObserver(storage);
        }

        _updatePasswordValidTimer.Stop();
        _checkDataForRestoreThrottler.Stop();
        _protectionLevelProvider.ProtectionLevelChanged -= OnProtectionLevelChanged;
    }

    /// <summary>
    /// Every dependency is checked for null, and the owner view model is made from the task's owner
    /// SID. The final UpdateStorageInfo call starts loading storage data before Activate runs.
    /// </summary>
    public BackupTaskInfoViewModel(BackupTask backupTask, IBackupViewLauncher backupViewLauncher, BackupTaskProvider backupTaskProvider,
    IProtectionLevelProvider protectionLevelProvider, ProductUrlProvider productUrlProvider, IExplorerLauncher explorerLauncher,
    BackupTaskWizardDataFactory backupTaskWizardDataFactory, BackupStorageInfoMonitor backupStorageInfoMonitor,
    IUserAccountInfoProvider userAccountInfoProvider, IIdentityProvider identityProvider, Func<string, TaskOwnerViewModel> taskOwnerViewModelFactory,
    ITimesProvider timesProvider)
    : base("Backup")
    {
        BackupTask = backupTask.EnsureArgumentIsNotNull("backupTask");
        _protectionLevelProvider = protectionLevelProvider.EnsureArgumentIsNotNull("protectionLevelProvider");
        _backupViewLauncher = backupViewLauncher.EnsureArgumentIsNotNull("backupViewLauncher");
        _backupTaskProvider = backupTaskProvider.EnsureArgumentIsNotNull("backupTaskProvider");
        _backupTaskWizardDataFactory = backupTaskWizardDataFactory.EnsureArgumentIsNotNull("backupTaskWizardDataFactory");
        _backupStorageInfoMonitor = backupStorageInfoMonitor.EnsureArgumentIsNotNull("backupStorageInfoMonitor");
        _explorerLauncher = explorerLauncher.EnsureArgumentIsNotNull("explorerLauncher");
        _productUrlProvider = productUrlProvider.EnsureArgumentIsNotNull("productUrlProvider");
        _userAccountInfoProvider = userAccountInfoProvider.EnsureArgumentIsNotNull("userAccountInfoProvider");
        _identityProvider = identityProvider.EnsureArgumentIsNotNull("identityProvider");
        TaskOwner = taskOwnerViewModelFactory.EnsureArgumentIsNotNull("taskOwnerViewModelFactory")(BackupTask.TaskOwner);
        explorerLauncher.ArgumentIsNotNull("explorerLauncher");
        ITimesProvider timesProvider2 = timesProvider.ArgumentIsNotNull("timesProvider");
        // Storage-change requests end up on the UI thread, because RaiseDataChanged raises
        // property and CanExecute notifications.
        _dataChangedThrottler = new ExecutionThrottle(delegate
        {
            Executers.InUiAsync(RaiseDataChanged, DispatcherPriority.Normal);
        }, null);
        _checkDataForRestoreThrottler = new PollingTimer(CheckDataForRestore, timesProvider2.GetTimeSpan(TimeId.CheckDataForRestoreInterval));
        _updatePasswordValidTimer = new PollingTimer(UpdatePasswordValid, timesProvider2.GetTimeSpan(TimeId.UpdatePasswordValidInterval));
        // Start needs full product functionality and a real storage. Pause, Stop and Resume also
        // need the task to be active (CanExecuteTaskStateCommands).
        StartTaskCommand = new BackupCommand(BackupAction.RunTask, new DelegateCommand(StartTask,
            () => IsProductFullFunctionality && CanExecuteCommand()));
        PauseTaskCommand = new BackupCommand(BackupAction.PauseTask, new DelegateCommand(PauseTask, CanExecuteTaskStateCommands));
        StopTaskCommand = new BackupCommand(BackupAction.StopTask, new DelegateCommand(StopTask, CanExecuteTaskStateCommands));
        ResumeTaskCommand = new BackupCommand(BackupAction.ResumeTask, new DelegateCommand(ResumeTask, CanExecuteTaskStateCommands));
       
        RenameTaskCommand = new BackupCommand(BackupAction.RenameTask,
            new DelegateCommand(RenameTask, () => IsRenameAvailable && CanExecuteCommand()));
        // Delete ignores CanExecuteCommand, so it remains available without a real storage.
        DeleteTaskCommand = new BackupCommand(BackupAction.DeleteTask, new DelegateCommand(DeleteTask, () => CanExecuteDeleteCommand));
        ChangeFilesCommand = new BackupCommand(BackupAction.ChangeFilesTask, new DelegateCommand(ChangeFiles, CanExecuteCommand));
        ChangeStorageCommand = new BackupCommand(BackupAction.ChangeStorageTask, new DelegateCommand(ChangeStorage));
        EditScheduleCommand = new BackupCommand(BackupAction.EditScheduleTask, new DelegateCommand(EditSchedule, CanExecuteCommand));
        EditSettingsCommand = new BackupCommand(BackupAction.EditSettingsTask, new DelegateCommand(EditSettings, CanExecuteCommand));
        // This command runs EditSchedule, the same action as EditScheduleCommand, under a
        // different BackupAction type.
        ChangePasswordCommand = new BackupCommand(BackupAction.ChangePasswordTask, new DelegateCommand(EditSchedule, CanExecuteCommand));
        UpdateStatusCommand = new BackupCommand(BackupAction.UpdateStorageStatus, new DelegateCommand(UpdateStorageStatus, () => IsStorageLoaded));
        AuthorizeOnlineStorageCommand = new BackupCommand(BackupAction.AuthorizeOnlineStorage, new DelegateCommand(AuthorizeOnlineStorage, () => !IsRunning));
        ShowReportsCommand = new DelegateCommand(ShowReports);
        RestoreDataCommand = new BackupCommand(BackupAction.RestoreDataTask, new DelegateCommand(RestoreFiles, () => IsRestoreAvailable() && CanExecuteCommand()));
        OpenFtpStorageCommand = new BackupCommand(BackupAction.OpenFTPStorage, new DelegateCommand(OpenFtpStorage));
        HowToRestoreCommand = new BackupCommand(BackupAction.HowToRestore, new DelegateCommand(HowToRestoreFtpStorage));
        UpdateStorageInfo();
    }

    /// <summary>
    /// False when no storage is loaded, because null is not equal to BackupError.Ok.
    /// </summary>
    private bool IsStorageValid => BackupTask.Storage?.Error == BackupError.Ok;

    /// <summary>
    /// Moves the DataChanged handler and the monitor registration from the old storage to the new
    /// one, so only the current storage feeds this view model. Either side may be null.
    /// </summary>
    private void OnBackupTaskOnStorageChanged(object? sender, TasksStorageChangedArgs args)
    {
        Storage? newStorage = args.NewStorage;
        Tracer.TraceInformation($"Backup task storage changed: Storage = {newStorage}");
        if (args.OldStorage != null)
        {
            args.OldStorage.DataChanged -= OnStorageDataChanged;
            _backupStorageInfoMonitor.UnregisterObserver(args.OldStorage);
        }

        if (args.NewStorage != null)
        {
            args.NewStorage.DataChanged += OnStorageDataChanged;
            _backupStorageInfoMonitor.RegisterObserver(args.NewStorage);
        }

        UpdateStorageInfo();
    }

    private void StartTask()
    {
        TraceInformation("Start task command was called");
        // A fresh tracker drops the idle time left over from the previous run, so ElapsedTime
        // starts over with this start.
        _taskRunTime = new TaskRunTime();
        BackupTask.Start();
    }

    private void PauseTask()
    {
        TraceInformation("Pause task command was called");
        BackupTask.Pause();
    }

    private void StopTask()
    {
        TraceInformation("Stop task command was called");
        BackupTask.Stop();
    }

    private void ResumeTask()
    {
        TraceInformation("Resume task command was called");
        BackupTask.Resume();
    }

    private void ChangeFiles()
    {
        TraceInformation("Change files in backup task command was called");
        _backupViewLauncher.ShowSelectFiles(_backupTaskWizardDataFactory.FromTask(BackupTask));
    }

    private void ChangeStorage()
    {
        TraceInformation("Change storage of backup task command was called");
        _backupViewLauncher.ShowSelectStorage(_backupTaskWizardDataFactory.FromTask(BackupTask));
    }

    private void EditSchedule()
    {
        TraceInformation("Edit schedule of backup task command was called");
        _backupViewLauncher.ShowScheduleSettings(_backupTaskWizardDataFactory.FromTask(BackupTask));
    }

    private void EditSettings()
    {
        TraceInformation("Edit settings of backup task command was called");
        _backupViewLauncher.ShowTaskSettings(_backupTaskWizardDataFactory.FromTask(BackupTask));
    }

    private void RenameTask()
    {
        TraceInformation("Rename task command was called");
        // The confirmation gets the task provider and the task. The callback then copies the
        // chosen name into BackupTask.TaskName.
        RenameTaskConfirmation confirmation = new RenameTaskConfirmation(_backupTaskProvider, BackupTask);
        RenameTaskRequest.Raise(confirmation, delegate
        {
            BackupTask.TaskName = confirmation.TaskName;
        });
    }
    

    private void DeleteTask()
    {
        TraceInformation("Delete task command was called");
        DeleteTaskConfirmation confirmation = new DeleteTaskConfirmation();
        // The dialog view model marks the confirmation as confirmed through this callback. The
        // Raise callback then passes the task and the user's RemoveBackupData choice to
        // TaskDeletionConfirmed subscribers.
        DeleteTaskConfirmationDialogViewModel viewModel = new DeleteTaskConfirmationDialogViewModel(BackupTask, delegate
        {

            confirmation.IsConfirmed = true;
        });
        confirmation.ViewModel = viewModel;
        ConfirmRemoveTaskRequest.Raise(confirmation, delegate
        {
            this.TaskDeletionConfirmed(this, new DeleteTaskEventArgs(BackupTask, confirmation.RemoveBackupData));
        });
    }
    

    /// <summary>
    /// Protection level controls Start's CanExecute and the branch in CalculateMainCommand, so the
    /// main and additional commands are re-read and their CanExecute refreshed on the UI thread.
    /// </summary>
    private void OnProtectionLevelChanged(object sender, EventArgs e)
    {
        Executers.InUiAsync(delegate
        {
            TraceInformation("Protection level change start");
            RaisePropertyChanged("IsProductFullFunctionality");
            RaisePropertyChanged("MainCommand");
            RaisePropertyChanged("AdditionalCommands");
            RaisePropertyChanged("HasAdditionalCommands");
            RaisePropertyChanged("IsRenameAvailable");
            RaisePropertyChanged("IsStorageLoaded");
            RenameTaskCommand.RaiseCanExecuteChanged();
            MainCommand?.RaiseCanExecuteChanged();
            UpdateStatusCommand.RaiseCanExecuteChanged();
            AdditionalCommands.ForEach(delegate(BackupCommand command)
            {
                command.RaiseCanExecuteChanged();
            });
        }, DispatcherPriority.Normal);
    }

    /// <summary>
    /// On the UI thread, every property and the state-dependent commands are refreshed. The
    /// run-time tracker is then paused or resumed to match the new state, and other states leave
    /// its flag as it was.
    /// </summary>
    private void OnProfileStateChanged(string profileName, ProfileState oldState, ProfileState newState)
    {
        Executers.InUiAsync(delegate
        {
            TraceInformation("Profile state change start");
            RaiseAllPropertiesChanged();
            PauseTaskCommand.RaiseCanExecuteChanged();
            StopTaskCommand.RaiseCanExecuteChanged();
            ResumeTaskCommand.RaiseCanExecuteChanged();
            DeleteTaskCommand.RaiseCanExecuteChanged();
            AuthorizeOnlineStorageCommand.RaiseCanExecuteChanged();
            if (newState.IsPaused())
            {
                _taskRunTime.Paused = true;
            }
            else if (newState.IsActive())
            {
                _taskRunTime.Paused = false;
            }
        }, DispatcherPriority.Normal);
    }

    /// <summary>
    /// Only progress- and error-related properties are raised here. The trace at the end reads
    /// CompletionPercent and ElapsedTime again, which also updates the run-time tracker.
    /// </summary>
    private void OnStatisticsChanged(object? sender, EventArgs args)
    {
        Executers.InUiAsync(delegate
        {
            TraceInformation("Statistics change start");
            RaisePropertyChanged("HasErrors");
            RaisePropertyChanged("LastError");
            RaisePropertyChanged("DurationSinceLastStop");
            RaisePropertyChanged("LastStopTime");
            RaisePropertyChanged("ElapsedTime");
            RaisePropertyChanged("CompletionPercent");
            RaisePropertyChanged("TaskProgressStage");
            TraceInformation($"Statistics change end. CompletionPercent = {CompletionPercent}, ElapsedTime = {ElapsedTime}, TaskProgressStage = {TaskProgressStage}");
        }, DispatcherPriority.Normal);
    }

    /// <summary>
    /// The schedule is read on the calling thread before dispatch. The UI update then applies it
    /// and refreshes everything, and UpdateStorageInfo starts background loading right after the
    /// dispatch is queued.
    /// </summary>
    private void OnTaskChanged(object? sender, EventArgs args)
    {
        TraceInformation("Processing the task change");
        BackupTaskSchedule schedule = BackupTask.GetTaskSchedule();
        Executers.InUiAsync(delegate
        {
            ApplySchedule(schedule.BackupScheduleMode, schedule.DateTime, schedule.DayOfWeek);
            RaiseAllPropertiesChanged();
            PauseTaskCommand.RaiseCanExecuteChanged();
            StopTaskCommand.RaiseCanExecuteChanged();
            ResumeTaskCommand.RaiseCanExecuteChanged();
            DeleteTaskCommand.RaiseCanExecuteChanged();
        }, DispatcherPriority.Normal);
        UpdateStorageInfo();
    }

    private void ApplySchedule(BackupScheduleMode mode, DateTime time, DayOfWeek day)
    {
        ScheduleMode = mode;
        ScheduledTime = time;
        ScheduledDay = day;
        RaisePropertyChanged("ScheduleMode");
        RaisePropertyChanged("ScheduledTime");
        RaisePropertyChanged("ScheduledDay");
    }

    /// <summary>
    /// Does nothing without a storage. Otherwise two background calls run on _taskScheduler: the
    /// storage-info refresh, whose completion requests RaiseDataChanged, and the backup-info read,
    /// which sets BackupTotalSize on the UI thread.
    /// </summary>
    private void UpdateStorageInfo()
    {
        TraceInformation("Update storage info start");
        if (BackupTask.Storage == null)
        {
            TraceInformation("Storage not found, update impossible");
            return;
        }

        Task.Factory.StartNew((Func<BackupError>)BackupTask.Storage.UpdateStorageInfo, CancellationToken.None, TaskCreationOptions.None, _taskScheduler).ContinueOnUi(delegate
        {
            _dataChangedThrottler.RequestExecution();
        }, DispatcherPriority.Normal);
        Task.Factory.StartNew((Func<BackupInfo>)BackupTask.GetBackupInfo, CancellationToken.None, TaskCreationOptions.None, _taskScheduler).ContinueOnUi(delegate(BackupInfo? backupInfo)
        {
            // A null backup info reports a total size of 0.
            BackupTotalSize = backupInfo?.Size ?? 0;
        }, DispatcherPriority.Normal);
    }

    /// <summary>
    /// An admin who does not own the task gets an empty list, because CalculateMainCommand already
    /// gives them Restore as the main command. A non-owner who is not an admin gets at most
    /// Restore. The owner also gets the FTP commands when relevant, then Change files unless it is
    /// the main command, Change storage, Edit schedule only with a valid password, and Edit
    /// settings.
    /// </summary>
    private ObservableCollection<BackupCommand> GetAdditionalCommands()
    {
        ObservableCollection<BackupCommand> observableCollection = new ObservableCollection<BackupCommand>();
        if (IsCurrentUserAdmin && !IsTaskOwner)
        {
            return observableCollection;
        }

        // Commands already shown as the main command are left out here, so Restore or Change files
        // never appears twice.
        BackupCommand? mainCommand = MainCommand;
        if (mainCommand?.Type != BackupAction.RestoreDataTask && IsRestoreAvailable())
        {
            observableCollection.Add(RestoreDataCommand);
        }

        if (!IsTaskOwner)
        {
            return observableCollection;
        }

        if (IsFtpStorage)
        {
            observableCollection.AddRange(new[] { OpenFtpStorageCommand, HowToRestoreCommand });
        }

        if (mainCommand?.Type != BackupAction.ChangeFilesTask)
        {
            observableCollection.Add(ChangeFilesCommand);
        }

        observableCollection.Add(ChangeStorageCommand);
        if (_isPasswordValid)
        {
            observableCollection.Add(EditScheduleCommand);
        }

        observableCollection.Add(EditSettingsCommand);
        return observableCollection;
    }

    private void UpdateStorageStatus()
    {
        TraceInformation("Update storage status command was called");
        // Runs on the default pool, not on _taskScheduler. Any resulting storage data change
        // reaches the view through OnStorageDataChanged.
        Task.Factory.StartNew(() => BackupTask.Storage.UpdateStorageInfo());
    }

    private void ShowReports()
    {
        TraceInformation("Show report command was called");
        _backupViewLauncher.ShowBackupReport(EmptyPurchaseScenario.Instance);
    }

    private void RestoreFiles()
    {
        TraceInformation("Restore files command was called");
        // The restore view receives the name, ID and current storage of this task.
        RestoreTaskInfo backupInfo = new RestoreTaskInfo
        {
            Name = BackupTask.TaskName,
            Id = BackupTask.BackupId,
            Storage = BackupTask.Storage
        };
        _backupViewLauncher.ShowRestoreFiles(backupInfo);
    }

    private void OpenFtpStorage()
    {
        TraceInformation("Open FTP storeage command was called");
        _explorerLauncher.OpenDirectory(BackupTask.Storage.ConvertToFtpLocation());
    }

    private void HowToRestoreFtpStorage()
    {
        TraceInformation("How to restore FTP storeage command was called");
        WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.HowToRestoreFtpLink());
    }

    private void AuthorizeOnlineStorage()
    {
        TraceInformation("Authorize online storage command was called");
        // The Authorize call runs off the UI thread. AuthorizeOnlineStorageCommand allows it only
        // while the task is not running.
        Task.Factory.StartNew(() => BackupTask.Storage.Authorize());
    }

    private void OnStorageDataChanged(object? sender, EventArgs args)
    {
        TraceInformation("Storage data change started");
        _dataChangedThrottler.RequestExecution();
    }

    /// <summary>
    /// A nonzero task result takes priority, and the storage error is then ignored. For example,
    /// taskResult BackupStorageSeekError maps to StorageReadError even if the storage reports Ok.
    /// The storage error is used only when the task result is 0. Unmapped values on either side
    /// become Unknown.
    /// </summary>
    private TaskOrStorageError ConcatErrors(BackupError storageError, ResultCode taskResult)
    {
        TaskOrStorageError taskOrStorageError = ((taskResult != 0) ? (taskResult switch
        {
            ResultCode.NotFound => TaskOrStorageError.StorageNotFound,
            ResultCode.OutOfSpace => TaskOrStorageError.OutOfSpace,
            ResultCode.BackupStoragePathInvalid => TaskOrStorageError.StoragePathInvalid,
            ResultCode.BackupStorageCannotOpen => TaskOrStorageError.StorageCanNotOpen,
            ResultCode.BackupNetworkNotAvailable => TaskOrStorageError.NetworkNotAvailable,
            ResultCode.BackupOnlineStorageAuthError => TaskOrStorageError.OnlineStorageAuthError,
            ResultCode.BackupNetworkStorageAuthError => TaskOrStorageError.NetworkStorageAuthError,
            ResultCode.BackupInvalidPassword => TaskOrStorageError.StoragePasswordError,
            ResultCode.BackupNotValidSource => TaskOrStorageError.NotValidBackupSource,
            ResultCode.BackupStorageWriteError => TaskOrStorageError.StorageWriteError,
            ResultCode.BackupStorageCreateError => TaskOrStorageError.StorageWriteError,
            ResultCode.BackupStorageDeleteError => TaskOrStorageError.StorageWriteError,
            ResultCode.BackupStorageMoveError => TaskOrStorageError.StorageWriteError,
            ResultCode.BackupStorageReadError => TaskOrStorageError.StorageReadError,
            ResultCode.BackupStorageSeekError => TaskOrStorageError.StorageReadError,
            ResultCode.BackupStorageEnumerateError => TaskOrStorageError.StorageReadError,
            ResultCode.BackupStorageDataCorrupted => TaskOrStorageError.StorageReadError,
            _ => TaskOrStorageError.Unknown,
        }) : storageError switch
        {
            BackupError.Ok => TaskOrStorageError.Ok,
            BackupError.StorageNotFound => TaskOrStorageError.StorageNotFound,
            BackupError.StoragePathInvalid => TaskOrStorageError.StoragePathInvalid,
            BackupError.NetworkNotAvailable => TaskOrStorageError.NetworkNotAvailable,
            BackupError.StorageCannotOpen => TaskOrStorageError.StorageCanNotOpen,
            BackupError.OnlineStorageAuthError => TaskOrStorageError.OnlineStorageAuthError,
            BackupError.NetworkStorageAuthError => TaskOrStorageError.NetworkStorageAuthError,
            BackupError.InvalidPassword => TaskOrStorageError.StoragePasswordError,
            BackupError.StorageWriteError => TaskOrStorageError.StorageWriteError,
            BackupError.StorageReadError => TaskOrStorageError.StorageReadError,
            BackupError.NotValidBackupSource => TaskOrStorageError.NotValidBackupSource,
            BackupError.OnlineBackupProviderNotAvailable => TaskOrStorageError.OnlineBackupProviderNotAvailable,
            BackupError.OutOfSpace => TaskOrStorageError.OutOfSpace,
            _ => TaskOrStorageError.Unknown,
        });
        TraceInformation($"storageError={storageError}, taskError={taskResult}, error={taskOrStorageError}");
        return taskOrStorageError;
    }

    /// <summary>
    /// Pause, Stop and Resume need a real storage and an active task.
    /// </summary>
    private bool CanExecuteTaskStateCommands()
    {
        return CanExecuteCommand() && BackupTask.IsActive;
    }

    /// <summary>
    /// False when no storage is loaded.
    /// </summary>
    private bool CanExecuteCommand()
    {
        return BackupTask.Storage?.IsRealStorage() ?? false;
    }

    /// <summary>
    /// Runs on the UI thread through the throttle. It recomputes LastError, the auth latch and the
    /// online-update flag before raising notifications, so the MainCommand and AdditionalCommands
    /// reads that follow see the new values.
    /// </summary>
    private void RaiseDataChanged()
    {
        TraceInformation("RaiseDataChanged started");
        if (BackupTask.Storage == null)
        {
            TraceInformation("Storage not found, data changed impossible");
            return;
        }

        LastError = ConcatErrors(BackupTask.Storage.Error, BackupTask.LastRunTaskResult);
        // Latch example: an auth error sets it, a later NetworkNotAvailable keeps it, and only an
        // Ok result clears it.
        _hasUnresolvedAuthError = LastError is TaskOrStorageError.OnlineStorageAuthError || (_hasUnresolvedAuthError && LastError != TaskOrStorageError.Ok);
        IsOnlineStorageUpdating = BackupTask.Storage.IsOnlineStorage() && BackupTask.Storage.OnlineStorageStatus == OnlineStorageStatus.InProgress;
        RaisePropertyChanged("StorageName");
        RaisePropertyChanged("HasErrors");
        RaisePropertyChanged("LastError");
        RaisePropertyChanged("IsSpaceInformationAvailable");
        RaisePropertyChanged("FreeSpace");
        RaisePropertyChanged("TotalSpace");
        RaisePropertyChanged("StorageSpace");
        RaisePropertyChanged("MainCommand");
        RaisePropertyChanged("AdditionalCommands");
        RaisePropertyChanged("HasAdditionalCommands");
        RaisePropertyChanged("TaskProgressStage");
        RaisePropertyChanged("IsFtpStorage");
        RaisePropertyChanged("IsStorageNameValid");
        RaisePropertyChanged("IsRenameAvailable");
        RaisePropertyChanged("IsTaskProgressVisible");
        RaisePropertyChanged("FreeSpacePercent");
        RaisePropertyChanged("DurationSinceLastStop");
        RaisePropertyChanged("IsStorageLoaded");
        RenameTaskCommand.RaiseCanExecuteChanged();
        RestoreDataCommand.RaiseCanExecuteChanged();
        MainCommand?.RaiseCanExecuteChanged();
        UpdateStatusCommand.RaiseCanExecuteChanged();
        AdditionalCommands.ForEach(delegate(BackupCommand command)
        {
            command.RaiseCanExecuteChanged();
        });
    }

    private void CheckDataForRestore()
    {
        TraceInformation("Check data for restore");
        // The storage query runs on the polling timer's thread. A missing storage counts as no
        // restorable data. Only the assignment is posted to the UI thread.
        bool hasDataForRestore = BackupTask.Storage?.HasDataForRestore(BackupTask.BackupId) ?? false;
        Executers.InUiAsync(delegate
        {
            HasDataForRestore = hasDataForRestore;
        }, DispatcherPriority.Normal);
    }

    /// <summary>
    /// A manual schedule needs no stored account, so it always counts as valid. Otherwise the
    /// run-as account and password are checked, except after an AccessDenied result, which is kept
    /// and keeps the password invalid. Main and additional commands are then re-read on the UI
    /// thread, since both depend on _isPasswordValid.
    /// </summary>
    private void UpdatePasswordValid()
    {
        if (BackupTask.GetTaskSchedule().BackupScheduleMode == BackupScheduleMode.Manually)
        {
            TraceInformation("Update storage info. Schedule is manual");
            _isPasswordValid = true;
        }
        else
        {
            if (_checkUserAccountResultCode != ResultCode.AccessDenied)
            {
                _checkUserAccountResultCode = _userAccountInfoProvider.CheckUserAccount(BackupTask.TaskRunAs.account, BackupTask.TaskRunAs.password);
                TraceInformation($"Update storage info. checkUserAccount: {_checkUserAccountResultCode}");
            }

            _isPasswordValid = _checkUserAccountResultCode == 0;
        }

        Executers.InUiAsync(delegate
        {
            RaisePropertyChanged("MainCommand");
            RaisePropertyChanged("AdditionalCommands");
        }, DispatcherPriority.Normal);
    }

    /// <summary>
    /// Prefixes each trace with the task's string form, so lines from several task view models can
    /// be told apart.
    /// </summary>
    private void TraceInformation(string message)
    {
        Tracer.TraceInformation($"{BackupTask}: " + message);
    }

    /// <summary>
    /// Checks run in order of priority, and the first match wins. A deleted task has no command. An
    /// admin who does not own the task gets Restore. FTP storage gets Change files. A valid storage
    /// whose last run failed on online auth offers Start again. Otherwise an auth error or the
    /// latch gives Authorize, an invalid password gives Change password, and an invalid storage
    /// gives Update status. A non-owner gets Delete. A limited product gives Restore if available,
    /// else Change files. Anything else gets Start.
    /// </summary>
    private BackupCommand? CalculateMainCommand()
    {
        if (BackupTask.TaskState == BackupTaskState.Deleted)
        {
            return null;
        }

        if (IsCurrentUserAdmin && !IsTaskOwner)
        {
            return RestoreDataCommand;
        }

        if (IsFtpStorage)
        {
            return ChangeFilesCommand;
        }

        // This check comes before the auth-error branch, so once the storage itself reports Ok the
        // user is offered a rerun rather than a new authorization.
        if (BackupTask.Storage?.Error == BackupError.Ok && BackupTask.LastRunTaskResult == ResultCode.BackupOnlineStorageAuthError)
        {
            return StartTaskCommand;
        }

        if (LastError == TaskOrStorageError.OnlineStorageAuthError || _hasUnresolvedAuthError)
        {
            return AuthorizeOnlineStorageCommand;
        }

        if (!_isPasswordValid)
        {
            return ChangePasswordCommand;
        }

        if (!IsStorageValid)
        {
            return UpdateStatusCommand;
        }

        if (!IsTaskOwner)
        {
            return DeleteTaskCommand;
        }

        if (!IsProductFullFunctionality)
        {
            if (!IsRestoreAvailable())
            {
                return ChangeFilesCommand;
            }

            return RestoreDataCommand;
        }

        return StartTaskCommand;
    }

    /// <summary>
    /// Reports running time without paused spans. Example: Update(10s) while running gives Total
    /// 10s. With Paused set, Update(15s) adds 5s of idle time, and Total stays 10s. After Paused is
    /// cleared, Update(20s) gives Total 15s.
    /// </summary>
    private sealed class TaskRunTime
    {
        private TimeSpan _totalTime = TimeSpan.Zero;

        private TimeSpan _idleTime = TimeSpan.Zero;

        public bool Paused { get; set; }

        public TimeSpan Total => _totalTime - _idleTime;

        /// <summary>
        /// The raw total must only grow within one run. StartTask replaces the whole tracker when a
        /// new run starts.
        /// </summary>
        public void Update(TimeSpan totalTime)
        {
            if (Paused)
            {
                _idleTime += totalTime - _totalTime;
            }

            _totalTime = totalTime;
        }
    }
}
}
