/*
 * Holds the account that a scheduled backup task runs as, and checks that account before it is
 * accepted. The constructor fills an empty account with the current user's name. IsAccountValid
 * sets IsLoginValid and IsPasswordValid, which the view can show as errors. OnCredentialChanged
 * clears both flags again once the user edits a credential.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Views.Credentials;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Schedule;

public sealed class CredentialsViewModel : CredentialsViewModelBase
{
    private static readonly ComponentTracer _tracer = ComponentTracer.Get("Backup");

    private readonly IUserAccountInfoProvider _userAccountInfoProvider;

    private bool _isLoginValid    = true;
    private bool _isPasswordValid = true;

    public CredentialsViewModel( IPasswordCrypt passwordEncryptor,
                                 TaskRunAs      runAs,
                                 IUserAccountInfoProvider userAccountInfoProvider,
                                 IBackupLinkProvider backupLinkProvider,
                                 IIdentityProvider identityProvider)
        : base(passwordEncryptor)
    {
        TaskRunAs = runAs.EnsureArgumentIsNotNull();
        _userAccountInfoProvider = userAccountInfoProvider.EnsureArgumentIsNotNull();

        backupLinkProvider.ArgumentIsNotNull();
        identityProvider.ArgumentIsNotNull();

        // Only a null or empty account is replaced, so an account already set on the passed
        // TaskRunAs is kept.
        if (string.IsNullOrEmpty(TaskRunAs.account))
        {
            TaskRunAs.account = identityProvider.CurrentUserName;
        }

        LearnMoreCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(backupLinkProvider.BackupLink()));
    }

    public TaskRunAs RunAs => TaskRunAs;

    public ICommand LearnMoreCommand { get; }

    public bool IsLoginValid
    {
        get => _isLoginValid;
        private set => SetProperty(ref _isLoginValid, value);
    }

    public bool IsPasswordValid
    {
        get => _isPasswordValid;
        private set => SetProperty(ref _isPasswordValid, value);
    }

    public bool IsAccountValid()
    {
        if (IsPasswordEmpty)
        {
            IsPasswordValid = false;
        }

        if (IsLoginEmpty)
        {
            IsLoginValid = false;
        }

        // Empty fields are flagged first and the account check is skipped, so an empty login or
        // password never reaches CheckUserAccount.
        if (IsLoginEmpty || IsPasswordEmpty)
        {
            return false;
        }

        var result = _userAccountInfoProvider.CheckUserAccount(TaskRunAs.account, TaskRunAs.password);

        if (result != ResultCode.sOk)
        {
            _tracer.TraceInformation($"CheckUserAccount return {result} for user {TaskRunAs.account}");
        }

        // Example: a result of AvpmainerrUserAccountNoSuchUser makes IsLoginValid false. The else
        // branch then sets IsPasswordValid to true, so only the login is flagged and the method
        // returns false.
        IsLoginValid = result != ResultCode.AvpmainerrUserAccountNoSuchUser;

        if (IsLoginValid)
        {
            // Only a too short (empty) and an invalid password mark the password as wrong. With any other
            // non-Ok code, both flags stay true and the method returns true.
            IsPasswordValid = result != ResultCode.AvpmainerrUserAccountEmptyPassword && result != ResultCode.AvpmainerrUserAccountInvalidPassword;
        }
        else
        {
            IsPasswordValid = true;
        }

        return IsLoginValid && IsPasswordValid;
    }

    /// <summary>
    /// Any edit of a credential resets both flags to true, so an error shown by the last
    /// IsAccountValid call disappears until the next check.
    /// </summary>
    protected override void OnCredentialChanged()
    {
        base.OnCredentialChanged();

        IsLoginValid    = true;
        IsPasswordValid = true;
    }
}
