/*
 * Keeps an in-memory list of backup drafts in step with a repository and with draft created,
 * updated and deleted events. The constructor subscribes to the events through weak wrappers, then
 * starts a background load. That load diffs the repository's drafts against the list and adds or
 * removes the difference. Every change to the list goes through one lock and is followed by
 * DraftListChanged. The event handlers match drafts by DraftId ignoring case, while the load
 * matches them with DraftComparer. Readers get copies from GetDrafts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Events;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts
{
    public sealed class BackupDraftTaskProvider
    {
        private readonly ComponentTracer _trace;
        /// <summary>
        /// Guards _drafts. Every read and write of the list happens while holding this lock, and
        /// AddDraft and RemoveDraft rely on their callers to hold it.
        /// </summary>
        private readonly object _lockDraftsObj = new object();
        private readonly List<BackupDraftTask> _drafts = new List<BackupDraftTask>();
        private readonly Func<BackupTaskRepository> _backupTaskRepository;
        private readonly Func<BackupTaskFactory> _taskFactory;
        private readonly DraftBackupTaskProviderEventsSubscription _draftEvents;

        /// <summary>
        /// The empty default delegate lets the event be invoked without a null check, even when
        /// nobody has subscribed.
        /// </summary>
        public event EventHandler DraftListChanged = delegate
        {
        };

        public BackupDraftTaskProvider(
            Func<BackupDraftTaskProvider, BackupDraftFilters> backupDraftFiltersFactory,
            Func<BackupTaskRepository> backupTaskRepository,
            Func<BackupTaskFactory> taskFactory,
            DraftBackupTaskProviderEventsSubscription draftEvents )
        {
            _trace = ComponentTracer.Get( "Backup", this, false );
            _backupTaskRepository = backupTaskRepository.EnsureArgumentIsNotNull();
            _taskFactory = taskFactory.EnsureArgumentIsNotNull();
            _draftEvents = draftEvents.EnsureArgumentIsNotNull();

            // Filters are built by a factory that receives this partly constructed provider,
            // before the events are hooked and before any draft is loaded.
            Filters = backupDraftFiltersFactory
                .EnsureArgumentIsNotNull()
                .Invoke( this );

            // Events are hooked before the initial load starts, so drafts reported while the load
            // runs are also applied to the list.
            SubscribeToBackupDraftsEvents( draftEvents );
            UpdateDraftsAsync();
        }

        public BackupDraftFilters Filters { get; }

        public IReadOnlyCollection<BackupDraftTask> GetDrafts()
        {
            lock ( _lockDraftsObj )
            {
                // Returns a snapshot copy made under the lock, so callers can enumerate it while
                // other threads change _drafts.
                return _drafts.ToList();
            }
        }

        private void UpdateDraftsAsync()
        {
            Task.Factory.StartNew(
                () =>
                {
                    _trace.TraceInformation( "UpdateDraftsAsync" );
                    // The repository is read outside the lock, and only the diff and its
                    // application run while holding it.
                    IReadOnlyCollection<BackupDraftTask> drafts = _backupTaskRepository().GetBackupDraftTasks();
                    lock ( _lockDraftsObj )
                    {
                        // GetDrafts takes the same lock again. Monitor locks are re-entrant, so
                        // this does not block the thread that already holds it.
                        IReadOnlyCollection<BackupDraftTask> oldDrafts = GetDrafts();

                        // Added drafts are those in the repository but not in memory, and removed
                        // drafts are the reverse. For example, memory {A, B} against repository
                        // {B, C} adds C and removes A.
                        BackupDraftTask[] addedDrafts = drafts
                            .Except( oldDrafts, DraftComparer.Instance )
                            .OfType<BackupDraftTask>()
                            .ToArray();

                        BackupDraftTask[] removedDrafts = oldDrafts
                            .Except( drafts, DraftComparer.Instance )
                            .OfType<BackupDraftTask>()
                            .ToArray();

                        addedDrafts.ForEach( AddDraft );
                        removedDrafts.ForEach( RemoveDraft );
                    }

                    // Raised outside the lock, after every load, even when nothing was added or
                    // removed.
                    NotifyDraftListChanged();
                } );
        }

        private void AddDraft( BackupDraftTask draft )
        {
            _trace.TraceInformation( $"Adding a draft to the provider: {draft.TaskName}, guid={draft.DraftId}" );
            // Does not lock; the callers hold _lockDraftsObj.
            _drafts.Add( draft );
        }

        private void RemoveDraft( BackupDraftTask draft )
        {
            _trace.TraceInformation( $"Removing the draft from the provider: {draft.TaskName}, guid={draft.DraftId}" );
            // Removes the instance passed in. Callers always take it from the list itself, from
            // oldDrafts or a lookup in _drafts.
            _drafts.Remove( draft );
        }

        /// <summary>
        /// Raised on the calling thread. From the event handlers it is raised while the lock is
        /// still held.
        /// </summary>
        private void NotifyDraftListChanged() =>
            DraftListChanged( this, EventArgs.Empty );

        private void SubscribeToBackupDraftsEvents( DraftBackupTaskProviderEventsSubscription draftEvents )
        {
            // Each handler is wrapped as a weak handler, and the lambda gives the wrapper the way
            // to detach it from the event.
            draftEvents.OnDraftCreatedEvent +=
                WeakEventHandler.Wrap<DraftBackupTaskProviderEvents.OnDraftCreatedHandler>(
                    OnDraftAdded, eh => draftEvents.OnDraftCreatedEvent -= eh );

            draftEvents.OnDraftUpdatedEvent +=
                WeakEventHandler.Wrap<DraftBackupTaskProviderEvents.OnDraftUpdatedHandler>(
                    OnDraftUpdated, eh => draftEvents.OnDraftUpdatedEvent -= eh );

            draftEvents.OnDraftDeletedEvent +=
                WeakEventHandler.Wrap<DraftBackupTaskProviderEvents.OnDraftDeletedHandler>(
                    OnDraftDeleted, eh => draftEvents.OnDraftDeletedEvent -= eh );
        }

        private void OnDraftAdded( DraftBackupTaskInfo draftInfo )
        {
            Guard.ArgumentIsNotNull( draftInfo, "draftInfo must not be null", nameof(draftInfo) );

            _trace.TraceInformation( $"OnDraftAdded: {draftInfo.DraftId}" );

            lock ( _lockDraftsObj )
            {
                // A create event for an id already in the list, ignoring case, is dropped without
                // a notification.
                if ( !_drafts.Contains( draft => draft.DraftId.Equals( draftInfo.DraftId, StringComparison.OrdinalIgnoreCase ) ) )
                {
                    AddDraft( _taskFactory().CreateBackupDraftTask( draftInfo ) );
                    NotifyDraftListChanged();
                }
            }
        }

        private void OnDraftUpdated( DraftBackupTaskInfo draftInfo )
        {
            Guard.ArgumentIsNotNull( draftInfo, "draftInfo must not be null", nameof(draftInfo) );

            _trace.TraceInformation( $"OnDraftUpdated: {draftInfo.DraftId}" );

            lock ( _lockDraftsObj )
            {
                // Works as an upsert: an unknown id is added, and a known one is replaced at the
                // same index, so list order is kept.
                BackupDraftTask newDraft = _taskFactory().CreateBackupDraftTask( draftInfo );

                // SingleOrDefault throws if two drafts share an id that differs only in case.
                BackupDraftTask oldDraft = _drafts.SingleOrDefault( d =>
                    d.DraftId.Equals( draftInfo.DraftId, StringComparison.OrdinalIgnoreCase ) );

                if ( oldDraft == null )
                {
                    AddDraft( newDraft );
                }
                else
                {
                    _drafts[_drafts.IndexOf( oldDraft )] = newDraft;
                }

                // The notification is raised on every update, including one that turns into an
                // add.
                NotifyDraftListChanged();
            }
        }

        private void OnDraftDeleted( string draftId )
        {
            // A null or empty id is rejected before any lookup.
            Guard.ArgumentIsNotNullOrEmpty( draftId, "draftId must not be null or empty", nameof(draftId) );

            _trace.TraceInformation( $"OnDraftDeleted: {draftId}" );

            lock ( _lockDraftsObj )
            {
                BackupDraftTask draft = _drafts.FirstOrDefault( d
                    => d.DraftId.Equals( draftId, StringComparison.OrdinalIgnoreCase ) );

                // A delete for an id not in the list changes nothing and raises no notification.
                if ( draft != null )
                {
                    RemoveDraft( draft );
                    NotifyDraftListChanged();
                }
            }
        }
    }
}
