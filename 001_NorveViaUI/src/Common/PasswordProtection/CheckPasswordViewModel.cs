using System;
using System.Security;
using System.Windows.Input;
using NorveVia.UI.Core;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.UI.Common.PasswordProtection;

/// <summary>
/// A basic implementation of <see cref="ICheckPasswordViewModel"/>.
/// </summary>
public class CheckPasswordViewModel : BaseViewModel, ICheckPasswordViewModel
{
    /// <summary>
    /// Creates an instance of the <see cref="CheckPasswordViewModel"/>.
    /// </summary>
    /// <param name="passwordManager">Interface for managing Master Password protection.</param>
    /// <exception cref="ArgumentNullException">
    /// Thrown if the <paramref name="passwordManager"/> is null.
    /// </exception>
    public CheckPasswordViewModel(OptionalService<IPasswordManager> passwordManager)
    {
        PasswordManager = Guard.EnsureArgumentIsNotNull(passwordManager);

        IsPasswordVerified = false;
        ShouldShowPasswordNotVerified = false;
        // Login is enabled only for a non-null, non-empty Password. The Password setter re-queries
        // this condition.
        Login = _loginCommand = new RelayCommand(DoLogin, () => Password != null && Password.Length > 0);
    }

    /// <inheritdoc/>
    public virtual void OnNavigatedTo(NavigationContext navigationContext)
    {
    }

    /// <inheritdoc/>
    public virtual void OnNavigatedFrom(NavigationContext navigationContext)
    {
        // Leaving the view clears the entered password and all flags, so a later visit starts with
        // an empty form.
        Password = new SecureString();
        IsPasswordVerified = false;
        ShouldShowPasswordNotVerified = false;

        ShouldSavePassword = false;
        // ShouldSavePassword is an auto-property that raises nothing itself, so the reset has to
        // notify explicitly.
        RaisePropertyChanged(nameof(ShouldSavePassword));
    }

    /// <inheritdoc/>
    public virtual bool IsNavigationTarget(NavigationContext navigationContext)
    {
        // Navigation always reuses this instance.
        return true;
    }

    /// <summary>
    /// The command executed when clicking the OK button.
    /// </summary>
    /// <remarks>
    /// The command is enabled,
    /// so long as the <see cref="Password"/> has non-zero length.
    /// </remarks>
    public ICommand Login { get; private set; }

    /// <summary>
    /// Gets the <see cref="SecureString"/> containing a potential master password.
    /// </summary>
    public SecureString Password
    {
        get => _password;

        set
        {
            _password = value;
            // Any edit hides a previous "not verified" message.
            ShouldShowPasswordNotVerified = false;
            RaisePropertyChanged(nameof(Password));

            // Without this, the Login button would not enable or disable as the password changes.
            _loginCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Gets or sets whether a master password must be remembered if it is correct.
    /// </summary>
    public bool ShouldSavePassword { get; set; }

    /// <summary>
    /// Indicates whether the specified <see cref="Password"/> is correct.
    /// </summary>
    public bool IsPasswordVerified
    {
        get => _isPasswordVerified;
        set
        {
            _isPasswordVerified = value;
            RaisePropertyChanged(nameof(IsPasswordVerified));
        }
    }

    /// <summary>
    /// Determines whether a "Password not verified" message should be displayed.
    /// </summary>
    public bool ShouldShowPasswordNotVerified
    {
        get => _shouldShowPasswordNotVerified;
        protected set
        {
            _shouldShowPasswordNotVerified = value;
            RaisePropertyChanged(nameof(ShouldShowPasswordNotVerified));
        }
    }

    /// <summary>
    /// Event fired when password is confirmed.
    /// </summary>
    public event EventHandler PasswordConfirmed = (_, _) => { };

    protected virtual void ProcessSuccessfulLogin()
    {
    }

    protected virtual void DoLogin()
    {
        // With no password manager available, Login does nothing and leaves every flag as it was.
        if (!PasswordManager.IsAvailable)
        {
            return;
        }

        // Cleared first so an earlier success does not linger while this attempt runs. Because it
        // is set true only after the event, PasswordConfirmed handlers still see false.
        IsPasswordVerified = false;
        if (PasswordManager.ServiceInstance.VerifyPassword(Password, ShouldSavePassword))
        {
            ProcessSuccessfulLogin();
            PasswordConfirmed(this, EventArgs.Empty);
            IsPasswordVerified = true;
        }
        else
        {
            ShouldShowPasswordNotVerified = true;
        }
    }

    protected OptionalService<IPasswordManager> PasswordManager { get; }
    private bool _shouldShowPasswordNotVerified;
    private readonly RelayCommand _loginCommand;
    private SecureString _password;
    private bool _isPasswordVerified;
}
