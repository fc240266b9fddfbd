/*
 * Backs the balloon that reports disabled tasks: it captures the highest severity among them once,
 * at construction, and offers a command that opens the problem list.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskStateBalloons
{
    public sealed class TasksDisabledBalloonViewModel:
        BalloonNotificationViewModel<TasksDisabledBalloonData>
    {
        public TasksDisabledBalloonViewModel(BalloonNotification notification,
            ViewNavigator viewNavigator)
            : base(notification)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            DisabledTasksSeverity = Data.DisabledTasksMaxSeverity;
            // This uses RelayCommand from the core library rather than the DelegateCommand seen in
            // the sibling balloons; the navigator is captured by the lambda, so no field is kept.
            NavigateToNotificationCenter = new RelayCommand(() => viewNavigator.ShowProblemList());
        }

        public DisabledTasksSeverity DisabledTasksSeverity { get; private set; }

        public ICommand NavigateToNotificationCenter { get; private set; }
    }
}
