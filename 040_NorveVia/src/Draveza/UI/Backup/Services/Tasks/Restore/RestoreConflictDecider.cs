/*
 * Turns a restore conflict reported on a worker thread into a dialog on the UI thread and blocks
 * that worker until an answer comes. Tasks are registered by profile name and held through weak
 * references, so a collected task makes the request come back Abandoned. Only one request is
 * pending at a time, stored in _askRequest. It ends either with the user's choice or, when the
 * task finishes or starts stopping first, with a default of replacing only newer files, applied to
 * all.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;

using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
namespace NorveVia.Kis.UI.Backup.Services.Tasks.Restore;

public sealed class RestoreConflictDecider : IRestoreConflictDecider
{
    private static readonly ComponentTracer _tracer = ComponentTracer.Get("Backup");

    public event EventHandler ConflictHandledEvent = (sender, args) => { };

    private readonly object _restoreConflictLock = new();
    /// <summary>
    /// Weak references keep this map from holding tasks alive. Registering the same profile name
    /// again replaces its entry.
    /// </summary>
    private readonly Dictionary<string, WeakReference> _restoreTasks = new();
    private readonly IBackupViewNavigator _backupNavigator;
    /// <summary>
    /// A non-null value means a conflict is waiting for an answer. It pairs the action to fill in
    /// with the source that releases the blocked caller.
    /// </summary>
    private Tuple<AskRestoreAction, TaskCompletionSource<RequestResult>>? _askRequest;

    public RestoreConflictDecider(IProfileProductEvents productEvents, IBackupViewNavigator backupNavigator)
    {
        Guard.ArgumentIsNotNull(productEvents);
        _backupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator);

        productEvents.ProfileDeleted += (_, args) => _restoreTasks.Remove(args.Message.name);
    }

    public void RegisterRestoreTask(RestoreTask task)
    {
        Guard.ArgumentIsNotNull(task);
        _restoreTasks[task.ProfileName] = new WeakReference(task);
    }

    public RequestResult HandleRestoreConflict(AskRestoreAction action)
    {
        Guard.ArgumentIsNotNull(action);
        _tracer.TraceInformation($"AskRestoreConflict {action.ProfileName}:{action.FileName}");

        lock (_restoreConflictLock)
        {
            if (HasRestoreConflict)
            {
                throw new InvalidOperationException("HandleRestoreConflict: Conflict resolving is already in progress");
            }

            // The indexer throws KeyNotFoundException for a profile that was never registered or
            // has already been deleted.
            var task = _restoreTasks[action.ProfileName];
            if (task.Target is not RestoreTask restoreTask)
            {
                _restoreTasks.Remove(action.ProfileName);
                return RequestResult.Abandoned;
            }

            var requestResult = new TaskCompletionSource<RequestResult>();
            _askRequest = new Tuple<AskRestoreAction, TaskCompletionSource<RequestResult>>(action, requestResult);

            Executers.InUiAsync(() =>
            {
                if (!restoreTask.IsFinished)
                {
                    // Watching the state makes the wait end if the task finishes or stops while
                    // the dialog is open. Both the dialog callback and the state handler
                    // unsubscribe first.
                    restoreTask.ProfileStateChanged += OnTaskStateChanged;
                    _backupNavigator.ShowRestoreConflictDialog(
                        action.FileName, ResultConverter.ConvertResultToEnum((int)action.Error).ToBackupError(),
                        (option, applyToAll) =>
                        {
                            restoreTask.ProfileStateChanged -= OnTaskStateChanged;
                            ResolveConflict(option, applyToAll);
                        }, restoreTask.Stop);
                }
                else
                {
                    // The task finished before the UI work ran, so no dialog is shown and the
                    // default answer is used.
                    CancelConflict();
                }
            });

            // Blocks while holding _restoreConflictLock, so a second caller waits on the lock
            // until this request is resolved.
            return requestResult.Task.Result;
        }
    }

    private void ResolveConflict(RestoreConflictOption? option, bool applyToAll)
    {
        _tracer.TraceInformation($"Resolve conflict {option}");

        if (!HasRestoreConflict)
        {
            return;
        }

        // Cleared before SetResult so that once the blocked caller resumes, a new conflict is no
        // longer seen as in progress.
        var (askAction, requestResult) = _askRequest!;
        _askRequest = null;

        askAction.ApplyToAll = applyToAll;
        // A null option, such as a dialog closed without a choice, falls back to replacing without asking.
        askAction.Action = (uint)(option ?? RestoreConflictOption.NoAskReplace);

        requestResult.SetResult(RequestResult.Decided);
        ConflictHandledEvent(this, EventArgs.Empty);
    }

    private void OnTaskStateChanged(string profileName,
        ProfileState oldState, ProfileState newState)
    {
        var task = (RestoreTask?)_restoreTasks[profileName].Target;
        Guard.IsNotNull(task, "RestoreTask should be alive");

        // Goes on only when a request is pending and the new state is finished or stopping. Any
        // other transition leaves the dialog in place.
        if (!HasRestoreConflict || !newState.IsFinished() && !newState.IsStopping())
        {
            return;
        }

        task.ProfileStateChanged -= OnTaskStateChanged;
        CancelConflict();
    }

    private void CancelConflict()
    {
        _tracer.TraceInformation("Cancel conflict");
        // Supplies a fixed answer, replace only newer and apply to all, so the blocked native
        // request can return.
        ResolveConflict(RestoreConflictOption.REPLACE_ONLY_NEWER_DATE, true);
    }

    private bool HasRestoreConflict => _askRequest is not null;
}
