/*
 * View model for a dialog that adds a network backup storage from a path, a username and a
 * password. The confirm command is enabled only while no check is running, all three fields are
 * filled and the path passes the network path validator; each setter re-evaluates this through
 * RaiseCanCommitChanged. Confirm captures the resolved path and access settings, then on a
 * background task checks access and, if the check returns Ok and the interaction is still
 * undecided, calls the injected creation delegate. On Ok the interaction is handled on the UI
 * thread; on any other result InProgress is cleared so the user can correct the input and retry.
 */
using System;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages.UWPFileOperations;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

[UiEventStatistics]
public sealed class AddNetworkStorageInteractionObject : InteractionObject
{
    private readonly StorageRepository _storageRepository;
    private readonly IPasswordCrypt _passwordCrypt;
    /// <summary>
    /// Called with the resolved path and access settings once the access check returns Ok; the
    /// BackupError it returns becomes Error.
    /// </summary>
    private readonly Func<string, StorageAccessSettings?, BackupError> _createNetworkStorage;
    private bool _inProgress;
    private string? _networkPath;
    private string? _username;
    private SecureString? _password;
    private BackupError _error;
    private readonly DelegateCommand _confirmCommand;

    public BrowseFileOrFolderRequest BrowseRequest { get; } = new BrowseFileOrFolderRequest();

    public AddNetworkStorageInteractionObject(
        StorageRepository storageRepository,
        IPasswordCrypt passwordCrypt,
        Func<string, StorageAccessSettings?, BackupError> createNetworkStorage)
    {
        _storageRepository = Guard.EnsureArgumentIsNotNull(storageRepository);
        _passwordCrypt = Guard.EnsureArgumentIsNotNull(passwordCrypt);
        _createNetworkStorage = Guard.EnsureArgumentIsNotNull(createNetworkStorage);
        _confirmCommand = new DelegateCommand(Confirm, CanConfirm);
        // The browse callback writes the chosen path through the NetworkPath setter, so a browsed
        // path resets Error just as a typed one does.
        BrowseCommand = new DelegateCommand(() => BrowseRequest.Raise(path => NetworkPath = path));
    }

    public ICommand ConfirmCommand => _confirmCommand;

    public ICommand BrowseCommand { get; }

    public string? NetworkPath
    {
        get => _networkPath;
        set => SetProperty(ref _networkPath, value, () =>
        {
            // Resetting to Unknown clears any earlier failure, and Unknown counts as valid in
            // IsStoragePathValidOrEmpty, so the path stops showing as invalid as soon as it is
            // edited.
            Error = BackupError.Unknown;
            RaiseCanCommitChanged();
        });
    }

    public string? Username
    {
        get => _username;
        set => SetProperty(ref _username, value, RaiseCanCommitChanged);
    }

    public SecureString? Password
    {
        get => _password;
        set => SetProperty(ref _password, value, RaiseCanCommitChanged);
    }

    /// <summary>
    /// An empty path counts as valid, so no error shows before input; InvalidPassword also counts
    /// as valid because it points at the credentials rather than the path. Example: a non-empty
    /// path with Error StoragePathInvalid gives false.
    /// </summary>
    public bool IsStoragePathValidOrEmpty => string.IsNullOrEmpty(NetworkPath) || Error.In(BackupError.Ok, BackupError.InvalidPassword, BackupError.Unknown);

    public bool InProgress
    {
        get => _inProgress;
        private set => SetProperty(ref _inProgress, value, RaiseCanCommitChanged);
    }

    public BackupError Error
    {
        get => _error;
        private set => SetProperty(ref _error, value, RaiseCanCommitChanged);
    }

    /// <summary>
    /// Every setter calls this so the derived validity flag and the confirm command's enabled state
    /// are refreshed together.
    /// </summary>
    private void RaiseCanCommitChanged()
    {
        RaisePropertyChanged(nameof(IsStoragePathValidOrEmpty));
        _confirmCommand.RaiseCanExecuteChanged();
    }

    private void Confirm()
    {
        // Set before the task starts, so CanConfirm turns false and a second confirm cannot start
        // while the check is running.
        InProgress = true;

        // Path and settings are taken on the calling thread before the task starts, so edits made
        // during the check do not affect this run.
        var path = LongPath.TryResolveUncPath(NetworkPath);
        var accessSettings = GetAccessSettings();
        Task.Factory.StartNew(() =>
            {
                try
                {
                    var error = _storageRepository.CheckAccess(path, StorageType.Network, accessSettings);
                    // StoragePathInvalid from the access check is reported as InvalidPassword,
                    // which IsStoragePathValidOrEmpty treats as a valid path.
                    Error = error == BackupError.StoragePathInvalid ? BackupError.InvalidPassword : error;
                    // Creation is skipped if the interaction was decided while the check ran, or
                    // if the check did not return Ok.
                    if (!IsDecided && Error == BackupError.Ok)
                    {
                        Error = _createNetworkStorage(path, accessSettings);
                    }
                }
                catch (Exception)
                {
                    // Any exception from the check or from creation is reported as
                    // StoragePathInvalid, which marks the path invalid in the UI.
                    Error = BackupError.StoragePathInvalid;
                }
                finally
                {
                    // On Ok, InProgress stays true, so confirm remains disabled while the
                    // interaction is handled; on failure it is cleared to allow another attempt.
                    if (Error == BackupError.Ok)
                    {
                        Executers.InUiSync(this.Handle);
                    }
                    else
                    {
                        InProgress = false;
                    }
                }
            }
        );
    }

    private bool CanConfirm()
    {
        // A null password makes Password?.Length > 0 false, so a missing password disables confirm
        // just as an empty one does.
        return !InProgress
               && NetworkPath.IsNotNullOrWhiteSpace()
               && Password?.Length > 0
               && Username.IsNotNullOrWhiteSpace()
               && StoragePathValidator.IsValid(StorageType.Network, NetworkPath);
    }

    private StorageAccessSettings GetAccessSettings()
    {
        var settings = new StorageAccessSettings
        {
            Username = Username
        };
        // Clearing first guarantees the password bytes are exactly the encrypted output added
        // below.
        settings.Password.Clear();
        if (Password != null)
        {
            // The settings carry the encrypted bytes from IPasswordCrypt rather than the
            // SecureString itself; with no password the list stays empty.
            settings.Password.AddRange(_passwordCrypt.EncryptBinary(Password));
        }
        return settings;
    }
}
