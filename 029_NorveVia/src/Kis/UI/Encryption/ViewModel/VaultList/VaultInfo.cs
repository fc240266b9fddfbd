/*
 * Serves as the view model for one encrypted vault in a list. The constructor checks every
 * dependency and derives the shown name, folder, capacity, free space, state and progress from the
 * given settings. It then builds one command per user action; most commands just hand the vault
 * path to the launcher, locker, explorer launcher or shortcut manager. After construction, State
 * changes only through LockVault and crypto disk progress events whose path matches this vault,
 * and each change also re-notifies the derived lock, busy, unlocked and conversion flags.
 */
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.TheOldWay;
using NorveVia.UI.Platform.Services;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Encryption.ViewModel.VaultList;

public class VaultInfo : BaseViewModel
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Encryption");

    private VaultState _vaultState;
    private ulong _freeSpace;
    private readonly string _vaultPath;
    private readonly CryptoDiskSettings _info;
    private readonly EncryptionService _service;
    private readonly IEncryptionViewLauncher _launcher;
    private readonly VaultLocker _vaultLocker;
    private readonly CryptoDiskEvents _subscription;
    private readonly VaultOperationErrorProcessor _vaultOperationErrorProcessor;
    private readonly INotificationDispatcher _notificationDispatcher;
    private readonly IExplorerLauncher _explorerLauncher;
    private uint _currentOperationProgress;

    public VaultInfo(string vaultPath, CryptoDiskSettings info, EncryptionService service,
        CryptoDiskEvents subscription, IEncryptionViewLauncher launcher, VaultLocker vaultLocker,
        VaultOperationErrorProcessor vaultOperationErrorProcessor, IShortcutManager shortcutManager,
        INotificationDispatcher notificationDispatcher, IExplorerLauncher explorerLauncher)

    {
        Guard.ArgumentIsNotNullOrEmpty(vaultPath, "vaultPath must not be null or empty");
        Guard.ArgumentIsNotNull(info);
        Guard.ArgumentIsNotNull(service);
        Guard.ArgumentIsNotNull(subscription);
        Guard.ArgumentIsNotNull(launcher);
        Guard.ArgumentIsNotNull(vaultLocker);
        Guard.ArgumentIsNotNull(vaultOperationErrorProcessor);
        Guard.ArgumentIsNotNull(shortcutManager);
        Guard.ArgumentIsNotNull(notificationDispatcher);
        Guard.ArgumentIsNotNull(explorerLauncher);

        _vaultPath = vaultPath;
        _info = info;
        _service = service;
        _launcher = launcher;
        _vaultLocker = vaultLocker;
        _subscription = subscription;
        _vaultOperationErrorProcessor = vaultOperationErrorProcessor;
        _notificationDispatcher = notificationDispatcher;
        _explorerLauncher = explorerLauncher;
        // The last path segment is taken first, then GetFileNameWithoutExtension strips only its
        // final extension, so a segment "Box.old.dat" gives FileName "Box.old".
        string fileName = NorveVia.UI.Core.LongNameIO.LongPathFile.GetFileName(vaultPath);
        FileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
        DirectoryName = NorveVia.UI.Core.LongNameIO.LongPath.GetParentPath(vaultPath);
        Capacity = info.Size;
        FreeSpace = info.FreeSize;

        // Progress is seeded from the settings as well as the state, so an operation already
        // running at construction shows its current percent before any event arrives.
        State = service.GetVaultState(vaultPath, info);
        CurrentOperationProgress = info.CurrentOperationPercentComplete;

        SubsribeToCryptoDiskEvents(_subscription);

        ChangeVaultPasswordCommand = new DelegateCommand(ChangeVaultPassword);
        // Unlock and remove do not act directly; they open a password request carrying the
        // operation, and any state change then comes through progress events.
        UnlockVaultCommand = new DelegateCommand(() => PasswordRequestForVaultOperation(VaultOperation.Mount));
        LockVaultCommand = new DelegateCommand(LockVault);
        RemoveVaultCommand = new DelegateCommand(() => PasswordRequestForVaultOperation(VaultOperation.Remove));
        ShowVaultLocationCommand = new DelegateCommand(ShowVaultLocation);
        RenameVaultCommand = new DelegateCommand(RenameVault);
        // FileName has a public setter, so the balloon uses the name current when the command
        // runs. No balloon is sent when Create returns false.
        CreateLinkCommand = new DelegateCommand(() =>
        {
            Tracer.TraceInformation("CreateLinkCommand");
            if (shortcutManager.Create(_vaultPath))
                SendShortcutCreatedBalloon(FileName);
        });
        OpenInExplorerCommand = new DelegateCommand(OpenVaultInExplorer);
    }

    public ICommand UnlockVaultCommand { get; private set; }
    public ICommand LockVaultCommand { get; private set; }
    public ICommand RenameVaultCommand { get; private set; }
    public ICommand ChangeVaultPasswordCommand { get; private set; }
    public ICommand ShowVaultLocationCommand { get; private set; }
    public ICommand CreateLinkCommand { get; private set; }
    public ICommand RemoveVaultCommand { get; private set; }
    public ICommand OpenInExplorerCommand { get; private set; }

    public string DirectoryName { get; private set; }

    public string FileName { get; set; }

    public ulong Capacity { get; private set; }

    public uint CurrentOperationProgress
    {
        get => _currentOperationProgress;
        private set
        {
            _currentOperationProgress = value;
            RaisePropertyChanged(() => CurrentOperationProgress);
        }
    }

    public ulong FreeSpace
    {
        get => _freeSpace;
        set
        {
            _freeSpace = value;
            RaisePropertyChanged(() => FreeSpace);
        }
    }

    /// <summary>
    /// The four flags below have no fields of their own and are computed from State, so this setter
    /// must raise their notifications too or bound views would keep stale values.
    /// </summary>
    public VaultState State
    {
        get => _vaultState;
        private set
        {
            _vaultState = value;
            RaisePropertyChanged(() => State);
            RaisePropertyChanged(() => IsVaultBusy);
            RaisePropertyChanged(() => IsVaultLocked);
            RaisePropertyChanged(() => IsVaultUnlocked);
            RaisePropertyChanged(() => IsConvertingLegacyCryptoDisk);
        }
    }

    public bool IsVaultLocked => State.IsLocked();

    public bool IsVaultBusy => State.IsBusy();

    public bool IsVaultUnlocked => State.IsUnlocked();

    public bool IsConvertingLegacyCryptoDisk => State.IsConvertingLegacyCryptoDisk();

    /// <summary>
    /// This is evaluated on every read against the vault path and is not cached.
    /// </summary>
    public bool IsOnRemovableDrive =>
        NorveVia.UI.Common.FileSystem.DriveChecker.IsRemovableDrive(_vaultPath, null);

    /// <summary>
    /// Setting the same value is a no-op. On a failed service call an error dialog is shown with
    /// UnknownError, and both the settings object and the notification are left untouched. On
    /// success the shared CryptoDiskSettings instance passed to the constructor is modified.
    /// </summary>
    public bool IsAutoActivated
    {
        get => _info.AutoActivation;
        set
        {
            if (_info.AutoActivation != value)
            {
                if (!_service.TrySetAutoActivation(_vaultPath, value))
                {
                    _vaultOperationErrorProcessor.ShowSetAutoActivationVaultErrorDialog(_vaultPath,
                        VaultOperationResult.UnknownError);
                    return;
                }

                _info.AutoActivation = value;
                RaisePropertyChanged(() => IsAutoActivated);
            }
        }
    }

    private void SubsribeToCryptoDiskEvents(CryptoDiskEvents cryptoDiskEvents)
    {
        // The handler is wrapped by WeakEventHandler.Wrap, and the lambda gives the wrapper a way
        // to remove itself from the event.
        cryptoDiskEvents.OnCryptoDiskProgressEvent += NorveVia.UI.Core.Events.WeakEventHandler.Wrap<CryptoDiskProgressEventArgs>(
            OnCryptoDiskProgressEvent,
            (handler) => cryptoDiskEvents.OnCryptoDiskProgressEvent -= handler);
    }

    private void ShowVaultLocation() =>
        _explorerLauncher.OpenWithFocusOnFile(_vaultPath);

    private void ChangeVaultPassword() =>
        _launcher.ShowVaultPasswordChange(_vaultPath);

    private void LockVault()
    {
        // The busy state is set only when the lock request was started. Later progress events
        // recompute State from the service and replace it.
        if (_vaultLocker.BeginLockVault(_vaultPath))
            State = VaultState.OtherOperationInProgress;
    }

    private void PasswordRequestForVaultOperation(VaultOperation operation) =>
        _launcher.ShowEncryptionPasswordRequest(_vaultPath, operation);

    private void RenameVault() => _launcher.ShowEncryptionRenameVault(_vaultPath);

    private void OpenVaultInExplorer()
    {
        // The drive letter comes from the service for this vault path, and explorer opens that
        // drive's root rather than the vault file's folder.
        var diskLetter = _service.GetDiskLetter(_vaultPath);
        _explorerLauncher.OpenRootDirectory(diskLetter);
    }

    private void OnCryptoDiskProgressEvent(object sender, NorveVia.UI.Core.Events.DataEventArgs<CryptoDiskProgressEventArgs> args)
    {
        // The comparison is ordinal and case-sensitive, so an event whose path differs from this
        // vault's only in letter case is ignored.
        if (!string.Equals(_vaultPath, args.Value.Path, StringComparison.Ordinal))
            return;
        // State is recomputed from the event's operation type before the percent is stored. Both
        // setters raise notifications.
        State = _service.GetVaultState(_vaultPath, _info, args.Value.OperationType);

        CurrentOperationProgress = args.Value.Percent;
    }

    private void SendShortcutCreatedBalloon(string containerName)
    {
        var balloon = new NorveVia.Platform.NativeInterop.Eka.Pure.Balloons.EncryptionBalloon
        {
            Message = NorveVia.Platform.NativeInterop.Eka.Pure.Balloons.EncryptionMessage.ShortcutCreated,
            VaultName = containerName
        };
        NorveVia.UI.Framework.Eka.Notifications.BalloonOptions options = new()
        {
            PlaySound = false,
            ShowToast = false,
            Severity = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity.Info,
            ToastDisplayMode = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ToastDisplayMode.ThisDevice,
            SendStatistics = true,
            ToastTimeToLive = 1000 * 60 * 60 * 24 * 7
        };
        // No error callback is given to the dispatcher; null is passed explicitly.
        NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface? showError = null;
        _notificationDispatcher.ProcessNotification(balloon, showError, options);
    }
}
