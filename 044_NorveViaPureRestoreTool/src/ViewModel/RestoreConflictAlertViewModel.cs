using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.Pure.RestoreTool.Visuals.Alerts;
using System;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Pure.RestoreTool.ViewModel;

/// <summary>
///     View model of backup restore conflict alert
/// </summary>
public sealed class RestoreConflictAlertViewModel : BaseViewModel
{
    /// <summary>
    ///     Creates referent <see cref="RestoreConflictAlertViewModel"/>
    /// </summary>
    /// <param name="filename">
    ///     Name of restored file corresponding to requested alert
    /// </param>
    /// <param name="error">
    ///     Backup restore error
    /// </param>
    /// <param name="resolveConflictAction">
    ///     Callback, that must be called to restore file after user made decision
    /// </param>
    /// <param name="cancelAction">
    ///     Callback, that must be called to abort backup restore
    /// </param>
    public RestoreConflictAlertViewModel(string filename,
                                         BackupError error,
                                         ResolveConflictAction resolveConflictAction,
                                         Action cancelAction,
                                         RestoreConflictDecider conflictDecider,
                                         AlertContext alertContext)
        : base(TraceComponents.Backup)
    {
        Guard.ArgumentIsNotNullOrEmpty(filename, message: "filename must not be null or empty");
        Guard.ArgumentIsNotNull(resolveConflictAction);
        Guard.ArgumentIsNotNull(cancelAction);
        Guard.ArgumentIsNotNull(conflictDecider);
        Guard.ArgumentIsNotNull(alertContext);

        // A drive root has no parent or file name, so the whole path is shown as the directory and
        // the file name is hidden.
        if (LongPath.IsDriveRoot(filename))
        {
            ConflictDirectory = ConflictFilename = filename;
            IsConflictFilenameVisible = false;
        }
        else
        {
            ConflictFilename = LongPathFile.GetFileNameUnchecked(filename);

            // When no file name can be taken, for example with a trailing separator, the whole
            // path is shown as the directory and the name is hidden.
            if (string.IsNullOrEmpty(ConflictFilename))
            {
                ConflictDirectory = filename;
                IsConflictFilenameVisible = false;
            }
            else
            {
                // The parent is computed once here. An expression-bodied property would recompute
                // it on every binding read.
                ConflictDirectory =
                    LongPath.GetParentPath(filename); // Do not use '=>' here - will be evaluated on each access
            }
        }

        Error = error;
        Tracer.TraceWarning($"RestoreConflictAlertViewModel: {error}");

        // The alert is marked decided before the callback runs. The option may be null, and the
        // "apply to all" choice is read at click time.
        ResolveConflictCommand = new DelegateCommand<RestoreConflictOption?>(option =>
                                                                             {
                                                                                 alertContext.TrySetDecided();
                                                                                 resolveConflictAction(option, ApplyToAllConflicts);
                                                                             });

        // Closing the alert cancels the whole restore, not just this conflict.
        SkipAllConflictsOnCloseCommand = new DelegateCommand(cancelAction);

        // The help request is fire-and-forget, so failures are not observed
        // here.
        ShowMoreInfoCommand = new DelegateCommand(() =>
                                                  {
                                                      var helpTopic = HelpProvider.HelpInfo.GetTopicId("BackupRestoringConflictAlert");

                                                      WebBrowserLauncher.OpenInDefaultBrowserAsync(HelpProvider.HelpInfo.GetHelpPath(helpTopic));
                                                  });

        // When the conflict is resolved elsewhere, for example by "apply to all" from another
        // alert, this alert's context is cancelled. The handler is never unsubscribed, so the
        // decider keeps this view model alive.
        conflictDecider.ConflictHandledEvent += (_, _) => alertContext.TrySetCancelled();
    }

    /// <summary>
    ///     Directory of canceled conflict
    /// </summary>
    public string ConflictDirectory { get; }

    /// <summary>
    ///     Conflict file name
    /// </summary>
    public string ConflictFilename { get; }

    /// <summary>
    ///     Flag for control visibility of element with conflict file name
    /// </summary>
    public bool IsConflictFilenameVisible { get; } = true;

    /// <summary>
    ///     Additional conflict resolution parameters
    /// </summary>
    public bool ApplyToAllConflicts { get; set; }

    /// <summary>
    ///     Previously backed-up file corresponding to requested alert
    /// </summary>
    public BackupError Error { get; }

    /// <summary>
    ///     Whether user can overwrite file or not
    /// </summary>
    public bool CanOverwriteFile => Error == BackupError.FileExists;

    /// <summary>
    ///     Resolve conflict command
    /// </summary>
    public ICommand ResolveConflictCommand { get; }

    /// <summary>
    ///     Skip on close restore operation command
    /// </summary>
    public ICommand SkipAllConflictsOnCloseCommand { get; }

    /// <summary>
    ///     Show more info command
    /// </summary>
    public ICommand ShowMoreInfoCommand { get; }
}
