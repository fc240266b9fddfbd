/*
 * Asks for the password of a named storage and reports the result through the callback passed to
 * the constructor. Apply passes the Password and true. Cancel and closing the window pass null and
 * false. ShouldCloseDialog signals the view to close and also acts as a guard. Apply and Cancel
 * set it before calling the callback, so any later command returns without reporting a second
 * result.
 */
using System.Security;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Pure.RestoreTool.ViewModel;

/// <summary>
///     Referent view model of ask storage password dialog
/// </summary>
public sealed class AskStoragePasswordDialogViewModel : BaseViewModel
{
    /// <summary>
    /// Once true, each of the three commands returns at its first check.
    /// </summary>
    private bool _shouldCloseDialog;

    /// <summary>
    ///     Creates referent <see cref="AskStoragePasswordDialogViewModel"/>
    /// </summary>
    /// <param name="name">
    ///     Name of storage to perform operation with password
    /// </param>
    public AskStoragePasswordDialogViewModel(string name, AskStoragePasswordCallback askStoragePasswordCallback)
    {
        // Both null and empty names are rejected; the validated value is stored.
        Name = Guard.EnsureArgumentIsNotNullOrEmpty(name, message: "name must not be null or empty");
        Guard.ArgumentIsNotNull(askStoragePasswordCallback);

        // Starts as an empty secure string; the public setter lets the view replace it before
        // Apply reads it.
        Password = new SecureString();

        ApplyCommand = new DelegateCommand(() =>
                                           {
                                               if (ShouldCloseDialog)
                                               {
                                                   return;
                                               }

                                               // Set before the callback, so a repeated click or a
                                               // command fired during the callback returns early
                                               // instead of reporting twice.
                                               ShouldCloseDialog = true;

                                               askStoragePasswordCallback(Password, true);
                                           });

        CancelCommand = new DelegateCommand(() =>
                                            {
                                                if (ShouldCloseDialog)
                                                {
                                                    return;
                                                }

                                                ShouldCloseDialog = true;

                                                // A cancelled dialog reports no password (null) and
                                                // false.
                                                askStoragePasswordCallback(null, false);
                                            });

        OnClosingCommand = new DelegateCommand(() =>
                                               {
                                                   // If Apply or Cancel already reported a result,
                                                   // closing the window adds nothing.
                                                   if (ShouldCloseDialog)
                                                   {
                                                       return;
                                                   }

                                                   // Closing without a choice counts as a cancel; the
                                                   // flag is not set here because the window is already
                                                   // closing.
                                                   askStoragePasswordCallback(null, false);
                                               });
    }

    /// <summary>
    ///     Should close dialog
    /// </summary>
    public bool ShouldCloseDialog
    {
        get => _shouldCloseDialog;

        set
        {
            _shouldCloseDialog = value;
            // Notifies the view so a binding on this property can close the dialog.
            RaisePropertyChanged(nameof(ShouldCloseDialog));
        }
    }

    /// <summary>
    ///     Name of storage to perform operation with password
    /// </summary>
    public string Name { get; }

    /// <summary>
    ///     Storage password
    /// </summary>
    public SecureString Password { get; set; }

    /// <summary>
    ///     Accept command
    /// </summary>
    public ICommand ApplyCommand { get; }

    /// <summary>
    ///     Cancel command
    /// </summary>
    public ICommand CancelCommand { get; }

    /// <summary>
    ///     OnClosing command
    /// </summary>
    public ICommand OnClosingCommand { get; }
}
