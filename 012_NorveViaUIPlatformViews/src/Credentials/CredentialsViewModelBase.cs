using System.Security;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Platform.Views.Credentials;

/// <summary>
/// Base of the view models that ask for the account a task runs as (backup schedule, privacy
/// cleaner, settings). The entered login and password are written into the TaskRunAs that the
/// derived view model sets; the password is kept only encrypted, as IPasswordCrypt gives it.
/// </summary>
public abstract class CredentialsViewModelBase : BaseViewModel
{
    private readonly IPasswordCrypt _passwordEncryptor;

    protected CredentialsViewModelBase(IPasswordCrypt passwordEncryptor)
    {
        _passwordEncryptor = Guard.EnsureArgumentIsNotNull(passwordEncryptor);
    }

    public TaskRunAs TaskRunAs { get; protected set; }

    public string Login
    {
        get => TaskRunAs?.account;
        set
        {
            Guard.IsNotNull(TaskRunAs);
            TaskRunAs.account = value;
            RaisePropertyChanged(nameof(Login), nameof(IsLoginEmpty));
            OnCredentialChanged();
        }
    }

    /// <summary>
    /// Write-only: the entered password goes into TaskRunAs encrypted.
    /// </summary>
    public SecureString Password
    {
        set
        {
            Guard.IsNotNull(TaskRunAs);
            TaskRunAs.password = value == null || value.Length == 0 ? string.Empty : _passwordEncryptor.EncryptString(value);
            RaisePropertyChanged(nameof(IsPasswordEmpty));
            OnCredentialChanged();
        }
    }

    public bool IsLoginEmpty => string.IsNullOrEmpty(TaskRunAs?.account);

    public bool IsPasswordEmpty => string.IsNullOrEmpty(TaskRunAs?.password);

    /// <summary>
    /// Called after the login or the password was changed.
    /// </summary>
    protected virtual void OnCredentialChanged()
    {
    }
}
