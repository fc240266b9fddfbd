/*
 * Turns the backup task list into Notification Center entries for the current user. The
 * constructor subscribes to the task provider's list and state events and computes two flags:
 * whether any of the user's tasks is failed, and whether any is stopped. Each later event
 * recomputes them and raises NotificationChanged only when a flag actually flipped.
 * CreateNotifications reads those cached flags together with the license state, so a consumer is
 * expected to enumerate it again after NotificationChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    public sealed class BackupFactory : CustomNotificationViewModelFactory
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("NotificationCenter");

        private readonly IBackupViewNavigator _backupNavigator;
        private readonly BackupTaskProvider _taskProvider;
        private readonly IActiveLicenseStateProvider _licenseStateProvider;
        /// <summary>
        /// Captured once at construction, so task filtering keeps using the user who was current
        /// when the factory was built.
        /// </summary>
        private readonly string _currentUserId;
        private readonly ProductType _productType;

        public override event EventHandler NotificationChanged = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Cached aggregate of the user's tasks; fresh values are compared against it so that
        /// repeated events with no net change stay silent.
        /// </summary>
        private bool _hasFailedTasks = false;
        private bool _hasInterruptedTasks = false;

        public BackupFactory(BackupTaskProvider taskProvider, IBackupViewNavigator backupNavigator, IActiveLicenseStateProvider licenseStateProvider, IIdentityProvider identityProvider, ProductType productType)
        {
            _taskProvider = Guard.EnsureArgumentIsNotNull(taskProvider, nameof(taskProvider));
            _backupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator, nameof(backupNavigator));
            _licenseStateProvider = Guard.EnsureArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider));
            _currentUserId = Guard.EnsureArgumentIsNotNull(identityProvider, nameof(identityProvider)).CurrentUserSid;
            _productType = productType;

            _taskProvider.BackupTaskListChanged += OnBackupTaskListChanged;
            _taskProvider.BackupTaskStateChanged += OnBackupTaskStateChanged;

            // Seeds the flags without calling ReportStateChanged, so the starting state is never
            // announced as a change; only later differences raise the event.
            UpdateAggregatedBackupTasksState();
        }

        /// <summary>
        /// Notifications appear only when the protection level is FreeProtection and the updater level is
        /// neither UpdateBlacklistFirst nor NoUpdates. They also need at least one failed or interrupted task.
        /// </summary>
        public override IEnumerable<NotificationViewModel> CreateNotifications()
        {
            // As an iterator, none of these checks runs until the caller enumerates the result, so
            // the license state is read at enumeration time rather than at the call.
            if (_licenseStateProvider.ProtectionLevel != ProtectionLevel.FreeProtection)
            {
                _tracer.TraceWarning($"Hide backup notifications due protection level {_licenseStateProvider.ProtectionLevel}");
                yield break;
            }

            if (_licenseStateProvider.UpdaterLevel == UpdaterLevel.UpdateBlacklistFirst || _licenseStateProvider.UpdaterLevel == UpdaterLevel.NoUpdates)
            {
                _tracer.TraceWarning($"Hide backup notifications due updater level {_licenseStateProvider.UpdaterLevel}");
                yield break;
            }
            
            if (!_hasFailedTasks && !_hasInterruptedTasks)
            {
                yield break;
            }
            
            // A visible result is always exactly two items: the backup group header first, then
            // one backup notification. Example: failed false and interrupted true give the group
            // plus a NotCompleted entry.
            yield return new GroupNotificationViewModel(GroupId.Backup, NotificationSeverity.Warning, _productType);
            
            // Failed tasks take priority: when both flags are set, only Failed is shown.
            yield return new BackupNotificationViewModel(_hasFailedTasks ? BackupNotificationType.Failed : BackupNotificationType.NotCompleted, _taskProvider, _backupNavigator);
        }

        /// <summary>
        /// Both task events share one path: recompute the flags, and notify listeners only if the
        /// recomputation reports a change.
        /// </summary>
        private void OnBackupTaskListChanged(object sender, EventArgs args)
        {
            _tracer.TraceInformation($"Backup tasks list was changed");

            if (UpdateAggregatedBackupTasksState())
            {
                ReportStateChanged();
            }
        }

        private void OnBackupTaskStateChanged(string taskName)
        {
            _tracer.TraceInformation($"Backup task state {taskName} was updated");

            if (UpdateAggregatedBackupTasksState())
            {
                ReportStateChanged();
            }
        }

        /// <summary>
        /// Returns true only when at least one flag differs from the cached value, and stores the
        /// new values in that case. Example: cached (false, false) and one task becoming failed
        /// give (true, false) and true; a second failure afterwards leaves (true, false) and
        /// returns false.
        /// </summary>
        private bool UpdateAggregatedBackupTasksState()
        {
            var tasks = _taskProvider.Filters.AvailableTasksOfUser(_currentUserId);
            var hasFailedTasks = tasks.Any(task => task.IsFailed);
            var hasIntarruptedTasks = tasks.Any(task => task.IsStopped);

            if (_hasFailedTasks == hasFailedTasks && _hasInterruptedTasks == hasIntarruptedTasks)
            {
                return false;
            }

            _hasFailedTasks = hasFailedTasks;
            _hasInterruptedTasks = hasIntarruptedTasks;

            _tracer.TraceInformation($"New aggregated backup tasks state: hasFailedTasks = {_hasFailedTasks}, hasInterruptedTasks = {_hasInterruptedTasks}");
            return true;
        }

        private void ReportStateChanged()
        {
            _tracer.TraceInformation("The status of backup tasks has been changed");
            NotificationChanged.Invoke(this, EventArgs.Empty);
        }
    }
}
