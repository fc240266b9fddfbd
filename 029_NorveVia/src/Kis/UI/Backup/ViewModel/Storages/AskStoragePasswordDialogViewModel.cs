/*
 * Holds a storage name and a password for a prompt, and reports the user's choice through the
 * supplied callback. Apply passes the password with executeOperation true; Cancel and closing pass
 * null with false. ShouldCloseDialog also serves as a one-shot guard. Apply and Cancel set it
 * before calling back, so a second click or the later close does not call back again.
 */
using System.Windows.Input;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class AskStoragePasswordDialogViewModel : BaseViewModel
{
    private bool _shouldCloseDialog;

    public AskStoragePasswordDialogViewModel(string name, AskStoragePasswordCallback askStoragePasswordCallback) : base("Backup")
    {
        Name = Guard.EnsureArgumentIsNotNullOrEmpty(name, "name must not be null or empty");
        Guard.ArgumentIsNotNull(askStoragePasswordCallback, null, nameof(askStoragePasswordCallback));
        ApplyCommand = new DelegateCommand(
            delegate
            {
                Tracer.TraceInformation("The Apply command was called");
                // Setting the flag before the callback means a repeated Apply, or a Cancel after
                // it, is ignored.
                if (!ShouldCloseDialog)
                {
                    ShouldCloseDialog = true;
                    askStoragePasswordCallback(Password, executeOperation: true);
                }
            });
        CancelCommand = new DelegateCommand(
            delegate
            {
                Tracer.TraceInformation("The Cancel command was called");
                if (!ShouldCloseDialog)
                {
                    ShouldCloseDialog = true;
                    askStoragePasswordCallback(null, executeOperation: false);
                }
            });
        OnClosingCommand = new DelegateCommand(
            delegate
            {
                Tracer.TraceInformation("The OnClosing command was called");
                // Closing never sets the flag. It reports cancellation only when neither Apply nor
                // Cancel has already reported a result.
                if (!ShouldCloseDialog)
                {
                    askStoragePasswordCallback(null, executeOperation: false);
                }
            });
        Tracer.TraceInformation(".ctor");
    }

    public ICommand ApplyCommand { get; }
    public ICommand CancelCommand { get; }
    public ICommand OnClosingCommand { get; }

    public bool ShouldCloseDialog
    {
        get => _shouldCloseDialog;
        set => SetProperty(ref _shouldCloseDialog, value);
    }

    public string Name { get; }

    /// <summary>
    /// Starts as an empty SecureString rather than null.
    /// </summary>
    private System.Security.SecureString _password = new();
    public System.Security.SecureString Password
    {
        get => _password;
        // IsPasswordEmpty is derived from Password, so its change is raised whenever a new
        // password is assigned.
        set => SetProperty(ref _password, value, () => RaisePropertyChanged(nameof (IsPasswordEmpty)));
    }

    public bool IsPasswordEmpty => Password.IsNullOrEmpty();
}
