/*
 * Drives the view of an online backup storage through a small state machine held in OnlineState.
 * The constructor derives the first state from the storage's State and Error. Activate, authorize
 * and update each set LoadingInProgress, run a blocking Storage call on a background task, and on
 * the UI thread map the returned BackupError back to a state. OnlineStorageCommand picks the
 * single command the view shows for the current state. The OnlineState setter re-raises every
 * dependent property and the CanExecute of three of the commands. Cancelling runs
 * StopAuthorization in the background, with _isStopping keeping the cancel command disabled
 * meanwhile.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.ApplicationWindow;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

[UiEventStatistics]
public sealed class BackupOnlineStorageViewModel : BaseBackupStorageViewModel
{
    /// <summary>
    /// True from the moment CancelAuthorization starts until StopAuthorization returns; while set,
    /// the cancel command cannot run a second time.
    /// </summary>
    private bool _isStopping;
    private readonly RelayCommand _activateOnlineStorageCommand;
    private readonly RelayCommand _updateStorageStateCommand;
    private readonly RelayCommand _authorizeOnlineStorageCommand;
    private readonly RelayCommand _cancelAuthorizationCommand;
    private readonly KisUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;
    /// <summary>
    /// Undefined only until the constructor assigns the mapped initial state.
    /// </summary>
    private OnlineStorageState _onlineState = OnlineStorageState.Undefined;

    internal BackupOnlineStorageViewModel(
        Storage storage,
        IBackupViewNavigator backupNavigator,
        IBackupLinkProvider backupLinkProvider,
        BackupTaskProvider backupTaskProvider,
        BackupStorageInfoMonitor backupStorageInfoMonitor,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
        Action<BaseBackupStorageViewModel>? deleteStorageAction = null)
        : base(storage, backupNavigator, backupTaskProvider, backupStorageInfoMonitor, null, deleteStorageAction)
    {
        Guard.Assert(storage.IsOnlineStorage(), null, "storage.IsOnlineStorage()");
        _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, null, nameof(uiEventFactory));
        _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, null, nameof(uiEventSender));
        Guard.ArgumentIsNotNull(backupLinkProvider, null, nameof(backupLinkProvider));
        _activateOnlineStorageCommand = new RelayCommand(() => ActivateOnlineStorage(BackupNavigator),
            () => OnlineState == OnlineStorageState.NotActivated);
        // Needs a real storage and no load already running, so refreshes cannot overlap.
        _updateStorageStateCommand = new RelayCommand(UpdateStorage, () => Storage.IsRealStorage() && OnlineState != OnlineStorageState.LoadingInProgress);
        _authorizeOnlineStorageCommand = new RelayCommand(AuthorizeOnlineStorage,
            () => OnlineState == OnlineStorageState.NotAuthorized);
        _cancelAuthorizationCommand = new RelayCommand(CancelAuthorization,
            () => OnlineState == OnlineStorageState.LoadingInProgress && !_isStopping);
        IncreaseSpaceCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(backupLinkProvider.IncreaseDropboxSpaceLink()));
        // Creating maps to NotActivated and Disconnected to NotAuthorized, whatever the error. Any
        // other state, for example a connected storage, takes its state from Storage.Error.
        OnlineState = Storage.State switch
        {
            State.Creating => OnlineStorageState.NotActivated,
            State.Disconnected => OnlineStorageState.NotAuthorized,
            _ => Storage.Error.ToOnlineStorageState()
        };
    }

    [UiEventEnumProperty(nameof(OnlineState))]
    public ICommand ActivateOnlineStorageCommand => _activateOnlineStorageCommand;

    public ICommand UpdateStorageStateCommand => _updateStorageStateCommand;

    [UiEventEnumProperty(nameof(OnlineState))]
    public ICommand AuthorizeOnlineStorageCommand => _authorizeOnlineStorageCommand;

    [UiEventEnumProperty(nameof(OnlineState))]
    public ICommand CancelAuthorizationCommand => _cancelAuthorizationCommand;

    public ICommand IncreaseSpaceCommand { get; }

    /// <summary>
    /// NotActivated, LoadingInProgress and NotAuthorized each get their own command. Every other
    /// state, such as SuccessfullyLoaded or Undefined, falls back to the update command.
    /// </summary>
    [UiEventEnumProperty(nameof(OnlineState))]
    public ICommand OnlineStorageCommand => OnlineState switch
    {
        OnlineStorageState.NotActivated => ActivateOnlineStorageCommand,
        OnlineStorageState.LoadingInProgress => CancelAuthorizationCommand,
        OnlineStorageState.NotAuthorized => AuthorizeOnlineStorageCommand,
        _ => UpdateStorageStateCommand
    };

    public OnlineStorageState OnlineState
    {
        get => _onlineState;
        private set
        {
            // Skipping equal values avoids a burst of redundant change notifications.
            if (_onlineState == value)
            {
                return;
            }
            TraceInformation($"Switching BackupOnlineState from {_onlineState} to {value}");
            _onlineState = value;
            RaisePropertyChanged(nameof(OnlineState));
            RaisePropertyChanged(nameof(OnlineStorageCommand));
            RaisePropertyChanged(nameof(IsNotConnected));
            RaisePropertyChanged(nameof(IsInProgress));
            _activateOnlineStorageCommand.RaiseCanExecuteChanged();
            _authorizeOnlineStorageCommand.RaiseCanExecuteChanged();
            _cancelAuthorizationCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Every state except SuccessfullyLoaded counts as not connected, including LoadingInProgress.
    /// </summary>
    public override bool IsNotConnected => OnlineState != OnlineStorageState.SuccessfullyLoaded;

    public bool IsInProgress => OnlineState == OnlineStorageState.LoadingInProgress;

    public override void Deactivate()
    {
        base.Deactivate();

        // Leaving the view while a storage call is pending asks the storage to stop its
        // authorization.
        if (OnlineState == OnlineStorageState.LoadingInProgress)
        {
            CancelAuthorization();
        }
    }

    private void ActivateOnlineStorage(IBackupViewNavigator backupNavigator)
    {
        TraceInformation("Activate online storage command was called");
        OnlineState = OnlineStorageState.LoadingInProgress;
        // Storage.ActivateOnlineStorage runs on a pool thread; the continuation receives its
        // BackupError on the UI thread.
        Task.Factory.StartNew(Storage.ActivateOnlineStorage).ContinueOnUi(error =>
        {
            FlashingIcon.StartFlashing();
            // A user cancellation is not shown as an error; every other failure opens the
            // Connect-mode error dialog.
            if (error != BackupError.Ok && error != BackupError.OperationCancelled)
            {
                backupNavigator.ShowStorageErrorDialog(Storage.Name, StorageErrorDialogMode.Connect, error);
            }
            // Success counts only when the storage reports it loaded. Anything else, including
            // failure or cancellation, drops back to NotActivated so activation can be retried.
            if (error == BackupError.Ok && Storage.OnlineStorageStatus == OnlineStorageStatus.SuccessfullyLoaded)
            {
                OnlineState = OnlineStorageState.SuccessfullyLoaded;
                SendStatistics();
                // Refreshes the storage info after a successful load; its returned error is not
                // used here.
                Storage.UpdateStorageInfo();
            }
            else
            {
                OnlineState = OnlineStorageState.NotActivated;
            }
        });
    }

    private void AuthorizeOnlineStorage()
    {
        TraceInformation("Authorize online storage command was called");
        OnlineState = OnlineStorageState.LoadingInProgress;
        Task.Factory.StartNew(Storage.Authorize)
            .ContinueOnUi(error =>
            {
                FlashingIcon.StartFlashing();
                // A cancelled authorization returns to NotAuthorized so the user can try again;
                // any other result is mapped by ToOnlineStorageState.
                OnlineState = error == BackupError.OperationCancelled ? OnlineStorageState.NotAuthorized : error.ToOnlineStorageState();
            });
    }

    private void CancelAuthorization()
    {
        TraceInformation("Cancel authorization command was called");
        // The flag is set and announced before the background stop starts, so the cancel button
        // disables at once.
        _isStopping = true;
        _cancelAuthorizationCommand.RaiseCanExecuteChanged();
        Task.Factory.StartNew(Storage.StopAuthorization).ContinueOnUi(() =>
        {
            // Reset on the UI thread after StopAuthorization finishes, which re-enables cancelling
            // if loading is still in progress.
            _isStopping = false;
            _cancelAuthorizationCommand.RaiseCanExecuteChanged();
        });
    }

    private void UpdateStorage()
    {
        TraceInformation("Update online storage command was called");
        OnlineState = OnlineStorageState.LoadingInProgress;
        Task.Factory.StartNew(Storage.UpdateStorageInfo)
            .ContinueOnUi(error => OnlineState = error.ToOnlineStorageState());
    }

    private void SendStatistics()
    {
        // Called only right after OnlineState became SuccessfullyLoaded, so OnlineStorageCommand
        // resolves to the update command here. The event therefore states the NotActivated to
        // SuccessfullyLoaded transition explicitly.
        CommandInfo commandInfo = new CommandInfo(OnlineStorageCommand, nameof(OnlineStorageCommand), this);
        var uiEvent = _uiEventFactory.CreateBackupClickEvent(this, builder =>
        {
            builder.AppendCommand(commandInfo);
            builder.AppendEnum(OnlineStorageState.NotActivated);
            builder.AppendAdditionalEnum(OnlineStorageState.SuccessfullyLoaded);
        });
        _uiEventSender.Send(uiEvent);
    }
}
