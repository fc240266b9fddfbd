/*
 * Destination selection step of the restore flow. The base class handles the choice of path and
 * reports what happened to the restore task through two hooks. Activation navigates to the
 * progress view by the task's profile name, and failure shows the summary dialog. GoBackCommand
 * returns to the previous view through the navigation service.
 */
using JetBrains.Annotations;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    [UsedImplicitly]
    public sealed class SelectDestinationPathViewModel : BaseSelectDestinationPathViewModel
    {
        private readonly IRestoreToolViewLauncher _viewLauncher;

        public SelectDestinationPathViewModel(
            IRestoreToolViewLauncher viewLauncher,
            RestoreTaskManager restoreTaskManager,
            INavigationService navigationService) :
            base(restoreTaskManager)
        {
            _viewLauncher = viewLauncher.EnsureArgumentIsNotNull(nameof(viewLauncher));
            navigationService.ArgumentIsNotNull(nameof(navigationService));

            GoBackCommand = new DelegateCommand(() => navigationService.GoBack());
        }

        public ICommand GoBackCommand { get; }

        protected override void OnRestoreTaskActivated()
        {
            // The progress view finds the same task again by this profile name through
            // RestoreTaskManager.
            _viewLauncher.ShowRestoreTaskProgress(RestoreTask.ProfileName);
        }

        protected override void OnRestoreTaskFailed()
        {
            // The whole task object is passed so that the summary dialog can read its result and
            // statistics.
            _viewLauncher.ShowRestoreTaskSummaryDialog(RestoreTask);
        }
    }
}
