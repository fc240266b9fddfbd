/*
 * Shows the progress of one restore task that a navigation request chooses by profile name. On
 * arrival, the profile name in the navigation parameters is looked up in RestoreTaskManager, and
 * the task is stored in the RestoreTask property for the base class to display. Cancelling returns
 * to the main backup view. Cancelling with confirmation asks the user first through
 * ConfirmRestoreCancellationRequest and reports the answer to the caller.
 */
using JetBrains.Annotations;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.Pure.RestoreTool.ShutdownServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Prism.Regions;
using System;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    [UsedImplicitly]
    public sealed class RestoreProgressViewModel : BaseRestoreProgressViewModel, INavigationAware, ICancellableWithConfirmation
    {
        private readonly RestoreTaskManager _restoreTaskManager;
        private readonly IRestoreToolViewLauncher _restoreToolViewLauncher;

        /// <summary>
        /// The view binds to this request to show the confirmation prompt that
        /// CancelWithConfirmation raises.
        /// </summary>
        public ConfirmationRequest ConfirmRestoreCancellationRequest { get; private set; } =
            new ConfirmationRequest();

        public RestoreProgressViewModel(
            RestoreTaskManager restoreTaskManager,
            IRestoreToolViewLauncher restoreToolViewLauncher)
        {
            restoreTaskManager.ArgumentIsNotNull(nameof(restoreTaskManager));
            restoreToolViewLauncher.ArgumentIsNotNull(nameof(restoreToolViewLauncher));

            _restoreTaskManager = restoreTaskManager;
            _restoreToolViewLauncher = restoreToolViewLauncher;
        }

        /// <summary>
        /// Returning true makes Prism reuse this existing instance for every navigation to the
        /// view, so OnNavigatedTo runs again with the new parameters.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            string restoreTaskProfile = navigationContext.Parameters[RestoreTaskProfileParameter]?.ToString();
            // A missing or empty profile name fails this assertion before the task lookup runs.
            Guard.Assert(!string.IsNullOrEmpty(restoreTaskProfile));

            RestoreTask restoreTask = _restoreTaskManager.GetRestoreTask(restoreTaskProfile);

            RestoreTask = restoreTask;
        }

        protected override void OnCancel()
        {
            // Passes true to the launcher here, whereas the storage selection's back command
            // passes false.
            _restoreToolViewLauncher.ShowMainBackupView(true);
        }

        public void CancelWithConfirmation(Action<bool> cancelCallback)
        {
            // The first action reports true to the callback and the second reports false. The
            // callback runs only when the request invokes one of them.
            ConfirmRestoreCancellationRequest.Raise(
                () => cancelCallback(true),
                () => cancelCallback(false)
            );
        }
    }
}
