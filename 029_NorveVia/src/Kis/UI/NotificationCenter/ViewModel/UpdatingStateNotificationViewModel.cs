/*
 * Shows a running update as a problem notification whose Progress and Status are read live from
 * the updater task. It subscribes to the task's statistics and state events through weak handlers,
 * and each event makes the view re-read every property.
 */
using System.Collections.Generic;

using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Tasks.Updater;
using NorveVia.UI.Core.Events;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class UpdatingStateNotificationViewModel : ProblemNotificationViewModel
    {
         private readonly UpdaterTask _updaterTask;

        public UpdatingStateNotificationViewModel(UpdaterTask updaterTask,
                                                  NotificationId notificationId, NotificationSeverity severity, IList<NotificationCommand> commands)
            : base(notificationId, severity, commands)
        {
            Guard.ArgumentIsNotNull(updaterTask, null, nameof(updaterTask));

            _updaterTask = updaterTask;
            // The lambda tells the weak wrapper how to detach itself from the task's event.
            _updaterTask.StatisticsChanged += WeakEventHandler.Wrap(OnUpdatingStatisticsChanged, h => _updaterTask.StatisticsChanged -= h);
            _updaterTask.StateChanged += WeakEventHandler.Wrap(OnUpdatingStateChanged, h => _updaterTask.StateChanged -= h);
        }

        /// <summary>
        /// Not cached: each read goes to the task, so bindings see new values only after a
        /// property-change notification is raised.
        /// </summary>
        public double Progress => _updaterTask.ProcessPercentCompleted;

        public UpdatingStage Status => _updaterTask.UpdatingStage;

        private void OnUpdatingStateChanged(object sender, System.EventArgs e)
        {
            // Both events lead to the same full refresh, which is handed to InUiAsync rather than
            // raised directly from the event handler.
            InUiAsync(RaiseAllPropertiesChanged);
        }

        private void OnUpdatingStatisticsChanged(object sender, System.EventArgs e)
        {
            InUiAsync(RaiseAllPropertiesChanged);
        }
    }
}
