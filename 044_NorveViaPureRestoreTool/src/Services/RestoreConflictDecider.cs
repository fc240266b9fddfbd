/*
 * Answers restore conflicts for running restore tasks by asking the user through the conflict
 * dialog and handing the choice back to the blocked caller. Tasks are registered by profile name
 * as weak references. HandleRestoreConflict stores the pending request in _askRequest, shows the
 * dialog on the UI thread and waits on a TaskCompletionSource that ResolveConflict completes. If
 * the task stops or finishes in the meantime, the request is answered with Cancel for all files.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.View.ViewModel;

namespace NorveVia.Pure.RestoreTool.Services
{
    [RegisterType(LifetimeType.Singleton, typeof(IRestoreConflictDecider))]
    public sealed class RestoreConflictDecider : IRestoreConflictDecider
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Backup);
        
        private readonly object _restoreConflictLock = new object();
        /// <summary>
        /// Weak references keep this singleton from holding tasks alive. Once a task has been
        /// collected, a later conflict for its profile returns Abandoned.
        /// </summary>
        private readonly Dictionary<string, WeakReference> _restoreTasks = new Dictionary<string, WeakReference>();
        /// <summary>
        /// Non-null only while a conflict waits for an answer, and HasRestoreConflict reads it.
        /// </summary>
        private Tuple<AskRestoreAction, TaskCompletionSource<RequestResult>> _askRequest;
        private readonly IBackupViewLauncher _viewLauncher;

        public event EventHandler ConflictHandledEvent = (sender, args) => { };

        public RestoreConflictDecider(IProfileProductEvents productEvents, IBackupViewLauncher viewLauncher)
        {
            Guard.ArgumentIsNotNull(productEvents);
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);

            productEvents.ProfileDeleted += (sender, args) => _restoreTasks.Remove(args.Message.name);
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
                if (HasRestoreConflict) throw new InvalidOperationException("HandleRestoreConflict: Conflict resolving is already in progress");

                // The profile must have been registered, because an unknown name makes the indexer
                // throw KeyNotFoundException.
                var taskReference = _restoreTasks[action.ProfileName];
                if (taskReference.Target is RestoreTask restoreTask)
                {
                    var tsc = new TaskCompletionSource<RequestResult>();
                    _askRequest = new Tuple<AskRestoreAction, TaskCompletionSource<RequestResult>>(action, tsc);

                    Executers.InUiAsync(() =>
                    {
                        if (!restoreTask.IsFinished)
                        {
                            var error = BackupErrorExtensions.ToBackupError(ResultConverter.ConvertResultToEnum((int)action.Error));
                            // Subscribing before the dialog opens lets a stop or finish during the
                            // prompt cancel the request. The dialog callback unsubscribes again.
                            restoreTask.ProfileStateChanged += OnTaskStateChanged;
                            _viewLauncher.ShowRestoreConflictDialog(action.FileName, error, (option, applyToAll) =>
                            {
                                restoreTask.ProfileStateChanged -= OnTaskStateChanged;
                                ResolveConflict(option, applyToAll);
                            }, restoreTask.Stop);
                        }
                        else
                        {
                            // A task that has already finished gets Cancel at once, so the waiting
                            // caller is released without a prompt.
                            CancelConflict();
                        }
                    });

                    // Blocks the calling thread, still holding the lock, until ResolveConflict
                    // sets the result, so a second conflict waits at the lock.
                    return tsc.Task.Result;
                }

                // The task was collected, so its entry is dropped and the caller gets Abandoned
                // without a prompt.
                _restoreTasks.Remove(action.ProfileName);
                return RequestResult.Abandoned;
            }
        }

        private void ResolveConflict(RestoreConflictOption? option, bool applyToAll)
        {
            _tracer.TraceInformation($"Resolve conflict {option}");
            // A second answer is ignored here, for example the dialog callback arriving after a
            // state change already cancelled the request.
            if (!HasRestoreConflict) return;

            var (action, waitCompletionSource) = _askRequest;
            // Clearing the field before SetResult means HasRestoreConflict is already false when
            // the waiting caller resumes.
            _askRequest = null;

            action.ApplyToAll = applyToAll;
            // A null option from the dialog is sent as Skip.
            action.Action = (uint) (option ?? RestoreConflictOption.Skip);
            waitCompletionSource.SetResult(RequestResult.Decided);
            ConflictHandledEvent(this, EventArgs.Empty);
        }

        private void OnTaskStateChanged(string profileName, ProfileState oldState, ProfileState newState)
        {
            // The cast assumes the task is still registered and alive, and the guard reports a
            // collected one.
            var task = (RestoreTask) _restoreTasks[profileName].Target;
            Guard.IsNotNull(task, "RestoreTask should be alive");

            if (HasRestoreConflict && (newState.IsFinished() || newState.IsStopping()))
            {
                task.ProfileStateChanged -= OnTaskStateChanged;
                CancelConflict();
            }
        }

        private void CancelConflict()
        {
            _tracer.TraceInformation("Cancel conflict");
            ResolveConflict(RestoreConflictOption.Cancel, true);
        }

        private bool HasRestoreConflict => _askRequest != null;
    }
}
