/*
 * Presents one backup task to the view: it mirrors the task's and its storage's state as bindable
 * properties, chooses a main command and a list of extra commands, and runs the commands that
 * start, pause, stop, resume, rename, delete or reconfigure the task. Nothing is observed until
 * Activate subscribes to the task, its current storage and the protection level and starts two
 * timers; Deactivate undoes each of these. Task, profile and statistics events are moved to the UI
 * thread, where derived properties and command availability are re-raised. Storage queries run one
 * at a time on a private scheduler and end in RaiseDataChanged, which recomputes LastError and the
 * auth and online-updating flags that CalcMainCommand and GetAdditionalCommands read. One timer
 * polls the run-as account to keep the password flag current, and the other polls whether
 * restorable data exists.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.Main;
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
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

[UiEventStatistics]
public sealed class BackupTaskInfoViewModel : BaseViewModel, IActivationAware
{
    /// <summary>
    /// Display name that StorageName shows instead of the storage location when the storage is an
    /// online one.
    /// </summary>
    private const string OnlineStorageName      = "Dropbox";

    /// <summary>
    /// Starts with an empty handler, so DeleteTask can invoke it even when nobody subscribed. The
    /// removal itself is left to subscribers, which receive the task and the user's choice about
    /// removing backup data.
    /// </summary>
    public event EventHandler<DeleteTaskEventArgs> TaskDeletionConfirmed = delegate(object sender, DeleteTaskEventArgs args) { };

    /// <summary>
    /// Both requests are raised to the view for dialogs. Only the callbacks passed to Raise in
    /// DeleteTask and RenameTask act on the outcome.
    /// </summary>
    public ConfirmationRequest<DeleteTaskConfirmation> ConfirmRemoveTaskRequest { get; } = new ConfirmationRequest<DeleteTaskConfirmation>();

    public ConfirmationRequest<RenameTaskConfirmation> RenameTaskRequest { get; } = new ConfirmationRequest<RenameTaskConfirmation>();

    /// <summary>
    /// Allows one queued task at a time, so the storage refresh and the backup-info query started
    /// by UpdateStorageInfo never overlap with each other or with a later refresh.
    /// </summary>
    private readonly TaskScheduler _taskScheduler = new LimitedTaskScheduler(maxDegreeOfParallelism: 1);
    private readonly IUserAccountInfoProvider    _userAccountInfoProvider;
    private readonly IProtectionLevelProvider    _protectionLevelProvider;
    private readonly IBackupViewNavigator        _backupNavigator;
    private readonly BackupTaskProvider          _backupTaskProvider;
    private readonly BackupTaskWizardDataFactory _backupTaskWizardDataFactory;
    private readonly BackupStorageInfoMonitor    _backupStorageInfoMonitor;
    private readonly IExplorerLauncher           _explorerLauncher;
    private readonly ProductUrlProvider          _productUrlProvider;
    /// <summary>
    /// Storage data changes and storage refreshes both end in a request to this throttle, whose
    /// action runs RaiseDataChanged on the UI thread.
    /// </summary>
    private readonly ExecutionThrottle           _dataChangedThrottler;
    /// <summary>
    /// A periodic timer that calls CheckDataForRestore at the configured refresh interval. It is
    /// started in Activate and stopped in Deactivate.
    /// </summary>
    private readonly ITimer                      _checkDataForRestoreThrottler;
    /// <summary>
    /// Calls UpdatePasswordValid at its configured interval while the view is active.
    /// </summary>
    private readonly ITimer                      _updatePasswordValidTimer;
    private readonly IIdentityProvider           _identityProvider;
    private          ulong         _backupTotalSize;
    private          bool          _isOnlineStorageUpdating;
    /// <summary>
    /// Written by UpdatePasswordValid. It is false until the first tick, so before then
    /// CalcMainCommand falls to ChangePasswordCommand if no earlier rule matches, and
    /// GetAdditionalCommands leaves out EditScheduleCommand.
    /// </summary>
    private          bool          _isPasswordValid;
    private          bool          _hasDataForRestore;
    /// <summary>
    /// Sticky flag. RaiseDataChanged sets it when LastError becomes an online-storage auth error
    /// and keeps it through other errors until LastError is Ok.
    /// </summary>
    private          bool          _hasUnresolvedAuthError;
    /// <summary>
    /// Holds the most recent result of the run-as account check made in UpdatePasswordValid.
    /// </summary>
    private          ResultCode    _checkUserAccountResultCode;

    // Кеш для проверки необходимости нотификации. Забавно, что от подобного решения так и веет нарушением архитектуры.
    // Возможно, сюда подойдет паттерн "кэширующий прокси"? Или же такого развелется еще много и появится необходимость обобщения?
    private BackupCommand _oldMainCommand;
    /// <summary>
    /// Lets AdditionalCommands return the same collection instance while the computed list stays
    /// equal element by element. A new instance is handed out only when the list changes.
    /// </summary>
    private ObservableCollection<BackupCommand> _lastAdditionalCommands;

    /// <summary>
    /// Tracks run time minus paused time for ElapsedTime. StartTask replaces it with a fresh
    /// instance.
    /// </summary>
    private TaskRunTime _taskRunTime = new();

    /// <summary>
    /// Validates and stores the dependencies, builds every command with its can-execute rule, and
    /// starts a first storage refresh. Event subscriptions wait until Activate, so this first
    /// refresh updates LastError and the other storage-derived values before any storage event is
    /// observed.
    /// </summary>
    public BackupTaskInfoViewModel(
        BackupTask                        backupTask,
        IBackupViewNavigator              backupNavigator,
        BackupTaskProvider                backupTaskProvider,
        IProtectionLevelProvider          protectionLevelProvider,
        ProductUrlProvider                productUrlProvider,
        IExplorerLauncher                 explorerLauncher,
        BackupTaskWizardDataFactory       backupTaskWizardDataFactory,
        BackupStorageInfoMonitor          backupStorageInfoMonitor,
        IUserAccountInfoProvider          userAccountInfoProvider,
        IIdentityProvider                 identityProvider,
        Func<string, TaskOwnerViewModel>  taskOwnerViewModelFactory,
        ITimesProvider                    timesProvider) : base("Backup")
    {
        BackupTask = backupTask.EnsureArgumentIsNotNull(nameof(backupTask));
        _protectionLevelProvider = protectionLevelProvider.EnsureArgumentIsNotNull(nameof(protectionLevelProvider));
        _backupNavigator = backupNavigator.EnsureArgumentIsNotNull(nameof(backupNavigator));
        _backupTaskProvider = backupTaskProvider.EnsureArgumentIsNotNull(nameof(backupTaskProvider));
        _backupTaskWizardDataFactory = backupTaskWizardDataFactory.EnsureArgumentIsNotNull(nameof(backupTaskWizardDataFactory));
        _backupStorageInfoMonitor = backupStorageInfoMonitor.EnsureArgumentIsNotNull(nameof(backupStorageInfoMonitor));
        _explorerLauncher = explorerLauncher.EnsureArgumentIsNotNull(nameof(explorerLauncher));
        _productUrlProvider = productUrlProvider.EnsureArgumentIsNotNull(nameof(productUrlProvider));
        _userAccountInfoProvider = userAccountInfoProvider.EnsureArgumentIsNotNull(nameof(userAccountInfoProvider));
        _identityProvider = identityProvider.EnsureArgumentIsNotNull(nameof(identityProvider));
        // The owner view model is built from the task's owner string through the supplied factory.
        TaskOwner = taskOwnerViewModelFactory.EnsureArgumentIsNotNull(nameof(taskOwnerViewModelFactory)).Invoke(BackupTask.TaskOwner);

        explorerLauncher.ArgumentIsNotNull();
        // timesProvider gets its null check here, just before its intervals are read for the two
        // timers below.
        timesProvider.ArgumentIsNotNull();

        // RaiseDataChanged touches bindable properties, so the throttled action hops to the UI
        // thread.
        _dataChangedThrottler = new ExecutionThrottle(() => InUiAsync(RaiseDataChanged));

        _checkDataForRestoreThrottler = TimerFactory.CreateOnTp(CheckDataForRestore, timesProvider.GetTimeSpan(TimeId.BackupCheckDataForRestoreRefreshingInterval));
        _updatePasswordValidTimer = TimerFactory.CreateOnTp(UpdatePasswordValid, timesProvider.GetTimeSpan(TimeId.CheckPasswordValidationRefreshingInterval));

        // Most commands need a real storage (CanExecuteCommand). Start also needs full product
        // functionality. Pause, stop and resume also need an active task. Rename needs the owner
        // and a task that is not running. ChangeStorage, OpenFtpStorage and HowToRestore have no
        // condition at all.
        StartTaskCommand = new BackupCommand(BackupAction.RunTask, new DelegateCommand(StartTask, () => IsProductFullFunctionality && CanExecuteCommand()));
        PauseTaskCommand = new BackupCommand(BackupAction.PauseTask, new DelegateCommand(PauseTask, CanExecuteTaskStateCommands));
        StopTaskCommand = new BackupCommand(BackupAction.StopTask, new DelegateCommand(StopTask, CanExecuteTaskStateCommands));
        ResumeTaskCommand = new BackupCommand(BackupAction.ResumeTask, new DelegateCommand(ResumeTask, CanExecuteTaskStateCommands));
        RenameTaskCommand = new BackupCommand(BackupAction.RenameTask, new DelegateCommand(RenameTask, () => IsRenameAvailable && CanExecuteCommand()));
        DeleteTaskCommand = new  BackupCommand(BackupAction.DeleteTask, new DelegateCommand(DeleteTask, () => CanExecuteDeleteCommand));
        ChangeFilesCommand = new BackupCommand(BackupAction.ChangeFilesTask, new DelegateCommand(ChangeFiles, CanExecuteCommand));
        ChangeStorageCommand = new BackupCommand(BackupAction.ChangeStorageTask, new DelegateCommand(ChangeStorage));
        EditScheduleCommand = new BackupCommand(BackupAction.EditScheduleTask, new DelegateCommand(EditSchedule, CanExecuteCommand));
        EditSettingsCommand = new BackupCommand(BackupAction.EditSettingsTask, new DelegateCommand(EditSettings, CanExecuteCommand));
        ChangePasswordCommand = new BackupCommand(BackupAction.ChangePasswordTask, new DelegateCommand(ChangePassword, CanExecuteCommand));
        // Refreshing the status needs only an attached storage object, real or not. Authorizing is
        // blocked only while the task runs.
        UpdateStatusCommand = new BackupCommand(BackupAction.UpdateStorageStatus, new DelegateCommand(UpdateStorageStatus, () => IsStorageLoaded));
        AuthorizeOnlineStorageCommand = new BackupCommand(BackupAction.AuthorizeOnlineStorage, new DelegateCommand(AuthorizeOnlineStorage, () => !IsRunning));
        ShowReportsCommand = new DelegateCommand(ShowReports);
        // Restore needs restorable data, no auth or network error, a non-FTP storage and a real
        // storage.
        RestoreDataCommand = new BackupCommand(BackupAction.RestoreDataTask, new DelegateCommand(RestoreFiles, () => IsRestoreAvailable() && CanExecuteCommand()));
        OpenFtpStorageCommand = new BackupCommand(BackupAction.OpenFTPStorage, new DelegateCommand(OpenFtpStorage));
        HowToRestoreCommand = new BackupCommand(BackupAction.HowToRestore, new NavigateExternalCommand(HowToRestoreFtpStorage));

        UpdateStorageInfo();
    }

    /// <summary>
    /// Данные задачи резервного копирования
    /// </summary>
    public BackupTask BackupTask { get; }

    /// <summary>
    /// True whenever any storage object is attached, even one that reports an error.
    /// </summary>
    public bool IsStorageLoaded => BackupTask.Storage != null;

    #region Свойства модели, реализованные через прокси

    /// <summary>
    /// Имя задачи резервного копирования
    /// </summary>
    public string Name => BackupTask.TaskName;

    /// <summary>
    /// Имя хранилища. Для дропбокса - возможно будет переопределено.
    /// </summary>
    public string StorageName => BackupTask.Storage == null? string.Empty : BackupTask.Storage.IsOnlineStorage() ? OnlineStorageName : BackupTask.Storage.Location;

    /// <summary>
    /// Признак того, что в данный момент происходит резервное копирование
    /// </summary>
    public bool IsRunning => BackupTask.IsRunning;

    /// <summary>
    /// Признак того, что выполнение задачи резервного копирования было приостановлено
    /// </summary>
    public bool IsPaused => BackupTask.IsPaused;

    /// <summary>
    /// Признак того, что задача резервного копирования была успешно завершена
    /// </summary>
    public bool IsCompleted => BackupTask.IsCompleted;

    /// <summary>
    /// Признак того, что задача резервного копирования была прервана пользователем
    /// </summary>
    public bool IsStopped => BackupTask.IsStopped;

    /// <summary>
    /// Признак того, что задача резервного копирования была завершена аварийно
    /// </summary>
    public bool IsTaskFailed => BackupTask.IsFailed;

    /// <summary>
    /// Признак того, что состояние задачи резервного копирования можно считать аварийным
    /// </summary>
    public bool HasErrors => LastError != TaskOrStorageError.Ok;

    /// <summary>
    /// Recomputed only in RaiseDataChanged through ConcatErrors. It keeps its default value until
    /// RaiseDataChanged first runs with a storage present.
    /// </summary>
    public TaskOrStorageError LastError { get; private set; }

    /// <summary>
    /// Полный размер резервной копии в байтах.
    /// </summary>
    public ulong BackupTotalSize
    {
        get => _backupTotalSize;
        // Set on the UI thread from the backup-info query in UpdateStorageInfo. It becomes 0 when
        // the query returns no info.
        private set => SetProperty(ref _backupTotalSize, value);
    }

    /// <summary>
    /// Процент выполнения. В диапазоне от 0 до 1
    /// </summary>
    public double CompletionPercent => BackupTask.IsRunning ? BackupTask.Completion * 0.01 : 0.0;

    /// <summary>
    /// Этап обработки задачи (выполняется задача, подсчет размера, обработка файлов и пр.)
    /// </summary>
    public BackupTaskStage TaskProgressStage => BackupTask.ProgressStage;

    /// <summary>
    /// Признак необходимости показывать прогресс операции по резервному копированию.
    /// Все условия должны быть согласованы с интерфейсами с дизайнерами, 
    /// т.к. они по этим условиям показывают кнопку отмены задачи и пр.
    /// </summary>
    public bool IsTaskProgressVisible => IsRunning && !IsOnlineStorageUpdating &&
                                         TaskProgressStage.In(BackupTaskStage.Paused, BackupTaskStage.CalculatingSize, BackupTaskStage.ProcessingFiles);

    /// <summary>
    /// Прошедшее время
    /// </summary>
    public TimeSpan DurationSinceLastStop => BackupTask.HasLastStopTime ? DateTime.Now - BackupTask.LastStopTime : TimeSpan.Zero;

    /// <summary>
    /// Время остановки последней резервной копии
    /// </summary>
    public DateTime LastStopTime => BackupTask.HasLastStopTime ? BackupTask.LastStopTime : DateTime.Now;

    /// <summary>
    /// Свободное пространство на носителе в байтах
    /// </summary>
    public ulong FreeSpace => (ulong)(IsStorageValid ? BackupTask.Storage!.FreeSpace : 0);

    /// <summary>
    /// Суммарное пространство носителя в байтах
    /// </summary>
    public ulong TotalSpace => (ulong)(IsStorageValid ? BackupTask.Storage!.TotalSpace : 0);

    /// <summary>
    /// Процент свободного выполнения. В диапазоне от 0 до 1
    /// Если информация о свободном месте на диске недоступна, то 0.01.
    /// </summary>
    public double FreeSpacePercent => IsSpaceInformationAvailable && TotalSpace > 0 ? (double)FreeSpace / TotalSpace : 0.01;

    /// <summary>
    /// Занятое пространство на носителе в байтах
    /// </summary>
    public ulong StorageSpace => (ulong)(IsStorageValid ? BackupTask.Storage!.StorageSpace : 0);

    /// <summary>
    /// Признак того, что информация о свободном месте доступна
    /// </summary>
    public bool IsSpaceInformationAvailable => IsStorageValid && !IsFtpStorage;

    /// <summary>
    /// Признак того, что носитель является FTP-хранилищем
    /// </summary>
    public bool IsFtpStorage => BackupTask.Storage?.IsFtpStorage() == true;

    /// <summary>
    /// Тип хранения файлов резервных копий
    /// </summary>
    public StorageType StorageType => BackupTask.Storage?.Type ?? StorageType.Any;

    /// <summary>
    /// Признак того, что носитель является локальным хранилищем
    /// </summary>
    public bool IsLocalStorage => Models.Storages.StorageTypeExtensions.IsLocalStorage(BackupTask.Storage);

    /// <summary>
    /// Признак того, что имя хранилища не пустое
    /// </summary>
    public bool IsStorageNameValid => !string.IsNullOrEmpty(StorageName);
    #endregion

    /// <summary>
    /// Признак того, что в текущем состоянии всех защитных компонентов возможно проведение операции по резервному копированию
    /// </summary>
    public bool IsProductFullFunctionality => _protectionLevelProvider.IsFullFunctionality;

    /// <summary>
    /// Режим запуска задачи резервного копирования
    /// </summary>
    public BackupScheduleMode ScheduleMode { get; private set; }

    /// <summary>
    /// Время запуска автоматической задачи
    /// </summary>
    public DateTime ScheduledTime { get; private set; }

    /// <summary>
    /// День недели запуска автоматической задачи
    /// (полезно посмотреть на этот день через <see cref="DateTimeFormatInfo.DayNames"/>)
    /// </summary>
    public DayOfWeek ScheduledDay { get; private set; }

    /// <summary>
    /// Время, прошедшее с момента начала выполнения задачи резервного копирования
    /// </summary>
    public TimeSpan ElapsedTime
    {
        get
        {
            // Each read while running feeds the task's cumulative elapsed time into TaskRunTime,
            // which subtracts paused time. When the task is not running, the value is zero and the
            // tracker is not updated.
            if (BackupTask.IsRunning)
            {
                // Example: reads at 10 s running, then 15 s with Paused set, then 20 s running
                // give 10 s, 10 s and 15 s. The 5 s between the first two reads were counted as
                // idle.
                _taskRunTime.Update(BackupTask.ElapsedTime);
                return _taskRunTime.Total;
            }
            
            return TimeSpan.Zero;
        }
    }

    /// <summary>
    /// Признак наличие данных для восстановления в текущей задаче резервного копирования
    /// </summary>
    public bool HasDataForRestore
    {
        get => _hasDataForRestore;
        private set
        {
            // The equality check keeps repeated timer ticks with the same answer from raising
            // notifications. The command refresh follows because IsRestoreAvailable reads this
            // value.
            if (_hasDataForRestore == value)
                return;

            _hasDataForRestore = value;
            RaisePropertyChanged(nameof(HasDataForRestore));
            RestoreDataCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Основная команда задачи. Команда определяется состоянием компонента резервного копирования
    /// </summary>
    public BackupCommand? MainCommand
    {
        get
        {
            // Computed on each read. The previous result is kept only to trace when the main
            // command's type changes. GetAdditionalCommands reads this property too, so each
            // AdditionalCommands read passes through here.
            var mainCommand = CalcMainCommand();
            
            if (_oldMainCommand?.Type != mainCommand?.Type)
            {
                TraceInformation($"Main command received, type = {mainCommand?.Type}");
            }

            _oldMainCommand = mainCommand;
            
            return mainCommand;
        }
    }
    
    /// <summary>
    /// Дополнительные команды задачи. Команда определяется состоянием задачи и наличием в ней данных для восстановления
    /// </summary>
    public ObservableCollection<BackupCommand> AdditionalCommands
    {
        get
        {
            var newAdditionalCommands = GetAdditionalCommands();
            
            // A new list is built on every read. It replaces the cached one only when the elements
            // differ in content or order, so bindings see the same instance between unchanged
            // reads.
            if (_lastAdditionalCommands == null || !newAdditionalCommands.SequenceEqual(_lastAdditionalCommands))
            {
                TraceInformation($"Additional commands received, types = {newAdditionalCommands.Select((command => command.Type)).Join(", ")}");

                _lastAdditionalCommands = newAdditionalCommands;
            }
            
            return _lastAdditionalCommands;
        }
    }
    
    /// <summary>
    /// Each read rebuilds the additional command list through AdditionalCommands.
    /// </summary>
    public bool HasAdditionalCommands => AdditionalCommands.Any();

    /// <summary>
    /// HasDataForRestore comes from the periodic CheckDataForRestore poll. LastError comes from the
    /// latest RaiseDataChanged.
    /// </summary>
    public bool IsRestoreAvailable() => HasDataForRestore && LastError != TaskOrStorageError.OnlineStorageAuthError &&
                                        LastError != TaskOrStorageError.NetworkNotAvailable && !IsFtpStorage;

    /// <summary>
    /// Данная команда задачи недоступна, если
    /// 1. Текущий пользователь не администратор и не владелец данной задачи
    /// 2. Текущая задача запущена
    /// 3. Данные с онлайн-хранилища обновляются
    /// </summary>
    public bool CanExecuteDeleteCommand => (IsTaskOwner || IsCurrentUserAdmin) && !IsRunning && !IsOnlineStorageUpdating;

    /// <summary>
    /// Владелец текущей задачи резервного копирования
    /// </summary>
    public TaskOwnerViewModel TaskOwner { get; }

    /// <summary>
    /// Текущий пользователь является владельцем текущей задачи резервного копирования.
    /// </summary>
    public bool IsTaskOwner => BackupTask.TaskOwner.Equals(_identityProvider.CurrentUserSid, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Текущий пользователь является администратором
    /// </summary>
    public bool IsCurrentUserAdmin => _identityProvider.IsCurrentUserLocalAdministrator;

    /// <summary>
    /// Only the owner may rename. An admin who is not the owner cannot.
    /// </summary>
    public bool IsRenameAvailable => IsTaskOwner && !IsRunning;


    /// <summary>
    /// Признак того, что с носителем все в порядке. Если в процессе обновления, то возвращает false.
    /// </summary>
    private bool IsStorageValid => BackupTask.Storage?.Error == BackupError.Ok;

    public bool IsOnlineStorageUpdating
    {
        get => _isOnlineStorageUpdating;
        // Delete availability depends on this flag, so a change also refreshes
        // CanExecuteDeleteCommand and the delete command's can-execute state.
        private set => SetProperty(ref _isOnlineStorageUpdating, value, () =>
        {
            RaisePropertyChanged(nameof(CanExecuteDeleteCommand));
            DeleteTaskCommand.RaiseCanExecuteChanged();
        });
    }

    #region Команды действий

    /// <summary>
    /// Команда для управления жизненным циклом задачи
    /// </summary>
    public BackupCommand StartTaskCommand { get; }
    public BackupCommand PauseTaskCommand { get; }
    public BackupCommand StopTaskCommand { get; }
    public BackupCommand RestoreDataCommand { get; }
    public BackupCommand DeleteTaskCommand { get; }

    /// <summary>
    /// Запуска задачи резервного копирования в момент, если он был приостановлен
    /// </summary>
    public BackupCommand ResumeTaskCommand { get; }

    /// <summary>
    /// Команда для изменения списка файлов для резервного копирования в задаче
    /// </summary>
    public BackupCommand ChangeFilesCommand { get; }

    /// <summary>
    /// Команда для изменения расположения данных резервного копирования
    /// </summary>
    public BackupCommand ChangeStorageCommand { get; }

    /// <summary>
    /// Команда для изменения параметром расписания задачи резервного копия
    /// </summary>
    public BackupCommand EditScheduleCommand { get; }

    /// <summary>
    /// Команда для изменения параметром задачи резервного копия
    /// </summary>
    public BackupCommand EditSettingsCommand { get; }

    /// <summary>
    /// Команда смены пароля ОС для хранения параметров запуска задачи
    /// </summary>
    public BackupCommand ChangePasswordCommand { get; }

    /// <summary>
    /// Команда для обновления статуса носителя
    /// </summary>
    public BackupCommand UpdateStatusCommand { get; }

    /// <summary>
    /// Команда повторной авторизации на носителе
    /// </summary>
    public BackupCommand AuthorizeOnlineStorageCommand { get; }

    /// <summary>
    /// Команда открытия FTP хранилища в проводнике
    /// </summary>
    public BackupCommand OpenFtpStorageCommand { get; }

    /// <summary>
    /// Opens an external link, so it wraps a NavigateExternalCommand rather than a DelegateCommand.
    /// </summary>
    public BackupCommand HowToRestoreCommand { get; }

    /// <summary>
    /// Команда показа подробного отчета резервного копирования задачи
    /// </summary>
    public ICommand ShowReportsCommand { get; }

    public BackupCommand RenameTaskCommand { get; }
    #endregion

    /// <summary>
    /// Hashing and Equals both use BackupId with ordinal case-insensitive comparison, so they
    /// agree: view models whose IDs differ only in letter case are equal and hash alike.
    /// </summary>
    public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(BackupTask.BackupId);

    public override bool Equals(object obj)
    {
        if (!(obj is BackupTaskInfoViewModel taskInfo))
        {
            return false;
        }

        return taskInfo.BackupTask.BackupId.Equals(BackupTask.BackupId, StringComparison.OrdinalIgnoreCase);
    }

    void IActivationAware.Activate()
    {
        // Ends with a direct OnTaskChanged call, so schedule, properties and storage data are
        // refreshed at once instead of waiting for the first task event.
        TraceInformation("Activate view");

        BackupTask.Changed += OnTaskChanged;
        BackupTask.ProfileStateChanged += OnProfileStateChanged;
        BackupTask.StatisticsChanged += OnStatisticsChanged;
        BackupTask.StorageChanged += OnBackupTaskOnStorageChanged;

        // Only the storage attached now is hooked here. Later replacements are moved over in
        // OnBackupTaskOnStorageChanged.
        var storage = BackupTask.Storage;
        if (storage != null)
        {
            storage.DataChanged += OnStorageDataChanged;
            _backupStorageInfoMonitor.RegisterObserver(storage);
        }

        _protectionLevelProvider.ProtectionLevelChanged += OnProtectionLevelChanged;

        // The timers start after the handlers are attached and are stopped again in Deactivate.
        _updatePasswordValidTimer.Start();
        _checkDataForRestoreThrottler.Start();

        OnTaskChanged(this, EventArgs.Empty);
    }

    void IActivationAware.Deactivate()
    {
        TraceInformation("Deactivate view");

        BackupTask.Changed -= OnTaskChanged;
        BackupTask.ProfileStateChanged -= OnProfileStateChanged;
        BackupTask.StatisticsChanged -= OnStatisticsChanged;
        BackupTask.StorageChanged -= OnBackupTaskOnStorageChanged;

        // Detaches from whichever storage is attached now, which is the one hooked in Activate or
        // by the latest storage change.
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
    /// Moves the data-change handler and the monitor registration from the old storage to the new
    /// one, then refreshes info for the new one. Either storage may be null.
    /// </summary>
    private void OnBackupTaskOnStorageChanged(object sender, TasksStorageChangedArgs args)
    {
        var newStorage = args.NewStorage;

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

    #region Команды действий

    private void StartTask()
    {
        TraceInformation("Start task command was called");

        // A fresh tracker discards the idle time counted during the previous run.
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

    /// <summary>
    /// Each of these settings commands opens a wizard page seeded with data built from the current
    /// task.
    /// </summary>
    private void ChangeFiles()
    {
        TraceInformation("Change files in backup task command was called");

        _backupNavigator.ShowSelectFiles(_backupTaskWizardDataFactory.FromTask(BackupTask));
    }

    private void ChangeStorage()
    {
        TraceInformation("Change storage of backup task command was called");

        _backupNavigator.ShowSelectStorage(_backupTaskWizardDataFactory.FromTask(BackupTask));
    }

    private void EditSchedule()
    {
        TraceInformation("Edit schedule of backup task command was called");
        _backupNavigator.ShowScheduleSettings(_backupTaskWizardDataFactory.FromTask(BackupTask));
    }

    private void ChangePassword()
    {
        TraceInformation("Change OS password command was called");
        _backupNavigator.ShowChangePassword(_backupTaskWizardDataFactory.FromTask(BackupTask));
    }

    private void EditSettings()
    {
        TraceInformation("Edit settings of backup task command was called");

        _backupNavigator.ShowTaskSettings(_backupTaskWizardDataFactory.FromTask(BackupTask));
    }

    private void RenameTask()
    {
        TraceInformation("Rename task command was called");

        var confirmation = new RenameTaskConfirmation(_backupTaskProvider, BackupTask);
        // The new name is written to the task only inside the callback given to Raise. The
        // confirmation object receives the task provider along with the task.
        RenameTaskRequest.Raise(confirmation, () =>
        {
            BackupTask.TaskName = confirmation.TaskName;
        });
    }

    private void DeleteTask()
    {
        TraceInformation("Delete task command was called");

        var confirmation = new DeleteTaskConfirmation();
        // The dialog view model sets IsConfirmed through this callback. The callback given to
        // Raise then raises TaskDeletionConfirmed with the task and the RemoveBackupData choice.
        var viewModel = new DeleteTaskConfirmationDialogViewModel(BackupTask, () => confirmation.IsConfirmed = true); 
        confirmation.ViewModel = viewModel;

        ConfirmRemoveTaskRequest.Raise(confirmation, () => TaskDeletionConfirmed.Invoke(this, new DeleteTaskEventArgs(BackupTask, confirmation.RemoveBackupData)));
    }

    #endregion

    private void OnProtectionLevelChanged(object sender, EventArgs e)
    {
        // StartTaskCommand and CalcMainCommand both depend on IsProductFullFunctionality, so the
        // command set and its availability are re-raised on the UI thread.
        InUiAsync(() =>
        {
            TraceInformation("Protection level change start");

            RaisePropertyChanged(nameof(IsProductFullFunctionality));
            RaisePropertyChanged(nameof(MainCommand));
            RaisePropertyChanged(nameof(AdditionalCommands));
            RaisePropertyChanged(nameof(HasAdditionalCommands));
            RaisePropertyChanged(nameof(IsRenameAvailable));
            RaisePropertyChanged(nameof(IsStorageLoaded));

            RenameTaskCommand.RaiseCanExecuteChanged();
            // MainCommand and AdditionalCommands are recomputed at this point, so the commands
            // refreshed are the ones for the current state.
            MainCommand?.RaiseCanExecuteChanged();
            UpdateStatusCommand.RaiseCanExecuteChanged();
            AdditionalCommands.ForEach(command => command.RaiseCanExecuteChanged());
        });
    }

    private void OnProfileStateChanged(string profileName, Platform.NativeInterop.Enums.TaskManager.ProfileState oldState, Platform.NativeInterop.Enums.TaskManager.ProfileState newState)
    {
        // A profile state change can alter the running, paused and active flags, so all properties
        // and the state-dependent commands are re-raised.
        InUiAsync(() =>
        {
            TraceInformation("Profile state change start");

            RaiseAllPropertiesChanged();
            PauseTaskCommand.RaiseCanExecuteChanged();
            StopTaskCommand.RaiseCanExecuteChanged();
            ResumeTaskCommand.RaiseCanExecuteChanged();
            DeleteTaskCommand.RaiseCanExecuteChanged();
            AuthorizeOnlineStorageCommand.RaiseCanExecuteChanged();

            // Only paused and active states switch the run-time tracker. Any other state leaves
            // its Paused flag unchanged.
            if (newState.IsPaused())
            {
                _taskRunTime.Paused = true;
            }
            else if (newState.IsActive())
            {
                _taskRunTime.Paused = false;
            }
        });
    }

    private void OnStatisticsChanged(object sender, EventArgs args)
    {
        InUiAsync(() =>
        {
             
            TraceInformation("Statistics change start");

            // Statistics affect only error, timing and progress values, so only those are
            // re-raised.
            RaisePropertyChanged(nameof(HasErrors));
            RaisePropertyChanged(nameof(LastError));
            RaisePropertyChanged(nameof(DurationSinceLastStop));
            RaisePropertyChanged(nameof(LastStopTime));
            RaisePropertyChanged(nameof(ElapsedTime));
            RaisePropertyChanged(nameof(CompletionPercent));
            RaisePropertyChanged(nameof(TaskProgressStage));
            // This trace reads ElapsedTime again, which feeds one more update into the run-time
            // tracker.
            TraceInformation($"Statistics change end. CompletionPercent = {CompletionPercent}, ElapsedTime = {ElapsedTime}, TaskProgressStage = {TaskProgressStage}");
        });
    }

    private void OnTaskChanged(object sender, EventArgs args)
    {
        TraceInformation("Processing the task change");

        // The schedule is read on the calling thread and applied only later, on the UI thread.
        var schedule = BackupTask.GetTaskSchedule();

        InUiAsync(() =>
        {
            UpdateSchedule(schedule.BackupScheduleMode, schedule.DateTime,schedule.DayOfWeek);

            RaiseAllPropertiesChanged();
            PauseTaskCommand.RaiseCanExecuteChanged();
            StopTaskCommand.RaiseCanExecuteChanged();
            ResumeTaskCommand.RaiseCanExecuteChanged();
            DeleteTaskCommand.RaiseCanExecuteChanged();
        });

        // The storage refresh is queued after the UI work and runs on the private scheduler, not
        // on the UI thread.
        UpdateStorageInfo();
    }

    private void UpdateStorageInfo()
    {
        TraceInformation("Update storage info start");

        // Without a storage nothing is queried, so BackupTotalSize and LastError keep their
        // previous values.
        if (BackupTask.Storage == null)
        {
            TraceInformation("Storage not found, update impossible");
            return;
        }

        // Both queries go to the one-at-a-time scheduler. The first ends in a throttled
        // RaiseDataChanged; the second sets BackupTotalSize on the UI thread.
        Task.Factory
            .StartNew(BackupTask.Storage.UpdateStorageInfo, CancellationToken.None, TaskCreationOptions.None, _taskScheduler)
            .ContinueOnUi(() => _dataChangedThrottler.RequestExecution(), DispatcherPriority.Normal, true);

        Task.Factory
            .StartNew(BackupTask.GetBackupInfo, CancellationToken.None, TaskCreationOptions.None, _taskScheduler)
            .ContinueOnUi(backupInfo => BackupTotalSize = backupInfo?.Size ?? 0, DispatcherPriority.Normal, true);
    }

    private ObservableCollection<BackupCommand> GetAdditionalCommands()
    {
        // An admin viewing another user's task gets no extra commands, since CalcMainCommand
        // already gives them Restore. Other non-owners get at most Restore. Owners get, in order:
        // Restore unless it is the main command, the FTP pair for FTP storage, ChangeFiles unless
        // it is the main command, ChangeStorage, EditSchedule only with a valid password, and
        // EditSettings.
        var additionalCommands = new ObservableCollection<BackupCommand>();

        if (IsCurrentUserAdmin && !IsTaskOwner)
        {
            return additionalCommands;
        }

        // Example: the owner of a non-FTP task with a valid password, restorable data and Start as
        // main command gets Restore, ChangeFiles, ChangeStorage, EditSchedule and EditSettings.
        var mainCommandType = MainCommand?.Type;
        
        if (mainCommandType != BackupAction.RestoreDataTask && IsRestoreAvailable())
        {
            additionalCommands.Add(RestoreDataCommand);
        }

        if (!IsTaskOwner)
        {
            return additionalCommands;
        }

        if (IsFtpStorage)
        {
            additionalCommands.AddRange(new[] { OpenFtpStorageCommand, HowToRestoreCommand });
        }

        if (mainCommandType != BackupAction.ChangeFilesTask)
        {
            additionalCommands.Add(ChangeFilesCommand);
        }

        additionalCommands.Add(ChangeStorageCommand);

        if (_isPasswordValid)
        {
            additionalCommands.Add(EditScheduleCommand);
        }

        additionalCommands.Add(EditSettingsCommand);

        return additionalCommands;
    }

    #region Команды действий

    private void UpdateStorageStatus()
    {
        TraceInformation("Update storage status command was called");

        // The command is enabled only when a storage is loaded, and the null-forgiving access
        // relies on that. Unlike UpdateStorageInfo, this refresh starts on the default scheduler
        // and is not followed by RaiseDataChanged here.
        Task.Factory.StartNew(() => BackupTask.Storage!.UpdateStorageInfo());
    }

    private void ShowReports()
    {
        TraceInformation($"Show report command was called");

        _backupNavigator.ShowBackupReport(EmptyPurchaseScenario.Instance);
    }

    private void RestoreFiles()
    {
        TraceInformation("Restore files command was called");

        // RestoreDataCommand needs CanExecuteCommand, which requires a storage, so Storage is
        // non-null when this runs.
        _backupNavigator.ShowRestoreFiles(new RestoreTaskInfo
        {
            Name = BackupTask.TaskName,
            Id = BackupTask.BackupId,
            Storage = BackupTask.Storage!
        });
    }

    private void OpenFtpStorage()
    {
        TraceInformation("Open FTP storeage command was called");

        // GetAdditionalCommands lists this command only when IsFtpStorage is true, which requires
        // an attached storage.
        _explorerLauncher.OpenDirectory(BackupTask.Storage!.ConvertToFtpLocation());
    }

    private void HowToRestoreFtpStorage()
    {
        TraceInformation("How to restore FTP storeage command was called");

        // The link comes from the product URL provider and opens in the default browser without
        // waiting for the result.
        WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.HowToRestoreFtpLink());
    }

    private void AuthorizeOnlineStorage()
    {
        TraceInformation("Authorize online storage command was called");

        // Authorization is started off the UI thread. The command is enabled whenever the task is
        // not running.
        Task.Factory.StartNew(() => BackupTask.Storage!.Authorize());
    }
    #endregion

    private void OnStorageDataChanged(object sender, EventArgs args)
    {
        TraceInformation("Storage data change started");

        // Storage events are not handled directly. The throttle runs RaiseDataChanged on the UI
        // thread.
        _dataChangedThrottler.RequestExecution();
    }

    /// <summary>
    /// A failed last run takes priority: the storage error is mapped only when the task result is
    /// sOk. Example: storage error OutOfSpace with task result StorageReadError gives
    /// StorageReadError, while the same storage error with sOk gives OutOfSpace. Unlisted codes on
    /// either side become Unknown.
    /// </summary>
    private TaskOrStorageError ConcatErrors(BackupError storageError, ResultCode taskResult)
    {
        TaskOrStorageError result;
        if (taskResult == ResultCode.sOk)
        {
            result = storageError switch
            {
                BackupError.Ok => TaskOrStorageError.Ok,
                BackupError.Unknown => TaskOrStorageError.Unknown,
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
                _ => TaskOrStorageError.Unknown
            };
        }
        else
        {
            // Several write-related and read-related task results fold into the single
            // StorageWriteError and StorageReadError values.
            result = taskResult switch
            {
                ResultCode.sOk => TaskOrStorageError.Ok,
                BackupResult.OnlineStorageNetError => TaskOrStorageError.NetworkNotAvailable,
                BackupResult.OnlineStorageAuthError => TaskOrStorageError.OnlineStorageAuthError,
                BackupResult.NetworkStorageAuthError => TaskOrStorageError.NetworkStorageAuthError,
                BackupResult.CredentialsError => TaskOrStorageError.StoragePasswordError,
                BackupResult.StorageWriteError or BackupResult.DamagedItemsCountExceeded or BackupResult.WriteFilesBackupError or BackupResult.BackupStatusUpdateError
                    => TaskOrStorageError.StorageWriteError,
                BackupResult.StorageReadError or BackupResult.ZipArchiveOpenError or BackupResult.ZipEntryOpenError or BackupResult.ZipEntryReadError
                    => TaskOrStorageError.StorageReadError,
                BackupResult.InvalidSource => TaskOrStorageError.NotValidBackupSource,
                UIErrors.Error_FTP_NotFound => TaskOrStorageError.StorageNotFound,
                UIErrors.Error_Path_Invalid => TaskOrStorageError.StoragePathInvalid,
                UIErrors.Error_FTP_CanNotOpen => TaskOrStorageError.StorageCanNotOpen,
                UIErrors.ERROR_DISK_FULL => TaskOrStorageError.OutOfSpace,
                _ => TaskOrStorageError.Unknown
            };
        }

        TraceInformation($"storageError={storageError}, taskError={taskResult}, error={result}");
        return result;
    }

    /// <summary>
    /// Pause, stop and resume need both a real storage and an active task.
    /// </summary>
    private bool CanExecuteTaskStateCommands() => CanExecuteCommand() && BackupTask.IsActive;

    /// <summary>
    /// False when no storage is attached or when the storage is not a real one.
    /// </summary>
    private bool CanExecuteCommand() => BackupTask.Storage?.IsRealStorage() == true;

    private void RaiseDataChanged()
    {
        TraceInformation("RaiseDataChanged started");

        if (BackupTask.Storage == null)
        {
            TraceInformation("Storage not found, data changed impossible");
            return;
        }

        // LastError and the auth flag are set before any notification, because CalcMainCommand
        // reads both when MainCommand is re-raised below.
        LastError = ConcatErrors(BackupTask.Storage.Error, BackupTask.LastRunTaskResult);
        // Example: an auth error sets the flag, a later NetworkNotAvailable keeps it set, and only
        // a later Ok clears it. While it is set, CalcMainCommand offers
        // AuthorizeOnlineStorageCommand unless an earlier rule there matches.
        _hasUnresolvedAuthError = LastError == TaskOrStorageError.OnlineStorageAuthError || (_hasUnresolvedAuthError && LastError != TaskOrStorageError.Ok);

        // Set through its property, so delete availability is refreshed as well.
        IsOnlineStorageUpdating = BackupTask.Storage.IsOnlineStorage() && BackupTask.Storage.OnlineStorageStatus == OnlineStorageStatus.LoadingInProgress; 

        RaisePropertyChanged(nameof(StorageName));
        RaisePropertyChanged(nameof(HasErrors));
        RaisePropertyChanged(nameof(LastError));
        RaisePropertyChanged(nameof(IsSpaceInformationAvailable));
        RaisePropertyChanged(nameof(FreeSpace));
        RaisePropertyChanged(nameof(TotalSpace));
        RaisePropertyChanged(nameof(StorageSpace));
        RaisePropertyChanged(nameof(MainCommand));
        RaisePropertyChanged(nameof(AdditionalCommands));
        RaisePropertyChanged(nameof(HasAdditionalCommands));
        RaisePropertyChanged(nameof(TaskProgressStage));
        RaisePropertyChanged(nameof(IsFtpStorage));
        RaisePropertyChanged(nameof(IsStorageNameValid));
        RaisePropertyChanged(nameof(IsRenameAvailable));
        RaisePropertyChanged(nameof(IsTaskProgressVisible));
        RaisePropertyChanged(nameof(FreeSpacePercent));
        RaisePropertyChanged(nameof(DurationSinceLastStop));
        RaisePropertyChanged(nameof(IsStorageLoaded));

        // Can-execute refreshes come after the property notifications. MainCommand and
        // AdditionalCommands are recomputed for them.
        RenameTaskCommand.RaiseCanExecuteChanged();
        RestoreDataCommand.RaiseCanExecuteChanged();
        MainCommand?.RaiseCanExecuteChanged();
        UpdateStatusCommand.RaiseCanExecuteChanged();
        AdditionalCommands.ForEach(command => command.RaiseCanExecuteChanged());
    }

    private void CheckDataForRestore()
    {
        TraceInformation("Check data for restore");

        // Runs on each restore-check timer tick, and the answer is false when no storage is
        // attached. Only the result goes to the UI thread, where the setter ignores unchanged
        // values.
        var hasDataForRestore = BackupTask.Storage?.HasDataForRestore(BackupTask.BackupId) ?? false;

        InUiAsync(() => HasDataForRestore = hasDataForRestore);
    }

    private void UpdatePasswordValid()
    {
        // Tasks with a manual schedule skip the account check and count as valid.
        if (BackupTask.GetTaskSchedule().BackupScheduleMode == BackupScheduleMode.Manually)
        {
            TraceInformation("Update storage info. Schedule is manual");
            _isPasswordValid = true;
        }
        else
        {
            // The account check is issued on every tick. While its result is Pending, the password is
            // treated as invalid until a final result arrives on a later tick.
            _checkUserAccountResultCode = _userAccountInfoProvider.CheckUserAccount(BackupTask.TaskRunAs.account, BackupTask.TaskRunAs.password);

            TraceInformation($"Update storage info. checkUserAccount: {_checkUserAccountResultCode}");

            // Any result other than sOk, a pending one included, makes the password invalid. That
            // moves CalcMainCommand toward ChangePasswordCommand and hides EditScheduleCommand.
            _isPasswordValid = _checkUserAccountResultCode == ResultCode.sOk;
        }

        // Only the two command lists are re-raised here; can-execute states are not refreshed.
        InUiAsync(() =>
        {
            RaisePropertyChanged(nameof(MainCommand));
            RaisePropertyChanged(nameof(AdditionalCommands));
        });
    }

    private void TraceInformation(string message)
    {
        // Prefixes each trace with the task's string form, so messages from several task views can
        // be told apart.
        Tracer.TraceInformation($"{BackupTask}: " + message);
    }

    private BackupCommand? CalcMainCommand()
    {
        // Rules are checked in order and the first match wins. Example: the owner of a non-FTP
        // task whose storage is Ok, with a valid password, no auth error and full functionality,
        // gets StartTaskCommand. The same owner without full functionality gets Restore if restore
        // is available, otherwise ChangeFiles.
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
                
        // A storage that is Ok after a run that failed with an online auth error gets Start rather
        // than Authorize, even though LastError and the sticky flag point to the auth error.
        if (BackupTask.Storage?.Error == BackupError.Ok && BackupTask.LastRunTaskResult == BackupResult.OnlineStorageAuthError)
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

        // A non-owner who is not an admin reaches this point and gets DeleteTaskCommand as the
        // main command.
        if (!IsTaskOwner)
        {
            return DeleteTaskCommand;
        }

        if (IsProductFullFunctionality)
        {
            return StartTaskCommand;
        }

        return IsRestoreAvailable() ? RestoreDataCommand : ChangeFilesCommand;
    }

    private void UpdateSchedule(BackupScheduleMode mode, DateTime time, DayOfWeek day)
    {
        // Sets the three schedule properties together and then notifies each one. It is called on
        // the UI thread from OnTaskChanged.
        ScheduleMode = mode;
        ScheduledTime = time;
        ScheduledDay = day;

        RaisePropertyChanged(nameof(ScheduleMode));
        RaisePropertyChanged(nameof(ScheduledTime));
        RaisePropertyChanged(nameof(ScheduledDay));
    }


    /// <summary>
    /// Counts run time minus paused time. Update must receive the task's cumulative elapsed time,
    /// and the gap since the previous update counts as idle when Paused is set at the moment of the
    /// update.
    /// </summary>
    private sealed class TaskRunTime
    {
        public bool Paused { get; set; }

        public void Update(TimeSpan totalTime)
        {
            if (Paused)
            {
                // The whole gap since the last update counts as idle if Paused is true now, even
                // when the pause began part-way through that gap.
                _idleTime += totalTime - _totalTime;
            }

            _totalTime = totalTime;
        }

        public TimeSpan Total => _totalTime - _idleTime;

        private TimeSpan _totalTime = TimeSpan.Zero;
        private TimeSpan _idleTime = TimeSpan.Zero;
    }
}
