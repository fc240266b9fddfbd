/*
 * Collects a network path, user name and password for a new network storage, checks access on a
 * background task, and creates the storage when the check passes. Every input setter, as well as
 * InProgress and Error, goes through RaiseCanCommitChanged so the path-validity flag and the
 * confirm command are re-evaluated. Changing the path also resets Error to Unknown. Confirm marks
 * the object busy and encrypts the password into access settings. It then calls the repository's
 * access check and, if that returns Ok, the injected creation delegate. On Ok it calls Handle on
 * the UI thread; on any other result it clears InProgress so the user can try again.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

[UiEventStatistics]
public sealed class AddNetworkStorageInteractionObject : InteractionObject
{
    public BrowseFileOrFolderRequest BrowseRequest { get; } = new BrowseFileOrFolderRequest();

    private bool _inProgress;
    private string _networkPath;
    private string _username;
    private SecureString _password;
    private BackupError _error;
    private readonly DelegateCommand _confirmCommand;
    private readonly StorageRepository _storageRepository;
    private readonly IPasswordCrypt _passwordCrypt;
    private readonly Func<string, StorageAccessSettings, BackupError> _createNetworkStorage;

    public AddNetworkStorageInteractionObject(
        StorageRepository storageRepository,
        IPasswordCrypt passwordCrypt,
        Func<string, StorageAccessSettings, BackupError> createNetworkStorage)
    {
        _storageRepository = Guard.EnsureArgumentIsNotNull(storageRepository);
        _passwordCrypt = Guard.EnsureArgumentIsNotNull(passwordCrypt);
        _createNetworkStorage = Guard.EnsureArgumentIsNotNull(createNetworkStorage);

        _confirmCommand = new DelegateCommand(Confirm, CanConfirm);
        // The browse callback assigns through the NetworkPath setter, so a browsed path also
        // resets Error and refreshes the confirm command.
        BrowseCommand = new DelegateCommand(() => BrowseRequest.Raise(path => NetworkPath = path));
    }

    public ICommand ConfirmCommand => _confirmCommand;

    public ICommand BrowseCommand { get; }

    public string NetworkPath
    {
        get => _networkPath;
        set => SetProperty(ref _networkPath, value, () =>
        {
            // Unknown is one of the values IsStoragePathValidOrEmpty accepts, so editing the path
            // clears any earlier "invalid path" marking until the next check.
            Error = BackupError.Unknown;
            RaiseCanCommitChanged();
        });
    }

    public string Username
    {
        get => _username;
        set => SetProperty(ref _username, value, RaiseCanCommitChanged);
    }

    public SecureString Password
    {
        get => _password;
        set => SetProperty(ref _password, value, RaiseCanCommitChanged);
    }

    /// <summary>
    /// InvalidPassword counts as valid here, so a credential failure does not flag the path. Any
    /// other error, such as StoragePathInvalid, makes this false once the path is non-empty.
    /// </summary>
    public bool IsStoragePathValidOrEmpty => string.IsNullOrEmpty(NetworkPath) || Error.In(BackupError.Ok, BackupError.InvalidPassword, BackupError.Unknown);

    public bool InProgress
    {
        get => _inProgress;
        private set =>SetProperty(ref _inProgress, value, RaiseCanCommitChanged);
    }

    /// <summary>
    /// Gets and sets general error state.
    /// </summary>
    public BackupError Error
    {
        get => _error;
        private set => SetProperty(ref _error, value, RaiseCanCommitChanged);
    }

    /// <summary>
    /// A single refresh point keeps the derived flag and CanConfirm in step with every value they
    /// read.
    /// </summary>
    private void RaiseCanCommitChanged()
    {
        RaisePropertyChanged(nameof(IsStoragePathValidOrEmpty));
        _confirmCommand.RaiseCanExecuteChanged();
    }

    private void Confirm()
    {
        // Set before the task starts so CanConfirm turns false at once and a second click cannot
        // start a parallel check.
        InProgress = true;

        // The path and settings are computed here, before StartNew, so the background work uses
        // these locals and never reads the bound properties.
        var path = LongPath.TryResolveUncPath(NetworkPath);
        var accessSettings = GetAccessSettings();

        Task.Factory.StartNew(
            () =>
            {
                try
                {
                    var error = _storageRepository.CheckAccess(path, StorageType.Network, accessSettings);
                    // A StoragePathInvalid result from the access check is stored as
                    // InvalidPassword, which keeps IsStoragePathValidOrEmpty true.
                    Error = error == BackupError.StoragePathInvalid ? BackupError.InvalidPassword : error;
                    // Creation runs only after a successful check and only while the base
                    // interaction is not yet decided. The creation delegate's result replaces
                    // Error and decides the finally branch.
                    if (!IsDecided && Error == BackupError.Ok)
                    {
                        Error = _createNetworkStorage(path, accessSettings);
                    }
                }
                catch (Exception)
                {
                    // Any exception from the check or the creation becomes StoragePathInvalid,
                    // which does mark the path invalid.
                    Error = BackupError.StoragePathInvalid;
                }
                finally
                {
                    if (Error == BackupError.Ok)
                    {
                        // On success InProgress is left true, so confirm stays disabled while
                        // Handle runs synchronously on the UI thread.
                        Executers.InUiSync(Handle, DispatcherPriority.Normal);
                    }
                    else
                    {
                        // Clearing the busy flag re-enables confirm, provided the inputs still
                        // pass CanConfirm.
                        InProgress = false;
                    }
                }
            });
    }

    /// <summary>
    /// A null Password makes the lifted comparison false, as does an empty one. All five conditions
    /// must hold, including validation of the path as a network storage path.
    /// </summary>
    private bool CanConfirm() => !InProgress && !string.IsNullOrWhiteSpace(NetworkPath) && Password?.Length > 0 && !string.IsNullOrWhiteSpace(Username) && StoragePathValidator.IsValid(StorageType.Network, NetworkPath);

    private StorageAccessSettings GetAccessSettings()
    {
        var accessSettings = new StorageAccessSettings { Username = Username };
        // Cleared first so the settings carry only the encrypted bytes of the current password.
        // When Password is null, the list stays empty.
        accessSettings.Password.Clear();
        if (Password != null)
        {
            accessSettings.Password.AddRange(_passwordCrypt.EncryptBinary(Password));
        }

        return accessSettings;
    }
}
