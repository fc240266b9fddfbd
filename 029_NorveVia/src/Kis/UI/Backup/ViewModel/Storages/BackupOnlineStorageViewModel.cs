/*
 * Drives the UI of an online backup storage through one OnlineState value, which selects the
 * command exposed as OnlineStorageCommand. Activate, authorize and update each switch to
 * LoadingInProgress and run the storage call on a background task. Each then maps the returned
 * BackupError back to a state on the UI thread. Cancel calls StopAuthorization and uses
 * _isStopping to block repeated cancels. The OnlineState setter raises notifications for every
 * dependent property and refreshes the enabled state of three commands. Deactivate stops any
 * operation still loading.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.ApplicationWindow;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

[UiEventStatistics]
public sealed class BackupOnlineStorageViewModel : BaseBackupStorageViewModel
{
    private bool _isStopping;
    private OnlineStorageState _onlineState = OnlineStorageState.Undefined;
    private readonly RelayCommand _activateOnlineStorageCommand;
    private readonly RelayCommand _updateStorageStateCommand;
    private readonly RelayCommand _authorizeOnlineStorageCommand;
    private readonly RelayCommand _cancelAuthorizationCommand;
    private readonly KisUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;

    internal BackupOnlineStorageViewModel(
        Storage storage,
        IBackupViewLauncher viewLauncher,
        IBackupLinkProvider backupLinkProvider,
        BackupTaskProvider backupTaskProvider,
        BackupStorageInfoMonitor backupStorageInfoMonitor,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
        Action<BaseBackupStorageViewModel> deleteStorageAction = null)
        : base(storage, viewLauncher, backupTaskProvider, backupStorageInfoMonitor, deleteStorageAction: deleteStorageAction)
    {
        // Only storages that report themselves as online are accepted.
        Guard.Assert(storage.IsOnlineStorage());
        _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
        _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
        Guard.ArgumentIsNotNull(viewLauncher);
        Guard.ArgumentIsNotNull(backupLinkProvider);

        // Each CanExecute ties a command to states, so during LoadingInProgress only cancel is
        // usable. Update is enabled for real storages in any other state.
        _activateOnlineStorageCommand = new RelayCommand(() => ActivateOnlineStorage(viewLauncher), () => OnlineState == OnlineStorageState.NotActivated);
        _updateStorageStateCommand = new RelayCommand(UpdateStorage, () => Storage.IsRealStorage() && OnlineState != OnlineStorageState.LoadingInProgress);
        _authorizeOnlineStorageCommand = new RelayCommand(AuthorizeOnlineStorage, () => OnlineState == OnlineStorageState.NotAuthorized);
        // _isStopping disables cancel while a stop request is still running, even though the state
        // is still LoadingInProgress.
        _cancelAuthorizationCommand = new RelayCommand(CancelAuthorization, () => OnlineState == OnlineStorageState.LoadingInProgress && !_isStopping);
        IncreaseSpaceCommand = new DelegateCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(backupLinkProvider.IncreaseDropboxSpaceLink()));

        // A storage still being created starts as NotActivated and a disconnected one as
        // NotAuthorized. Every other state is derived from the storage's last error.
        OnlineState = Storage.State switch
        {
            State.Creating => OnlineStorageState.NotActivated,
            State.Disconnected => OnlineStorageState.NotAuthorized,
            _ => Storage.Error.ToOnlineStorageState()
        };
    }

    public ICommand ActivateOnlineStorageCommand => _activateOnlineStorageCommand;
    public ICommand UpdateStorageStateCommand => _updateStorageStateCommand;
    public ICommand AuthorizeOnlineStorageCommand => _authorizeOnlineStorageCommand;
    public ICommand CancelAuthorizationCommand => _cancelAuthorizationCommand;
    public ICommand IncreaseSpaceCommand { get; }

    /// <summary>
    /// SuccessfullyLoaded, and any state not listed, fall through to the update command.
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
            // Only a real change is traced and notified, so assigning the same state twice does
            // nothing.
            if (_onlineState != value)
            {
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
    }

    public override bool IsNotConnected => OnlineState != OnlineStorageState.SuccessfullyLoaded;

    public bool IsInProgress => OnlineState == OnlineStorageState.LoadingInProgress;

    public override void Deactivate()
    {
        base.Deactivate();
        // This covers activation, authorization and update alike, since all three use
        // LoadingInProgress.
        if (OnlineState == OnlineStorageState.LoadingInProgress)
        {
            CancelAuthorization();
        }
    }

    private void ActivateOnlineStorage(IBackupViewLauncher viewLauncher)
    {
        TraceInformation("Activate online storage command was called");
        OnlineState = OnlineStorageState.LoadingInProgress;

        Task
            .Factory
            .StartNew(Storage.ActivateOnlineStorage)
            .ContinueOnUi(
                error =>
                {
                    // The icon flashes on every completion, whatever the outcome.
                    FlashingIcon.StartFlashing();
                    // User cancellation is not shown as a failure. Every other non-Ok error opens
                    // the error dialog in Connect mode.
                    if (error is not (BackupError.Ok or BackupError.OperationCancelled))
                    {
                        viewLauncher.ShowStorageErrorDialog(Storage.Name, StorageErrorDialogMode.Connect, error);
                    }

                    // Ok alone is not enough; the storage must also report Active status.
                    // Otherwise the state returns to NotActivated and activation can be retried.
                    // UpdateStorageInfo is called here on the UI thread, and its returned error is
                    // not used.
                    if (error == BackupError.Ok && Storage.OnlineStorageStatus == OnlineStorageStatus.Active)
                    {
                        OnlineState = OnlineStorageState.SuccessfullyLoaded;
                        SendStatistics();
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

        Task
            .Factory
            .StartNew(Storage.Authorize)
            .ContinueOnUi(
                error =>
                {
                    FlashingIcon.StartFlashing();
                    // A cancelled authorization goes back to NotAuthorized, so the authorize
                    // command is enabled again. Any other result is mapped by
                    // ToOnlineStorageState.
                    OnlineState = error == BackupError.OperationCancelled
                        ? OnlineStorageState.NotAuthorized
                        : error.ToOnlineStorageState();
                });
    }

    private void CancelAuthorization()
    {
        TraceInformation("Cancel authorization command was called");
        // The flag is raised before the task starts so the cancel command disables immediately. It
        // is cleared on the UI thread after StopAuthorization returns. OnlineState is not changed
        // here; it changes when the pending operation's own continuation runs.
        _isStopping = true;
        _cancelAuthorizationCommand.RaiseCanExecuteChanged();
        Task
            .Factory
            .StartNew(Storage.StopAuthorization)
            .ContinueOnUi(() =>
            {
                _isStopping = false;
                _cancelAuthorizationCommand.RaiseCanExecuteChanged();
            });
    }

    private void UpdateStorage()
    {
        TraceInformation("Update online storage command was called");
        OnlineState = OnlineStorageState.LoadingInProgress;

        // The state reflects only the returned error. For example, Ok maps through
        // ToOnlineStorageState rather than being set to SuccessfullyLoaded directly.
        Task
            .Factory
            .StartNew(Storage.UpdateStorageInfo)
            .ContinueOnUi(error => OnlineState = error.ToOnlineStorageState());
    }

    private void SendStatistics()
    {
        // Called after the state has become SuccessfullyLoaded, so OnlineStorageCommand resolves
        // to the update command here. The enums appended below record the NotActivated to
        // SuccessfullyLoaded transition explicitly.
        var onlineStorageCommandInfo = new CommandInfo(OnlineStorageCommand, nameof(OnlineStorageCommand), this);
        var uiEvent = _uiEventFactory.CreateBackupClickEvent(this, builder =>
        {
            builder.AppendCommand(onlineStorageCommandInfo);
            builder.AppendEnum(OnlineStorageState.NotActivated);
            builder.AppendAdditionalEnum(OnlineStorageState.SuccessfullyLoaded);
        });
        _uiEventSender.Send(uiEvent);
    }
}
