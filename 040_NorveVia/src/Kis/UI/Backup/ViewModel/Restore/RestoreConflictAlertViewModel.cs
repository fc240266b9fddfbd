/*
 * Alert shown when restoring a path runs into a conflict. It splits the path into a directory and
 * a file name for display and keeps the backup error, which decides whether overwriting is
 * offered. Choosing an option marks the alert as decided and passes the option and the
 * apply-to-all flag to the caller's callback. Closing the alert runs the cancel action. If the
 * conflict decider reports that the conflict was handled elsewhere, the alert context is
 * cancelled.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Notifications;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.UI.Common;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore;

[UiEventStatistics]
public sealed class RestoreConflictAlertViewModel : SpecialAlertViewModel
{
    private static readonly ComponentTracer _tracer = ComponentTracer.Get("Backup");

    public RestoreConflictAlertViewModel(string filename,
                                         BackupError error,
                                         ResolveConflictAction resolveConflictAction,
                                         Action cancelAction,
                                         IRestoreConflictDecider conflictDecider,
                                         AlertContext alertContext,
                                         ProductUrlProvider productUrlProvider)
        : base()
    {
        IsConflictFilenameVisible = true;

        Guard.ArgumentIsNotNullOrEmpty(filename, "filename must not be null or empty");
        Guard.ArgumentIsNotNull(resolveConflictAction);
        Guard.ArgumentIsNotNull(cancelAction);
        Guard.ArgumentIsNotNull(conflictDecider);
        Guard.ArgumentIsNotNull(alertContext);
        Guard.ArgumentIsNotNull(productUrlProvider);

        // A drive root such as C:\ has no file name part, so the whole path is shown as the
        // directory and the file name line is hidden.
        if (LongPath.IsDriveRoot(filename))
        {
            ConflictFilename = ConflictDirectory = filename;
            IsConflictFilenameVisible = false;
        }
        else
        {
            ConflictFilename = LongPathFile.GetFileNameUnchecked(filename);

            // When no file name can be taken from the path, the full path is treated as the
            // directory, as with a drive root.
            if (string.IsNullOrEmpty(ConflictFilename))
            {
                ConflictDirectory = filename;
                IsConflictFilenameVisible = false;
            }
            else
            {
                ConflictDirectory = LongPath.GetParentPath(filename);
            }
        }

        Error = error;
        _tracer.TraceWarning($"RestoreConflictAlertViewModel: {error}");

        ResolveConflictCommand = new DelegateCommand<RestoreConflictOption?>(option =>
        {
            // The alert is marked decided before the callback runs, and ApplyToAllConflicts is
            // read at click time, so the checkbox state at that moment is what gets passed on.
            alertContext.TrySetDecided();
            resolveConflictAction(option, ApplyToAllConflicts);
        });
        SkipAllConflictsOnCloseCommand = new DelegateCommand(cancelAction);

        var link = new Lazy<string>(productUrlProvider.HelpBackupRestoringConflictAlert());
        ShowMoreInfoCommand = new NavigateExternalCommand(() =>
        {
            AlertTracer.TraceInformation("Going to show link {0}", link.Value);
            WebBrowserLauncher.OpenInDefaultBrowserAsync(link.Value);
        }, () => !string.IsNullOrEmpty(link.Value));

        conflictDecider.ConflictHandledEvent += (_, _) => alertContext.TrySetCancelled();
    }
    
    public string ConflictDirectory { get; }

    public string ConflictFilename { get; }

    public bool IsConflictFilenameVisible { get; }

    public BackupError Error { get; }

    /// <summary>
    /// Overwrite is offered only for the FileExists error; other errors do not offer it.
    /// </summary>
    public bool CanOverwriteFile => Error == BackupError.FileExists;

    public ICommand ResolveConflictCommand { get; }

    public ICommand SkipAllConflictsOnCloseCommand { get; }

    public ICommand ShowMoreInfoCommand { get; }

    /// <summary>
    /// The view binds this property; it is read only when ResolveConflictCommand executes.
    /// </summary>
    public bool ApplyToAllConflicts { get; set; }
}
