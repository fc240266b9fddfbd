/*
 * Holds the state of a dialog that asks for a storage password and reports its outcome through a
 * callback. Apply passes the current Password with success true, and Cancel passes null with
 * false. Both set ShouldCloseDialog before calling back, so once either has run, all three
 * commands return without calling back again. OnClosing reports cancellation only if neither has
 * run yet, and it does not set the flag itself.
 */
using System.Security;
using System.Windows.Input;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

/// <summary>
/// In the shown callers, securePassword is null whenever operationSucceeded is false.
/// </summary>
public delegate void AskStoragePasswordCallback(SecureString? securePassword, bool operationSucceeded);

public sealed class AskStoragePasswordDialogViewModel : BaseViewModel
{
    private bool _shouldCloseDialog;
    /// <summary>
    /// Starts as an empty SecureString, so IsPasswordEmpty is true until the view assigns a
    /// password.
    /// </summary>
    private SecureString _password = new();

    public AskStoragePasswordDialogViewModel(string name, AskStoragePasswordCallback askStoragePasswordCallback)
        : base("Backup")
    {
        Name = Guard.EnsureArgumentIsNotNullOrEmpty(name, "name must not be null or empty", nameof(name));
        Guard.ArgumentIsNotNull(askStoragePasswordCallback, null, nameof(askStoragePasswordCallback));

        ApplyCommand = new DelegateCommand(() =>
        {
            Tracer.TraceInformation("The Apply command was called");
            if (ShouldCloseDialog)
                return;
            ShouldCloseDialog = true;
            askStoragePasswordCallback(Password, true);
        });
        CancelCommand = new DelegateCommand(() =>
        {
            Tracer.TraceInformation("The Cancel command was called");
            if (ShouldCloseDialog)
                return;
            ShouldCloseDialog = true;
            askStoragePasswordCallback(null, false);
        });
        OnClosingCommand = new DelegateCommand(() =>
        {
            Tracer.TraceInformation("The OnClosing command was called");
            if (ShouldCloseDialog)
                return;
            // Covers the window being closed without Apply or Cancel, so the caller still receives
            // a failure result.
            askStoragePasswordCallback(null, false);
        });

        Tracer.TraceInformation(".ctor");
    }

    public ICommand ApplyCommand { get; }

    public ICommand CancelCommand { get; }

    public ICommand OnClosingCommand { get; }

    public bool ShouldCloseDialog
    {
        get => _shouldCloseDialog;
        set => SetProperty(ref _shouldCloseDialog, value, nameof(ShouldCloseDialog));
    }

    public string Name { get; }

    public SecureString Password
    {
        get => _password;
        // IsPasswordEmpty is derived from Password, so it is re-announced whenever a new
        // SecureString is assigned.
        set => SetProperty(ref _password, value, () => RaisePropertyChanged(nameof(IsPasswordEmpty)));
    }

    public bool IsPasswordEmpty => Password.IsNullOrEmpty();
}
